/*
 * Hosts an embedded Chromium WebView in a form, steers its navigation, and turns certain page URLs
 * into document actions that the form raises as events for its owner. The constructor builds the
 * browser through InitializeChromium, and every browser event funnels the URL into CheckURL,
 * either before navigation (where its result cancels the load) or after a load (where its result
 * is ignored). CheckURL reads query parameters, updates shared fields such as ListItemID,
 * SingleUseGUID and the Uploading* values, and, depending on the Action mode, opens modal dialogs,
 * raises events or closes the form. Window size, position and zoom come from officeGlobals on Load
 * and are written back to it on FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using SydeNia.GalteniaCTXDataService;
using mshtml;
using System.Diagnostics;
using WPFSharedLibrary;
using SydeNia;
using EO.WebBrowser;
using EO.WinForm;

namespace SydeNia
{
    public partial class CTXConnectionControl : Form
    {
        /// <summary>
        /// Shared settings and services object: supplies URLs, keys and permissions, does all
        /// logging, and stores the window and zoom settings. It must be assigned before
        /// InitializeChromium runs.
        /// </summary>
        public OfficeGlobals officeGlobals;

        /// <summary>
        /// Zoom percentages indexed by the trackbar position; the designer sets barZoom to 0..8,
        /// which matches these nine entries, with position 4 giving 100%.
        /// </summary>
        public static List<int> ZoomValues = new List<int> { 60, 70, 80, 90, 100, 110, 120, 130, 140 };
        /// <summary>
        /// Handed as-is to frmInsertClause.DataRoomsList when an existing document is opened.
        /// </summary>
        public object DataRoomLists;
        /// <summary>
        /// Outcome reported to the owner; CheckURL sets it to UploadClose when an upload page asks
        /// the form to close.
        /// </summary>
        public BrowserResult BrowserResult = BrowserResult.BrowserClosed;
        /// <summary>
        /// Selects which branch of CheckURL runs: Default handles normal browsing, while the search
        /// modes hand a picked item to the save or open dialogs. CheckURL and OpenExisting can
        /// switch it back to Default.
        /// </summary>
        public DialogAction Action = DialogAction.Default;
        /// <summary>
        /// Non-null while a download dialog for an edit page exists, which stops CheckURL from
        /// opening a second one on later loads of that page.
        /// </summary>
        public frmDownloadAssembly frmDownload = null;
        public bool IsAuthor = false;
        public bool attachMode = false;
        public Form frmParent = null;
        /// <summary>
        /// When false, login2 pages are kept hidden and redirected to a one-time login URL; when
        /// true they are shown, and a page carrying SingleUseGUID closes the form.
        /// </summary>
        public bool ShowLoginPage = false;
        /// <summary>
        /// Copied to lblStatus.Enabled on Load, so it decides whether the status link that opens
        /// the current page externally can be clicked.
        /// </summary>
        public bool ShowExternalLink = true; //on by default to allow links
        /// <summary>
        /// Limits the automatic retry in WebView_LoadFailed to one per page load;
        /// WebView_LoadCompleted clears it.
        /// </summary>
        public bool failedOnce = false;
        public bool DocumentOpen = false;
        /// <summary>
        /// Values captured from the last URL that carried them; they keep their value until a later
        /// URL supplies a new one.
        /// </summary>
        public string SingleUseGUID = "";
        public string SingleUseEmail = "";
        public string ActiveDocumentName;

        /// <summary>
        /// Set by CheckURL from the ListItemID or ID query value and passed to UploadDocumentEvent
        /// together with the other upload fields below.
        /// </summary>
        public int UploadingDocumentListItemID;
        public string UploadingDocumentTitle;
        public bool AutomateAfterUpload;
        public int AutoTemplateID;
        /// <summary>
        /// When true, a ctxoclose request in an upload URL is ignored and the upload event is
        /// raised instead of closing the form.
        /// </summary>
        public bool PreserveOnSubmit;
        public WebBrowser webBrowser1;
        public CTXWebBrowser ctxBrowser;
        public System.Windows.Forms.Integration.ElementHost elementHost1;
        public EO.WinForm.WebControl chromeBrowser;
        /// <summary>
        /// Spinner placed in the middle of pnlProgress by the constructor; it shows while the
        /// browser is hidden.
        /// </summary>
        public PictureBox imgProgress = new PictureBox();
        /// <summary>
        /// Console messages buffered between page loads; ProcessConsoleLog writes them out as one
        /// log entry and empties the list.
        /// </summary>
        private List<string> ConsoleLog = new List<string>();
        /// <summary>
        /// Return value for the search open and save branches of CheckURL; once it has been used as
        /// false it is set back to true.
        /// </summary>
        public bool stopBrowser = true;

        /// <summary>
        /// These events are raised with Invoke and no null check, so the owner must subscribe to
        /// any event that a visited URL can trigger before that URL loads.
        /// </summary>
        public event DownloadDocumentEventHandler DownloadDocumentEvent;

        public event DownloadDocumentMultipleEventHandler DownloadDocumentMultipleEvent;

        public event UploadDocumentEventHandler UploadDocumentEvent;


        public event OpenDocumentEventHandler OpenDocumentEvent;

        public event InsertDocumentEventHandler InsertDocumentEvent;




        public event InsertHyperlinkEventHandler InsertHyperlinkEvent;

        public event SubmitDocumentToClaimEventHandler SubmitDocumentToClaimEvent;

        public event SaveAsEventHandler SaveAsEvent;


        public event SubmitUpdateEventHandler SubmitUpdateEvent;

        public event RefreshListsEventHandler RefreshLists;

        public event AttachDocumentEventHandler AttachDocumentEvent;


        /// <summary>
        /// Creates the WebControl and its WebView, applies the license, NTLM whitelist, cache path
        /// and user agent, hooks the handlers, and docks the control into the top split panel.
        /// runStage records the last step reached, so a failure is rethrown as a new exception
        /// whose message ends with that stage name.
        /// </summary>
        public void InitializeChromium()
        {
            string runStage = "start";
            try
            {
                this.officeGlobals.Logger("InitializeChromium Start", "", "CTXConnectionControl.InitializeChromium", false, false, false,
                    OfficeGlobals.ErrorType.CriticalError);
                runStage = "AddLicense";
                // The license must be added before any WebView is created, so this step comes
                // first.
                EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);

                runStage = "new WebControl";
                chromeBrowser = new EO.WinForm.WebControl();
                chromeBrowser.Location = new System.Drawing.Point(0, 0);
                chromeBrowser.MinimumSize = new System.Drawing.Size(20, 20);
                chromeBrowser.Dock = DockStyle.Fill;

                runStage = "new WebView";
                chromeBrowser.WebView = new EO.WebBrowser.WebView();

                runStage = "additional settings";
                if (officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://"))
                {
                    string webdomain = officeGlobals.GalteniaCTX_WebRoot.Split(new string[] { "://" }, StringSplitOptions.None)[1].Split('/')[0];
                    // A non-empty GalteniaCTX_NTLM setting replaces the host derived from the URL
                    // as the value given to the auth whitelist argument.
                    if (officeGlobals.GalteniaCTX_NTLM != "") webdomain = officeGlobals.GalteniaCTX_NTLM;
                    chromeBrowser.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + webdomain + "\"";
                }
                // The cache folder name includes the add-in version, so each version gets its own
                // cache directory under the temp path.
                chromeBrowser.WebView.Engine.Options.CachePath = Path.GetTempPath() + "\\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();

                runStage = "add events";
                chromeBrowser.WebView.LoadCompleted += WebView_LoadCompleted;
                chromeBrowser.WebView.BeforeNavigate += WebView_BeforeNavigate;
                chromeBrowser.WebView.CertificateError += WebView_CertificateError;
                chromeBrowser.WebView.LoadFailed += WebView_LoadFailed;
                chromeBrowser.WebView.CustomUserAgent = officeGlobals.AgentString;
                chromeBrowser.WebView.NewWindow += WebView_NewWindow;
                chromeBrowser.WebView.ConsoleMessage += WebView_ConsoleMessage;

                runStage = "add to panel";
                splitContainer1.Panel1.Controls.Add(chromeBrowser);

                // Key preview is turned on only for users with the AllowEditRoles permission, the
                // same check ProcessCmdKey makes before opening developer tools on F12.
                if (this.officeGlobals.CheckUserPermission("AllowEditRoles", false))
                {
                    this.KeyPreview = true;
                }
                this.officeGlobals.Logger("InitializeChromium End", "", "CTXConnectionControl.InitializeChromium", false, false, false,
                    OfficeGlobals.ErrorType.CriticalError);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + " Stage:" + runStage);
            }
        }

        // Send Chrome messages to log
        private void ProcessConsoleLog()
        {
            // Joins all buffered messages with commas into a single log entry and clears the
            // buffer first, so a failed log call does not resend them; every exception here is
            // swallowed.
            try
            {
                if (ConsoleLog.Count >= 1)
                {
                    string allMessages = string.Join(",", ConsoleLog);
                    ConsoleLog.Clear();
                    this.officeGlobals.Logger("Office ConnectionControl WebView Console Error", allMessages, "ConnectionControl.WebView_ConsoleMessage", false, true, false,
                        OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch
            {
                ;
            }
        }
        /// <summary>
        /// Only buffers the message together with its source and the current page URL; the URL is
        /// left empty if reading it throws. The log is written later from WebView_LoadCompleted.
        /// </summary>
        private void WebView_ConsoleMessage(object sender, ConsoleMessageEventArgs e)
        {
            string currentURL = "";
            try
            {
                currentURL = chromeBrowser.WebView.Url.ToStringOrNullToDefault("");
            }
            catch { }
            ConsoleLog.Add(e.Message + " " + e.Source + " " + currentURL);
        }
        /// <summary>
        /// Appends "/GalteniaLogon" to the configured agent string so requests from this point on
        /// carry that marker; InitializeChromium sets the plain agent string.
        /// </summary>
        public void SetUserAgentLogon()
        {
            chromeBrowser.WebView.CustomUserAgent = this.officeGlobals.AgentString + "/GalteniaLogon";
        }

        /// <summary>
        /// Compares the lower-cased target against each comma-separated whitelist prefix, skipping
        /// blank entries and ignoring case. The first match opens the original-case URL through the
        /// shell; if none matches, the user sees a message.
        /// </summary>
        private void WebView_NewWindow(object sender, NewWindowEventArgs e)
        {
            string TargetUrl = e.TargetUrl.ToLower();

            foreach (string whiteListCheck in officeGlobals.NewWindowWhiteList.Split(','))
            {
                if (whiteListCheck.Trim() != "" && TargetUrl.ToLower().StartsWith(whiteListCheck.ToLower()))
                {
                    Process.Start(e.TargetUrl);
                    return;
                }
            }
            MessageBox.Show(TargetUrl + " is not whitelisted to open in this way.", "Galtenia for Office");
        }

        /// <summary>
        /// Retries a failed load once by setting the WebView URL again. The retry is posted with
        /// BeginInvoke so it runs after the failing navigation has unwound, and failedOnce is set
        /// inside the posted delegate.
        /// </summary>
        private void WebView_LoadFailed(object sender, LoadFailedEventArgs e)
        {
            //Chrome fix for navigation being interrupted by another call and to refresh the page to view the document after download, default normal action
            if (!failedOnce)
            {
                if ((int)e.ErrorCode == -9) //this error seems to appear on .m365 hosted instances but they render anyway
                {
                    WebView webView = (WebView)sender;
                    this.BeginInvoke((Action)(() => //This is to work in C# if the Javascript causes the navigation instead, use this method
                    {
                        failedOnce = true;
                        webView.Url = e.Url;
                    }));
                }
            }
        }

        /// <summary>
        /// Only logs the URL with the certificate problem; nothing in this handler changes how the
        /// error is handled.
        /// </summary>
        private void WebView_CertificateError(object sender, CertificateErrorEventArgs e)
        {
            this.officeGlobals.Logger("WebView_CertificateError:" + e.Url, "", "CTXConnectionControl.WebView_CertificateError", false, true, false,
                OfficeGlobals.ErrorType.CriticalError);
        }

        /// <summary>
        /// Alternative browser host: a WPF CTXWebBrowser inside an ElementHost, with its navigation
        /// events routed into CheckURL. The constructor calls only InitializeChromium.
        /// </summary>
        public void InitializeWPFWebBrowser()
        {
            elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            elementHost1.Location = new System.Drawing.Point(0, 0);
            elementHost1.MinimumSize = new System.Drawing.Size(20, 20);
            elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            ctxBrowser = new CTXWebBrowser();
            ctxBrowser.CTXWebBrowserNavigatedEvent += ctxBrowser_CTXWebBrowserNavigatedEvent;
            ctxBrowser.CTXWebBrowserNavigatingEvent += ctxBrowser_CTXWebBrowserNavigatingEvent;
            ctxBrowser.CTXWebBrowserLoadCompletedEvent += ctxBrowser_CTXWebBrowserLoadCompletedEvent;
            elementHost1.Child = ctxBrowser;
            splitContainer1.Panel1.Controls.Add(elementHost1);
        }

        /// <summary>
        /// Alternative host using the WinForms WebBrowser, with script errors suppressed; its
        /// Navigating, Navigated and DocumentCompleted events feed CheckURL and AdjustElementSize.
        /// </summary>
        public void InitializeFormsWebBrowser()
        {
            webBrowser1 = new WebBrowser();
            webBrowser1.AllowNavigation = true;
            webBrowser1.AllowWebBrowserDrop = true;
            webBrowser1.IsWebBrowserContextMenuEnabled = true;
            webBrowser1.ScriptErrorsSuppressed = true;
            webBrowser1.ScrollBarsEnabled = true;
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Dock = DockStyle.Fill;
            webBrowser1.Margin = new Padding(0, 0, 0, 30);
            webBrowser1.DocumentCompleted += webBrowser1_DocumentCompleted;
            webBrowser1.Navigated += webBrowser1_Navigated;
            webBrowser1.Navigating += webBrowser1_Navigating;
            splitContainer1.Panel1.Controls.Add(webBrowser1);
        }

        /// <summary>
        /// Central navigation entry used by CheckURL and the dialogs. On the first navigation into
        /// the web root it appends ValidateEmail with the user's email, e.g. root/page.aspx becomes
        /// root/page.aspx?ValidateEmail=&lt;email&gt;, and an existing query gets
        /// &amp;ValidateEmail= instead.
        /// </summary>
        public void WebBrowserNavigate(string URL)
        {
            this.officeGlobals.Logger("WebBrowserNavigate Start:" + URL, "", "CTXConnectionControl.WebBrowserNavigate", false, false, false,
                OfficeGlobals.ErrorType.CriticalError);

            //Send to CTX if not login to get ValidateEmail
            if (!this.officeGlobals.FirstChromeConnectionComplete && URL.ToLower().Contains(this.officeGlobals.GalteniaCTX_WebRoot.ToLower())) //email validation is only needed once per initial creation
            {
                // The flag lives on officeGlobals and is set even when the URL already carries
                // ValidateEmail, so the parameter is added at most once across every form that
                // shares those globals.
                this.officeGlobals.FirstChromeConnectionComplete = true;
                if (!URL.Contains("ValidateEmail=")) //only needed once per session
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

            // The URL is assigned only while the control is not disposed, and any exception is
            // swallowed, so a navigation requested during or after form close does nothing.
            try
            {
                if (!chromeBrowser.IsDisposed)
                {
                    chromeBrowser.WebView.Url = URL;
                }
            }
            catch
            { /*catches exception if Chrome doesn't yet exist or has already been destroyed cos Form has closed*/ }

            this.officeGlobals.Logger("WebBrowserNavigate End", "", "CTXConnectionControl.WebBrowserNavigate", false, false, false,
                OfficeGlobals.ErrorType.CriticalError);
        }

        /// <summary>
        /// Pre-navigation check for the WPF host: CheckURL runs with noNavigate true and its result
        /// becomes the cancel flag.
        /// </summary>
        private void ctxBrowser_CTXWebBrowserNavigatingEvent(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            string URL = e.Uri.AbsoluteUri.ToString().ToLower();

            this.officeGlobals.Logger("ctxBrowser_CTXWebBrowserNavigatingEvent CheckURL Start", "", "CTXConnectionControl.ctxBrowser_CTXWebBrowserNavigatingEvent", false, false, false,
              OfficeGlobals.ErrorType.CriticalError);
            e.Cancel = CheckURL(URL, true);
            this.officeGlobals.Logger("ctxBrowser_CTXWebBrowserNavigatingEvent CheckURL End", "", "CTXConnectionControl.ctxBrowser_CTXWebBrowserNavigatingEvent", false, false, false,
            OfficeGlobals.ErrorType.CriticalError);
        }

        /// <summary>
        /// Post-navigation check for the WPF host; the CheckURL result is ignored because the page
        /// has already loaded.
        /// </summary>
        private void ctxBrowser_CTXWebBrowserNavigatedEvent(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            string URL = e.Uri.AbsoluteUri.ToString().ToLower();

            this.officeGlobals.Logger("ctxBrowser_CTXWebBrowserNavigatedEvent CheckURL Start", "", "CTXConnectionControl.ctxBrowser_CTXWebBrowserNavigatedEvent", false, false, false,
              OfficeGlobals.ErrorType.CriticalError);
            this.CheckURL(URL, false);
            this.officeGlobals.Logger("ctxBrowser_CTXWebBrowserNavigatedEvent CheckURL End", "", "CTXConnectionControl.ctxBrowser_CTXWebBrowserNavigatedEvent", false, false, false,
            OfficeGlobals.ErrorType.CriticalError);

            lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
        }

        private void ctxBrowser_CTXWebBrowserLoadCompletedEvent(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            int ZoomFactor = GetZoomFactor(barZoom.Value);

            lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
        }

        // This WebView event has issues with iFrames and does not get all URLs as of Chrome 73
        private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
        {
            // The progress icon is switched on with a synchronous Invoke because this event can
            // arrive off the UI thread; WebBrowserVisible(true) or ShowForm hides it again.
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    picProgress.Visible = true;
                }));

                // The URL is lower-cased before CheckURL, which matters because CheckURL's
                // Contains tests for page names are case-sensitive.
                string URL = e.NewUrl.ToString().ToLower();
                this.officeGlobals.Logger("WebView_BeforeNavigate Start:" + URL, "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false,
                    OfficeGlobals.ErrorType.CriticalError);

                // A true result from CheckURL both cancels the event and stops any load already
                // under way.
                e.Cancel = this.CheckURL(URL, true);

                // Cancel Load for External New Window URL because they currently redirect again
                if (e.Cancel)
                {
                    this.officeGlobals.Logger("StopLoadCheckURL:" + URL, "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false,
                    OfficeGlobals.ErrorType.CriticalError);
                    chromeBrowser.WebView.StopLoad();
                }
                this.officeGlobals.Logger("WebView_BeforeNavigate End", "", "CTXConnectionControl.WebView_BeforeNavigate", false, false, false,
                    OfficeGlobals.ErrorType.CriticalError);
            }
            catch (Exception ex)
            {
                this.officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "CTXConnectionControl.WebView_BeforeNavigate", false, true, false,
                    OfficeGlobals.ErrorType.CriticalError);
            }
        }


        //This WebView event has issues with local files
        private void WebView_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            //reset on each document load
            failedOnce = false;
            try
            {
                // Unlike BeforeNavigate, this passes the URL in its original case, with noNavigate
                // false, so CheckURL may reveal the browser and start follow-up navigations.
                string URL = (sender as WebView).Url;

                this.officeGlobals.Logger("WebView_LoadCompleted CheckURL Start:" + URL, "", "CTXConnectionControl.WebView_LoadCompleted", false, false, false,
                  OfficeGlobals.ErrorType.CriticalError);
                this.CheckURL(URL, false);
                this.officeGlobals.Logger("WebView_LoadCompleted CheckURL End", "", "CTXConnectionControl.WebView_LoadCompleted", false, false, false,
                OfficeGlobals.ErrorType.CriticalError);

                lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
                // Zoom is set again after every load so a new page uses the current trackbar
                // percentage.
                int ZoomFactor = GetZoomFactor(barZoom.Value);

                AdjustZoomChrome(ZoomFactor);
                lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
            }
            catch (Exception ex)
            {
                this.officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "CTXConnectionControl.WebView_LoadCompleted", false, true, false,
                    OfficeGlobals.ErrorType.CriticalError);
            }
            // The form is brought to the front after every load, whether or not CheckURL
            // succeeded, and then the buffered console messages are written to the log.
            this.BringToFront();
            ProcessConsoleLog(); //write collected messages to log
        }

        /// <summary>
        /// Passes the URL in its original case rather than the lower-cased value computed above, so
        /// CheckURL's case-sensitive Contains checks see the raw URL.
        /// </summary>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            string URL = e.Url.AbsoluteUri.ToString().ToLower();

            this.officeGlobals.Logger("webBrowser1_Navigated CheckURL Start", "", "CTXConnectionControl.webBrowser1_Navigated", false, false, false,
              OfficeGlobals.ErrorType.CriticalError);
            this.CheckURL(e.Url.ToString(), false);
            this.officeGlobals.Logger("webBrowser1_Navigated CheckURL End", "", "CTXConnectionControl.webBrowser1_Navigated", false, false, false,
            OfficeGlobals.ErrorType.CriticalError);
            lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
        }

        /// <summary>
        /// Pre-navigation check for the WinForms host; a true result from CheckURL cancels the
        /// navigation.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string URL = e.Url.AbsoluteUri.ToString().ToLower();

            this.officeGlobals.Logger("webBrowser1_Navigating CheckURL Start", "", "CTXConnectionControl.webBrowser1_Navigating", false, false, false,
              OfficeGlobals.ErrorType.CriticalError);
            e.Cancel = this.CheckURL(URL, true);
            this.officeGlobals.Logger("webBrowser1_Navigating CheckURL End", "", "CTXConnectionControl.webBrowser1_Navigating", false, false, false,
            OfficeGlobals.ErrorType.CriticalError);
        }

        //end Browser Events and Methods
        public void WebBrowserVisible(bool visible)
        {
            if (visible)
            {
                pnlProgress.Visible = false;
                picProgress.Visible = false;
            }
            else
            {
                pnlProgress.Visible = true;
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

        /// <summary>
        /// Applies zoom for the WinForms host by rewriting element styles, since that control has
        /// no zoom call like the WebView's.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            int ZoomFactor = GetZoomFactor(barZoom.Value);
            AdjustElementSize(ZoomFactor, this.webBrowser1);
            lblStatus.Text = "Connected to " + officeGlobals.InstanceName;
        }

        /// <summary>
        /// Builds the designer layout, puts the spinner into pnlProgress, stores the globals,
        /// checks for system messages and then creates the Chromium browser. officeGlobals must be
        /// assigned before InitializeChromium, which reads the license, web root and agent string
        /// from it.
        /// </summary>
        public CTXConnectionControl(OfficeGlobals oGlobal)
        {
            //Show Form
            InitializeComponent();
            //Setup Progress Image
            imgProgress.Image = global::SydeNia.Properties.Resources.ajax_loader;
            // Centers the spinner from the panel and image sizes known at this point; with Anchor
            // set to None it then keeps its relative place when the panel is resized.
            int x = (pnlProgress.Width / 2) - (imgProgress.Width / 2);
            int y = (pnlProgress.Height / 2) - (imgProgress.Height / 2);
            imgProgress.Anchor = AnchorStyles.None;
            imgProgress.Dock = System.Windows.Forms.DockStyle.None;
            imgProgress.Location = new System.Drawing.Point(x, y);
            pnlProgress.Controls.Add(imgProgress);

            officeGlobals = oGlobal;
            officeGlobals.CheckForSystemMessages();

            //init chromium
            InitializeChromium();

            // Marks wheel events on the trackbar as handled, so the wheel cannot move the zoom
            // position.
            this.barZoom.MouseWheel += new System.Windows.Forms.MouseEventHandler((sender, e) => ((HandledMouseEventArgs)e).Handled = true); //prevent zoom scroll wheel event from affecting form zoom
        }

        /// <summary>
        /// Restores the saved window layout and zoom, hides the browser behind the spinner until
        /// the first page loads, and sets the status text.
        /// </summary>
        private void CTXConnectionControl_Load(object sender, EventArgs e)
        {
            officeGlobals.Logger("CTXConnectionControl_Load Start", "", "CTXConnectionControl.CTXConnectionControl_Load", false, false, false,
                OfficeGlobals.ErrorType.CriticalError);
            WebBrowserVisible(false);
            lblStatus.Enabled = ShowExternalLink;
            // The form is centered when no height was ever saved or when it was last closed
            // maximized.
            if (officeGlobals.CTXControlHeight == 0 || officeGlobals.CTXWindowState == 1) this.CenterToScreen();
            if (officeGlobals.CTXWindowState != 1)
            {
                // Only positive saved values are applied, so a zero width, height, left or top
                // leaves the form's current value in place.
                if (officeGlobals.CTXControlHeight > 0) this.Height = officeGlobals.CTXControlHeight;
                if (officeGlobals.CTXControlWidth > 0) this.Width = officeGlobals.CTXControlWidth;
                if (officeGlobals.CTXPositionLeft > 0) this.Left = officeGlobals.CTXPositionLeft;
                if (officeGlobals.CTXPositionTop > 0) this.Top = officeGlobals.CTXPositionTop;
            }
            if (officeGlobals.CTXWindowState == 1) this.WindowState = FormWindowState.Maximized;
            else this.WindowState = FormWindowState.Normal;

            // CTXZoom stores a percentage; for example 120 maps to trackbar position 6, and
            // calling the scroll handler then applies that zoom and updates the label. The handler
            // ignores its arguments, so nulls are fine.
            if (officeGlobals.CTXZoom > 0)
            {
                barZoom.Value = GetZoomPosition(officeGlobals.CTXZoom);
                barZoom_Scroll(null, null);
            }
            lblStatus.Text = "Connecting to " + officeGlobals.InstanceName;
            WebBrowserFocus();
            this.officeGlobals.Logger("CTXConnectionControl_Load End", "", "CTXConnectionControl.CTXConnectionControl_Load", false, false, false,
              OfficeGlobals.ErrorType.CriticalError);
        }

        /// <summary>
        /// Adds ctxoformat=true to URLs under the web root that do not already have it, using ? or
        /// &amp; depending on whether a query exists; e.g. root/page.aspx becomes
        /// root/page.aspx?ctxoformat=true. Both tests ignore case.
        /// </summary>
        public void LoadPage(string fullURL)
        {
            if (fullURL.Contains(officeGlobals.GalteniaCTX_WebRoot, System.Globalization.CompareOptions.IgnoreCase) &&
                !fullURL.Contains("ctxoformat", System.Globalization.CompareOptions.IgnoreCase)) fullURL = fullURL + (fullURL.Contains("?") ? "&" : "?") + "ctxoformat=true";
            WebBrowserNavigate(fullURL);
        }

        /// <summary>
        /// Inspects a URL and acts on it. With noNavigate true it runs before navigation and a true
        /// result cancels the load; with noNavigate false it runs after a load, may show the
        /// browser and start follow-up navigations, and callers ignore its result. Query keys are
        /// read case-insensitively, but the URL.Contains page tests are case-sensitive.
        /// </summary>
        public bool CheckURL(string URL, bool noNavigate)
        {
            // After a load, the browser is revealed unless this is a login2 page that should stay
            // hidden.
            if (!noNavigate && (!URL.Contains("login2") || ShowLoginPage))
            {
                WebBrowserVisible(true);
            }
            // iwl: links are handed to the shell and the form is closed through BeginInvoke, so
            // the close happens after the current browser callback returns; true cancels the
            // navigation.
            if (URL.StartsWith("iwl:", StringComparison.OrdinalIgnoreCase))
            {
                using (Process.Start(URL))
                {
                }
                this.BeginInvoke((Action)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                {
                    this.Close();
                }));
                return true;
            }
            else if (URL.Equals("about:blank", StringComparison.CurrentCultureIgnoreCase) || string.IsNullOrEmpty(URL))
            {
                return false;
            }
            else if (!URL.StartsWith("http", StringComparison.CurrentCultureIgnoreCase))
            {
                return false;
            }

            Uri uri = new Uri(URL);
            var pageName = ChromeQueryLib.GetFileName(uri);
            NameValueCollection querydic = HttpUtility.ParseQueryString(uri.Query);

            // A closeme page name or a true closeme query value closes the form, but the rest of
            // the checks below still run against the same URL.
            if (pageName.Equals("closeme", StringComparison.CurrentCultureIgnoreCase) || querydic["closeme"] != null && querydic["closeme"].ToBooleanOrNullToDefault(false))
            {
                this.Close();
            }

            int ListItemID = 0;
            int DocumentID = 0;
            int CTXODocumentID = 0;
            int CTXOEwsID = 0;

            string AttachClaimIDs = "";
            bool convertToPDF = false;
            bool forcePreview = false;
            bool fromMyFiles = false;
            // For the oauth value tested here the method returns false before any rewriting or
            // redirect.
            if (querydic["oauth"] != null && querydic["oauth"].ToLower() == "worksitewinauth") return false; //legacy oauth for import from another product
            // ModifyCTXUrl decides whether the loaded URL needs parameters added; when it does,
            // the rewritten URL is navigated to.
            if (!noNavigate && (!URL.Contains("login2") || ShowLoginPage))
            {
                bool appendFormat;
                var newURL = ChromeQueryLib.ModifyCTXUrl(officeGlobals, Action, URL, out appendFormat);
                if (appendFormat)
                {
                    WebBrowserNavigate(newURL);
                }
            }

            // A hidden login2 page without OAuth or SingleUseGUID is replaced by a one-time login
            // URL built from its ReturnURL, so the user does not see the login form.
            if (pageName.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate && !ShowLoginPage)
            {
                if (querydic["OAuth"].ToStringOrNullToDefault("") != "")
                {
                    return false;
                }
                if (querydic["SingleUseGUID"] == null)
                {
                    string LoginURL = officeGlobals.GenerateOneTimeLoginURL((querydic["ReturnURL"].ToStringOrNullToEmpty()));
                    WebBrowserNavigate(LoginURL);
                }
            }

            // An edit page takes its item ID from listitemid and a summary page from ID; an
            // explicit ListItemID query value below overrides both, and each one also updates
            // UploadingDocumentListItemID.
            if ((URL.Contains("editclaimtabbed.aspx") && URL.Contains("listitemid=")))
            {
                ListItemID = UploadingDocumentListItemID = querydic["ListItemID"].ToIntOrNullToDefault(0);
            }
            else if (URL.Contains("summary.aspx"))
            {
                ListItemID = UploadingDocumentListItemID = querydic["ID"].ToIntOrNullToDefault(0);
            }

            if (querydic["SingleUseGUID"] != null) SingleUseGUID = querydic["SingleUseGUID"].ToStringOrNullToDefault("");
            if (querydic["SingleUseEmail"] != null) SingleUseEmail = querydic["SingleUseEmail"].ToStringOrNullToDefault("");
            if (querydic["ListItemID"] != null) ListItemID = UploadingDocumentListItemID = querydic["ListItemID"].ToIntOrNullToDefault(0);
            if (querydic["DocumentID"] != null) DocumentID = querydic["DocumentID"].ToIntOrNullToDefault(0);
            if (querydic["CTXODocumentID"] != null) CTXODocumentID = querydic["CTXODocumentID"].ToIntOrNullToDefault(0);
            if (querydic["CTXOEwsID"] != null) CTXOEwsID = querydic["CTXOEwsID"].ToIntOrNullToDefault(0);
            // ClaimIDS is read only on officenull.aspx pages and is later split on ';' by the
            // attach branch.
            if (URL.ToLower().Contains("officenull.aspx") && querydic["ClaimIDS"] != null) AttachClaimIDs = querydic["ClaimIDS"].ToStringOrNullToDefault("");
            if (querydic["uploadafterprocessed"] != null) forcePreview = querydic["uploadafterprocessed"].ToBooleanOrNullToDefault(false);
            if (querydic["ConvertToPDF"] != null) convertToPDF = querydic["ConvertToPDF"].ToBooleanOrNullToDefault(false);
            if (URL.Contains("frompersonal=")) fromMyFiles = querydic["frompersonal"].ToBooleanOrNullToDefault(false);

            if (Action == DialogAction.Default
            ) //CheckURL can also be used for in a modal dialog for e.g. Insert Content. Behaves differently in those cases
            {
                // An edit page carrying both an item and a template document opens the download
                // choice at most once while frmDownload stays set. The work runs inside a
                // synchronous Invoke.
                if (pageName.Equals("editclaimtabbed", StringComparison.CurrentCultureIgnoreCase) && ListItemID > 0 && CTXODocumentID > 0)
                {
                    // Generate Template Action Link
                    if (frmDownload == null)
                    {
                        this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                        {
                            frmDownload = new frmDownloadAssembly();
                            frmDownload.EwsID = CTXODocumentID;
                            frmDownload.DocumentID = DocumentID;
                            frmDownload.ClaimID = ListItemID;
                            frmDownload.StartPosition = FormStartPosition.CenterParent;
                            frmDownload.Result = frmDownloadAssembly.DownloadAssemblyResult.Cancel;

                            List<int> AllDocs = new List<int>();
                            List<int> AllEwsDocs = new List<int>();
                            if (querydic["alldocuments"] != null)
                            {
                                var AllDocsTemp = HttpUtility.UrlDecode(querydic["alldocuments"]);
                                // Splits the decoded comma list into IDs, where entries that
                                // cannot be parsed become 0; e.g. "12,34" gives [12, 34].
                                AllDocs = AllDocsTemp.Split(',').Select(x => x.ToIntOrNullToDefault(0)).ToList();
                                frmDownload.Documents = AllDocs;
                            }

                            if (querydic["allewsdocuments"] != null)
                            {
                                var AllEwsDocsTemp = HttpUtility.UrlDecode(querydic["allewsdocuments"]);
                                AllEwsDocs = AllEwsDocsTemp.Split(',').Select(x => x.ToIntOrNullToDefault(0)).ToList();
                                frmDownload.TemplateIDList = AllEwsDocs;
                            }
                            bool validate = true;
                            // With fewer than two documents no dialog is shown: the single
                            // download is raised directly and the delegate returns, leaving
                            // frmDownload set so later loads of this page skip this block.
                            if (AllDocs.Count() >= 2) validate = false;
                            if (validate)
                            {
                                DownloadDocumentEvent.Invoke(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, true, ListItemID, true));
                                return;
                            }
                            frmDownload.ShowDialog();
                            // Each dialog result either reroutes, downloads or reloads the current
                            // URL. frmDownload is cleared after rerouting, preview, cancel and
                            // other results, but not after Open or OpenAll, so the dialog does not
                            // open again for those.
                            if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.SignatureRoute)
                            {
                                if (!string.IsNullOrWhiteSpace(frmDownload.ReNavigateUrl))
                                {
                                    WebBrowserNavigate(frmDownload.ReNavigateUrl);
                                    frmDownload = null;
                                }
                                else
                                {
                                    this.BeginInvoke((Action)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                                    {
                                        this.Close();
                                    }));
                                }
                            }
                            else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Preview)
                            {
                                DownloadDocumentEvent.Invoke(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, true, false, ListItemID,
                                    false));
                                WebBrowserNavigate(chromeBrowser.WebView.Url);
                                frmDownload = null;
                            }
                            else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Open)
                            {
                                DownloadDocumentEvent.Invoke(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, true, ListItemID,
                                    true));
                                WebBrowserNavigate(chromeBrowser.WebView.Url);

                            }
                            else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.OpenAll)
                            {
                                DownloadDocumentMultipleEvent.Invoke(this, new DownloadDocumentMultipleEventArgs(AllDocs, AllEwsDocs, false, false, ListItemID, true));
                            }
                            else if (frmDownload.Result == frmDownloadAssembly.DownloadAssemblyResult.Cancel)
                            {
                                WebBrowserNavigate(chromeBrowser.WebView.Url);
                                frmDownload = null;
                            }
                            else
                            {
                                WebBrowserNavigate(chromeBrowser.WebView.Url);
                                frmDownload = null;
                            }

                        }));
                    }
                }
                else if (forcePreview && !noNavigate)
                {

                    if (querydic["uploadtitle"] != null)
                    {
                        UploadingDocumentTitle = querydic["uploadtitle"];
                    }
                    if (querydic["automateafter"] != null)
                    {
                        AutomateAfterUpload = querydic["automateafter"].ToBooleanOrNullToDefault(false);
                    }
                    if (querydic["autotemplateid"] != null)
                    {
                        AutoTemplateID = querydic["autotemplateid"].ToIntOrNullToDefault(0);
                    }

                    if (!PreserveOnSubmit && querydic["ctxoclose"] != null && querydic["ctxoclose"].ToBooleanOrNullToDefault(false))
                    {
                        BrowserResult = BrowserResult.UploadClose;
                        this.BeginInvoke((Action)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                        {
                            this.Close();
                        }));
                    }
                    else
                    {
                        UploadDocumentEvent.Invoke(this, new UploadDocumentEventArgs(UploadingDocumentTitle, UploadingDocumentListItemID,
                            AutomateAfterUpload, AutoTemplateID));
                    }
                }
                else if (pageName.Equals("DownloadDocument", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Download pages hide the form; with a docid the document details are loaded
                    // and the open dialog is shown through OpenExisting.
                    this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                    {
                        this.Hide();
                    }));
                    if (querydic["docid"] != null)
                    {
                        int getDocId = querydic["docid"].ToIntOrNullToDefault(0);
                        OpenExisting(null, officeGlobals.GetDocumentDetails(getDocId));
                        return true;
                    }
                }
                else if (pageName.Equals("CTXOConnectionPage", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The download event fires only when DocumentID is positive, but it is built
                    // from CTXODocumentID and CTXOEwsID. The method returns true in either case,
                    // which cancels the navigation in the pre-navigation check.
                    if (DocumentID > 0)
                    {
                        DownloadDocumentEvent.Invoke(this, new DownloadDocumentEventArgs(CTXODocumentID, CTXOEwsID, false, false, ListItemID, true));
                    }
                    return true;
                }
                else if (ShowLoginPage && SingleUseGUID != "")
                {
                    this.BeginInvoke((Action)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                    {
                        this.Close();
                    }));
                    return true;
                }
            }
            else
            {
                // A personal-files URL switches the form back to Default, so later CheckURL calls
                // use the normal browsing branch.
                if (fromMyFiles)
                {
                    Action = DialogAction.Default;
                }
                else if (AttachClaimIDs != "") //from Legacy Attach Full Element
                {
                    // Every supporting document of every listed claim is raised as an attachment
                    // with the ConvertToPDF flag from the URL; unparsable IDs become 0 before the
                    // claim details are fetched.
                    foreach (string ClaimID in AttachClaimIDs.Split(';'))
                    {
                        DataRoomItemInformation ItemData = officeGlobals.GetClaimDetails(ClaimID.ToIntOrNullToDefault(0));
                        foreach (SupportingDocumentInformation docData in ItemData.SupportingDocuments)
                        {
                            AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(docData, convertToPDF));
                        }
                    }

                    this.BeginInvoke((Action)(() => // Post on thread so it doesn't error
                    {
                        this.Close();
                    }));
                    return true;
                }
                else if (ListItemID != 0)
                {
                    // Selecting an item in a search dialog hides the browser and fetches the
                    // claim; nothing else happens if the claim details come back null.
                    this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                    {
                        this.Hide();
                    }));
                    DataRoomItemInformation ItemData = officeGlobals.GetClaimDetails(ListItemID);
                    if (ItemData != null)
                    {
                        switch (Action)
                        {
                            case DialogAction.SearchSave:
                                SavetoExisting(ItemData);
                                // The stopBrowser flag is returned as the cancel result; if it is
                                // false it is set back to true first, so a false result applies to
                                // only one call.
                                if (stopBrowser == false)
                                {
                                    stopBrowser = true; //reset
                                    return false;
                                }
                                return stopBrowser;

                            case DialogAction.SearchOpen:
                                // An item without supporting documents cannot be opened, so the
                                // browser is shown again in Default mode and navigated to the same
                                // URL.
                                if (ItemData.SupportingDocuments.Count() == 0) //e.g. drafted matters
                                {
                                    this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
                                    {
                                        this.Show();
                                        WebBrowserVisible(true);
                                    }));
                                    Action = DialogAction.Default;
                                    WebBrowserNavigate(URL);
                                    return false;
                                }
                                OpenExisting(ItemData, null);
                                if (stopBrowser == false)
                                {
                                    stopBrowser = true; //reset
                                    return false;
                                }
                                return stopBrowser;
                        }
                    }
                }
            }
            return false;
        }

        public void HideForm()
        {
            this.Hide();
        }

        /// <summary>
        /// Show runs first; the progress icon is then hidden through Invoke, following the existing
        /// note about synchronous calls.
        /// </summary>
        public void ShowForm()
        {
            this.Show();
            this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, word app crash if synchronous after modal third party webControl process started
            {
                picProgress.Visible = false;
            }));
        }

        public void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Posted with BeginInvoke, so it runs after the current browser callback returns: it hides
        /// the form, shows the insert dialog modally, and turns the chosen result into an insert,
        /// hyperlink, edit, open or attach event, most of which close this form. Cancel shows the
        /// form again.
        /// </summary>
        private void OpenExisting(DataRoomItemInformation item, SupportingDocumentInformation docInfo)
        {
            this.BeginInvoke((Action)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
            {
                HideForm();
                using (frmInsertClause fs = new frmInsertClause(officeGlobals))
                {
                    fs.IsDocumentOpen = DocumentOpen;
                    fs.claimInfo = item;
                    fs.docInfo = docInfo;
                    fs.CreatingForm = this;
                    fs.DataRoomsList = DataRoomLists;
                    fs.attachMode = attachMode; //adds Attach and Ask mode, Default Editing mode
                    fs.ShowDialog();
                    if (fs.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                    {
                        InsertDocumentEventArgs e = new InsertDocumentEventArgs(ConversionClass.ConvertDocumentInformation(fs.documentInformation));
                        InsertDocumentEvent.Invoke(this, e);
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                    {
                        // A document with a questionnaire URL is linked to that URL; otherwise the
                        // link points at the web root download page with doctype docx and the
                        // document ID.
                        if (fs.documentInformation.QuestionnaireURL != "")
                        {
                            InsertHyperlinkEvent.Invoke(this, new InsertHyperlinkEventArgs(fs.documentInformation.QuestionnaireURL, fs.documentInformation.ShownText));
                        }
                        else
                        {
                            string cleanup = officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + fs.documentInformation.ID.ToString();
                            InsertHyperlinkEvent.Invoke(this, new InsertHyperlinkEventArgs(cleanup, fs.documentInformation.ShownText));
                        }
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                    {
                        // When ProcessComCheck returns false, the questionnaire is loaded in this
                        // form instead: Default mode, stopBrowser false, browser hidden behind the
                        // spinner, form shown, then LoadPage. A true result just closes the form.
                        if (!officeGlobals.ProcessComCheck(fs.documentInformation.QuestionnaireURL))
                        {
                            Action = DialogAction.Default;
                            stopBrowser = false;
                            WebBrowserVisible(false);
                            ShowForm();
                            LoadPage(fs.documentInformation.QuestionnaireURL);
                        }
                        else
                        {
                            CloseForm();
                        }
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                    {
                        OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(ConversionClass.ConvertDocumentInformation(fs.documentInformation), false, true));
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.Open)
                    {
                        OpenDocumentEvent.Invoke(this, new OpenDocumentEventArgs(ConversionClass.ConvertDocumentInformation(fs.documentInformation), true, false));
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.Attach)
                    {
                        AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(ConversionClass.ConvertDocumentInformation(fs.documentInformation), false));
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.AttachPDF)
                    {
                        AttachDocumentEvent.Invoke(this, new AttachDocumentEventArgs(ConversionClass.ConvertDocumentInformation(fs.documentInformation), true));
                        CloseForm();
                    }
                    else if (fs.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                    {
                        ShowForm();
                    }
                }

            }));
        }

        /// <summary>
        /// Runs the select-document dialog synchronously on the UI thread. DocumentNumber -1
        /// submits the file as a new document on the item, and any other number updates that
        /// supporting document. After OK the form returns DialogResult.OK and closes together with
        /// frmParent; otherwise it is shown again.
        /// </summary>
        private void SavetoExisting(DataRoomItemInformation item)
        {
            this.Invoke((MethodInvoker)(() => // WebBrowserDocumentCompletedEventArgs in C#, post on thread so it doesn't error
            {
                using (frmSelectDocument fs = new frmSelectDocument(officeGlobals))
                {
                    fs.ActiveDocumentName = ActiveDocumentName;
                    fs.docInfo = item;
                    fs.StartPosition = FormStartPosition.CenterParent;
                    if (fs.ShowDialog() == DialogResult.OK)
                    {
                        if (fs.DocumentNumber == -1)
                        {
                            //NB: If it's master document -1, then we need to do an upload to add a new one
                            SubmitDocumentToClaimEvent.Invoke(this, new SubmitDocumentToClaimEventArgs(item, fs.FileName));
                        }
                        else
                        {
                            //NB: Else update the supporting document
                            SubmitUpdateEvent.Invoke(this, new SubmitUpdateEventArgs(fs.DocumentNumber));
                        }

                        //When all done to this here we have to close the browser so the Code can continue and pick up the fact, we got it
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        if (frmParent != null)
                        {
                            frmParent.Close();
                        }
                    }
                    else
                    {
                        ShowForm();
                    }
                }
            }));
        }

        /// <summary>
        /// Disposes the WebView and its control, swallowing any failure, then saves the window
        /// state and zoom through officeGlobals. Search-mode forms also raise RefreshLists, which
        /// must have a subscriber.
        /// </summary>
        private void CTXConnectionControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                chromeBrowser.WebView.Dispose();
                chromeBrowser.Dispose();
            }
            catch { }
            #region save-shared-settings
            // A maximized window saves only state 1, so the last normal size and position stay as
            // they were stored before.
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

            // The percentage is saved rather than the trackbar position; e.g. position 4 saves
            // 100.
            officeGlobals.CTXZoom = GetZoomFactor(barZoom.Value);
            officeGlobals.SaveRegistrySettings();
            #endregion

            if (Action == DialogAction.SearchOpen || Action == DialogAction.SearchSave)
            {
                RefreshLists(this);
            }
        }

        /// <summary>
        /// Converts the trackbar position into a percentage, applies it to the WebView and shows it
        /// in label1; e.g. position 2 gives 80% and a WebView zoom of 0.8.
        /// </summary>
        private void barZoom_Scroll(object sender, EventArgs e)
        {

            int ZoomFactor = GetZoomFactor(barZoom.Value);
            AdjustZoomChrome(ZoomFactor);
            label1.Text = GetZoomFactor(barZoom.Value).ToString() + @"%";
        }

        /// <summary>
        /// Returns a Zoom factor by position
        /// </summary>
        /// <param name="val">Zoom Button Position</param>
        /// <returns>Zoom Percentage</returns>
        private int GetZoomFactor(int val)
        {
            // Direct index into ZoomValues; the designer's 0..8 trackbar range keeps positions
            // within the nine entries.
            return ZoomValues[val];
        }



        /// <summary>
        /// Returns the Zoom Positon by Value Percentage
        /// </summary>
        /// <param name="val">Zoom Factor Percentage</param>
        /// <returns>Barzoom.Value setting of zoom factor percentage</returns>
        private int GetZoomPosition(int val)
        {
            // Inverse of GetZoomFactor, found by searching the list, so only percentages that
            // appear in ZoomValues map to a position; e.g. 90 maps to 3.
            return ZoomValues.IndexOf(val);
        }

        private void lblStatus_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the current page in the shell after removing the client-only ctxoformat
                // and ctxomode markers; only the forms that start with & are removed.
                string url = "";
                url = chromeBrowser.WebView.Url;
                this.officeGlobals.Logger("LinkClicked:" + url, "", "CTXConnectionControl.lblStatus_LinkClicked", false, false, false,
                  OfficeGlobals.ErrorType.CriticalError);
                url = url.Replace("&ctxoformat=true", "").Replace("&ctxomode=open", "").Replace("&ctxomode=save", "");
                // The Ω character is replaced by its percent-encoded form before the URL goes to
                // the shell.
                url = url.Replace("Ω", "%E2%84%A6");
                using (Process.Start(url))
                {
                }
            }
            catch
            {
                // Any failure, such as the WebView having no URL yet, is reported to the user as
                // the page still loading.
                MessageBox.Show("Please wait for browser to load");
            }

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Converts a percentage to the WebView's scale factor, e.g. 110 becomes 1.1.
        /// </summary>
        private void AdjustZoomChrome(int ZoomFactor)
        {
            //Change Zoom of Display
            chromeBrowser.WebView.Zoom(ZoomFactor * 0.01);
        }



        /// <summary>
        /// For the WinForms WebBrowser, appends a CSS zoom declaration to chosen elements: on edit
        /// pages, divs with halfwidthdiv or fullwidthdiv classes; on other Default pages, the body;
        /// in dialog modes, some span, anchor and div classes. Every call appends another
        /// declaration, e.g. "color:red;" becomes "color:red;zoom:120%;", and the later one takes
        /// effect.
        /// </summary>
        private void AdjustElementSize(int ZoomFactor, WebBrowser Browser)
        {
            if (Browser.Document != null)
            {
                if (Browser.Document.Body != null)
                {
                    //Change Zoom of Modal Widgets
                    if (Action == DialogAction.Default)
                    {
                        if (Browser.Url.AbsoluteUri.ToLower().Contains("editclaimtabbed.aspx"))
                        {
                            foreach (HtmlElement el in Browser.Document.Body.All)
                            {
                                if (el.TagName.Equals("div", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var div = ((HTMLDivElement)el.DomElement);
                                    if (div != null)
                                    {
                                        if (div.className != null)
                                        {
                                            if (div.className.ToLower().Contains("halfwidthdiv") ||
                                                div.className.ToLower().Contains("fullwidthdiv"))
                                            {
                                                el.Style = el.Style + "zoom:" + ZoomFactor.ToString() + "%;";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            Browser.Document.Body.Style = Browser.Document.Body.Style + "zoom:" + ZoomFactor.ToString() + "%;";
                        }
                    }
                    else
                    {
                        foreach (HtmlElement el in Browser.Document.Body.All) //SearchResultsData facetlabel
                        {
                            if (el.TagName.Equals("span", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var spn = ((HTMLSpanElement)el.DomElement);
                                if (spn != null)
                                {
                                    if (spn.className != null)
                                    {
                                        if (spn.className.ToLower().Contains("facetheaderlabel") || spn.className.ToLower().Contains("searchresultsdata"))
                                        {
                                            el.Style = el.Style + "zoom:" + ZoomFactor.ToString() + "%;";
                                        }
                                    }
                                }
                            }
                            else if (el.TagName.Equals("a", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var a = ((HTMLAnchorElement)el.DomElement);
                                if (a != null)
                                {
                                    if (a.className != null)
                                    {
                                        if (a.className.ToLower().Contains("facetlabel") || a.className.ToLower().Contains("doclink"))
                                        {
                                            el.Style = el.Style + "zoom:" + ZoomFactor.ToString() + "%;";
                                        }
                                    }
                                }
                            }
                            else if (el.TagName.Equals("div", StringComparison.CurrentCultureIgnoreCase))
                            {
                                var div = ((HTMLDivElement)el.DomElement);
                                if (div != null)
                                {
                                    if (div.className != null)
                                    {
                                        if (div.className.ToLower().Contains("itemtitle"))
                                        {
                                            el.Style = el.Style + "zoom:" + ZoomFactor.ToString() + "%;";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void picProgress_Click(object sender, EventArgs e)
        {
            // Clicking the progress icon navigates to the logout page with NoRedirect=true.
            WebBrowserNavigate(officeGlobals.GalteniaCTX_WebRoot + "/logout.aspx?NoRedirect=true");
        }

        private Form devForm;
        /// <summary>
        /// For users with AllowEditRoles, F12 opens a new window whose filling panel hosts the
        /// WebView developer tools and returns true so the key goes no further. Each press creates
        /// another window, and devForm holds only the latest one.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.officeGlobals.CheckUserPermission("AllowEditRoles", false))
            {
                if (keyData == Keys.F12)
                {
                    devForm = new Form();
                    Panel devPanel = new Panel();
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
                    chromeBrowser.WebView.ShowDevTools(devPanel.Handle);
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
