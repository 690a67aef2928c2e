using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Web;
using SydeNia.GalteniaCTXDataService;
using Environment = System.Environment;
using Microsoft.CSharp.RuntimeBinder;


namespace SydeNia
{
    public class CTXConnectionControl2 : Form
    {
        /// <summary>
        /// Outcome the caller reads after the form closes; the uploaddocument link sets it to
        /// UploadClose, and nothing else shown changes it.
        /// </summary>
        public BrowserResult BrowserResult = BrowserResult.BrowserClosed;
        /// <summary>
        /// Chooses the browser's user agent and whether RefreshLists is raised on closing; the
        /// EasyComplete path resets it to Default.
        /// </summary>
        public DialogAction Action = DialogAction.Default;

        /// <summary>
        /// These events are how the form hands work back to its host; CheckURL, OpenExisting and
        /// SavetoExisting raise them with Invoke, so a subscriber must be attached before a
        /// matching link or dialog result arrives.
        /// </summary>
        public event DownloadDocumentEventHandler DownloadDocumentEvent;
        public event DownloadDocumentMultipleEventHandler DownloadDocumentMultipleEvent;
        public event UploadDocumentEventHandler UploadDocumentEvent;
        public event OpenDocumentEventHandler OpenDocumentEvent;
        public event InsertDocumentEventHandler InsertDocumentEvent;
        public event InsertHyperlinkEventHandler InsertHyperlinkEvent;
        public event SubmitDocumentToClaimEventHandler SubmitDocumentToClaimEvent;
        public event SubmitUpdateEventHandler SubmitUpdateEvent;
        public event RefreshListsEventHandler RefreshLists;
        public event AttachDocumentEventHandler AttachDocumentEvent;

        /// <summary>
        /// Shared settings and services object; assigned in the constructor before anything else
        /// reads it.
        /// </summary>
        public OfficeGlobals officeGlobals;
        /// <summary>
        /// Zoom percentages indexed by the barZoom slider position: the slider runs 0 to 8,
        /// matching the nine entries, and position 4 is 100 percent.
        /// </summary>
        public static List<int> ZoomValues = new List<int> { 60, 70, 80, 90, 100, 110, 120, 130, 140 };
        public frmDownloadAssembly frmDownload = null;

        public bool IsAuthor = false;
        /// <summary>
        /// Passed through to frmInsertClause when the selector dialog opens.
        /// </summary>
        public bool attachMode = false;
        /// <summary>
        /// Handed unchanged to frmInsertClause as its DataRoomsList.
        /// </summary>
        public object DataRoomLists;
        /// <summary>
        /// Host application object; CheckURL casts it to dynamic when starting a nested connection.
        /// </summary>
        public object application;
        /// <summary>
        /// Passed to frmSelectDocument when saving to an existing item.
        /// </summary>
        public string ActiveDocumentName;
        /// <summary>
        /// These four fields are filled from the uploaddocument link's id, title, automate and
        /// autotemplateid parameters just before the form closes, so the caller can read them
        /// afterwards.
        /// </summary>
        public int UploadingDocumentListItemID;
        public string UploadingDocumentTitle;
        public bool AutomateAfterUpload;
        public int AutoTemplateID;
        public bool PreserveOnSubmit;
        /// <summary>
        /// When set, this parent form is also closed after a successful save in SavetoExisting.
        /// </summary>
        public Form frmParent = null;
        public bool ShowLoginPage = false;
        /// <summary>
        /// Enables or disables the status link label that opens the current page in the system
        /// browser.
        /// </summary>
        public bool ShowExternalLink = true;
        /// <summary>
        /// Limits the reload in WebView_LoadFailed to one try; WebView_LoadCompleted clears it
        /// again.
        /// </summary>
        public bool failedOnce = false;
        /// <summary>
        /// Passed to frmInsertClause as IsDocumentOpen.
        /// </summary>
        public bool DocumentOpen = false;
        public string SingleUseGUID = "";
        public string SingleUseEmail = "";
        /// <summary>
        /// Loading spinner added to pnlProgress by the constructor and centred in it.
        /// </summary>
        public PictureBox imgProgress = new PictureBox();

        public void InitializeChromium()
        {
            // Name of the step in progress, appended to the rethrown message so a failure shows
            // where setup stopped.
            var stage = "start";
            try
            {
                officeGlobals.Logger("InitializeChromium Start", "", "CTXConnectionControl.InitializeChromium", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                stage = "AddLicense";
                // The EO license key is registered before any EO control is created below.
                EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);

                stage = "new WebControl";
                chromeBrowser = new EO.WinForm.WebControl();
                chromeBrowser.Location = new System.Drawing.Point(0, 0);
                chromeBrowser.MinimumSize = new System.Drawing.Size(20, 20);
                chromeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;

                stage = "new WebView";
                chromeBrowser.WebView = new EO.WebBrowser.WebView();
                stage = "additional settings";


                if (officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://"))
                {
                    var domain = officeGlobals.GalteniaCTX_WebRoot.Split(new[] { "://" }, StringSplitOptions.None)[1].Split('/')[0];
                    // A non-empty GalteniaCTX_NTLM value replaces the host taken from the root.
                    if (officeGlobals.GalteniaCTX_NTLM != "")
                        domain = officeGlobals.GalteniaCTX_NTLM;
                    // Chromium's --auth-server-whitelist switch lists the servers the browser may
                    // use integrated Windows authentication with.
                    chromeBrowser.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + domain + "\"";
                }

                // The cache folder name includes the add-in version, so each version keeps a
                // separate browser cache in the temp folder.
                chromeBrowser.WebView.Engine.Options.CachePath = Path.GetTempPath() + @"\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();


                stage = "add events";
                chromeBrowser.WebView.LoadCompleted += WebView_LoadCompleted;
                chromeBrowser.WebView.BeforeNavigate += WebView_BeforeNavigate;
                chromeBrowser.WebView.CertificateError += WebView_CertificateError;
                chromeBrowser.WebView.LoadFailed += WebView_LoadFailed;
                // User agent string is chosen by officeGlobals from the dialog action.
                chromeBrowser.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(this.Action);
                chromeBrowser.WebView.NewWindow += WebView_NewWindow;
                chromeBrowser.WebView.ConsoleMessage += WebView_ConsoleMessage;
                stage = "add to panel";
                // The browser shares Panel1 with pnlProgress; WebBrowserVisible switches between
                // them.
                splitContainer1.Panel1.Controls.Add(chromeBrowser);

                // to capture f12 to show console
                if (officeGlobals.CheckUserPermission("AllowEditRoles", false))
                {
                    this.KeyPreview = true;
                }

                officeGlobals.Logger("InitializeChromium End", "", "CTXConnectionControl.InitializeChromium", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
            catch (Exception ex)
            {
                // Rethrows with only the original message plus the stage name.
                throw (new Exception(ex.Message + " Stage:" + stage));
            }
        }
        /// <summary>
        /// Buffer of console lines filled by WebView_ConsoleMessage and drained by
        /// ProcessConsoleLog after each completed load.
        /// </summary>
        private List<string> ConsoleLog = new List<string>();
        public Boolean stopBrowser = true;

        // log chromium console
        private void ProcessConsoleLog()
        {
            try
            {
                // Nothing is logged when no message arrived; otherwise every buffered line is
                // joined with commas into one log entry.
                if (ConsoleLog.Count >= 1)
                {
                    var messages = string.Join(",", ConsoleLog);
                    // The buffer is cleared before logging, so each message is reported at most
                    // once, and any logging failure is swallowed below.
                    ConsoleLog.Clear();
                    officeGlobals.Logger("Office ConnectionControl WebView Console Error", messages, "CTXConnectionControl2.WebView_ConsoleMessage", false, true, false, OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch { }
        }

        private void WebView_ConsoleMessage(object sender, EO.WebBrowser.ConsoleMessageEventArgs e)
        {
            // Stays empty if reading the current URL throws.
            var currentURL = "";
            try
            {
                currentURL = chromeBrowser.WebView.Url.ToStringOrNullToDefault();
            }
            catch { }
            // Each entry holds the message, its source and the page URL at the time.
            ConsoleLog.Add(e.Message + " " + e.Source + " " + currentURL);
        }
        private void WebView_NewWindow(object sender, EO.WebBrowser.NewWindowEventArgs e)
        {
            var callingURL = e.TargetUrl.ToLower();
            var cancel = CheckURL(callingURL, true);
        }
        private void WebView_LoadFailed(object sender, EO.WebBrowser.LoadFailedEventArgs e)
        {
            // Only one retry: the reload below sets failedOnce, and a later LoadCompleted resets
            // it.
            if (!failedOnce)
            {
                if ((int)e.ErrorCode == -9)
                {
                    var browserView = (EO.WebBrowser.WebView)sender;
                    // BeginInvoke queues the reload on the form's thread so it runs after this
                    // handler has returned.
                    this.BeginInvoke(new Action(() =>
                    {
                        failedOnce = true;
                        browserView.Url = e.Url;
                    }));
                }
            }
        }

        private void WebView_CertificateError(object sender, EO.WebBrowser.CertificateErrorEventArgs e)
        {
            // The certificate error is only logged with its URL.
            officeGlobals.Logger("WebView_CertificateError:" + e.Url, "", "CTXConnectionControl.WebView_CertificateError", false, true, false, OfficeGlobals.ErrorType.CriticalError);
        }

        public void WebBrowserNavigate(String URL)
        {
            officeGlobals.Logger("WebBrowserNavigate Start:" + URL, "", "CTXConnectionControl.WebBrowserNavigate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            // Runs once per officeGlobals: the first navigation whose URL contains the web root,
            // compared without case, gets the ValidateEmail parameter, and the flag stops it being
            // added again.
            if (!officeGlobals.FirstChromeConnectionComplete && URL.ToLower().Contains(officeGlobals.GalteniaCTX_WebRoot.ToLower()))
            {
                officeGlobals.FirstChromeConnectionComplete = true;

                // favor business email address on binding instead of name for network logins
                if (!URL.Contains("ValidateEmail="))
                {
                    // The separator depends on whether a query already exists: a URL with no query
                    // gains ?ValidateEmail=, while one that already has a ? gains &ValidateEmail=.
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
            try
            {
                // catch possible exception when calling from MS office
                if (!chromeBrowser.IsDisposed)
                {
                    // Any exception from setting the URL is swallowed, and the end is still
                    // logged.
                    chromeBrowser.WebView.Url = URL;
                }
            }
            catch { }
            officeGlobals.Logger("WebBrowserNavigate End", "", "CTXConnectionControl.WebBrowserNavigate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
        }

        public void WebBrowserVisible(bool visible)
        {
            // Showing the browser hides both the panel and the small status spinner; hiding it
            // uncovers pnlProgress with its centred spinner.
            if (visible)
            {
                this.pnlProgress.Visible = false;
                picProgress.Visible = false;
            }
            else
            {
                this.pnlProgress.Visible = true;
            }

            chromeBrowser.Visible = visible;
        }

        public void WebBrowserFocus()
        {
            chromeBrowser.Focus();
        }

        public void WebBrowserGoBack()
        {
            chromeBrowser.WebView.GoBack();
        }
        /* Initialisation and Close Events */
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Order matters here: InitializeComponent creates pnlProgress, barZoom and
        /// splitContainer1, and officeGlobals must be set before CheckForSystemMessages and
        /// InitializeChromium use it.
        /// </summary>
        public CTXConnectionControl2(OfficeGlobals oGlobal, DialogAction action, Object Application)
        {
            application = Application;
            Action = action;
            InitializeComponent();

            imgProgress.Image = global::SydeNia.Properties.Resources.ajax_loader;
            int px = 0; int py = 0;
            // Centres the spinner in pnlProgress by halving both sizes; for example a 1007 by 700
            // panel and a 100 by 50 picture box give px = 503 - 50 = 453 and py = 350 - 25 = 325
            // with integer division.
            px = pnlProgress.Width / 2 - imgProgress.Width / 2;
            py = pnlProgress.Height / 2 - imgProgress.Height / 2;
            imgProgress.Anchor = AnchorStyles.None;
            imgProgress.Dock = DockStyle.None;
            imgProgress.Location = new System.Drawing.Point(px, py);
            pnlProgress.Controls.Add(imgProgress);
            officeGlobals = oGlobal;
            officeGlobals.CheckForSystemMessages();
            InitializeChromium();

            // keep the mouse wheel from moving the zoom bar
            barZoom.MouseWheel += (sender, e) => ((HandledMouseEventArgs)e).Handled = true;
        }

        private void CTXConnectionControl_Load(object sender, EventArgs e)
        {
            officeGlobals.Logger("CTXConnectionControl_Load Start", "", "CTXConnectionControl.CTXConnectionControl_Load", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            // The page starts hidden behind the progress panel until the first LoadCompleted shows
            // it.
            WebBrowserVisible(false);
            lblStatus.Enabled = ShowExternalLink;
            // A saved state of 1 means maximized; with no saved height, or when maximized, the
            // window is centred instead of placed at saved coordinates.
            if (officeGlobals.CTXControlHeight == 0 || officeGlobals.CTXWindowState == 1)
                this.CenterToScreen();

            // Saved sizes and positions of zero or less are ignored, leaving the designer's or
            // centred values.
            if (officeGlobals.CTXWindowState != 1)
            {
                if (officeGlobals.CTXControlHeight > 0)
                    this.Height = officeGlobals.CTXControlHeight;

                if (officeGlobals.CTXControlWidth > 0)
                    this.Width = officeGlobals.CTXControlWidth;

                if (officeGlobals.CTXPositionLeft > 0)
                    this.Left = officeGlobals.CTXPositionLeft;

                if (officeGlobals.CTXPositionTop > 0)
                    this.Top = officeGlobals.CTXPositionTop;
            }

            if (officeGlobals.CTXWindowState == 1)
                this.WindowState = FormWindowState.Maximized;
            else
                this.WindowState = FormWindowState.Normal;

            // The saved zoom is a percentage, turned back into a slider index, for example 120
            // gives index 6, and barZoom_Scroll is then called with null arguments to apply it and
            // update the label.
            if (officeGlobals.CTXZoom > 0)
            {
                barZoom.Value = GetZoomPosition(officeGlobals.CTXZoom);
                barZoom_Scroll(null, null);
            }
            this.lblStatus.Text = "Connecting to " + officeGlobals.InstanceName;

            WebBrowserFocus();

            officeGlobals.Logger("CTXConnectionControl_Load End", "", "CTXConnectionControl.CTXConnectionControl_Load", false, false, false, OfficeGlobals.ErrorType.CriticalError);
        }
        public void LoadPage(String fullURL)
        {
            // Goes through WebBrowserNavigate, so the first-connection ValidateEmail rule also
            // applies here.
            WebBrowserNavigate(fullURL);
        }

        private void WebView_BeforeNavigate(object sender, EO.WebBrowser.BeforeNavigateEventArgs e)
        {
            try
            {
                // Invoke runs the spinner change on the form's thread and waits for it.
                this.Invoke(new MethodInvoker(() =>
                {
                    picProgress.Visible = true;
                }));
                // The URL is lowercased before CheckURL, so the scheme and address checks there
                // compare against lowercase text.
                var boundStr = e.NewUrl.ToString().ToLower();
                officeGlobals.Logger("WebView_BeforeNavigate Start:" + boundStr, "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                // noNavigate is true here, so login2 pages are let through without the one-time
                // login redirect; a true result cancels this navigation.
                e.Cancel = CheckURL(boundStr, true);
                if (e.Cancel)
                {
                    officeGlobals.Logger("StopLoadCheckURL:" + boundStr, "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                    chromeBrowser.WebView.StopLoad();
                }
                officeGlobals.Logger("WebView_BeforeNavigate End", "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "CTXConnectionControl.WebView_BeforeNavigate", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void WebView_LoadCompleted(object sender, EO.WebBrowser.LoadCompletedEventArgs e)
        {
            // A completed load allows WebView_LoadFailed one more retry.
            failedOnce = false;
            try
            {
                WebBrowserVisible(true);
                var boundStr = (sender as EO.WebBrowser.WebView).Url;
                officeGlobals.Logger("WebView_LoadCompleted CheckURL Start:" + boundStr, "", "CTXConnectionControl.WebView_LoadCompleted", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                // Runs with noNavigate false, the only call that can trigger the login2 redirect;
                // its result is not used because the page has already loaded.
                CheckURL(boundStr, false);
                officeGlobals.Logger("WebView_LoadCompleted CheckURL End", "", "CTXConnectionControl.WebView_LoadCompleted", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
                // Zoom is reapplied after each completed load, using the slider's percentage, for
                // example position 4 gives 100 and a zoom of 1.0.
                int zf = GetZoomFactor(barZoom.Value);
                AdjustZoomChrome(zf);
                lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "CTXConnectionControl.WebView_LoadCompleted", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
            // Brought to the front after every load, even when the checks above threw.
            this.BringToFront();

            // log chromium console
            ProcessConsoleLog();
        }
        public bool CheckURL(String URL, bool noNavigate)
        {
            try
            {
                // A whitelisted external http or https link is handed to the system's default
                // browser, and the embedded navigation is cancelled.
                if (officeGlobals.IsWhiteListed(URL) && officeGlobals.IsExternalURL(URL) && IsWebAddress(URL))
                {
                    // Process.Start on an http or https URL opens it in the default browser; the
                    // process object is disposed at once since nothing waits on it.
                    var extProc = Process.Start(URL);
                    extProc.Dispose();
                    return true;
                }
                if (!officeGlobals.IsValidProtocol(URL))
                    return false;
                var thisUri = new Uri(URL);
                // Compared below against lowercase names such as closeme and opendocument.
                String Address = ChromeQueryLib.GetFileName(thisUri).ToLower();
                // The check is case-sensitive, so the scheme must be lowercase; BeforeNavigate and
                // NewWindow lowercase the URL before calling.
                bool isAutomation = URL.StartsWith("galtenia://");
                // The query collection from ParseQueryString matches keys without regard to case,
                // so documentid or DocumentId both work.
                var collection = HttpUtility.ParseQueryString(thisUri.Query);
                if (Address.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate)
                {
                    // An OAuth parameter leaves the login page alone.
                    if (collection["OAuth"].ToStringOrNullToDefault() != "")
                        return false;

                    // A login page without SingleUseGUID is replaced by a one-time login URL built
                    // from its ReturnURL, or from an empty string when that is missing.
                    if (collection["SingleUseGUID"] == null)
                    {
                        // direct query to login screen with returnurl
                        var generatedoneTimeURL = officeGlobals.GenerateOneTimeLoginURL(collection["ReturnURL"].ToStringOrNullToEmpty());
                        WebBrowserNavigate(generatedoneTimeURL);
                        return false;
                    }
                }
                else if (Address.Equals("login2", StringComparison.CurrentCultureIgnoreCase) & noNavigate)
                {
                    // During BeforeNavigate or NewWindow the login page is never cancelled or
                    // redirected.
                    return false;
                }

                if (isAutomation && Address == "closeme")
                {
                    // Closing is queued with BeginInvoke; this branch has no return of its own, so
                    // the method ends with false.
                    CloseForm(true);
                }
                else if (isAutomation && Address == "opendocument")
                {
                    // A documentid of 0 skips the lookup and the event but still cancels the
                    // navigation.
                    int docid = collection["documentid"].ToIntOrNullToDefault();
                    if (docid != 0)
                    {
                        var docInfo = officeGlobals.GetDocumentDetails(docid);
                        OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(docInfo, true, false));
                    }
                    return true;
                }
                else if (isAutomation && Address == "automation")
                {
                    int id = collection["id"].ToIntOrNullToDefault();
                    string pdfurl = HttpUtility.UrlDecode(collection["url"].ToStringOrNullToDefault());
                    // Starts a new connection for the decoded url parameter, passing the host
                    // application as dynamic.
                    officeGlobals.CTXConnection(pdfurl, DialogAction.Default, (dynamic)application, new List<string>(), true, true);
                    return true;
                }
                else if (isAutomation && Address == "editdocument")
                {
                    int documentid = collection["documentid"].ToIntOrNullToDefault();
                    int id = collection["id"].ToIntOrNullToDefault();
                    // Permission is checked against the id parameter, while the document opened
                    // comes from documentid; the open flags passed differ from those in the
                    // opendocument branch.
                    if (officeGlobals.CanEditClaim(id))
                    {
                        if (documentid != 0)
                        {
                            var docInfo = officeGlobals.GetDocumentDetails(documentid);
                            OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(docInfo, false, true));
                        }
                    }
                    else
                    {
                        // Without permission the attempt is only logged as an access error, and
                        // the navigation is still cancelled.
                        officeGlobals.Logger("You do not have access to edit document!", "", "TreeView2.CheckURL", true, false, false, OfficeGlobals.ErrorType.AccessError);
                    }
                    return true;
                }
                else if (isAutomation && Address == "editprofile")
                {
                    int id = collection["id"].ToIntOrNullToDefault();
                    // Same permission check as editdocument, then a new connection for the decoded
                    // url.
                    if (officeGlobals.CanEditClaim(id))
                    {
                        string pdfurl = HttpUtility.UrlDecode(collection["url"].ToStringOrNullToDefault());
                        officeGlobals.CTXConnection(pdfurl, DialogAction.Default, (dynamic)application, new List<string>(), true, true);
                    }
                    else
                    {
                        officeGlobals.Logger("You do not have access to edit profile!", "", "TreeView2.CheckURL", true, false, false, OfficeGlobals.ErrorType.AccessError);
                    }
                    return true;
                }
                else if (isAutomation && Address == "insertcontent")
                {
                    int documentid = collection["documentid"].ToIntOrNullToDefault();
                    if (documentid != 0)
                    {
                        var docInfo = officeGlobals.GetDocumentDetails(documentid);
                        var args = new InsertDocumentEventArgs(docInfo);
                        InsertDocumentEvent.Invoke(this, args);
                    }
                    return true;
                }
                else if (isAutomation && Address == "syserosave")
                {
                    // An id of 0 or an unknown item skips the save dialog; this branch has no
                    // return of its own, so the method ends with false.
                    int id = collection["id"].ToIntOrNullToDefault();
                    if (id != 0)
                    {
                        var claimInfo = officeGlobals.GetClaimDetails(id);
                        if (claimInfo != null)
                            SavetoExisting(claimInfo);
                    }
                }
                else if (isAutomation && Address == "uploaddocument")
                {
                    // The upload details are stored on the public fields and BrowserResult is set
                    // before the queued close, so the caller sees them once the form has closed.
                    UploadingDocumentListItemID = collection["id"].ToIntOrNullToDefault();
                    UploadingDocumentTitle = HttpUtility.UrlDecode(collection["title"].ToStringOrNullToDefault());
                    AutomateAfterUpload = collection["automate"].ToBooleanOrNullToDefault();
                    AutoTemplateID = collection["autotemplateid"].ToIntOrNullToDefault();
                    this.BrowserResult = BrowserResult.UploadClose;
                    CloseForm(true);
                    return true;
                }
                else if (isAutomation && Address == "openselector")
                {
                    int id = collection["id"].ToIntOrNullToDefault();
                    if (id != 0)
                    {
                        // Opens the selector dialog for the item, with no preselected document.
                        var claimInfo = officeGlobals.GetClaimDetails(id);
                        if (claimInfo != null)
                            OpenExisting(claimInfo, null);
                    }
                    return true;
                }
                else if (isAutomation && Address == "insertlink")
                {
                    string fullURL = HttpUtility.UrlDecode(collection["url"].ToStringOrNullToDefault());
                    string shownText = HttpUtility.UrlDecode(collection["title"].ToStringOrNullToDefault());
                    InsertHyperlinkEvent.Invoke(this, new InsertHyperlinkEventArgs(fullURL, shownText));
                    return true;
                }
                else if(isAutomation && Address == "attach")
                {
                    // idlist is a comma-separated list of item ids; every supporting document of
                    // every listed item raises one AttachDocumentEvent, with the pdf flag from the
                    // link.
                    bool isPDF = collection["pdf"].ToBooleanOrNullToDefault();
                    var idlist = collection["idlist"].ToStringOrNullToDefault();
                    if (idlist != "")
                    {
                        var ids = idlist.Split(',');
                        foreach (var strid in ids)
                        {
                            var claimInfo = officeGlobals.GetClaimDetails(strid.ToIntOrNullToDefault());
                            foreach (var docInfo in claimInfo.SupportingDocuments)
                            {
                                AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(docInfo, isPDF));
                            }
                        }
                        // The form closes only when at least one id was given.
                        CloseForm(true);
                    }
                    return true;
                }
            }
            catch { }
            return false;
        }

        public void HideForm()
        {
            this.Hide();
        }

        public void ShowForm()
        {
            this.Show();
            // Invoke hides the status spinner on the form's thread after the form is shown.
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = false;
            }));

        }

        /// <summary>
        /// With useInvoke true, Close is queued with BeginInvoke so it runs after the current
        /// handler, such as a browser event, has returned; FormClosing then disposes the browser.
        /// </summary>
        public void CloseForm(bool useInvoke = false)
        {
            if (useInvoke)
            {
                this.BeginInvoke(new Action(() => { this.Close(); }));
            }
            else
            {
                this.Close();
            }
        }

        private void OpenExisting(GalteniaCTXDataService.DataRoomItemInformation item, GalteniaCTXDataService.SupportingDocumentInformation docInfo)
        {

            // Queued with BeginInvoke so the modal selector opens after the browser event that led
            // here has finished.
            this.BeginInvoke(new Action(() =>
            {
                this.HideForm();
                // The form hides while the modal selector is open; most results raise one event
                // and close, and Cancel brings this form back.
                using (var frmInsertClause = new frmInsertClause(this.officeGlobals))
                {
                    frmInsertClause.IsDocumentOpen = DocumentOpen;
                    frmInsertClause.claimInfo = item;
                    frmInsertClause.docInfo = docInfo;
                    frmInsertClause.CreatingForm = this;
                    frmInsertClause.DataRoomsList = DataRoomLists;
                    frmInsertClause.attachMode = attachMode;
                    frmInsertClause.ShowDialog();
                    if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                    {
                        var args = new InsertDocumentEventArgs(frmInsertClause.documentInformation.ConvertDocumentInformation());
                        InsertDocumentEvent.Invoke(this, args);
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                    {
                        // A hyperlink uses the questionnaire URL when there is one, otherwise a
                        // download link built from the web root and the document ID with doctype
                        // docx.
                        if (frmInsertClause.documentInformation.QuestionnaireURL != "")
                        {
                            InsertHyperlinkEvent.Invoke(this, new InsertHyperlinkEventArgs(frmInsertClause.documentInformation.QuestionnaireURL, frmInsertClause.documentInformation.ShownText));
                        }
                        else
                        {
                            string fullURL = officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + frmInsertClause.documentInformation.ID.ToString();
                            InsertHyperlinkEvent.Invoke(this, new InsertHyperlinkEventArgs(fullURL, frmInsertClause.documentInformation.ShownText));
                        }
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                    {
                        // When ProcessComCheck returns false, the questionnaire loads in this same
                        // window instead of closing it.
                        if (!officeGlobals.ProcessComCheck(frmInsertClause.documentInformation.QuestionnaireURL))
                        {
                            // force openform by disabling chromebrowser from closing
                            this.Action = DialogAction.Default;
                            stopBrowser = false;
                            WebBrowserVisible(false);
                            this.ShowForm();
                            LoadPage(frmInsertClause.documentInformation.QuestionnaireURL);
                        }
                        else
                            CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                    {
                        OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(frmInsertClause.documentInformation.ConvertDocumentInformation(), false, true));
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.Open)
                    {
                        OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(frmInsertClause.documentInformation.ConvertDocumentInformation(), true, false));
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.Attach)
                    {
                        AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(frmInsertClause.documentInformation.ConvertDocumentInformation(), false));
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.AttachPDF)
                    {
                        AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(frmInsertClause.documentInformation.ConvertDocumentInformation(), true));
                        CloseForm();
                    }
                    else if (frmInsertClause.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                    {
                        this.ShowForm();
                    }
                }
            }));

        }

        private void SavetoExisting(GalteniaCTXDataService.DataRoomItemInformation item)
        {
            // Invoke runs the modal save dialog on the form's thread and waits for it to finish.
            this.Invoke(new MethodInvoker(() =>
            {
                using (var frmSelectDocument = new frmSelectDocument(this.officeGlobals))
                {
                    frmSelectDocument.ActiveDocumentName = ActiveDocumentName;
                    frmSelectDocument.docInfo = item;
                    frmSelectDocument.StartPosition = FormStartPosition.CenterParent;

                    if (frmSelectDocument.ShowDialog() == DialogResult.OK)
                    {
                        // A DocumentNumber of -1 submits the file as a new document on the item;
                        // any other number submits an update to that document.
                        if (frmSelectDocument.DocumentNumber == -1)
                        {
                            SubmitDocumentToClaimEvent.Invoke(this, new SubmitDocumentToClaimEventArgs(item, frmSelectDocument.FileName));
                        }
                        else
                        {
                            SubmitUpdateEvent.Invoke(this, new SubmitUpdateEventArgs(frmSelectDocument.DocumentNumber));
                        }

                        // DialogResult is set to OK before the queued close, so a caller using
                        // ShowDialog sees OK.
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        CloseForm(true);

                        if (frmParent != null)
                        {
                            var parentForm = frmParent;
                            // The parent is closed through its own BeginInvoke, after this dialog
                            // call returns.
                            parentForm.BeginInvoke(new Action(() => { parentForm.Close(); }));
                        }

                    }
                    else
                    {
                        this.ShowForm();
                    }
                }
            }));
        }

        private void CTXConnectionControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The browser is disposed first, and any error doing so is ignored so the settings
            // below are still saved.
            try
            {
                chromeBrowser.WebView.Dispose();
                chromeBrowser.Dispose();
            }
            catch
            {
            }
            // When maximized only the state is saved, so the last normal bounds stay stored for
            // the next restore.
            if (this.WindowState == FormWindowState.Maximized)
            {
                officeGlobals.CTXWindowState = 1;
            }
            else
            {
                officeGlobals.CTXControlHeight = this.Height;
                officeGlobals.CTXControlWidth = this.Width;
                officeGlobals.CTXPositionLeft = this.Left;
                officeGlobals.CTXPositionTop = this.Top;
                officeGlobals.CTXWindowState = 0;
            }
            // Stored as a percentage, for example slider position 6 is saved as 120, which Load
            // turns back into position 6.
            officeGlobals.CTXZoom = GetZoomFactor(barZoom.Value);
            officeGlobals.SaveRegistrySettings();

            // Only the search actions ask the host to refresh its lists on closing.
            if (Action == DialogAction.SearchOpen || Action == DialogAction.SearchSave)
                RefreshLists(this);
        }

        #region Browser Controls

        private void barZoom_Scroll(object sender, EventArgs e)
        {
            // Slider position becomes a percentage, for example 4 gives 100, which is applied to
            // the browser and shown in the label.
            int zf = GetZoomFactor(barZoom.Value);
            AdjustZoomChrome(zf);
            label1.Text = GetZoomFactor(barZoom.Value).ToString() + "%";

        }

        int GetZoomFactor(int val)
        {
            // val must be 0 to 8; the slider's range keeps it there.
            return ZoomValues[val];
        }

        int GetZoomPosition(int val)
        {

            // Returns -1 for a percentage that is not in ZoomValues.
            return ZoomValues.IndexOf(val);
        }
        #endregion

        private void lblStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception here, for example when no page has loaded yet, ends in the wait
                // message below.
                string url = "";
                url = chromeBrowser.WebView.Url;
                officeGlobals.Logger("LinkClicked:" + url, "", "CTXConnectionControl.lblStatus_LinkClicked", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                // The ctxoformat and ctxomode parameters are stripped before the page is opened
                // outside the add-in.
                url = url.Replace("&ctxoformat=true", "").Replace("&ctxomode=open", "").Replace("&ctxomode=save", "");
                // The omega sign is replaced by its percent-encoded UTF-8 form before the URL is
                // handed to the system browser.
                url = url.Replace("Ω", "%E2%84%A6");
                // Only absolute http or https addresses are opened in the default browser; the
                // process handle is disposed straight away.
                if (IsWebAddress(url))
                {
                    using (var proc = Process.Start(url)) { }
                }
            }
            catch
            {
                MessageBox.Show("Please wait for browser to load");
            }
        }

        private static bool IsWebAddress(string url)
        {
            Uri uri;
            // True only for an absolute URI whose scheme is http or https.
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void AdjustZoomChrome(int ZoomFactor)
        {
            // The percentage is turned into a factor, for example 120 becomes 1.2.
            chromeBrowser.WebView.Zoom(ZoomFactor * 0.01);
        }

        private void AdjustElementSize(int ZoomFactor, WebBrowser Browser)
        {
            if (Browser.Document != null)
            {
                if (Browser.Document.Body != null)
                {
                    if (Action == DialogAction.Default)
                    {
                        if (Browser.Url.AbsoluteUri.ToLower().Contains("editclaimtabbed.aspx"))
                        {
                            foreach (HtmlElement element in Browser.Document.Body.All)
                            {
                                if (element.TagName.Equals("div", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var div = (mshtml.HTMLDivElement)element.DomElement;
                                    if (div != null && div.className != null)
                                    {
                                        if (div.className.ToLower().Contains("halfwidthdiv") || div.className.ToLower().Contains("fullwidthdiv"))
                                        {
                                            element.Style += "zoom:" + ZoomFactor.ToString() + "%;";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Browser.Document.Body.Style += "zoom:" + ZoomFactor.ToString() + "%;";
                        }

                    }
                    else
                    {
                        foreach (HtmlElement element in Browser.Document.Body.All)
                        {
                            if (element.TagName.Equals("span", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var span = (mshtml.HTMLSpanElement)element.DomElement;
                                if (span != null && span.className != null)
                                {
                                    if (span.className.ToLower().Contains("facetheaderlabel") || span.className.ToLower().Contains("searchresultsdata"))
                                    {
                                        element.Style += "zoom:" + ZoomFactor.ToString() + "%;";
                                    }
                                }
                            }
                            else if (element.TagName.Equals("a", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var a = (mshtml.HTMLAnchorElement)element.DomElement;
                                if (a != null && a.className != null)
                                {
                                    if (a.className.ToLower().Contains("facetlabel") || a.className.ToLower().Contains("doclink"))
                                    {
                                        element.Style += "zoom:" + ZoomFactor.ToString() + "%;";
                                    }
                                }
                            }
                            else if (element.TagName.Equals("div", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var div = (mshtml.HTMLDivElement)element.DomElement;
                                if (div != null && div.className != null)
                                {
                                    if (div.className.ToLower().Contains("itemtitle"))
                                    {
                                        element.Style += "zoom:" + ZoomFactor.ToString() + "%;";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void picProgress_Click(object sender, EventArgs e)
        {
            // Clicking the spinner navigates to the logout page with NoRedirect=true.
            WebBrowserNavigate(officeGlobals.GalteniaCTX_WebRoot + "/logout.aspx?NoRedirect=true");
        }

        private Form devForm = null;
        /// <summary>
        /// For users with AllowEditRoles, F12 is marked handled here. F12 opens a new
        /// developer tools window each time, and devForm keeps only the latest.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The permission is checked on every key; other keys, and all keys for other users, go
            // to the base handler.
            if (officeGlobals.CheckUserPermission("AllowEditRoles", false))
            {
                if (keyData == Keys.F12)
                {
                    // Each F12 press builds a new window with a filling, scrollable panel to hold
                    // the tools.
                    devForm = new Form();
                    var devPanel = new Panel();
                    devPanel.Name = "DevTools";
                    devPanel.AutoScroll = true;
                    devPanel.BorderStyle = BorderStyle.None;
                    devPanel.Dock = DockStyle.Fill;
                    devForm.Name = "DevTools";
                    devForm.Controls.Add(devPanel);
                    devForm.AutoScroll = true;
                    devForm.Show();
                    devForm.Text = "Developer Tools";
                    devPanel.BringToFront();
                    // The panel's handle is passed so the developer tools draw inside the new
                    // window.
                    chromeBrowser.WebView.ShowDevTools(devPanel.Handle);
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Standard designer dispose: releases the components container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTXConnectionControl));
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picProgress = new System.Windows.Forms.PictureBox();
            this.lblStatus = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.barZoom = new System.Windows.Forms.TrackBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProgress
            // 
            this.pnlProgress.BackColor = System.Drawing.Color.Transparent;
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgress.Location = new System.Drawing.Point(0, 0);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(1007, 700);
            this.pnlProgress.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picProgress);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.barZoom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1007, 40);
            this.panel1.TabIndex = 1;
            // 
            // picProgress
            // 
            this.picProgress.BackColor = System.Drawing.Color.Transparent;
            this.picProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picProgress.Image = global::SydeNia.Properties.Resources.taskprog;
            this.picProgress.InitialImage = null;
            this.picProgress.Location = new System.Drawing.Point(11, 15);
            this.picProgress.Name = "picProgress";
            this.picProgress.Size = new System.Drawing.Size(18, 11);
            this.picProgress.TabIndex = 3;
            this.picProgress.TabStop = false;
            this.picProgress.Visible = false;
            this.picProgress.Click += new System.EventHandler(this.picProgress_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(35, 13);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(54, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TabStop = true;
            this.lblStatus.Text = "Loading...";
            this.lblStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblStatus_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(969, -695);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "100%";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // barZoom
            // 
            this.barZoom.BackColor = System.Drawing.SystemColors.Window;
            this.barZoom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.barZoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.barZoom.Location = new System.Drawing.Point(781, 0);
            this.barZoom.Maximum = 8;
            this.barZoom.Name = "barZoom";
            this.barZoom.Size = new System.Drawing.Size(224, 38);
            this.barZoom.TabIndex = 0;
            this.barZoom.Value = 4;
            this.barZoom.Scroll += new System.EventHandler(this.barZoom_Scroll);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlProgress);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2MinSize = 40;
            this.splitContainer1.Size = new System.Drawing.Size(1007, 741);
            this.splitContainer1.SplitterDistance = 700;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // CTXConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi; // for high dpi display compat
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1007, 741);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(200, 200);
            this.Name = "CTXConnectionControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Galtenia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CTXConnectionControl_FormClosing);
            this.Load += new System.EventHandler(this.CTXConnectionControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barZoom)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// Created in InitializeChromium rather than by the designer, and disposed in FormClosing.
        /// </summary>
        public EO.WinForm.WebControl chromeBrowser;
        /// <summary>
        /// Fills Panel1 and shows the spinner while the browser is hidden.
        /// </summary>
        private System.Windows.Forms.Panel pnlProgress;
        /// <summary>
        /// Shows the connection status; clicking it opens the current page in the system browser.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblStatus;
        /// <summary>
        /// Slider index from 0 to 8 into ZoomValues; the designer starts it at 4, which is 100
        /// percent.
        /// </summary>
        private System.Windows.Forms.TrackBar barZoom;
        /// <summary>
        /// Shows the current zoom percentage next to the slider.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Panel1 holds the browser and progress panel; Panel2 holds the fixed 40 pixel status bar.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Small spinner in the status bar, shown while a navigation starts and hidden once the
        /// page is shown.
        /// </summary>
        private System.Windows.Forms.PictureBox picProgress;

    }
}
