/*
 * Hosts a Chromium WebView in a user control that shows the server's tree view page and turns the
 * page's links into host actions. The constructor reads the taxonomy ID from the data room's
 * integration XML, builds the progress panel and calls InitializeChromium, which wires the browser
 * events. IsReadyChanged and a single retry after LoadFailed load NavURL. BeforeNavigate and
 * NewWindow pass every URL to CheckURL, which either lets the browser load it or handles it
 * itself. Handling means raising one of the public events, opening an external browser, or calling
 * officeGlobals. LoadCompleted hides the progress panel and sends the console messages collected
 * so far to the server log.
 */
using EO.WebBrowser;
using EO.WinForm;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WPFSharedLibrary;
using System.Collections.Generic;
using SydeNia.GalteniaCTXDataService;
using System.Web;
using System.Drawing;
using System.Linq;

namespace SydeNia
{
    /// <summary>
    /// The host subscribes to the five events before the page can fire them; CheckURL and
    /// OpenExisting raise them directly on the UI thread.
    /// </summary>
    public class TreeView2 : UserControl
    {
        public WebControl chromeBrowser;
        public OfficeGlobals officeGlobals;
        /// <summary>
        /// Passed unchanged to frmInsertClause as its data room list.
        /// </summary>
        public object DataRoomLists;
        /// <summary>
        /// Passed to every CTXConnection call made from the page's links.
        /// </summary>
        public dynamic application;
        public event OpenDocumentEventHandler OpenDocumentEvent;
        public event InsertDocumentEventHandler InsertDocumentEvent;
        public event InsertHyperlinkEventHandler InsertHyperlinkEvent;
        public event EasyCompleteEventHandler EasyCompleteEvent;
        public event AttachDocumentEventHandler AttachDocumentEvent;
        public BrowserResult BrowserResult = BrowserResult.BrowserClosed;
        public DialogAction Action = DialogAction.Default;
        public frmDownloadAssembly frmDownload = null;
        public bool stopBrowser = true;
        /// <summary>
        /// Set by LoadCompleted and by a cancelled navigation; LoadFailed clears it.
        /// </summary>
        public bool loadSuccess = false;
        public bool IsAuthor = false;
        public bool attachMode = false;
        public Form frmParent = null;
        public bool ShowExternalLink = true;

        public string ActiveDocumentName;

        /// <summary>
        /// Makes LoadFailed retry at most once until a load completes again.
        /// </summary>
        public bool failedOnce = false;
        public bool DocumentOpen = false;
        public int UploadingDocumentListItemID;
        public string UploadingDocumentTitle;
        public bool AutomateAfterUpload;
        public int AutoTemplateID;

        /// <summary>
        /// Read in the constructor from the DefaultTaxonomy element; it becomes part of NavURL and
        /// so of IsTreeViewURL.
        /// </summary>
        public int TaxonomyID = 0;
        /// <summary>
        /// Needs officeGlobals set first, because it reads the license key, user agent, web root
        /// and version from it. The constructor calls it last.
        /// </summary>
        public void InitializeChromium()
        {
            EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);
            chromeBrowser = new WebControl();
            chromeBrowser.Location = new Point(0, 0);
            chromeBrowser.MinimumSize = new Size(20, 20);                        
            chromeBrowser.Dock = DockStyle.Fill;
            chromeBrowser.WebView = new WebView();
            chromeBrowser.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(DialogAction.TreeView);
            chromeBrowser.WebView.LoadCompleted += WebView_LoadCompleted;
            chromeBrowser.WebView.CertificateError += WebView_CertificateError;
            chromeBrowser.WebView.BeforeNavigate += WebView_BeforeNavigate;
            chromeBrowser.WebView.NewWindow += WebView_NewWindow;
            chromeBrowser.WebView.LoadFailed += WebView_LoadFailed;
            chromeBrowser.WebView.IsReadyChanged += WebView_IsReadyChanged;
            chromeBrowser.WebView.BeforeContextMenu += WebView_BeforeContextMenu;
            chromeBrowser.WebView.ConsoleMessage += WebView_ConsoleMessage;
            if (officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://"))
            {
                var authServer = officeGlobals.GalteniaCTX_WebRoot.Split(new string[] { "://" }, System.StringSplitOptions.None)[1].Split('/')[0];
                if (officeGlobals.GalteniaCTX_NTLM != "") authServer = officeGlobals.GalteniaCTX_NTLM; //use custom NTLM ADS server instead
                chromeBrowser.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + authServer + "\"";
            }
            // The version is part of the folder name, so each version of the add-in gets its own
            // browser cache.
            chromeBrowser.WebView.Engine.Options.CachePath = System.IO.Path.GetTempPath() + "\\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();
            this.Controls.Add(chromeBrowser);
        }
        /// <summary>
        /// Filled by WebView_ConsoleMessage and emptied by ProcessConsoleLog after each completed
        /// load.
        /// </summary>
        List<string> ConsoleLog = new List<string>();
        /// <summary>
        /// All pending messages become one server log entry, joined by commas. The list is cleared
        /// before the Logger call, and the empty catch means logging problems never reach
        /// LoadCompleted.
        /// </summary>
        void ProcessConsoleLog()
        {
            try
            {
                if (ConsoleLog.Count >= 1)
                {
                    var stJoin = string.Join(",", ConsoleLog);
                    ConsoleLog.Clear();
                    officeGlobals.Logger("Office TreeView WebView Console Error", stJoin, "TreeView2.WebView_ConsoleMessage", false, true, false, OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reading the current URL is guarded, so a failure only leaves it out of the entry ("" is
        /// used instead).
        /// </summary>
        void WebView_ConsoleMessage(object sender, EO.WebBrowser.ConsoleMessageEventArgs e)
        {
            string Url = "";
            try
            {
                Url = (chromeBrowser.WebView.Url).ToStringOrNullToDefault("");
            }
            catch { }
            ConsoleLog.Add(e.Message + " " + e.Source + " " + Url);
        }

        /// <summary>
        /// The first page load waits for the view to be ready, because loading a URL earlier would
        /// not reach a usable browser.
        /// </summary>
        void WebView_IsReadyChanged(object sender, EventArgs e)
        {
            if (chromeBrowser.WebView.IsReady == true)
            {
                NavigateReady();
            }
        }
        /// <summary>
        /// The whole target is lower-cased, so query values such as url or title reach CheckURL in
        /// lower case.
        /// </summary>
        private void WebView_NewWindow(object sender, NewWindowEventArgs e)
        {
            string URL = e.TargetUrl.ToLower();
            CheckURL(URL, true);
        }
        /// <summary>
        /// Replaces the page's context menu with a single Refresh entry.
        /// </summary>
        private void WebView_BeforeContextMenu(object sender, BeforeContextMenuEventArgs e)
        {
            e.Menu.Items.Clear();
            e.Menu.Items.Add(new EO.WebBrowser.MenuItem("Refresh", 103));
        }
        void WebView_RenderUnresponsive(object sender, RenderUnresponsiveEventArgs e)
        {
            officeGlobals.Logger("", e.JavaScriptStackTrace.ToStringOrNullToDefault(""), "TreeView.WebView_RenderUnresponsive", false, true, false, OfficeGlobals.ErrorType.CriticalError);
        }
        /// <summary>
        /// The retry is posted with BeginInvoke, so it runs on the UI thread after this handler
        /// returns. failedOnce is set only there, so a second failure before any successful load
        /// does not retry again.
        /// </summary>
        private void WebView_LoadFailed(object sender, EO.WebBrowser.LoadFailedEventArgs e)
        {
            loadSuccess = false;
            if (!failedOnce)
            {
                this.BeginInvoke(new Action(() => {
                    failedOnce = true;
                    NavigateReady();
                }));
            }
        }
        private void WebView_CertificateError(object sender, CertificateErrorEventArgs e)
        {
        }
        /// <summary>
        /// The order matters: TaxonomyID must be set before NavURL is used, InitializeComponent
        /// creates pnlProgress before the image is placed in it, and the browser is added after the
        /// panel.
        /// </summary>
        public TreeView2(OfficeGlobals oGlobals, DataRoomInformation2 dataRoomInfo, List<DataRoomInformation2> daLists)
        {
            this.DataRoomLists = daLists;
            officeGlobals = oGlobals;
            TaxonomyID = officeGlobals.GetXmlSetting(officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
            InitializeComponent();
            imgProgress.Image = SydeNia.Properties.Resources.ajax_loader;
            // Centres the image using the designer size. With PictureBox's default 100×50 size and
            // the 302×685 panel, this gives (101, 317). With Anchor None the image keeps its place
            // relative to the centre on resize.
            var lX = (pnlProgress.Width / 2) - (imgProgress.Width / 2);
            var tY = (pnlProgress.Height / 2) - (imgProgress.Height / 2);
            imgProgress.Anchor = AnchorStyles.None;
            imgProgress.Dock = DockStyle.None;
            imgProgress.Location = new Point(lX, tY);
            pnlProgress.Controls.Add(imgProgress);
            InitializeChromium();
        }
        /// <summary>
        /// A field initializer, so the PictureBox already exists when the constructor body
        /// positions it.
        /// </summary>
        public PictureBox imgProgress = new PictureBox();
        private void TreeView_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// BeginInvoke defers the work until the current browser event has returned, so the modal
        /// dialog is not opened inside CheckURL.
        /// </summary>
        void OpenExisting(DataRoomItemInformation item)
        {
            this.BeginInvoke(new Action(() => {
                if (item.SupportingDocuments == null || item.SupportingDocuments.Count() == 0)
                {
                    var EasyCompleteURL = string.Format("{0}/summary.aspx?id={1}&companyid={2}&cxtoformat=true", officeGlobals.GalteniaCTX_WebRoot, item.DataID, officeGlobals.GalteniaCTX_DefaultCompanyID);
                    EasyCompleteEvent(this, new EasyCompleteEventArgs(EasyCompleteURL));
                }
                else
                {
                    // Each dialog result maps to one event. Open and Edit pass (true, false) and
                    // (false, true). Attach and AttachPDF differ only in the PDF flag. Cancel, and
                    // any result not listed, raise nothing.
                    using (var frm = new frmInsertClause(officeGlobals))
                    {
                        frm.IsDocumentOpen = DocumentOpen; 
                        frm.claimInfo = item;
                        frm.DataRoomsList = DataRoomLists;
                        frm.attachMode = attachMode;
                        frm.ShowDialog();
                        if (frm.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                        {
                            InsertDocumentEventArgs args = new InsertDocumentEventArgs(ConversionClass.ConvertDocumentInformation(frm.documentInformation));
                            InsertDocumentEvent(this, args);
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                        {
                            // A document with a questionnaire links to it; any other document
                            // links to its docx download by document ID.
                            if (frm.documentInformation.QuestionnaireURL != "")
                            {
                                InsertHyperlinkEvent(this, new InsertHyperlinkEventArgs(frm.documentInformation.QuestionnaireURL, frm.documentInformation.ShownText));
                            }
                            else
                            {
                                string U = officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + frm.documentInformation.ID.ToString();
                                InsertHyperlinkEvent(this, new InsertHyperlinkEventArgs(U, frm.documentInformation.ShownText));
                            }
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                        {
                            EasyCompleteEvent(this, new EasyCompleteEventArgs(frm.documentInformation.QuestionnaireURL));
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                        {
                            OpenDocumentEvent(this, new OpenDocumentEventArgs(ConversionClass.ConvertDocumentInformation(frm.documentInformation), false, true));
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Open)
                        {
                            OpenDocumentEvent(this, new OpenDocumentEventArgs(ConversionClass.ConvertDocumentInformation(frm.documentInformation), true, false));
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Attach)
                        {
                            AttachDocumentEvent(this, new AttachDocumentEventArgs(ConversionClass.ConvertDocumentInformation(frm.documentInformation), false));
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.AttachPDF)
                        {
                            AttachDocumentEvent(this, new AttachDocumentEventArgs(ConversionClass.ConvertDocumentInformation(frm.documentInformation), true));
                        }
                        else if (frm.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                        {
                            return;
                        }
                    }
                }
            }));
        }
        /// <summary>
        /// Runs before each navigation. A URL that CheckURL handled is cancelled and counted as a
        /// successful load, so the page stays where it was.
        /// </summary>
        private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
        {
            try
            {
                string URL = e.NewUrl.ToString();
                e.Cancel = CheckURL(URL, true);
                if (e.Cancel)
                {
                    loadSuccess = true;
                    chromeBrowser.WebView.StopLoad();
                }
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "TreeView.WebView_BeforeNavigate", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }

        }
        /// <summary>
        /// Resets the retry guard. The console log is flushed after the try block, so it is sent
        /// even when the URL handling throws.
        /// </summary>
        private void WebView_LoadCompleted(object sender, EO.WebBrowser.LoadCompletedEventArgs e)
        {
            loadSuccess = true;
            failedOnce = false;
            try
            {
                var Url = (sender as WebView).Url;
                // On the login page the progress panel stays up, because CheckURL may redirect to
                // a one-time login.
                if(!Url.ToLower().Contains("/login2.aspx"))
                {
                    pnlProgress.Visible = false; 
                }
                // noNavigate is false only here, so the login2 redirect in CheckURL can happen
                // only after a page has loaded.
                CheckURL(Url, false);
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "TreeView.WebView_LoadCompleted", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
            ProcessConsoleLog();
        }
       
        /// <summary>
        /// Returns true when the URL was dealt with here and the browser must not load it, and
        /// false to let it load. The order of the checks matters: whitelisted external URLs leave
        /// first, then invalid protocols and the tree view page itself are allowed through, and
        /// only then are the custom-scheme commands tried.
        /// </summary>
        public bool CheckURL(string URL, bool noNavigate)
        {
            try
            {
                if (officeGlobals.IsWhiteListed(URL) && officeGlobals.IsExternalURL(URL) == true)
                {
                    using (Process.Start(URL)) { }
                    return true; //Don't process the page over to chrome browser
                }
                else if (!officeGlobals.IsValidProtocol(URL))
                {
                    return false;
                }
                else if (IsTreeViewURL(URL))
                {
                    return false;
                }

                // A relative or malformed URL throws here; the catch at the end then returns
                // false.
                Uri uriReference2 = new Uri(URL);
                var pageMatch = ChromeQueryLib.GetFileName(uriReference2).ToLower();                    
                // The scheme test ignores case, so it matches whatever the case of the URL.
                var label = URL.StartsWith("galtenia://", StringComparison.OrdinalIgnoreCase);
                // ParseQueryString returns a collection with case-insensitive keys, so lookups
                // such as "SingleUseGUID" and "documentid" match whatever the case of the URL.
                var queryString = HttpUtility.ParseQueryString(uriReference2.Query);
                // After a load, a login2 page without SingleUseGUID is replaced by a one-time
                // login URL that keeps its ReturnURL. With the GUID it falls through to the checks
                // below.
                if (pageMatch.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate )
                {                        
                    if (queryString["SingleUseGUID"] == null)
                    {
                        var LoginURL = officeGlobals.GenerateOneTimeLoginURL(queryString["ReturnURL"].ToStringOrNullToEmpty());
                        WebBrowserNavigate(LoginURL);
                        return false;
                    }

                }
                else if (pageMatch.Equals("login2", StringComparison.CurrentCultureIgnoreCase) & noNavigate)
                {
                    return false;
                }

                if (label && pageMatch.ToLower() == "opendocument")
                {
                    var attr = queryString["documentid"].ToIntOrNullToDefault(0);
                    if (attr != 0)
                    {
                        SupportingDocumentInformation info = officeGlobals.GetDocumentDetails(attr);
                        OpenDocumentEvent(this, new OpenDocumentEventArgs(info, true, false));
                    }
                    return true;
                }
                else if (label && pageMatch.ToLower() == "automation")
                {
                    var attr = queryString["id"].ToIntOrNullToDefault(0);
                    // The url parameter is decoded before it goes to CTXConnection.
                    string url = System.Web.HttpUtility.UrlDecode(queryString["url"].ToStringOrNullToDefault(""));
                    officeGlobals.CTXConnection(url, DialogAction.Default, application, new List<string>(), true, true);
                    return true;
                }
                else if (label && pageMatch.ToLower() == "editdocument")
                {
                    var attr = queryString["documentid"].ToIntOrNullToDefault(0);
                    var attr2 = queryString["id"].ToIntOrNullToDefault(0);
                    // Edit rights are checked on the claim ID, not the document ID. A refusal
                    // shows a warning box, because AccessError maps to the warning icon in Logger.
                    if (officeGlobals.CanEditClaim(attr2))
                    {
                        if (attr != 0)
                        {
                            SupportingDocumentInformation info = officeGlobals.GetDocumentDetails(attr);
                            OpenDocumentEvent(this, new OpenDocumentEventArgs(info, false, true));
                        }
                    }
                    else
                    {
                        officeGlobals.Logger("You do not have access to edit document!", "", "TreeView2.CheckURL", true, false, false, OfficeGlobals.ErrorType.AccessError);
                    }
                    return true;
                }
                else if (label && pageMatch.ToLower() == "editprofile")
                {
                    var attr2 = queryString["id"].ToIntOrNullToDefault(0);
                    if (officeGlobals.CanEditClaim(attr2))
                    {
                        string url = System.Web.HttpUtility.UrlDecode(queryString["url"].ToStringOrNullToDefault(""));
                        officeGlobals.CTXConnection(url, DialogAction.Default, application, new List<string>(), true, true);
                    }
                    else
                    {
                        officeGlobals.Logger("You do not have access to edit profile!", "", "TreeView2.CheckURL", true, false, false, OfficeGlobals.ErrorType.AccessError);
                    }
                    return true;
                }
                else if (label && pageMatch.ToLower() == "insertcontent")
                {
                    var attr = queryString["documentid"].ToIntOrNullToDefault(0);
                    if (attr != 0)
                    {
                        SupportingDocumentInformation info = officeGlobals.GetDocumentDetails(attr);
                        InsertDocumentEventArgs args = new InsertDocumentEventArgs(info);
                        InsertDocumentEvent(this, args);
                    }
                    return true;
                }
                else if (label && pageMatch.ToLower() == "openselector")
                {
                    var attr = queryString["id"].ToIntOrNullToDefault(0); //ClaimInformation
                    if (attr != 0)
                    {
                        // An unknown claim returns null and the link is ignored; otherwise
                        // OpenExisting shows the dialog later.
                        DataRoomItemInformation info = officeGlobals.GetClaimDetails(attr);
                        if (info != null) OpenExisting(info);
                    }
                    return true;
                }
                else if (label && pageMatch.ToLower() == "insertlink")
                {
                    string url = System.Web.HttpUtility.UrlDecode(queryString["url"].ToStringOrNullToDefault(""));
                    string title = System.Web.HttpUtility.UrlDecode(queryString["title"].ToStringOrNullToDefault(""));
                    InsertHyperlinkEvent(this, new InsertHyperlinkEventArgs(url, title));
                    return true;
                }
                else if (label && pageMatch.ToLower() == "attach")
                {
                    // Example: "idlist=3,x,9&pdf=true" looks up claims 3, 0 and 9 and skips any
                    // that come back null. It raises one PDF AttachDocumentEvent for every
                    // supporting document of each claim that is found.
                    var attr = queryString["pdf"].ToBooleanOrNullToDefault(false);
                    var attr2 = queryString["idlist"].ToStringOrNullToDefault("");
                    if (attr2 != "")
                    {
                        string[] items = attr2.Split(',');
                        foreach (string E in items)
                        {
                            DataRoomItemInformation info = officeGlobals.GetClaimDetails(E.ToIntOrNullToDefault(0));
                            if (info == null) continue;
                            foreach (SupportingDocumentInformation OneDocument in info.SupportingDocuments)
                                AttachDocumentEvent(this, new AttachDocumentEventArgs(OneDocument, attr));
                        }
                    }
                    return true;
                }
                else if (officeGlobals.IsExternalURL(URL) == false)
                {
                    officeGlobals.CTXConnection(URL, DialogAction.Default, application, new List<string>(), true, true);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }
            // Reached only after an exception, so a failing check lets the browser load the URL.
            return false;
        }
        /// <summary>
        /// FirstChromeConnectionComplete lives on officeGlobals and is shared. Only the first
        /// navigation to the web root gets ValidateEmail, and a URL that already has the parameter
        /// also uses up the flag.
        /// </summary>
        public void WebBrowserNavigate(string URL)
        {
            if(officeGlobals.FirstChromeConnectionComplete == false && URL.ToLower().Contains(officeGlobals.GalteniaCTX_WebRoot.ToLower()))
            {
                officeGlobals.FirstChromeConnectionComplete = true;
                if (!URL.Contains("ValidateEmail=")) //avoid possible issues with older links unnecessarily.
                {
                    if (URL.Contains("?"))
                    {
                        URL = URL + "&ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
                    }
                    else
                    {
                        URL = URL + "?ValidateEmail=" + officeGlobals.GalteniaBPM_Email;
                    }
                }
            }
            chromeBrowser.WebView.Url = URL;
        }
        public string NavURL
        {
            get
            {
                return officeGlobals.GalteniaCTX_WebRoot + "/OfficeTreeView.aspx?CompanyID=" + officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&TaxonomyID=" + TaxonomyID.ToString() + "&ctxoformat=true";
            }
        }

        public bool IsTreeViewURL(string URL)
        {
            // A case-insensitive prefix test, so the tree page with extra parameters appended
            // still counts and CheckURL lets it load.
            return URL.ToLower().StartsWith(NavURL.ToLower());
        }
        /// <summary>
        /// Used for both the first load and the retry after a failure. It calls LoadUrl directly,
        /// so it skips the ValidateEmail step in WebBrowserNavigate.
        /// </summary>
        public void NavigateReady()
        {
            chromeBrowser.WebView.LoadUrl(NavURL);

        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose also disposes the child controls, which covers the browser, the panel
            // and the progress image inside it.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // pnlProgress
            //
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgress.Location = new System.Drawing.Point(0, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(302, 685);
            this.pnlProgress.TabIndex = 0;
            //
            // TreeView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlProgress);
            this.Name = "TreeView";
            this.Size = new System.Drawing.Size(302, 685);
            this.Load += new System.EventHandler(this.TreeView_Load);
            this.ResumeLayout(false);

        }
        #endregion

        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlProgress;
    }
}
