/*
 * Builds and runs the add-in's ribbon groups on Outlook compose and read windows. The compose
 * group has send-and-file, search and browse controls, and the read group has a file-as control.
 * When the ribbon loads, a background thread takes the data room list held by the Outlook ribbon
 * and sets labels from the first room through LoadDisplayValues. LoadDataRoom then sorts every
 * room into galleries by permission and integration settings, and for each feature picks hidden
 * controls, one tagged button or a gallery. Click handlers read the room back from a button Tag or
 * the selected gallery item and pass it, with the active mail item, to the shared office globals
 * for filing, searching or opening a tree-view pane. SaveClick and OpenSearchExplorer refill the
 * static taxonomy fields, and LoadDisplayValues reads two of them to label the send button.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using System.Security.Principal;
using SydeNia;
using System.Threading;
using System.Linq;
using System.Web;


namespace ZenveVan
{
    public partial class MailRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        #region Designer Code and Properties

        /// <summary>
        /// The data room list copied from the Outlook ribbon at load time. It is dynamic because it
        /// may hold DataRoomInformation or DataRoomInformation2 entries, and only Count, indexing
        /// and enumeration are used on it.
        /// </summary>
        private dynamic DataRoomList;
        /// <summary>
        /// Static, so shared by every MailRibbon instance. It is written by ExtractTaxonomySettings
        /// in SaveClick and OpenSearchExplorer. It makes SaveClick send the mail after a successful
        /// submit, and LoadDisplayValues uses it to choose the send-and-share label.
        /// </summary>
        private static bool SecureAttachmentsMode;
        /// <summary>
        /// Static mode flag, filled by the same ExtractTaxonomySettings calls as
        /// SecureAttachmentsMode. When true and the submit succeeds, SaveClick also sends the mail.
        /// LoadDisplayValues uses it for the send-and-file label, but only when
        /// SecureAttachmentsMode is false.
        /// </summary>
        private static bool SendAndFileMode;
        /// <summary>
        /// This and the fields below it are out parameters of ExtractTaxonomySettings. They are
        /// static, so every instance sees the values from the most recent search or send. This
        /// class never reads them after they are filled.
        /// </summary>
        private static int iTaxonomyID;
        private static int iDefaultTaxonomyParent;
        private static int iDomainLocation;
        private static bool AutoClassify;
        private static string TaxonomyPrimarySection;

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tabMail;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab ls;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSubmit;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSendAndFileAsSingle;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSearches;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSearchSingle;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlHomeBrowse;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ddlSubmitRead;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnFileAs;

        /// <summary>
        /// Copied from DisplayValues.DefaultInternalBrowser in LoadDisplayValues. It is public so
        /// code outside this class can read the choice for the current ribbon.
        /// </summary>
        public bool defaultInternalBrowser = false;
        /// <summary>
        /// Per-instance lock taken by the load thread. If Load fires more than once for the same
        /// ribbon, each body runs to completion before the next one starts. It does not serialise
        /// work across different ribbon instances.
        /// </summary>
        private object thisLockAll = new object();

        /// <summary>
        /// Holds the tree-view task pane between clicks. OpenTreeView passes it by ref, so the
        /// controller can create, reuse or replace the pane, and the result is stored back here for
        /// the next browse.
        /// </summary>
        private Microsoft.Office.Tools.CustomTaskPane oTaskPane = null;
        #region Designer Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base class receives the ribbon factory; InitializeComponent then creates the tabs,
        /// groups, buttons and galleries. Every control starts hidden until the load thread decides
        /// what to show.
        /// </summary>
        public MailRibbon() : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container, and only on an explicit dispose. The ribbon
            // controls themselves are released by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailRibbon));
            this.tabMail = this.Factory.CreateRibbonTab();
            this.grpSubmit = this.Factory.CreateRibbonGroup();
            this.ddlSubmit = this.Factory.CreateRibbonGallery();
            this.btnSendAndFileAsSingle = this.Factory.CreateRibbonButton();
            this.ddlSearches = this.Factory.CreateRibbonGallery();
            this.btnSearchSingle = this.Factory.CreateRibbonButton();
            this.btnHomeBrowse = this.Factory.CreateRibbonButton();
            this.ddlHomeBrowse = this.Factory.CreateRibbonGallery();
            this.ls = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.ddlSubmitRead = this.Factory.CreateRibbonGallery();
            this.btnFileAs = this.Factory.CreateRibbonButton();
            this.tabMail.SuspendLayout();
            this.grpSubmit.SuspendLayout();
            this.ls.SuspendLayout();
            this.group1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMail
            // 
            this.tabMail.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tabMail.ControlId.OfficeId = "TabNewMailMessage";
            this.tabMail.Groups.Add(this.grpSubmit);
            this.tabMail.Label = "TabNewMailMessage";
            this.tabMail.Name = "tabMail";
            // 
            // grpSubmit
            // 
            this.grpSubmit.Items.Add(this.ddlSubmit);
            this.grpSubmit.Items.Add(this.btnSendAndFileAsSingle);
            this.grpSubmit.Items.Add(this.ddlSearches);
            this.grpSubmit.Items.Add(this.btnSearchSingle);
            this.grpSubmit.Items.Add(this.btnHomeBrowse);
            this.grpSubmit.Items.Add(this.ddlHomeBrowse);
            this.grpSubmit.Label = "GalteniaCTX for Office";
            this.grpSubmit.Name = "grpSubmit";
            this.grpSubmit.Position = this.Factory.RibbonPosition.BeforeOfficeId("GroupClipboard");
            this.grpSubmit.Visible = false;
            // 
            // ddlSubmit
            // 
            this.ddlSubmit.ColumnCount = 1;
            this.ddlSubmit.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSubmit.Image = global::ZenveVan.Properties.Resources.Galtenia_S_logo;
            this.ddlSubmit.Label = "Send and Share";
            this.ddlSubmit.Name = "ddlSubmit";
            this.ddlSubmit.ShowImage = true;
            this.ddlSubmit.Visible = false;
            this.ddlSubmit.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSubmit_Click);
            // 
            // btnSendAndFileAsSingle
            // 
            this.btnSendAndFileAsSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSendAndFileAsSingle.Image = global::ZenveVan.Properties.Resources.Galtenia_S_logo;
            this.btnSendAndFileAsSingle.Label = "Send and Share";
            this.btnSendAndFileAsSingle.Name = "btnSendAndFileAsSingle";
            this.btnSendAndFileAsSingle.ShowImage = true;
            this.btnSendAndFileAsSingle.Visible = false;
            this.btnSendAndFileAsSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSendAndFileAsSingle_Click);
            // 
            // ddlSearches
            // 
            this.ddlSearches.ColumnCount = 1;
            this.ddlSearches.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSearches.Image = global::ZenveVan.Properties.Resources.Search;
            this.ddlSearches.Label = "Search";
            this.ddlSearches.Name = "ddlSearches";
            this.ddlSearches.ShowImage = true;
            this.ddlSearches.Visible = false;
            this.ddlSearches.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.ddlSearches_Click);
            // 
            // btnSearchSingle
            // 
            this.btnSearchSingle.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnSearchSingle.Image = global::ZenveVan.Properties.Resources.Search;
            this.btnSearchSingle.Label = "Search";
            this.btnSearchSingle.Name = "btnSearchSingle";
            this.btnSearchSingle.ShowImage = true;
            this.btnSearchSingle.Visible = false;
            this.btnSearchSingle.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSearchSingle_Click);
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
            // ls
            // 
            this.ls.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.ls.ControlId.OfficeId = "TabReadMessage";
            this.ls.Groups.Add(this.group1);
            this.ls.Label = "TabReadMessage";
            this.ls.Name = "ls";
            // 
            // group1
            // 
            this.group1.Items.Add(this.ddlSubmitRead);
            this.group1.Items.Add(this.btnFileAs);
            this.group1.Label = "GalteniaCTX for Office";
            this.group1.Name = "group1";
            this.group1.Visible = false;
            // 
            // ddlSubmitRead
            // 
            this.ddlSubmitRead.ColumnCount = 1;
            this.ddlSubmitRead.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ddlSubmitRead.Image = global::ZenveVan.Properties.Resources.Galtenia_S_logo;
            this.ddlSubmitRead.Label = "File as";
            this.ddlSubmitRead.Name = "ddlSubmitRead";
            this.ddlSubmitRead.ShowImage = true;
            this.ddlSubmitRead.Visible = false;
            this.ddlSubmitRead.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSave_Click);
            // 
            // btnFileAs
            // 
            this.btnFileAs.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnFileAs.Image = global::ZenveVan.Properties.Resources.Galtenia_S_logo;
            this.btnFileAs.Label = "File as";
            this.btnFileAs.Name = "btnFileAs";
            this.btnFileAs.ShowImage = true;
            this.btnFileAs.Visible = false;
            this.btnFileAs.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnFileAs_Click);
            // 
            // MailRibbon
            // 
            this.Name = "MailRibbon";
            this.RibbonType = "Microsoft.Outlook.Mail.Compose, Microsoft.Outlook.Mail.Read";
            this.Tabs.Add(this.tabMail);
            this.Tabs.Add(this.ls);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.MailRibbon_Load);
            this.tabMail.ResumeLayout(false);
            this.tabMail.PerformLayout();
            this.grpSubmit.ResumeLayout(false);
            this.grpSubmit.PerformLayout();
            this.ls.ResumeLayout(false);
            this.ls.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #endregion






        /// <summary>
        /// Runs when the ribbon UI loads. The real work happens on a new thread so the inspector
        /// window opens without waiting for permission checks and gallery filling.
        /// </summary>
        private void MailRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // This outer catch only covers creating and starting the thread and ignores those
            // failures. Errors inside the thread body are logged by the inner catch instead.
            try
            {

                //New Thread Safe Ribbon MailRibbon_Load Code
                Thread LoadMailRibbon = new Thread(delegate ()
                {
                    try
                    {
                        // All group visibility and gallery changes for this instance happen under
                        // the lock, so two overlapping loads cannot interleave their clear-and-add
                        // steps.
                        lock (thisLockAll)
                        {
                            AppGlobals.officeGlobals.Logger("MailRibbon Load Thread", "", "MailRibbon.MailRibbon_Load", false, false, false);

                            // Both groups are hidden first. A failure or a skipped branch below
                            // then leaves no controls showing from an earlier state.
                            AppGlobals.officeGlobals.SetVisible(grpSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(group1, false);
                            // Work only continues when the user is authenticated and the Outlook
                            // ribbon's not-enabled group is hidden. Otherwise the submit and
                            // file-as controls are hidden and both groups stay hidden.
                            if (AppGlobals.officeGlobals.AuthenticationPassed && !Globals.Ribbons.OutlookRibbon.grpNotEnabled.Visible)
                            {
                                AppGlobals.officeGlobals.Logger("MailRibbon Checks Passed", "", "MailRibbon.MailRibbon_Load", false, false, false);

                                DataRoomList = Globals.Ribbons.OutlookRibbon.DataRoomList;
                                // The display values come from the first room in the list. With an
                                // empty list, null is passed so the labels and global flags still
                                // get their default values.
                                if (DataRoomList.Count > 0)
                                {
                                    LoadDisplayValues(DataRoomList[0]);
                                }
                                else
                                {
                                    LoadDisplayValues(null); //We Need to at least initialise the displayValues
                                }
                                // The galleries are filled only when there is at least one room.
                                // With no rooms, the submit and file-as controls are hidden.
                                // Search controls are left as they are, but their group is already
                                // hidden.
                                if (DataRoomList != null && (DataRoomList.Count > 0))
                                {
                                    AppGlobals.officeGlobals.Logger("MailRibbon LoadDataRoom", "", "MailRibbon.MailRibbon_Load", false, false, false);
                                    LoadDataRoom(DataRoomList);
                                }
                                else
                                {
                                    DisableSave();
                                    DisableSaveRead();
                                }
                            }
                            else
                            {
                                DisableSave();
                                DisableSaveRead();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        AppGlobals.officeGlobals.Logger("Error MailRibbon_Load " + ex.Message, ex.StackTrace, "MailRibbon.MailRibbon_Load", false, false, true);
                    }
                });
                LoadMailRibbon.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// For each room, decides which features to offer and adds an item for each one to the
        /// matching gallery, with the room itself in the item's Tag. For each feature it then
        /// applies a rule: zero rooms hides the controls, one room shows a single button tagged
        /// with that room, and two or more rooms show the gallery. Any exception hides all controls
        /// and both groups.
        /// </summary>
        private void LoadDataRoom(dynamic dataRooms)
        {
            AppGlobals.officeGlobals.Logger("LoadDataRooms", "", "MailRibbon.LoadDataRoom", false, false, false);

            try
            {
                // With a zero count, the else branch hides submit, file-as and both groups without
                // touching any gallery.
                if (dataRooms.Count >= 1)
                {
                    // Only the two submit galleries are cleared here. The single-button rule below
                    // reads Items[0] from ddlSubmit and ddlSubmitRead, so clearing them first
                    // makes that item a room from this pass.
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlSubmitRead);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlSubmit);
                    int Submittables = 0;
                    int SubmittableReads = 0;
                    int Searchables = 0;
                    int HomeBrowsables = 0;
                    foreach (object d in (dataRooms as System.Collections.IEnumerable))
                    {
                        // Every flag starts as true except tree browsing. When ServerVersion is
                        // empty the checks below are skipped, so each room then appears in the
                        // submit, file-as and search galleries but never in browse.
                        Boolean Submittable = true;
                        Boolean Submittable_Read = true;
                        Boolean Searchable = true;
                        bool TreeBrowsable = false;
                        int DefaultTaxonomy = 0;
                        if (AppGlobals.officeGlobals.ServerVersion != "")
                        {
                            // DataRoomInformation rooms use user-wide permission checks rather
                            // than per-room lists. Submittable_Read is never changed on this path,
                            // so these rooms always get a file-as item.
                            if (d is DataRoomInformation)
                            {
                                Submittable = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments", false);
                                Searchable = AppGlobals.officeGlobals.CheckUserPermission("AllowSearch", false);
                                if (Submittable == false)
                                {
                                    // A user without general upload rights can still submit if the
                                    // room has pending documents and the user may upload pending
                                    // versions.
                                    Submittable = (((DataRoomInformation)d).PendingDocuments) && (AppGlobals.officeGlobals.CheckUserPermission("AllowUploadDocumentVersionsPending", false));
                                }
                            }
                            else
                            {
                                XmlDocument objDocData = new XmlDocument();
                                // DataRoomInformation2 rooms carry their settings as integration
                                // XML. The two Enable flags default to false, so a room whose XML
                                // lacks them offers no Outlook submit, whatever the user's
                                // permissions.
                                objDocData.LoadXml(((DataRoomInformation2)d).OfficeIntegrationXML);
                                bool EnableSubmit = AppGlobals.officeGlobals.GetXmlSetting(objDocData, "EnableOutlookSubmitNew", "false").ToBooleanOrNullToDefault(false);
                                bool EnableSubmitWithCheckout = AppGlobals.officeGlobals.GetXmlSetting(objDocData, "EnableOutlookSubmitExisting", "false").ToBooleanOrNullToDefault(false);
                                TreeBrowsable = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(((DataRoomInformation2)d)), "EnableTreeView", "False").ToBooleanOrNullToDefault(false); ;
                                AppGlobals.officeGlobals.Logger("TreeEnabled Check 1 : " + TreeBrowsable.ToString(), "", "MailRibbon.LoadDataRoom", false, false, false);

                                if (TreeBrowsable == true)
                                {
                                    // DefaultTaxonomy defaults to 0, and browsing also needs the
                                    // AllowTreeView permission. For example, EnableTreeView "True"
                                    // with DefaultTaxonomy "0" gives TreeBrowsable false, so the
                                    // room gets no browse item.
                                    DefaultTaxonomy = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(((DataRoomInformation2)d)), "DefaultTaxonomy", "0")).ToIntOrNullToDefault(0);
                                    TreeBrowsable = ((DataRoomInformation2)d).UserPermisions.Contains("AllowTreeView") && (DefaultTaxonomy >= 1);
                                    AppGlobals.officeGlobals.Logger("TreeEnabled Check 2 : " + TreeBrowsable.ToString(), "", "MailRibbon.LoadDataRoom", false, false, false);
                                }
                                AppGlobals.officeGlobals.Logger("MailRibbon Dataroom " + ((DataRoomInformation2)d).RoomName, "", "MailRibbon.LoadDataRoom", false, false, false);

                                Submittable = ((DataRoomInformation2)d).UserPermisions.Contains("AllowUploadSupportingDocuments");
                                Searchable = ((DataRoomInformation2)d).UserPermisions.Contains("AllowSearch");

                                if (Submittable == false)
                                {
                                    Submittable = (((DataRoomInformation2)d).PendingDocuments) && (((DataRoomInformation2)d).UserPermisions.Contains("AllowUploadDocumentVersionsPending"));
                                }
                                // Both submit flags begin from the same permission result and are
                                // then narrowed by their own XML switch. For example, upload
                                // allowed with EnableOutlookSubmitNew true and
                                // EnableOutlookSubmitExisting false adds the room to the compose
                                // gallery but not to file-as.
                                Submittable_Read = Submittable;
                                if (Submittable == true)
                                {
                                    Submittable = EnableSubmit;
                                }
                                if (Submittable_Read == true)
                                {
                                    Submittable_Read = EnableSubmitWithCheckout;
                                }
                            }
                        }
                        if (Submittable == true)
                        {
                            Submittables++;
                            RibbonDropDownItem ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            // Item labels are cut to MaxRibbonString by MaxString. The Tag keeps
                            // the whole room object, which the click handlers cast back to a room
                            // type.
                            ddlItem.Label = ((OfficeGlobals)AppGlobals.officeGlobals).MaxString(((dynamic)d).RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlItem.Tag = d;
                            ddlItem.ScreenTip = "Submit document to " + ((dynamic)d).RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlSubmit, ddlItem);
                        }
                        if (Submittable_Read == true)
                        {
                            SubmittableReads++;
                            RibbonDropDownItem ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label = ((OfficeGlobals)AppGlobals.officeGlobals).MaxString(((dynamic)d).RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlItem.Tag = d;
                            ddlItem.ScreenTip = "Submit document to " + ((dynamic)d).RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlSubmitRead, ddlItem);
                        }
                        if (Searchable == true)
                        {
                            Searchables++;
                            RibbonDropDownItem ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label = ((OfficeGlobals)AppGlobals.officeGlobals).MaxString(((dynamic)d).RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlItem.Tag = d;
                            ddlItem.ScreenTip = "Search " + ((dynamic)d).RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSearches, ddlItem);
                        }
                        if (TreeBrowsable == true)
                        {
                            HomeBrowsables++;
                            RibbonDropDownItem ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label = ((OfficeGlobals)AppGlobals.officeGlobals).MaxString(((dynamic)d).RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlItem.Tag = d;
                            ddlItem.ScreenTip = (((dynamic)d).RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlHomeBrowse, ddlItem);
                        }
                    }
                    // Decides how the compose-window submit feature appears, from the number of
                    // rooms added to ddlSubmit.
                    if (Submittables == 0)
                    {
                        DisableSave();
                    }
                    else if (Submittables == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSendAndFileAsSingle, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, false);
                        // The lone button gets the Tag of the only gallery item, so
                        // btnSendAndFileAsSingle_Click finds the same room a gallery click would
                        // give.
                        AppGlobals.officeGlobals.SetTag(this.btnSendAndFileAsSingle, this.ddlSubmit.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(this.grpSubmit, true);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSendAndFileAsSingle, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.grpSubmit, true);
                    }
                    // The same zero, one or many rule for the read-window file-as controls. Here
                    // btnFileAs takes its Tag from the only item in ddlSubmitRead.
                    if (SubmittableReads == 0)
                    {
                        DisableSaveRead();
                    }
                    else if (SubmittableReads == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnFileAs, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmitRead, false);
                        AppGlobals.officeGlobals.SetTag(this.btnFileAs, this.ddlSubmitRead.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(this.group1, true);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnFileAs, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmitRead, true);
                        AppGlobals.officeGlobals.SetVisible(this.group1, true);
                    }
                    AppGlobals.officeGlobals.Logger("MailRibbon EnabledSearches " + Searchables, "", "MailRibbon.LoadDataRoom", false, false, false);
                    // The search rule makes both groups visible when at least one room is
                    // searchable. The two checks after this block run later, so they get the final
                    // say.
                    if (Searchables == 0)
                    {
                        DisableSearch();
                    }
                    else if (Searchables == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSearchSingle, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSearches, false);
                        AppGlobals.officeGlobals.SetTag(this.btnSearchSingle, this.ddlSearches.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(this.grpSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.group1, true);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSearchSingle, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSearches, true);
                        AppGlobals.officeGlobals.SetVisible(this.grpSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.group1, true);
                    }
                    // The compose group is hidden again only when it has neither search nor submit
                    // content. For example, one searchable room and no submittable rooms keeps it
                    // visible with only the search button.
                    if ((Searchables == 0) && (Submittables == 0))
                    {
                        AppGlobals.officeGlobals.SetVisible(this.grpSubmit, false);
                    }

                    // The read group has no search controls, so it is hidden whenever no room can
                    // be filed as, even if the search block just made it visible.
                    if (SubmittableReads == 0)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.group1, false);
                    }

                    // Browse follows the same rule: exactly one browsable room shows the button,
                    // two or more show the gallery, and zero hides both. The button's Tag is set
                    // only in the single-room case.
                    AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, HomeBrowsables == 1);
                    AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, HomeBrowsables >= 2);
                    if (HomeBrowsables == 1)
                    {
                        AppGlobals.officeGlobals.SetTag(btnHomeBrowse, ddlHomeBrowse.Items[0].Tag);
                    }
                }
                else
                {
                    DisableSave();
                    DisableSaveRead();
                    AppGlobals.officeGlobals.SetVisible(this.grpSubmit, false);
                    AppGlobals.officeGlobals.SetVisible(this.group1, false);
                }
            }
            catch (Exception ex)
            {
                // On any failure, every feature and both groups are hidden, so a half-filled
                // gallery is never shown.
                DisableSave();
                DisableSaveRead();
                DisableSearch();
                AppGlobals.officeGlobals.SetVisible(this.grpSubmit, false);
                AppGlobals.officeGlobals.SetVisible(this.group1, false);
                AppGlobals.officeGlobals.Logger("Error Load DataRooms " + ex.Message, ex.StackTrace, "MailRibbon.LoadDataRoom", false, false, true);
            }
        }
        /// <summary>
        /// Hides both compose submit controls but leaves grpSubmit visibility to the caller,
        /// because the same group also holds search and browse.
        /// </summary>
        private void DisableSave()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(this.btnSendAndFileAsSingle, false);
                AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, false);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("DisableSave : " + ex.Message, ex.StackTrace, "MailRibbon.DisableSave", false, true, false);
            }
        }
        /// <summary>
        /// Hides the read-window file-as button and gallery. Callers decide separately whether
        /// group1 stays visible.
        /// </summary>
        private void DisableSaveRead()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(this.btnFileAs, false);
                AppGlobals.officeGlobals.SetVisible(this.ddlSubmitRead, false);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("DisableSaveRead : " + ex.Message, ex.StackTrace, "MailRibbon.DisableSaveRead", false, true, false);
            }
        }
        /// <summary>
        /// Hides the single search button and the search gallery. It is public, unlike the other
        /// hide helpers, so it can be called from outside this class.
        /// </summary>
        public void DisableSearch()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(this.btnSearchSingle, false);
                AppGlobals.officeGlobals.SetVisible(this.ddlSearches, false);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSearch " + ex.Message, ex.StackTrace, "MailRibbon.DiableSearch", false, false, true);
            }
        }
        /// <summary>
        /// Handles clicks on the ddlSubmitRead gallery in the read window. It files the open
        /// message to the selected room and never sends it.
        /// </summary>
        private void btnSave_Click(object sender, RibbonControlEventArgs e)
        {

            try
            {
                // The selected item's Tag holds the room stored by LoadDataRoom. Its runtime type
                // decides which typed reference is passed to SubmitDocumentOutlook.
                if ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag is DataRoomInformation)
                {
                    DataRoomInformation dataRoom = ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag as DataRoomInformation);
                    // The fifth argument is the negated SkipTaxonomySubmission flag, so the
                    // gallery path follows the room settings. btnFileAs_Click passes false in that
                    // position instead.
                    AppGlobals.officeGlobals.SubmitDocumentOutlook(dataRoom, Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as Outlook.MailItem, false, false, !AppGlobals.officeGlobals.SkipTaxonomySubmission, "Save", "Save Message", false);
                }
                else
                {
                    DataRoomInformation2 dataRoom = ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag as DataRoomInformation2);
                    AppGlobals.officeGlobals.SubmitDocumentOutlook(dataRoom, Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as Outlook.MailItem, false, false, !AppGlobals.officeGlobals.SkipTaxonomySubmission, "Save", "Save Message", false);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("File Error " + ex.Message, ex.StackTrace, "MailRibbon.btnSave_Click", true, true, false);
            }


        }

        /// <summary>
        /// Joins the recipients and body, removes all whitespace and lowercases the result. For
        /// example, To "A B" with body "Hi\n There" gives "abhithere".
        /// </summary>
        static string GetMailID(Outlook.MailItem mail)
        {
            string mh = mail.To + mail.Body;
            mh = Regex.Replace(mh, @"\s+", "").ToLower();
            return mh;
        }
        /// <summary>
        /// Builds a DisplayValuesClass from the given room, or from null, and pushes its texts,
        /// tooltips and flags onto the ribbon and the shared office globals. It runs before
        /// LoadDataRoom so labels are in place before any control becomes visible.
        /// </summary>
        private void LoadDisplayValues(object dataRoomInformation)
        {
            try
            {
                AppGlobals.officeGlobals.DisplayValues = new OfficeGlobals.DisplayValuesClass(AppGlobals.officeGlobals, dataRoomInformation);
                AppGlobals.officeGlobals.SetLabelText(this.btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnFileAs, AppGlobals.officeGlobals.DisplayValues.FileAsText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlSubmitRead, AppGlobals.officeGlobals.DisplayValues.FileAsText);
                AppGlobals.officeGlobals.LoadingText = AppGlobals.officeGlobals.DisplayValues.LoadingText;
                AppGlobals.officeGlobals.LoginText = AppGlobals.officeGlobals.DisplayValues.LoginText;
                // An empty white list leaves the existing NewWindowWhiteList as it is, so a room
                // without one does not wipe a list set earlier.
                if (AppGlobals.officeGlobals.DisplayValues.WhiteList != "") AppGlobals.officeGlobals.NewWindowWhiteList = AppGlobals.officeGlobals.DisplayValues.WhiteList;
                AppGlobals.officeGlobals.SetLabelText(this.ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(this.btnSearchSingle, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetLabelText(this.group1, AppGlobals.officeGlobals.DisplayValues.TitleText);
                AppGlobals.officeGlobals.SetLabelText(this.grpSubmit, AppGlobals.officeGlobals.DisplayValues.TitleText);

                // These values are copied onto the shared globals. SkipTaxonomySubmission, for
                // example, is read later by the submit handlers to decide whether the filing
                // dialog is shown.
                defaultInternalBrowser = AppGlobals.officeGlobals.DisplayValues.DefaultInternalBrowser;
                AppGlobals.officeGlobals.AllowAllDocumentDownloads = AppGlobals.officeGlobals.DisplayValues.AllowAllDocumentDownloads;
                AppGlobals.officeGlobals.SkipTaxonomySubmission = AppGlobals.officeGlobals.DisplayValues.SkipTaxonomySubmission;
                AppGlobals.officeGlobals.HideHomeTab = AppGlobals.officeGlobals.DisplayValues.HideHomeTab;

                // The send button label follows the static mode flags. SecureAttachmentsMode takes
                // precedence over SendAndFileMode; with neither set the label is the file-only
                // text. These flags are assigned in OpenSearchExplorer and SaveClick, so they hold
                // whatever the last search or send read.
                if (SecureAttachmentsMode)
                {
                    AppGlobals.officeGlobals.SetLabelText(this.btnSendAndFileAsSingle, AppGlobals.officeGlobals.DisplayValues.SendAndShareText);
                    AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SendAndShareText);
                }
                else
                {
                    if (SendAndFileMode)
                    {
                        AppGlobals.officeGlobals.SetLabelText(this.btnSendAndFileAsSingle, AppGlobals.officeGlobals.DisplayValues.SendAndFileText);
                        AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SendAndFileText);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetLabelText(this.btnSendAndFileAsSingle, AppGlobals.officeGlobals.DisplayValues.FileOnlyText);
                        AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, AppGlobals.officeGlobals.DisplayValues.FileOnlyText);
                    }
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoaddisplayValues " + ex.Message, ex.StackTrace, "MailRibbon.LoadDisplayValues", false, false, true);
            }
        }

        /// <summary>
        /// Handles a room chosen from the compose gallery. The Tag type decides which typed
        /// reference reaches SaveClick, which does the filing and any sending.
        /// </summary>
        private void ddlSubmit_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {

            try
            {
                if ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag is DataRoomInformation)
                {
                    DataRoomInformation dataRoom = ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag as DataRoomInformation);
                    SaveClick(dataRoom);
                }
                else
                {
                    DataRoomInformation2 dataRoom = ((sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag as DataRoomInformation2);
                    SaveClick(dataRoom);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Send and File Error " + ex.Message, ex.StackTrace, "MailRibbon.ddlSubmit_Click", true, true, false);
            }
        }

        /// <summary>
        /// Files the active compose message to a room and sometimes sends it. The room's taxonomy
        /// settings are read first because SecureAttachmentsMode is passed into the submit call and
        /// both mode flags decide the send.
        /// </summary>
        private void SaveClick(dynamic app)
        {
            try
            {
                // CurrentItem is cast with as, so a non-mail item gives null. The exception that
                // follows from it is caught and logged below.
                Outlook.MailItem mailItem = Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as Outlook.MailItem;
                XmlDocument xmlDoc = AppGlobals.officeGlobals.ExtractIntegrationXML(app);
                // Overwrites the static taxonomy fields and mode flags for every MailRibbon
                // instance. The next LoadDisplayValues call labels the send button from the values
                // stored here.
                AppGlobals.officeGlobals.ExtractTaxonomySettings(xmlDoc, out iTaxonomyID, out iDefaultTaxonomyParent, out iDomainLocation, out AutoClassify, out TaxonomyPrimarySection, out SecureAttachmentsMode, out SendAndFileMode);
                // The single button's current label is used as both button and header text for the
                // filing dialog, and the dialog is skipped when SkipTaxonomySubmission is set.
                if (AppGlobals.officeGlobals.SubmitDocumentOutlook(app, mailItem, false, false, ButtonText: this.btnSendAndFileAsSingle.Label, HeaderText: this.btnSendAndFileAsSingle.Label, SecureAttachments: SecureAttachmentsMode, ShowFilingDialog: !AppGlobals.officeGlobals.SkipTaxonomySubmission))
                {
                    // The mail is sent only if the submit returns true and one of the send modes
                    // is on. If neither is set, the message is filed and left open unsent.
                    if (SendAndFileMode || SecureAttachmentsMode)
                    {
                        mailItem.Send();
                    }
                }
            }
            catch (Exception ex2)
            {
                AppGlobals.officeGlobals.Logger("SaveClick " + ex2.Message, ex2.StackTrace, "MailRibbon.SaveClick", true, true, false);
            }
        }

        /// <summary>
        /// Used when exactly one room is submittable. LoadDataRoom copied that room into this
        /// button's Tag, so the click follows the same SaveClick path as the gallery.
        /// </summary>
        private void btnSendAndFileAsSingle_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                if ((sender as RibbonButton).Tag is DataRoomInformation)
                {
                    DataRoomInformation dataRoom = ((sender as RibbonButton).Tag as DataRoomInformation);
                    SaveClick(dataRoom);
                }
                else
                {
                    DataRoomInformation2 dataRoom = ((sender as RibbonButton).Tag as DataRoomInformation2);
                    SaveClick(dataRoom);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Send and File Error " + ex.Message, ex.StackTrace, "MailRibbon.btnSendAndFileAsSingle_Click", true, true, false);
            }
        }

        /// <summary>
        /// Files a received message to the single file-as room. The fifth argument is false here,
        /// unlike the gallery path in btnSave_Click, and the mail is never sent.
        /// </summary>
        private void btnFileAs_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                if ((sender as RibbonButton).Tag is DataRoomInformation)
                {
                    DataRoomInformation dataRoom = ((sender as RibbonButton).Tag as DataRoomInformation);
                    AppGlobals.officeGlobals.SubmitDocumentOutlook(dataRoom, Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as Outlook.MailItem, false, false, false, "Save", "Save Message", false);
                }
                else
                {
                    DataRoomInformation2 dataRoom = ((sender as RibbonButton).Tag as DataRoomInformation2);
                    AppGlobals.officeGlobals.SubmitDocumentOutlook(dataRoom, Globals.ThisAddIn.Application.ActiveInspector().CurrentItem as Outlook.MailItem, false, false, false, "Save", "Save Message", false);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("File Error " + ex.Message, ex.StackTrace, "MailRibbon.btnFileAs_Click", true, true, false);
            }
        }

        /// <summary>
        /// Passes the selected gallery item's room straight to OpenSearchExplorer. Unlike the
        /// single-button path, it makes no DataID check first.
        /// </summary>
        private void ddlSearches_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            object objDS = (sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag;
            OpenSearchExplorer(objDS);
        }

        /// <summary>
        /// Opens the search for a data room, either in the explorer or in the browser
        /// </summary>
        /// <param name="appID">The data room to search</param>
        private static void OpenSearchExplorer(dynamic appID)
        {
            // This runs as a static method, yet it still refills the shared static taxonomy and
            // mode fields as a side effect. A later LoadDisplayValues call therefore sees the mode
            // flags from the room searched last.
            try
            {

                XmlDocument xmlDoc = AppGlobals.officeGlobals.ExtractIntegrationXML(appID);

                //New Taxonomy Variables
                AppGlobals.officeGlobals.ExtractTaxonomySettings(xmlDoc, out iTaxonomyID, out iDefaultTaxonomyParent, out iDomainLocation, out AutoClassify, out TaxonomyPrimarySection, out SecureAttachmentsMode, out SendAndFileMode);

                bool blExplorer;
                string strExplorer = AppGlobals.officeGlobals.GetXmlSetting(xmlDoc, "EnableExplorer", "false");
                // A missing or unparsable EnableExplorer value counts as false. For example,
                // "True" turns explorer search on, while "yes" or "1" fall back to the browser.
                if (!(bool.TryParse(strExplorer, out blExplorer))) blExplorer = false;
                if (blExplorer == true)
                {
                    string strDocURL = AppGlobals.officeGlobals.GetSearchURL(appID.DataID, OfficeGlobals.SearchURLMode.Open);
                    AppGlobals.officeGlobals.CTXConnection(strDocURL, DialogAction.SearchOpen, appID, new List<string>(), false, true, null, true);
                }
                else
                {
                    // Builds the browser search URL from the web root, default company id and the
                    // room's DataID, with an empty k query. For example, DataID 42 gives
                    // "<root>/indexsearch.aspx?companyid=<id>&showarchived=false&application=42&k=".
                    string strDocURL = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + "/indexsearch.aspx?companyid=" + AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID + "&showarchived=false&application=" + appID.DataID + "&k=";
                    // Process.Start hands the URL to the system's default handler. The using block
                    // disposes only the Process object and leaves the browser running.
                    using (System.Diagnostics.Process childProc = System.Diagnostics.Process.Start(strDocURL))
                    {
                        // The inner catch keeps any failure while reading or logging the child
                        // process from reaching the outer handler and its error log.
                        try
                        {
                            if (childProc != null)
                            {
                                AppGlobals.officeGlobals.Logger(childProc.ExitCode.ToStringOrNullToDefault(""), "", "MailRibbon.OpenSearchExplorer", false, false, false);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                AppGlobals.officeGlobals.Logger("Error Opening Search Explorer : " + ex2.Message, ex2.StackTrace, "MailRibbon.OpenSearchExplorer", true, false, true);
            }
        }

        /// <summary>
        /// Opens search for the room stored in the single search button's Tag. It first checks that
        /// the Tag is set and has a non-zero DataID.
        /// </summary>
        private void btnSearchSingle_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                if ((sender as RibbonButton).Tag != null)
                {
                    Object objBtn = (sender as RibbonButton).Tag;
                    int iDS = 0;

                    // A Tag of any other type leaves iDS at 0, so it is logged below as a zero tag
                    // and no search opens.
                    if (objBtn is DataRoomInformation) iDS = (objBtn as DataRoomInformation).DataID;
                    if (objBtn is DataRoomInformation2) iDS = (objBtn as DataRoomInformation2).DataID;

                    if (iDS != 0)
                    {
                        OpenSearchExplorer(objBtn);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.Logger("RibbonButton Tag is 0", "", "MailRibbon.btnSearchSingle", true, false, true);
                    }
                }
                else
                {
                    AppGlobals.officeGlobals.Logger("RibbonButton Tag is NULL", "", "MailRibbon.btnSearchSingle", true, false, true);
                }
            }
            catch (Exception ex2)
            {
                AppGlobals.officeGlobals.Logger("Error btnSearch_Click " + ex2.Message, ex2.StackTrace, "MailRibbon.btnSearchSingle", true, false, true);
            }
        }
        /// <summary>
        /// A new TaskPaneController is created on every call. Only the pane in oTaskPane carries
        /// over between clicks, because it is passed by ref. FolderID defaults to 0 when no folder
        /// is given.
        /// </summary>
        private void OpenTreeView(SydeNia.GalteniaCTXDataService.DataRoomInformation2 dataRoomInfo, int FolderID = 0)
        {
            try
            {
                TaskPaneController taskPaneCont = new TaskPaneController();
                taskPaneCont.OpenTreeViewPane(ref oTaskPane, Globals.ThisAddIn, dataRoomInfo, FolderID, true);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("OpenTreeView Error " + ex.Message, ex.StackTrace, "MailRibbon.OpenTreeView", true, true, false);
            }
        }

        /// <summary>
        /// The Tag is set only when exactly one room is browsable. Browse items come only from
        /// DataRoomInformation2 rooms, so the as cast matches what LoadDataRoom stored.
        /// </summary>
        private void btnHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            SydeNia.GalteniaCTXDataService.DataRoomInformation2 dataRoomInfo = (sender as Microsoft.Office.Tools.Ribbon.RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);
        }

        /// <summary>
        /// Opens the tree view for the room picked in the browse gallery. Every item there comes
        /// from a DataRoomInformation2 room that passed the tree-view checks.
        /// </summary>
        private void ddlHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            SydeNia.GalteniaCTXDataService.DataRoomInformation2 dataRoomInfo = (sender as Microsoft.Office.Tools.Ribbon.RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);
        }

    }
}
