namespace AlteRel
{
    partial class AlteRelRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GalteniaCTX;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown ddlCompany;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpLoading;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpNotEnabled;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSave;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCommentsHome;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSearches;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLists;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLinks;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHomeLoading;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnConnection;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSave;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSaveExisting;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSaveExisting;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnCommentsTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabSearch;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuListsTabs;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu mnuLinksTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnTabBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlTabBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnRefresh;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnOpenDraftingNote;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnProfile;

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
            this.btnHomeBrowse = this.Factory.CreateRibbonButton();
            this.ddlHomeBrowse = this.Factory.CreateRibbonGallery();
            this.grpLogin = this.Factory.CreateRibbonGroup();
            this.btnLogin = this.Factory.CreateRibbonButton();
            this.grpLoading = this.Factory.CreateRibbonGroup();
            this.btnHomeLoading = this.Factory.CreateRibbonButton();
            this.grpNotEnabled = this.Factory.CreateRibbonGroup();
            this.btnConnection = this.Factory.CreateRibbonButton();
            this.tabOptions = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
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
            this.groupOptions = this.Factory.CreateRibbonGroup();
            this.btnOptions = this.Factory.CreateRibbonButton();
            this.ddlCompany = this.Factory.CreateRibbonDropDown();
            this.btnRefresh = this.Factory.CreateRibbonButton();
            this.btnOpenDraftingNote = this.Factory.CreateRibbonButton();
            this.btnProfile = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.GalteniaCTX.SuspendLayout();
            this.grpLogin.SuspendLayout();
            this.grpLoading.SuspendLayout();
            this.grpNotEnabled.SuspendLayout();
            this.tabOptions.SuspendLayout();
            this.group1.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.ControlId.OfficeId = "TabHome";
            this.tab1.Groups.Add(this.GalteniaCTX);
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
            this.GalteniaCTX.Items.Add(this.btnHomeBrowse);
            this.GalteniaCTX.Items.Add(this.ddlHomeBrowse);
            this.GalteniaCTX.Label = "GalteniaCTX for Office";
            this.GalteniaCTX.Name = "GalteniaCTX";
            // 
            // btnSave
            // 
            this.btnSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSave.Image = global::AlteRel.Properties.Resources.Save;
            this.btnSave.Label = "Save";
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowImage = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSave_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSubmit.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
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
            this.ddlSubmit.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
            this.ddlSubmit.Label = "Submit";
            this.ddlSubmit.Name = "ddlSubmit";
            this.ddlSubmit.ShowImage = true;
            this.ddlSubmit.Visible = false;
            this.ddlSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // btnCommentsHome
            // 
            this.btnCommentsHome.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCommentsHome.Image = global::AlteRel.Properties.Resources.Messages_Information;
            this.btnCommentsHome.Label = "Comment";
            this.btnCommentsHome.Name = "btnCommentsHome";
            this.btnCommentsHome.ShowImage = true;
            this.btnCommentsHome.Visible = false;
            this.btnCommentsHome.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCommentsHome_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSearch.Image = global::AlteRel.Properties.Resources.Search;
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
            this.ddlSearches.Image = global::AlteRel.Properties.Resources.Search;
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
            this.mnuLists.Image = global::AlteRel.Properties.Resources.Table_of_Contents;
            this.mnuLists.Label = "Lists";
            this.mnuLists.Name = "mnuLists";
            this.mnuLists.ShowImage = true;
            this.mnuLists.Visible = false;
            // 
            // mnuLinks
            // 
            this.mnuLinks.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinks.Dynamic = true;
            this.mnuLinks.Image = global::AlteRel.Properties.Resources.Link;
            this.mnuLinks.Label = "Links";
            this.mnuLinks.Name = "mnuLinks";
            this.mnuLinks.ShowImage = true;
            this.mnuLinks.Visible = false;
            // 
            // btnHomeBrowse
            // 
            this.btnHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHomeBrowse.Image = global::AlteRel.Properties.Resources.News;
            this.btnHomeBrowse.Label = "Browse";
            this.btnHomeBrowse.Name = "btnHomeBrowse";
            this.btnHomeBrowse.ShowImage = true;
            this.btnHomeBrowse.Visible = false;
            this.btnHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHomeBrowse_Click);
            // 
            // ddlHomeBrowse
            // 
            this.ddlHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlHomeBrowse.Image = global::AlteRel.Properties.Resources.News;
            this.ddlHomeBrowse.Label = "Browse";
            this.ddlHomeBrowse.Name = "ddlHomeBrowse";
            this.ddlHomeBrowse.ShowImage = true;
            this.ddlHomeBrowse.Visible = false;
            this.ddlHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlHomeBrowse_Click);
            // 
            // grpLogin
            // 
            this.grpLogin.Items.Add(this.btnLogin);
            this.grpLogin.Label = "Galtenia for Office";
            this.grpLogin.Name = "grpLogin";
            this.grpLogin.Visible = false;
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Image = global::AlteRel.Properties.Resources.User_Login;
            this.btnLogin.Label = "Login to Galtenia";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ShowImage = true;
            this.btnLogin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOptions_Click);
            // 
            // grpLoading
            // 
            this.grpLoading.Items.Add(this.btnHomeLoading);
            this.grpLoading.Label = "Galtenia for Office";
            this.grpLoading.Name = "grpLoading";
            this.grpLoading.Visible = false;
            // 
            // btnHomeLoading
            // 
            this.btnHomeLoading.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHomeLoading.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
            this.btnHomeLoading.Label = "Loading Galtenia...";
            this.btnHomeLoading.Name = "btnHomeLoading";
            this.btnHomeLoading.ShowImage = true;
            this.btnHomeLoading.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHomeLoading_Click);
            // 
            // grpNotEnabled
            // 
            this.grpNotEnabled.Items.Add(this.btnConnection);
            this.grpNotEnabled.Label = "Galtenia for Office";
            this.grpNotEnabled.Name = "grpNotEnabled";
            this.grpNotEnabled.Visible = false;
            // 
            // btnConnection
            // 
            this.btnConnection.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnConnection.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
            this.btnConnection.Label = "Settings";
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.ShowImage = true;
            this.btnConnection.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnConnection_Click);
            // 
            // tabOptions
            // 
            this.tabOptions.Groups.Add(this.group1);
            this.tabOptions.Groups.Add(this.groupOptions);
            this.tabOptions.Label = "Galtenia";
            this.tabOptions.Name = "tabOptions";
            // 
            // group1
            // 
            this.group1.Items.Add(this.btnTabSave);
            this.group1.Items.Add(this.btnTabSubmit);
            this.group1.Items.Add(this.ddlTabSubmit);
            this.group1.Items.Add(this.btnSaveExisting);
            this.group1.Items.Add(this.ddlSaveExisting);
            this.group1.Items.Add(this.btnCommentsTab);
            this.group1.Items.Add(this.btnTabSearch);
            this.group1.Items.Add(this.ddlTabSearch);
            this.group1.Items.Add(this.mnuListsTabs);
            this.group1.Items.Add(this.mnuLinksTab);
            this.group1.Items.Add(this.btnTabBrowse);
            this.group1.Items.Add(this.ddlTabBrowse);
            this.group1.Label = "Galtenia for Office";
            this.group1.Name = "group1";
            // 
            // btnTabSave
            // 
            this.btnTabSave.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSave.Image = global::AlteRel.Properties.Resources.Save;
            this.btnTabSave.Label = "Save";
            this.btnTabSave.Name = "btnTabSave";
            this.btnTabSave.ShowImage = true;
            this.btnTabSave.Visible = false;
            this.btnTabSave.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSave_Click);
            // 
            // btnTabSubmit
            // 
            this.btnTabSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSubmit.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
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
            this.ddlTabSubmit.Image = global::AlteRel.Properties.Resources.Galtenia_S_logo;
            this.ddlTabSubmit.Label = "Submit";
            this.ddlTabSubmit.Name = "ddlTabSubmit";
            this.ddlTabSubmit.ShowImage = true;
            this.ddlTabSubmit.Visible = false;
            this.ddlTabSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // btnSaveExisting
            // 
            this.btnSaveExisting.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSaveExisting.Image = global::AlteRel.Properties.Resources.Edit;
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
            this.ddlSaveExisting.Image = global::AlteRel.Properties.Resources.Edit;
            this.ddlSaveExisting.Label = "Add to...";
            this.ddlSaveExisting.Name = "ddlSaveExisting";
            this.ddlSaveExisting.ShowImage = true;
            this.ddlSaveExisting.Visible = false;
            this.ddlSaveExisting.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSaveExisting_Click);
            // 
            // btnCommentsTab
            // 
            this.btnCommentsTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnCommentsTab.Image = global::AlteRel.Properties.Resources.Messages_Information;
            this.btnCommentsTab.Label = "Comment";
            this.btnCommentsTab.Name = "btnCommentsTab";
            this.btnCommentsTab.ShowImage = true;
            this.btnCommentsTab.Visible = false;
            this.btnCommentsTab.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnCommentsTab_Click);
            // 
            // btnTabSearch
            // 
            this.btnTabSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSearch.Image = global::AlteRel.Properties.Resources.Search;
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
            this.ddlTabSearch.Image = global::AlteRel.Properties.Resources.Search;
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
            this.mnuListsTabs.Image = global::AlteRel.Properties.Resources.Table_of_Contents;
            this.mnuListsTabs.Label = "Lists";
            this.mnuListsTabs.Name = "mnuListsTabs";
            this.mnuListsTabs.ShowImage = true;
            this.mnuListsTabs.Visible = false;
            // 
            // mnuLinksTab
            // 
            this.mnuLinksTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinksTab.Dynamic = true;
            this.mnuLinksTab.Image = global::AlteRel.Properties.Resources.Link;
            this.mnuLinksTab.Label = "Links";
            this.mnuLinksTab.Name = "mnuLinksTab";
            this.mnuLinksTab.ShowImage = true;
            this.mnuLinksTab.Visible = false;
            // 
            // btnTabBrowse
            // 
            this.btnTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabBrowse.Image = global::AlteRel.Properties.Resources.News;
            this.btnTabBrowse.Label = "Browse";
            this.btnTabBrowse.Name = "btnTabBrowse";
            this.btnTabBrowse.ShowImage = true;
            this.btnTabBrowse.Visible = false;
            this.btnTabBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnTabBrowse_Click);
            // 
            // ddlTabBrowse
            // 
            this.ddlTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabBrowse.Image = global::AlteRel.Properties.Resources.News;
            this.ddlTabBrowse.Label = "Browse";
            this.ddlTabBrowse.Name = "ddlTabBrowse";
            this.ddlTabBrowse.ShowImage = true;
            this.ddlTabBrowse.Visible = false;
            this.ddlTabBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlTabBrowse_Click);
            // 
            // groupOptions
            // 
            this.groupOptions.Items.Add(this.btnOptions);
            this.groupOptions.Items.Add(this.ddlCompany);
            this.groupOptions.Items.Add(this.btnRefresh);
            this.groupOptions.Items.Add(this.btnOpenDraftingNote);
            this.groupOptions.Items.Add(this.btnProfile);
            this.groupOptions.Label = "Options";
            this.groupOptions.Name = "groupOptions";
            // 
            // btnOptions
            // 
            this.btnOptions.Image = global::AlteRel.Properties.Resources.User_Login;
            this.btnOptions.Label = "Options";
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.ShowImage = true;
            this.btnOptions.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOptions_Click);
            // 
            // ddlCompany
            // 
            this.ddlCompany.Label = "Site";
            this.ddlCompany.Name = "ddlCompany";
            this.ddlCompany.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlCompany_SelectionChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::AlteRel.Properties.Resources.Data_Synchronize;
            this.btnRefresh.Label = "Refresh";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ShowImage = true;
            this.btnRefresh.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRefresh_Click);
            // 
            // btnOpenDraftingNote
            // 
            this.btnOpenDraftingNote.Image = global::AlteRel.Properties.Resources.Book_Open;
            this.btnOpenDraftingNote.Label = "Open Drafting Note";
            this.btnOpenDraftingNote.Name = "btnOpenDraftingNote";
            this.btnOpenDraftingNote.ShowImage = true;
            this.btnOpenDraftingNote.Visible = false;
            this.btnOpenDraftingNote.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnOpenDraftingNote_Click);
            // 
            // btnProfile
            // 
            this.btnProfile.Image = global::AlteRel.Properties.Resources.ID_Card;
            this.btnProfile.Label = "Profile";
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.ShowImage = true;
            this.btnProfile.Visible = false;
            this.btnProfile.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnProfile_Click);
            // 
            // AlteRelRibbon
            // 
            this.Name = "AlteRelRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.tabOptions);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.AlteRelRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.GalteniaCTX.ResumeLayout(false);
            this.GalteniaCTX.PerformLayout();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.grpLoading.ResumeLayout(false);
            this.grpLoading.PerformLayout();
            this.grpNotEnabled.ResumeLayout(false);
            this.grpNotEnabled.PerformLayout();
            this.tabOptions.ResumeLayout(false);
            this.tabOptions.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    partial class ThisRibbonCollection
    {
        internal AlteRelRibbon AlteRelRibbon
        {
            get { return this.GetRibbon<AlteRelRibbon>(); }
        }
    }
}
