/*
 * Builds the Outlook ribbon and adds per-document buttons to it. InitializeComponent creates a
 * group on the built-in mail tab and a custom Galtenia tab, with matching search, file and browse
 * controls on each, and starts most of them hidden. The custom tab's controls reuse the mail tab's
 * click handlers, so one handler serves both copies of each control. ExecuteDocuments adds up to
 * three buttons for one supporting document to btnTabViewQ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;
using SydeNia;
using Microsoft.Office.Tools.Ribbon;
using System.Diagnostics;


namespace ZenveVan
{
    public partial class OutlookRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookRibbon));
            this.tabMail = this.Factory.CreateRibbonTab();
            this.gpHome = this.Factory.CreateRibbonGroup();
            this.btnSearchSingle = this.Factory.CreateRibbonButton();
            this.ddlSearches = this.Factory.CreateRibbonGallery();
            this.mnuLists = this.Factory.CreateRibbonMenu();
            this.btnFileSingle = this.Factory.CreateRibbonButton();
            this.ddlSubmit = this.Factory.CreateRibbonGallery();
            this.mnuLinks = this.Factory.CreateRibbonMenu();
            this.btnHomeBrowse = this.Factory.CreateRibbonButton();
            this.ddlHomeBrowse = this.Factory.CreateRibbonGallery();
            this.grpLogin = this.Factory.CreateRibbonGroup();
            this.btnLogin = this.Factory.CreateRibbonButton();
            this.grpNotEnabled = this.Factory.CreateRibbonGroup();
            this.btnConnection = this.Factory.CreateRibbonButton();
            this.GalteniaCTX = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.btnTabSingleSearch = this.Factory.CreateRibbonButton();
            this.ddlTabSearch = this.Factory.CreateRibbonGallery();
            this.mnuListsTabs = this.Factory.CreateRibbonMenu();
            this.btnTabSingleSubmit = this.Factory.CreateRibbonButton();
            this.ddlSubmitGaltenia = this.Factory.CreateRibbonGallery();
            this.mnuLinksTab = this.Factory.CreateRibbonMenu();
            this.btnTabBrowse = this.Factory.CreateRibbonButton();
            this.ddlTabBrowse = this.Factory.CreateRibbonGallery();
            this.groupOptions = this.Factory.CreateRibbonGroup();
            this.btnOptions = this.Factory.CreateRibbonButton();
            this.ddlCompany = this.Factory.CreateRibbonDropDown();
            this.btnRefresh = this.Factory.CreateRibbonButton();
            this.tabMail.SuspendLayout();
            this.gpHome.SuspendLayout();
            this.grpLogin.SuspendLayout();
            this.grpNotEnabled.SuspendLayout();
            this.GalteniaCTX.SuspendLayout();
            this.group1.SuspendLayout();
            this.groupOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMail
            // 
            this.tabMail.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabMail.ControlId.OfficeId = "TabMail";
            this.tabMail.Groups.Add(this.gpHome);
            this.tabMail.Groups.Add(this.grpLogin);
            this.tabMail.Groups.Add(this.grpNotEnabled);
            this.tabMail.Label = "TabMail";
            this.tabMail.Name = "tabMail";
            // 
            // gpHome
            // 
            this.gpHome.Items.Add(this.btnSearchSingle);
            this.gpHome.Items.Add(this.ddlSearches);
            this.gpHome.Items.Add(this.mnuLists);
            this.gpHome.Items.Add(this.btnFileSingle);
            this.gpHome.Items.Add(this.ddlSubmit);
            this.gpHome.Items.Add(this.mnuLinks);
            this.gpHome.Items.Add(this.btnHomeBrowse);
            this.gpHome.Items.Add(this.ddlHomeBrowse);
            this.gpHome.Label = "Galtenia for Office ";
            this.gpHome.Name = "gpHome";
            this.gpHome.Visible = false;
            // 
            // btnSearchSingle
            // 
            this.btnSearchSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSearchSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchSingle.Image")));
            this.btnSearchSingle.Label = "Search";
            this.btnSearchSingle.Name = "btnSearchSingle";
            this.btnSearchSingle.ShowImage = true;
            this.btnSearchSingle.Visible = false;
            this.btnSearchSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSearchSingle_Click);
            // 
            // ddlSearches
            // 
            this.ddlSearches.ColumnCount = 1;
            this.ddlSearches.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSearches.Image = ((System.Drawing.Image)(resources.GetObject("ddlSearches.Image")));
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
            this.mnuLists.Image = ((System.Drawing.Image)(resources.GetObject("mnuLists.Image")));
            this.mnuLists.Label = "Lists";
            this.mnuLists.Name = "mnuLists";
            this.mnuLists.ShowImage = true;
            this.mnuLists.Visible = false;
            this.mnuLists.ItemsLoading += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.mnuLists_ItemsLoading);
            // 
            // btnFileSingle
            // 
            this.btnFileSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnFileSingle.Image = ((System.Drawing.Image)(resources.GetObject("btnFileSingle.Image")));
            this.btnFileSingle.Label = "File";
            this.btnFileSingle.Name = "btnFileSingle";
            this.btnFileSingle.ShowImage = true;
            this.btnFileSingle.Visible = false;
            this.btnFileSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnFileSingle_Click);
            // 
            // ddlSubmit
            // 
            this.ddlSubmit.ColumnCount = 1;
            this.ddlSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSubmit.Image = ((System.Drawing.Image)(resources.GetObject("ddlSubmit.Image")));
            this.ddlSubmit.Label = "File";
            this.ddlSubmit.Name = "ddlSubmit";
            this.ddlSubmit.ShowImage = true;
            this.ddlSubmit.Visible = false;
            this.ddlSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // mnuLinks
            // 
            this.mnuLinks.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinks.Dynamic = true;
            this.mnuLinks.Image = ((System.Drawing.Image)(resources.GetObject("mnuLinks.Image")));
            this.mnuLinks.Label = "Links";
            this.mnuLinks.Name = "mnuLinks";
            this.mnuLinks.ShowImage = true;
            this.mnuLinks.Visible = false;
            // 
            // btnHomeBrowse
            // 
            this.btnHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnHomeBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnHomeBrowse.Image")));
            this.btnHomeBrowse.Label = "Browse";
            this.btnHomeBrowse.Name = "btnHomeBrowse";
            this.btnHomeBrowse.ShowImage = true;
            this.btnHomeBrowse.Visible = false;
            this.btnHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnHomeBrowse_Click);
            // 
            // ddlHomeBrowse
            // 
            this.ddlHomeBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlHomeBrowse.Image = ((System.Drawing.Image)(resources.GetObject("ddlHomeBrowse.Image")));
            this.ddlHomeBrowse.Label = "Browse";
            this.ddlHomeBrowse.Name = "ddlHomeBrowse";
            this.ddlHomeBrowse.ShowImage = true;
            this.ddlHomeBrowse.Visible = false;
            this.ddlHomeBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlHomeBrowse_Click);
            // 
            // grpLogin
            // 
            this.grpLogin.Items.Add(this.btnLogin);
            this.grpLogin.Name = "grpLogin";
            // 
            // btnLogin
            // 
            this.btnLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnLogin.Image = ((System.Drawing.Image)(resources.GetObject("btnLogin.Image")));
            this.btnLogin.Label = "Login to Galtenia";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.ShowImage = true;
            this.btnLogin.Visible = false;
            this.btnLogin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnLogin_Click);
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
            this.btnConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnConnection.Image")));
            this.btnConnection.Label = "Settings";
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.ShowImage = true;
            this.btnConnection.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnConnection_Click);
            // 
            // GalteniaCTX
            // 
            this.GalteniaCTX.Groups.Add(this.group1);
            this.GalteniaCTX.Groups.Add(this.groupOptions);
            this.GalteniaCTX.Label = "Galtenia";
            this.GalteniaCTX.Name = "GalteniaCTX";
            // 
            // group1
            // 
            this.group1.Items.Add(this.btnTabSingleSearch);
            this.group1.Items.Add(this.ddlTabSearch);
            this.group1.Items.Add(this.mnuListsTabs);
            this.group1.Items.Add(this.btnTabSingleSubmit);
            this.group1.Items.Add(this.ddlSubmitGaltenia);
            this.group1.Items.Add(this.mnuLinksTab);
            this.group1.Items.Add(this.btnTabBrowse);
            this.group1.Items.Add(this.ddlTabBrowse);
            this.group1.Label = "Galtenia for Office";
            this.group1.Name = "group1";
            this.group1.Visible = false;
            // 
            // btnTabSingleSearch
            // 
            this.btnTabSingleSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSingleSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnTabSingleSearch.Image")));
            this.btnTabSingleSearch.Label = "Search";
            this.btnTabSingleSearch.Name = "btnTabSingleSearch";
            this.btnTabSingleSearch.ShowImage = true;
            this.btnTabSingleSearch.Visible = false;
            this.btnTabSingleSearch.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSearchSingle_Click);
            // 
            // ddlTabSearch
            // 
            this.ddlTabSearch.ColumnCount = 1;
            this.ddlTabSearch.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabSearch.Image = ((System.Drawing.Image)(resources.GetObject("ddlTabSearch.Image")));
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
            this.mnuListsTabs.Image = ((System.Drawing.Image)(resources.GetObject("mnuListsTabs.Image")));
            this.mnuListsTabs.Label = "Lists";
            this.mnuListsTabs.Name = "mnuListsTabs";
            this.mnuListsTabs.ShowImage = true;
            this.mnuListsTabs.Visible = false;
            // 
            // btnTabSingleSubmit
            // 
            this.btnTabSingleSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabSingleSubmit.Image = ((System.Drawing.Image)(resources.GetObject("btnTabSingleSubmit.Image")));
            this.btnTabSingleSubmit.Label = "File";
            this.btnTabSingleSubmit.Name = "btnTabSingleSubmit";
            this.btnTabSingleSubmit.ShowImage = true;
            this.btnTabSingleSubmit.Visible = false;
            this.btnTabSingleSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnFileSingle_Click);
            // 
            // ddlSubmitGaltenia
            // 
            this.ddlSubmitGaltenia.ColumnCount = 1;
            this.ddlSubmitGaltenia.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSubmitGaltenia.Image = ((System.Drawing.Image)(resources.GetObject("ddlSubmitGaltenia.Image")));
            this.ddlSubmitGaltenia.Label = "File";
            this.ddlSubmitGaltenia.Name = "ddlSubmitGaltenia";
            this.ddlSubmitGaltenia.ShowImage = true;
            this.ddlSubmitGaltenia.Visible = false;
            this.ddlSubmitGaltenia.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // mnuLinksTab
            // 
            this.mnuLinksTab.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.mnuLinksTab.Dynamic = true;
            this.mnuLinksTab.Image = ((System.Drawing.Image)(resources.GetObject("mnuLinksTab.Image")));
            this.mnuLinksTab.Label = "Links";
            this.mnuLinksTab.Name = "mnuLinksTab";
            this.mnuLinksTab.ShowImage = true;
            this.mnuLinksTab.Visible = false;
            // 
            // btnTabBrowse
            // 
            this.btnTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnTabBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnTabBrowse.Image")));
            this.btnTabBrowse.Label = "Browse";
            this.btnTabBrowse.Name = "btnTabBrowse";
            this.btnTabBrowse.ShowImage = true;
            this.btnTabBrowse.Visible = false;
            this.btnTabBrowse.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnTabBrowse_Click);
            // 
            // ddlTabBrowse
            // 
            this.ddlTabBrowse.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlTabBrowse.Image = ((System.Drawing.Image)(resources.GetObject("ddlTabBrowse.Image")));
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
            this.groupOptions.Label = "Options";
            this.groupOptions.Name = "groupOptions";
            // 
            // btnOptions
            // 
            this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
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
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Label = "Refresh";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ShowImage = true;
            this.btnRefresh.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnRefresh_Click);
            // 
            // OutlookRibbon
            // 
            this.Name = "OutlookRibbon";
            this.RibbonType = "Microsoft.Outlook.Explorer, Microsoft.Outlook.Mail.Compose, Microsoft.Outlook.Mai" +
                "l.Read";
            this.Tabs.Add(this.tabMail);
            this.Tabs.Add(this.GalteniaCTX);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.OutlookRibbon_Load);
            this.tabMail.ResumeLayout(false);
            this.tabMail.PerformLayout();
            this.gpHome.ResumeLayout(false);
            this.gpHome.PerformLayout();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.grpNotEnabled.ResumeLayout(false);
            this.grpNotEnabled.PerformLayout();
            this.GalteniaCTX.ResumeLayout(false);
            this.GalteniaCTX.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            this.groupOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Execute Documents
        /// </summary>
        /// <param name="supportingDoc"></param>
        private void ExecuteDocuments(SupportingDocumentInformation supportingDoc)
        {
            // A disabled document adds no buttons at all.
            if (supportingDoc.Enabled == true)
            {
                //Add items to close document
                if (supportingDoc.ShowQuestionnaireInformation == true)
                {
                    // The optional close button is added first, so it appears above the document's
                    // own button. Its Tag holds the questionnaire URL, which the click passes on
                    // to CTXConnection.
                    RibbonButton rb1 = Factory.CreateRibbonButton();
                    rb1.Label = AppGlobals.officeGlobals.CloseDocLabel;
                    rb1.ShowImage = true;
                    rb1.Image = (global::ZenveVan.Properties.Resources.Close16);
                    rb1.OfficeImageId = AppGlobals.officeGlobals.CloseDocImage;
                    rb1.Tag = supportingDoc.QuestionnaireURL;
                    btnTabViewQ.Items.Add(rb1);
                    rb1.Click += (o, e) =>
                    {
                        AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
                    };
                }

                // An enabled document always gets this button. Its Tag holds the document ID, and
                // its click hands the captured supportingDoc to OpenDocumentCommon.
                RibbonButton rb = Factory.CreateRibbonButton();
                rb.Label = supportingDoc.Label;
                rb.ShowImage = true;
                rb.OfficeImageId = supportingDoc.ImageOffice;
                rb.Tag = supportingDoc.SupportingDocumentID;
                btnTabViewQ.Items.Add(rb);
                rb.Click += (o, e) =>
                {
                    AppGlobals.officeGlobals.OpenDocumentCommon(supportingDoc);
                };

                // The preview button comes last and opens OfficePreviewURL through CTXConnection,
                // using the same arguments as the close button.
                if (supportingDoc.ShowPreviewButton)
                {
                    RibbonButton rbPreview = Factory.CreateRibbonButton();
                    rbPreview.Label = supportingDoc.PreviewLabel;
                    rbPreview.ShowImage = true;
                    rbPreview.Image = (global::ZenveVan.Properties.Resources.preview16);
                    rbPreview.OfficeImageId = supportingDoc.ImageGalteniaOffice;
                    rbPreview.Tag = supportingDoc.SupportingDocumentID;
                    btnTabViewQ.Items.Add(rbPreview);
                    rbPreview.Click += (o, e) =>
                    {
                        AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
                    };
                }
            }
        }
    }
}
