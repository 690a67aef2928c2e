namespace TorteDex
{
    public partial class wordRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.GalteniaCTX = this.Factory.CreateRibbonGroup();
            this.btnSave = this.Factory.CreateRibbonButton();
            this.btnSubmit = this.Factory.CreateRibbonButton();
            this.ddlSubmit = this.Factory.CreateRibbonGallery();
            this.btnCommentsHome = this.Factory.CreateRibbonButton();
            this.btnSearch = this.Factory.CreateRibbonButton();
            this.ddlSearches = this.Factory.CreateRibbonGallery();
            this.mnuLists = this.Factory.CreateRibbonMenu();
            this.mnuLinks = this.Factory.CreateRibbonMenu();
            this.btnAddFieldHome = this.Factory.CreateRibbonButton();
            this.btnHomeBrowse = this.Factory.CreateRibbonButton();
            this.ddlHomeBrowse = this.Factory.CreateRibbonGallery();
            this.gpSign = this.Factory.CreateRibbonGroup();
            this.btnAddMySig = this.Factory.CreateRibbonButton();
            this.ddlAddMySig = this.Factory.CreateRibbonGallery();
            this.btnEditSignature = this.Factory.CreateRibbonButton();
            this.btnAddSignatureField = this.Factory.CreateRibbonButton();
            this.btnSignRoute = this.Factory.CreateRibbonButton();
            this.grpLogin = this.Factory.CreateRibbonGroup();
            this.btnLogin = this.Factory.CreateRibbonButton();
            this.grpLoading = this.Factory.CreateRibbonGroup();
            this.btnHomeLoading = this.Factory.CreateRibbonButton();
            this.grpNotEnabled = this.Factory.CreateRibbonGroup();
            this.btnConnection = this.Factory.CreateRibbonButton();
            this.tabOptions = this.Factory.CreateRibbonTab();
            this.grpTabCTXControls = this.Factory.CreateRibbonGroup();
            this.btnTabSave = this.Factory.CreateRibbonButton();
            this.btnTabSubmit = this.Factory.CreateRibbonButton();
            this.ddlTabSubmit = this.Factory.CreateRibbonGallery();
            this.btnSaveExisting = this.Factory.CreateRibbonButton();
            this.ddlSaveExisting = this.Factory.CreateRibbonGallery();
            this.btnCommentsTab = this.Factory.CreateRibbonButton();
            this.btnTabSearch = this.Factory.CreateRibbonButton();
            this.ddlTabSearch = this.Factory.CreateRibbonGallery();
            this.mnuListsTabs = this.Factory.CreateRibbonMenu();
            this.mnuLinksTab = this.Factory.CreateRibbonMenu();
            this.btnTabBrowse = this.Factory.CreateRibbonButton();
            this.ddlTabBrowse = this.Factory.CreateRibbonGallery();
            this.btnCompareMaster = this.Factory.CreateRibbonButton();
            this.btnEditDefinitions = this.Factory.CreateRibbonButton();
            this.gpTabAutoSign = this.Factory.CreateRibbonGroup();
            this.btnTabAddMySig = this.Factory.CreateRibbonButton();
            this.ddlTabAddMySig = this.Factory.CreateRibbonGallery();
            this.btnTabEditSignature = this.Factory.CreateRibbonButton();
            this.gpTabSigning = this.Factory.CreateRibbonGroup();
            this.btnTabAddSignature = this.Factory.CreateRibbonButton();
            this.btnTabSignRoute = this.Factory.CreateRibbonButton();
            this.grpGalteniaTB = this.Factory.CreateRibbonGroup();
            this.btnAddFieldTab = this.Factory.CreateRibbonButton();
            this.btnPromotePending = this.Factory.CreateRibbonButton();
            this.btnDocumentSettings = this.Factory.CreateRibbonButton();
            this.ddlAutomate = this.Factory.CreateRibbonGallery();
            this.btnSettings = this.Factory.CreateRibbonButton();
            this.btnQuestionnaire = this.Factory.CreateRibbonButton();
            this.btnLanguage = this.Factory.CreateRibbonButton();
            this.btnAddSiteLogo = this.Factory.CreateRibbonButton();
            this.btnValidateFields = this.Factory.CreateRibbonButton();
            this.btnUpdateFieldText = this.Factory.CreateRibbonButton();
            this.groupOptions = this.Factory.CreateRibbonGroup();
            this.btnOptions = this.Factory.CreateRibbonButton();
            this.btnRefresh = this.Factory.CreateRibbonButton();
            this.btnValidate = this.Factory.CreateRibbonButton();
            this.ddlCompany = this.Factory.CreateRibbonDropDown();
            this.btnOpenDraftingNote = this.Factory.CreateRibbonButton();
            this.btnProfile = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.GalteniaCTX.SuspendLayout();
            this.gpSign.SuspendLayout();
            this.grpLogin.SuspendLayout();
            this.grpLoading.SuspendLayout();
            this.grpNotEnabled.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.grpTabCTXControls.SuspendLayout();
            this.gpTabAutoSign.SuspendLayout();
            this.gpTabSigning.SuspendLayout();
            this.grpGalteniaTB.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.ControlId.OfficeId = "TabHome";
            this.tab1.Groups.Add(this.GalteniaCTX);
            this.tab1.Groups.Add(this.gpSign);
            this.tab1.Groups.Add(this.grpLogin);
            this.tab1.Groups.Add(this.grpLoading);
            this.tab1.Groups.Add(this.grpNotEnabled);
            this.tab1.Label = "TabHome";
            this.tab1.Name = "tab1";
            // 
            // GalteniaCTX
            // 
            this.GalteniaCTX.Items.Add(this.btnSave);
            this.GalteniaCTX.Items.Add(this.btnSubmit);
            this.GalteniaCTX.Items.Add(this.ddlSubmit);
            this.GalteniaCTX.Items.Add(this.btnCommentsHome);
            this.GalteniaCTX.Items.Add(this.btnSearch);
            this.GalteniaCTX.Items.Add(this.ddlSearches);
            this.GalteniaCTX.Items.Add(this.mnuLists);
            this.GalteniaCTX.Items.Add(this.mnuLinks);
            this.GalteniaCTX.Items.Add(this.btnAddFieldHome);
            this.GalteniaCTX.Items.Add(this.btnHomeBrowse);
            this.GalteniaCTX.Items.Add(this.ddlHomeBrowse);
            this.GalteniaCTX.Label = "Galtenia for Office";
            this.GalteniaCTX.Name = "GalteniaCTX";
            // 
            // btnSave
            // 

            this.btnSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSave.Image = global::TorteDex.Properties.Resources.Save;
            this.btnSave.Label = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowImage = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSave_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSubmit.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.btnSubmit.Label = "Submit";
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.ShowImage = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSubmit_Click);
            // 
            // ddlSubmit
            // 
            this.ddlSubmit.ColumnCount = 1;
            this.ddlSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSubmit.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.ddlSubmit.Label = "Submit";
            this.ddlSubmit.Name = "ddlSubmit";
            this.ddlSubmit.ShowImage = true;
            this.ddlSubmit.Visible = false;
            this.ddlSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // btnCommentsHome
            // 
            this.btnCommentsHome.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCommentsHome.Image = global::TorteDex.Properties.Resources.Messages_Information;
            this.btnCommentsHome.Label = "Comment";
            this.btnCommentsHome.Name = "btnCommentsHome";
            this.btnCommentsHome.ShowImage = true;
            this.btnCommentsHome.Visible = false;
            this.btnCommentsHome.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCommentsHome_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSearch.Image = global::TorteDex.Properties.Resources.Search1;
            this.btnSearch.Label = "Search";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ShowImage = true;
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSearch_Click);
            // 
            // ddlSearches
            // 
            this.ddlSearches.ColumnCount = 1;
            this.ddlSearches.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSearches.Image = global::TorteDex.Properties.Resources.Search;
            this.ddlSearches.Label = "Search";
            this.ddlSearches.Name = "ddlSearches";
            this.ddlSearches.ShowImage = true;
            this.ddlSearches.Visible = false;
            this.ddlSearches.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSearches_Click);
            // 
            // mnuLists
            // 
            this.mnuLists.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLists.Dynamic = true;
            this.mnuLists.Image = global::TorteDex.Properties.Resources.Table_of_Contents;
            this.mnuLists.Label = "Lists";
            this.mnuLists.Name = "mnuLists";
            this.mnuLists.ShowImage = true;
            this.mnuLists.Visible = false;
            // 
            // mnuLinks
            // 
            this.mnuLinks.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinks.Dynamic = true;
            this.mnuLinks.Image = global::TorteDex.Properties.Resources.Link;
            this.mnuLinks.Label = "Links";
            this.mnuLinks.Name = "mnuLinks";
            this.mnuLinks.ShowImage = true;
            this.mnuLinks.Visible = false;
            // 
            // btnAddFieldHome
            // 
            this.btnAddFieldHome.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddFieldHome.Image = global::TorteDex.Properties.Resources.AutomatedDoc;
            this.btnAddFieldHome.Label = "Fields Menu";
            this.btnAddFieldHome.Name = "btnAddFieldHome";
            this.btnAddFieldHome.ShowImage = true;
            this.btnAddFieldHome.Visible = false;
            this.btnAddFieldHome.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddFieldHome_Click);
            // 
            // btnHomeBrowse
            // 
            this.btnHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHomeBrowse.Image = global::TorteDex.Properties.Resources.Tree;
            this.btnHomeBrowse.Label = "Browse";
            this.btnHomeBrowse.Name = "btnHomeBrowse";
            this.btnHomeBrowse.ShowImage = true;
            this.btnHomeBrowse.Visible = false;
            this.btnHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHomeBrowse_Click);
            // 
            // ddlHomeBrowse
            // 
            this.ddlHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlHomeBrowse.Image = global::TorteDex.Properties.Resources.Tree;
            this.ddlHomeBrowse.Label = "Browse";
            this.ddlHomeBrowse.Name = "ddlHomeBrowse";
            this.ddlHomeBrowse.ShowImage = true;
            this.ddlHomeBrowse.Visible = false;
            this.ddlHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlHomeBrowse_Click);
            // 
            // gpSign
            // 
            this.gpSign.Items.Add(this.btnAddMySig);
            this.gpSign.Items.Add(this.ddlAddMySig);
            this.gpSign.Items.Add(this.btnEditSignature);
            this.gpSign.Items.Add(this.btnAddSignatureField);
            this.gpSign.Items.Add(this.btnSignRoute);
            this.gpSign.Label = "Signing";
            this.gpSign.Name = "gpSign";
            this.gpSign.Visible = false;
            // 
            // btnAddMySig
            // 
            this.btnAddMySig.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddMySig.Image = global::TorteDex.Properties.Resources.Signature;
            this.btnAddMySig.Label = "Add my signature";
            this.btnAddMySig.Name = "btnAddMySig";
            this.btnAddMySig.ShowImage = true;
            this.btnAddMySig.Visible = false;
            this.btnAddMySig.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignAndSend_Click);
            // 
            // ddlAddMySig
            // 
            this.ddlAddMySig.ColumnCount = 1;
            this.ddlAddMySig.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlAddMySig.Image = global::TorteDex.Properties.Resources.Signature;
            this.ddlAddMySig.Label = "Add signature";
            this.ddlAddMySig.Name = "ddlAddMySig";
            this.ddlAddMySig.ShowImage = true;
            this.ddlAddMySig.Visible = false;
            this.ddlAddMySig.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlAddMySig_Click);
            // 
            // btnEditSignature
            // 
            this.btnEditSignature.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnEditSignature.Image = global::TorteDex.Properties.Resources.Text_Editor;
            this.btnEditSignature.Label = "Edit my signature";
            this.btnEditSignature.Name = "btnEditSignature";
            this.btnEditSignature.ShowImage = true;
            this.btnEditSignature.Visible = false;
            this.btnEditSignature.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnEditSignature_Click);
            // 
            // btnAddSignatureField
            // 
            this.btnAddSignatureField.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddSignatureField.Image = global::TorteDex.Properties.Resources.brackets;
            this.btnAddSignatureField.Label = "Add signature placholders";
            this.btnAddSignatureField.Name = "btnAddSignatureField";
            this.btnAddSignatureField.ShowImage = true;
            this.btnAddSignatureField.Visible = false;
            this.btnAddSignatureField.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddSignatureField_Click);
            // 
            // btnSignRoute
            // 
            this.btnSignRoute.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSignRoute.Image = global::TorteDex.Properties.Resources.mail;
            this.btnSignRoute.Label = "Email for signing";
            this.btnSignRoute.Name = "btnSignRoute";
            this.btnSignRoute.ShowImage = true;
            this.btnSignRoute.Visible = false;
            this.btnSignRoute.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignRoute_Click);
            // 
            // grpLogin
            // 
            this.grpLogin.Items.Add(this.btnLogin);
            this.grpLogin.Name = "grpLogin";
            this.grpLogin.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.btnLogin.Label = "Login to Galtenia";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ShowImage = true;
            this.btnLogin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOptions_Click);
            // 
            // grpLoading
            // 
            this.grpLoading.Items.Add(this.btnHomeLoading);
            this.grpLoading.Name = "grpLoading";
            this.grpLoading.Visible = false;
            // 
            // btnHomeLoading
            // 
            this.btnHomeLoading.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHomeLoading.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.btnHomeLoading.Label = "Loading Galtenia...";
            this.btnHomeLoading.Name = "btnHomeLoading";
            this.btnHomeLoading.ShowImage = true;
            this.btnHomeLoading.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOptions_Click);
            // 
            // grpNotEnabled
            // 
            this.grpNotEnabled.Items.Add(this.btnConnection);
            this.grpNotEnabled.Name = "grpNotEnabled";
            this.grpNotEnabled.Visible = false;
            // 
            // btnConnection
            // 
            this.btnConnection.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnConnection.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.btnConnection.Label = "Settings";
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.ShowImage = true;
            this.btnConnection.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnConnection_Click);
            // 
            // tabOptions
            // 
            this.tabOptions.Groups.Add(this.grpTabCTXControls);
            this.tabOptions.Groups.Add(this.gpTabAutoSign);
            this.tabOptions.Groups.Add(this.gpTabSigning);
            this.tabOptions.Groups.Add(this.grpGalteniaTB);
            this.tabOptions.Groups.Add(this.groupOptions);
            this.tabOptions.Label = "Galtenia";
            this.tabOptions.Name = "tabOptions";
            // 
            // grpTabCTXControls
            // 
            this.grpTabCTXControls.Items.Add(this.btnTabSave);
            this.grpTabCTXControls.Items.Add(this.btnTabSubmit);
            this.grpTabCTXControls.Items.Add(this.ddlTabSubmit);
            this.grpTabCTXControls.Items.Add(this.btnSaveExisting);
            this.grpTabCTXControls.Items.Add(this.ddlSaveExisting);
            this.grpTabCTXControls.Items.Add(this.btnCommentsTab);
            this.grpTabCTXControls.Items.Add(this.btnTabSearch);
            this.grpTabCTXControls.Items.Add(this.ddlTabSearch);
            this.grpTabCTXControls.Items.Add(this.mnuListsTabs);
            this.grpTabCTXControls.Items.Add(this.mnuLinksTab);
            this.grpTabCTXControls.Items.Add(this.btnTabBrowse);
            this.grpTabCTXControls.Items.Add(this.ddlTabBrowse);
            this.grpTabCTXControls.Items.Add(this.btnCompareMaster);
            this.grpTabCTXControls.Items.Add(this.btnEditDefinitions);
            this.grpTabCTXControls.Label = "Galtenia for Office";
            this.grpTabCTXControls.Name = "grpTabCTXControls";
            // 
            // btnTabSave
            // 
            this.btnTabSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSave.Image = global::TorteDex.Properties.Resources.Save;
            this.btnTabSave.Label = "Save";
            this.btnTabSave.Name = "btnTabSave";
            this.btnTabSave.ShowImage = true;
            this.btnTabSave.Visible = false;
            this.btnTabSave.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSave_Click);
            // 
            // btnTabSubmit
            // 
            this.btnTabSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSubmit.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.btnTabSubmit.Label = "Submit";
            this.btnTabSubmit.Name = "btnTabSubmit";
            this.btnTabSubmit.ShowImage = true;
            this.btnTabSubmit.Visible = false;
            this.btnTabSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSubmit_Click);
            // 
            // ddlTabSubmit
            // 
            this.ddlTabSubmit.ColumnCount = 1;
            this.ddlTabSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabSubmit.Image = global::TorteDex.Properties.Resources.Galtenia_S_logo;
            this.ddlTabSubmit.Label = "Submit";
            this.ddlTabSubmit.Name = "ddlTabSubmit";
            this.ddlTabSubmit.ShowImage = true;
            this.ddlTabSubmit.Visible = false;
            this.ddlTabSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // btnSaveExisting
            // 
            this.btnSaveExisting.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSaveExisting.Image = global::TorteDex.Properties.Resources.Add;
            this.btnSaveExisting.Label = "Add to...";
            this.btnSaveExisting.Name = "btnSaveExisting";
            this.btnSaveExisting.ShowImage = true;
            this.btnSaveExisting.Visible = false;
            this.btnSaveExisting.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSaveExisting_Click);
            // 
            // ddlSaveExisting
            // 
            this.ddlSaveExisting.ColumnCount = 1;
            this.ddlSaveExisting.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSaveExisting.Image = global::TorteDex.Properties.Resources.Add;
            this.ddlSaveExisting.Label = "Add to...";
            this.ddlSaveExisting.Name = "ddlSaveExisting";
            this.ddlSaveExisting.ShowImage = true;
            this.ddlSaveExisting.Visible = false;
            this.ddlSaveExisting.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSaveExisting_Click);
            // 
            // btnCommentsTab
            // 
            this.btnCommentsTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCommentsTab.Image = global::TorteDex.Properties.Resources.Messages_Information;
            this.btnCommentsTab.Label = "Comment";
            this.btnCommentsTab.Name = "btnCommentsTab";
            this.btnCommentsTab.ShowImage = true;
            this.btnCommentsTab.Visible = false;
            this.btnCommentsTab.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCommentsTab_Click);
            // 
            // btnTabSearch
            // 
            this.btnTabSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSearch.Image = global::TorteDex.Properties.Resources.Search1;
            this.btnTabSearch.Label = "Search";
            this.btnTabSearch.Name = "btnTabSearch";
            this.btnTabSearch.ShowImage = true;
            this.btnTabSearch.Visible = false;
            this.btnTabSearch.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSearch_Click);
            // 
            // ddlTabSearch
            // 
            this.ddlTabSearch.ColumnCount = 1;
            this.ddlTabSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabSearch.Image = global::TorteDex.Properties.Resources.Search;
            this.ddlTabSearch.Label = "Search";
            this.ddlTabSearch.Name = "ddlTabSearch";
            this.ddlTabSearch.ShowImage = true;
            this.ddlTabSearch.Visible = false;
            this.ddlTabSearch.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSearches_Click);
            // 
            // mnuListsTabs
            // 
            this.mnuListsTabs.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuListsTabs.Dynamic = true;
            this.mnuListsTabs.Image = global::TorteDex.Properties.Resources.Table_of_Contents;
            this.mnuListsTabs.Label = "Lists";
            this.mnuListsTabs.Name = "mnuListsTabs";
            this.mnuListsTabs.ShowImage = true;
            this.mnuListsTabs.Visible = false;
            // 
            // mnuLinksTab
            // 
            this.mnuLinksTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinksTab.Dynamic = true;
            this.mnuLinksTab.Image = global::TorteDex.Properties.Resources.Link;
            this.mnuLinksTab.Label = "Links";
            this.mnuLinksTab.Name = "mnuLinksTab";
            this.mnuLinksTab.ShowImage = true;
            this.mnuLinksTab.Visible = false;
            // 
            // btnTabBrowse
            // 
            this.btnTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabBrowse.Image = global::TorteDex.Properties.Resources.Tree;
            this.btnTabBrowse.Label = "Browse";
            this.btnTabBrowse.Name = "btnTabBrowse";
            this.btnTabBrowse.ShowImage = true;
            this.btnTabBrowse.Visible = false;
            this.btnTabBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnTabBrowse_Click);
            // 
            // ddlTabBrowse
            // 
            this.ddlTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabBrowse.Image = global::TorteDex.Properties.Resources.Tree;
            this.ddlTabBrowse.Label = "Browse";
            this.ddlTabBrowse.Name = "ddlTabBrowse";
            this.ddlTabBrowse.ShowImage = true;
            this.ddlTabBrowse.Visible = false;
            this.ddlTabBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlTabBrowse_Click);
            // 
            // btnCompareMaster
            // 
            this.btnCompareMaster.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCompareMaster.Image = global::TorteDex.Properties.Resources.DocumentPair;
            this.btnCompareMaster.Label = "Compare to master";
            this.btnCompareMaster.Name = "btnCompareMaster";
            this.btnCompareMaster.ShowImage = true;
            this.btnCompareMaster.Visible = false;
            this.btnCompareMaster.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCompare_Click);
            // 
            // btnEditDefinitions
            // 
            this.btnEditDefinitions.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnEditDefinitions.Image = global::TorteDex.Properties.Resources.Data_Settings;
            this.btnEditDefinitions.Label = "Edit definitions";
            this.btnEditDefinitions.Name = "btnEditDefinitions";
            this.btnEditDefinitions.ShowImage = true;
            this.btnEditDefinitions.Visible = false;
            this.btnEditDefinitions.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnEditDefinitions_Click);
            // 
            // gpTabAutoSign
            // 
            this.gpTabAutoSign.Items.Add(this.btnTabAddMySig);
            this.gpTabAutoSign.Items.Add(this.ddlTabAddMySig);
            this.gpTabAutoSign.Items.Add(this.btnTabEditSignature);
            this.gpTabAutoSign.Label = "Sign as myself";
            this.gpTabAutoSign.Name = "gpTabAutoSign";
            // 
            // btnTabAddMySig
            // 
            this.btnTabAddMySig.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabAddMySig.Image = global::TorteDex.Properties.Resources.Signature;
            this.btnTabAddMySig.Label = "Add my signature";
            this.btnTabAddMySig.Name = "btnTabAddMySig";
            this.btnTabAddMySig.ShowImage = true;
            this.btnTabAddMySig.Visible = false;
            this.btnTabAddMySig.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignAndSend_Click);
            // 
            // ddlTabAddMySig
            // 
            this.ddlTabAddMySig.ColumnCount = 1;
            this.ddlTabAddMySig.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabAddMySig.Image = global::TorteDex.Properties.Resources.Signature;
            this.ddlTabAddMySig.Label = "Add signature";
            this.ddlTabAddMySig.Name = "ddlTabAddMySig";
            this.ddlTabAddMySig.ShowImage = true;
            this.ddlTabAddMySig.Visible = false;
            this.ddlTabAddMySig.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlAddMySig_Click);
            // 
            // btnTabEditSignature
            // 
            this.btnTabEditSignature.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabEditSignature.Image = global::TorteDex.Properties.Resources.Text_Editor;
            this.btnTabEditSignature.Label = "Edit my signature";
            this.btnTabEditSignature.Name = "btnTabEditSignature";
            this.btnTabEditSignature.ShowImage = true;
            this.btnTabEditSignature.Visible = false;
            this.btnTabEditSignature.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnEditSignature_Click);
            // 
            // gpTabSigning
            // 
            this.gpTabSigning.Items.Add(this.btnTabAddSignature);
            this.gpTabSigning.Items.Add(this.btnTabSignRoute);
            this.gpTabSigning.Label = "Request signatures";
            this.gpTabSigning.Name = "gpTabSigning";
            // 
            // btnTabAddSignature
            // 
            this.btnTabAddSignature.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabAddSignature.Image = global::TorteDex.Properties.Resources.brackets;
            this.btnTabAddSignature.Label = "Add signature placeholders";
            this.btnTabAddSignature.Name = "btnTabAddSignature";
            this.btnTabAddSignature.ShowImage = true;
            this.btnTabAddSignature.Visible = false;
            this.btnTabAddSignature.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddSignatureField_Click);
            // 
            // btnTabSignRoute
            // 
            this.btnTabSignRoute.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSignRoute.Image = global::TorteDex.Properties.Resources.mail1;
            this.btnTabSignRoute.Label = "Email for signing";
            this.btnTabSignRoute.Name = "btnTabSignRoute";
            this.btnTabSignRoute.ShowImage = true;
            this.btnTabSignRoute.Visible = false;
            this.btnTabSignRoute.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignRoute_Click);
            // 
            // grpGalteniaTB
            // 
            this.grpGalteniaTB.Items.Add(this.btnAddFieldTab);
            this.grpGalteniaTB.Items.Add(this.btnPromotePending);
            this.grpGalteniaTB.Items.Add(this.btnDocumentSettings);
            this.grpGalteniaTB.Items.Add(this.ddlAutomate);
            this.grpGalteniaTB.Items.Add(this.btnSettings);
            this.grpGalteniaTB.Items.Add(this.btnQuestionnaire);
            this.grpGalteniaTB.Items.Add(this.btnLanguage);
            this.grpGalteniaTB.Items.Add(this.btnAddSiteLogo);
            this.grpGalteniaTB.Items.Add(this.btnValidateFields);
            this.grpGalteniaTB.Items.Add(this.btnUpdateFieldText);
            this.grpGalteniaTB.Label = "Template authoring tools";
            this.grpGalteniaTB.Name = "grpGalteniaTB";
            this.grpGalteniaTB.Visible = false;
            // 
            // btnAddFieldTab
            // 
            this.btnAddFieldTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnAddFieldTab.Image = global::TorteDex.Properties.Resources.AutomatedDoc;
            this.btnAddFieldTab.Label = "Fields Menu";
            this.btnAddFieldTab.Name = "btnAddFieldTab";
            this.btnAddFieldTab.ShowImage = true;
            this.btnAddFieldTab.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddFieldTab_Click);
            // 
            // btnPromotePending
            // 
            this.btnPromotePending.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnPromotePending.Image = global::TorteDex.Properties.Resources.Reload;
            this.btnPromotePending.Label = "Promote Pending";
            this.btnPromotePending.Name = "btnPromotePending";
            this.btnPromotePending.ShowImage = true;
            this.btnPromotePending.Visible = false;
            this.btnPromotePending.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnPromotePending_Click);
            // 
            // btnDocumentSettings
            // 
            this.btnDocumentSettings.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnDocumentSettings.Image = global::TorteDex.Properties.Resources.Document_Settings;
            this.btnDocumentSettings.Label = "Document Management";
            this.btnDocumentSettings.Name = "btnDocumentSettings";
            this.btnDocumentSettings.ShowImage = true;
            this.btnDocumentSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnDocumentSettings_Click);
            // 
            // ddlAutomate
            // 
            this.ddlAutomate.ColumnCount = 1;
            this.ddlAutomate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlAutomate.Image = global::TorteDex.Properties.Resources.AutomatedDoc;
            this.ddlAutomate.Label = "Automate";
            this.ddlAutomate.Name = "ddlAutomate";
            this.ddlAutomate.ShowImage = true;
            this.ddlAutomate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlAutomate_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Image = global::TorteDex.Properties.Resources.Settings;
            this.btnSettings.Label = "Settings";
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.ShowImage = true;
            this.btnSettings.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnEditForm_Click);
            // 
            // btnQuestionnaire
            // 
            this.btnQuestionnaire.Image = global::TorteDex.Properties.Resources.Form;
            this.btnQuestionnaire.Label = "Questionnaire";
            this.btnQuestionnaire.Name = "btnQuestionnaire";
            this.btnQuestionnaire.ShowImage = true;
            this.btnQuestionnaire.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnQuestionnaire_Click);
            // 
            // btnLanguage
            // 
            this.btnLanguage.Image = global::TorteDex.Properties.Resources.Language;
            this.btnLanguage.Label = "Add Language";
            this.btnLanguage.Name = "btnLanguage";
            this.btnLanguage.ShowImage = true;
            this.btnLanguage.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnLanguage_Click);
            // 
            // btnAddSiteLogo
            // 
            this.btnAddSiteLogo.Image = global::TorteDex.Properties.Resources.Document_Zoom_In_01;
            this.btnAddSiteLogo.Label = "Add Site Logo";
            this.btnAddSiteLogo.Name = "btnAddSiteLogo";
            this.btnAddSiteLogo.ShowImage = true;
            this.btnAddSiteLogo.Visible = false;
            this.btnAddSiteLogo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnAddSiteLogo_Click);
            // 
            // btnValidateFields
            // 
            this.btnValidateFields.Image = global::TorteDex.Properties.Resources.Validate;
            this.btnValidateFields.Label = "Test Fields";
            this.btnValidateFields.Name = "btnValidateFields";
            this.btnValidateFields.ShowImage = true;
            this.btnValidateFields.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnValidateFields_Click);
            // 
            // btnUpdateFieldText
            // 
            this.btnUpdateFieldText.Image = global::TorteDex.Properties.Resources.TextIcon;
            this.btnUpdateFieldText.Label = "Update Field Text";
            this.btnUpdateFieldText.Name = "btnUpdateFieldText";
            this.btnUpdateFieldText.ShowImage = true;
            this.btnUpdateFieldText.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnUpdateFieldText_Click);
            // 
            // groupOptions
            // 
            this.groupOptions.Items.Add(this.btnOptions);
            this.groupOptions.Items.Add(this.btnRefresh);
            this.groupOptions.Items.Add(this.btnValidate);
            this.groupOptions.Items.Add(this.ddlCompany);
            this.groupOptions.Items.Add(this.btnOpenDraftingNote);
            this.groupOptions.Items.Add(this.btnProfile);
            this.groupOptions.Label = "Options";
            this.groupOptions.Name = "groupOptions";
            // 
            // btnOptions
            // 
            this.btnOptions.Image = global::TorteDex.Properties.Resources.User_Group;
            this.btnOptions.Label = "Options";
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.ShowImage = true;
            this.btnOptions.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOptions_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::TorteDex.Properties.Resources.Refresh;
            this.btnRefresh.Label = "Refresh";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ShowImage = true;
            this.btnRefresh.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRefresh_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Image = global::TorteDex.Properties.Resources.Validate;
            this.btnValidate.Label = "Validate Document";
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.ShowImage = true;
            this.btnValidate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnValidate_Click);
            // 
            // ddlCompany
            // 
            this.ddlCompany.Label = "Site";
            this.ddlCompany.Name = "ddlCompany";
            this.ddlCompany.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlCompany_SelectionChanged);
            // 
            // btnOpenDraftingNote
            // 
            this.btnOpenDraftingNote.Image = global::TorteDex.Properties.Resources.Book_Open2;
            this.btnOpenDraftingNote.Label = "Drafting Note";
            this.btnOpenDraftingNote.Name = "btnOpenDraftingNote";
            this.btnOpenDraftingNote.ShowImage = true;
            this.btnOpenDraftingNote.Visible = false;
            this.btnOpenDraftingNote.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOpenDraftingNote_Click);
            // 
            // btnProfile
            // 
            this.btnProfile.Image = global::TorteDex.Properties.Resources.ID_Card;
            this.btnProfile.Label = "Profile";
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.ShowImage = true;
            this.btnProfile.Visible = false;
            this.btnProfile.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnProfile_Click);
            // 
            // wordRibbon
            // 
            this.Name = "wordRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.tabOptions);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.wordRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.GalteniaCTX.ResumeLayout(false);
            this.GalteniaCTX.PerformLayout();
            this.gpSign.ResumeLayout(false);
            this.gpSign.PerformLayout();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.grpLoading.ResumeLayout(false);
            this.grpLoading.PerformLayout();
            this.grpNotEnabled.ResumeLayout(false);
            this.grpNotEnabled.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabOptions.PerformLayout();
            this.grpTabCTXControls.ResumeLayout(false);
            this.grpTabCTXControls.PerformLayout();
            this.gpTabAutoSign.ResumeLayout(false);
            this.gpTabAutoSign.PerformLayout();
            this.gpTabSigning.ResumeLayout(false);
            this.gpTabSigning.PerformLayout();
            this.grpGalteniaTB.ResumeLayout(false);
            this.grpGalteniaTB.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
