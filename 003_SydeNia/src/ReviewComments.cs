/*
 * Hosts an embedded EO.WebBrowser view that shows a review-comments page, with a centred loading
 * image shown until the first page finishes loading. The constructor stores the shared
 * OfficeGlobals, builds the designer layout, places the progress image and then creates the
 * browser, so officeGlobals must be set before InitializeChromium reads it. Every navigation
 * passes through WebView_BeforeNavigate and every finished load through WebView_LoadCompleted, and
 * both call CheckURL. CheckURL hands iwl: links to the operating system, rewrites web addresses
 * through ChromeQueryLib and redirects the dynamic login page to a one-time login URL. A failed
 * load is retried once by Navigate(0), and a successful load resets that retry.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EO.WebBrowser;
using EO.WinForm;
using System.Diagnostics;
using System.Web;
using System.Collections.Specialized;

using System.Runtime.CompilerServices;

using System.Security.Permissions;

namespace SydeNia
{
    public partial class ReviewComments : UserControl
    {
        //-----------------------------------------------------------------
        //Variables
        //-----------------------------------------------------------------
        public BrowserResult BrowserResult = BrowserResult.BrowserClosed;
        /// <summary>
        /// Passed to ChromeQueryLib.ModifyCTXUrl and decides whether a cancelled iconclick link
        /// sends the browser back to the previous page.
        /// </summary>
        public DialogAction Action = DialogAction.Default;
        public frmDownloadAssembly frmDownload = null;
        public bool stopBrowser = true;
        /// <summary>
        /// Set true by a completed load or a cancelled navigation and false by a failed load; while
        /// it is false, Navigate always reloads.
        /// </summary>
        public bool loadSuccess = false;
        public Form frmParent = null;
        public bool ShowExternalLink = true;
        /// <summary>
        /// Allows only one automatic retry per failure; WebView_LoadCompleted clears it again.
        /// </summary>
        public bool failedOnce = false;
        public bool DocumentOpen = false;
        public PictureBox imgProgress = new PictureBox();
        public WebControl chromeBrowser;
        public OfficeGlobals officeGlobals = null;
        public string ActiveDocumentName;
        public int UploadingDocumentListItemID;
        public string UploadingDocumentTitle;

        public bool AutomateAfterUpload;
        public int AutoTemplateID;
        public Point lastPos;

        //-----------------------------------------------------------------
        //Functions
        //-----------------------------------------------------------------

        public void InitializeChromium()
        {
            //Global EO License
            EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);

            //Setup Chromium
            chromeBrowser = new WebControl();
            chromeBrowser.Location = new System.Drawing.Point(0, 0);
            chromeBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            chromeBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            chromeBrowser.WebView = new WebView();
            // The user agent is always the one built for DialogAction.Comments, whatever Action is
            // later set to.
            chromeBrowser.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(DialogAction.Comments);
            chromeBrowser.WebView.LoadCompleted += WebView_LoadCompleted;
            chromeBrowser.WebView.CertificateError += WebView_CertificateError;
            chromeBrowser.WebView.BeforeNavigate += WebView_BeforeNavigate;
            chromeBrowser.WebView.LoadFailed += WebView_LoadFailed;
            chromeBrowser.WebView.RenderUnresponsive += WebView_RenderUnresponsive;
            chromeBrowser.WebView.BeforeContextMenu += WebView_BeforeContextMenu;

            if (officeGlobals.GalteniaCTX_WebRoot != null && officeGlobals.GalteniaCTX_WebRoot.Contains("://"))
            {
                string ntlm = officeGlobals.GalteniaCTX_WebRoot.Split(new[] { "://" }, StringSplitOptions.None)[1].Split('/')[0];
                if (officeGlobals.GalteniaCTX_NTLM != "") ntlm = officeGlobals.GalteniaCTX_NTLM;
                chromeBrowser.WebView.Engine.Options.ExtraCommandLineArgs = "--auth-server-whitelist=\"" + ntlm + "\"";
            }

            // The folder name includes GetVersion(), so each version reads and writes its own
            // cache folder.
            chromeBrowser.WebView.Engine.Options.CachePath = Path.GetTempPath() + "\\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();
            this.Controls.Add(chromeBrowser);
        }

        /// <summary>
        /// Replaces the browser's context menu with a single Refresh command item.
        /// </summary>
        private void WebView_BeforeContextMenu(object sender, BeforeContextMenuEventArgs e)
        {
            // 1. Clear all the context menu items.
            e.Menu.Items.Clear();

            // 2. Add customized command item to the context menu.
            e.Menu.Items.Add(new EO.WebBrowser.MenuItem("Refresh", 103));
        }

        /// <summary>
        /// Only logs the renderer's JavaScript stack trace as a critical error; the page is not
        /// reloaded.
        /// </summary>
        private void WebView_RenderUnresponsive(object sender, RenderUnresponsiveEventArgs e)
        {
            //Log Error
            officeGlobals.Logger("", e.JavaScriptStackTrace.ToStringOrNullToDefault(""), "ReviewComments.WebView_RenderUnresponsive", false, true, false, OfficeGlobals.ErrorType.CriticalError);
        }

        /// <summary>
        /// On the first failure this schedules Navigate(0) through BeginInvoke, so the retry runs
        /// on the control's UI thread after the event returns. Later failures are ignored until a
        /// load completes and clears failedOnce.
        /// </summary>
        private void WebView_LoadFailed(object sender, LoadFailedEventArgs e)
        {
            loadSuccess = false;
            if (!failedOnce)
            {
                EO.WebBrowser.WebView browser = (EO.WebBrowser.WebView)sender;
                this.BeginInvoke(new Action(() =>
                    {
                        failedOnce = true;
                        Navigate(0);
                    }));
            }
        }

        private void WebView_CertificateError(object sender, CertificateErrorEventArgs e)
        {
        }

        /// <summary>
        /// Case-insensitive substring test on the browser's current URL.
        /// </summary>
        public bool IsPageOnReviewComments()
        {
            return chromeBrowser.WebView.Url.ToLower().Contains("reviewcommentsoffice.aspx");
        }

        //-----------------------------------------------------------------
        //Classes
        //-----------------------------------------------------------------

        public class ComboboxItem
        {
            public string Text { get; set; }
            public object Value { get; set; }

            /// <summary>
            /// List controls display Text, because they call ToString on each item.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        public ReviewComments(OfficeGlobals oGlobals)
        {
            this.officeGlobals = oGlobals;
            InitializeComponent();

            imgProgress.Image = Properties.Resources.ajax_loader;
            // Integer centring uses the designer size of the panel and the PictureBox's default
            // 100x50 size: (302/2)-(100/2)=101 and (685/2)-(50/2)=317. With Anchor set to None,
            // the image stays centred in proportion when the panel is resized.
            int xPos = (int)(pnlProgress.Width / 2) - (imgProgress.Width / 2);
            int yPos = (int)(pnlProgress.Height / 2) - (imgProgress.Height / 2);
            imgProgress.Anchor = AnchorStyles.None;
            imgProgress.Dock = DockStyle.None;
            imgProgress.Location = new Point(xPos, yPos);

            pnlProgress.Controls.Add(imgProgress);
            InitializeChromium();
        }

        private void ReviewComments_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckURL is called with noNavigate true, so here it never shows the browser and never
        /// rewrites the address. It returns true only for an iwl: URL that it has launched, and
        /// only then is the navigation cancelled.
        /// </summary>
        private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e) //Normal CTX
        {
            try
            {
                // The URL is lowercased before the checks, so the iconclick test is
                // case-insensitive.
                string NewUrl = e.NewUrl.ToString().ToLower();
                e.Cancel = CheckURL(NewUrl, true);
                if (e.Cancel)
                {
                    if (NewUrl.Contains("iconclick=true"))
                    {
                        // With a non-default Action, the browser also goes back to the page it
                        // came from. Setting failedOnce first stops a LoadFailed caused by
                        // StopLoad from starting the retry in WebView_LoadCompleted's counterpart.
                        if (Action != DialogAction.Default)
                        {
                            loadSuccess = true;
                            failedOnce = true;
                            chromeBrowser.WebView.StopLoad();
                            WebBrowserNavigate(e.OldUrl);
                        }
                        else
                        {
                            loadSuccess = true;
                            chromeBrowser.WebView.StopLoad();
                        }
                    }
                    else
                    {
                        loadSuccess = true;
                        chromeBrowser.WebView.StopLoad();
                    }
                }
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Navigating : " + ex.Message, ex.StackTrace, "ReviewComments.WebView_BeforeNavigate", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Hides the progress panel and passes the final URL to CheckURL with noNavigate false, so
        /// the browser is shown and the address may be rewritten or redirected.
        /// </summary>
        private void WebView_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            loadSuccess = true;
            failedOnce = false;
            pnlProgress.Visible = false;
            try
            {
                string URL = (sender as EO.WebBrowser.WebView).Url;
                CheckURL(URL, false);
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Chrome Document Loaded : " + ex.Message, ex.StackTrace, "ReviewComments.WebView_LoadCompleted", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public bool CheckURL(string URL, bool noNavigate)
        {
            // Login2 pages are the one case that does not make the browser visible here.
            if (!noNavigate && !URL.Contains("login2")) { WebBrowserVisible(true); }

            if (URL.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
            {
                Uri iwlUri;
                // The URL is launched only when it parses as an absolute URI whose scheme is
                // exactly iwl. A value that merely starts with "iwl" is treated as not handled.
                if (Uri.TryCreate(URL, UriKind.Absolute, out iwlUri) && iwlUri.Scheme.Equals("iwl", StringComparison.OrdinalIgnoreCase))
                {
                    using (Process.Start(URL)) { }
                    return true;
                }
                return false;
            }
            // Blank pages and non-http addresses stop here, before the Uri constructor, which
            // would reject them.
            if (URL.Equals("about:blank", StringComparison.CurrentCultureIgnoreCase) || string.IsNullOrEmpty(URL)) return false;
            else if (!URL.StartsWith("http", StringComparison.CurrentCultureIgnoreCase)) return false;

            //Create the missing parts of the url query
            Uri uri = new Uri(URL);
            string file = ChromeQueryLib.GetFileName(uri);
            NameValueCollection NVC = System.Web.HttpUtility.ParseQueryString(uri.Query);

            if (!noNavigate && !URL.Contains("login2"))
            {
                bool Modified;
                // If ModifyCTXUrl reports a change, the browser loads the new URL. That load ends
                // in another LoadCompleted, so it is checked again.
                string newUrl = ChromeQueryLib.ModifyCTXUrl(officeGlobals, Action, URL, out Modified);
                if (Modified) { WebBrowserNavigate(newUrl); }
            }

            if (file.Equals("login2", StringComparison.CurrentCultureIgnoreCase) && !noNavigate) //Broswer has navigated to the login2.aspx page (loads dyanamic login page)
            {
                //Now we check to see if the download file redirected the user to login (SingleUseGUID is empty when we redirect to login the first time, we only want to override the ReturnURl in this way if we dont have a SingleUseGUID)
                if (NVC["SingleUseGUID"] == null)
                {
                    // A missing ReturnURL becomes an empty string before the one-time login URL is
                    // generated.
                    string NewURL = officeGlobals.GenerateOneTimeLoginURL(NVC["ReturnURL"].ToStringOrNullToEmpty());
                    WebBrowserNavigate(NewURL);
                }
            }
            return false;
        }

        public void WebBrowserNavigate(string URL)
        {
            // Until the first navigation to the web root, that URL gets a ValidateEmail parameter
            // and the flag is set, so it is added only once. For example, root/page.aspx?x=1
            // becomes root/page.aspx?x=1&ValidateEmail=<email>, and a URL without a query gets
            // ?ValidateEmail= instead.
            if (!officeGlobals.FirstChromeConnectionComplete) //Done First Flag
            {
                if (URL.ToLower().Contains(officeGlobals.GalteniaCTX_WebRoot.ToLower()))
                {
                    officeGlobals.FirstChromeConnectionComplete = true;

                    if (!URL.Contains("ValidateEmail="))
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
            }
            chromeBrowser.WebView.Url = URL;
        }
        public void WebBrowserVisible(bool visible)
        {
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

        public void Navigate(int ewsID)
        {
            // For ewsID 0, the URL ends in "&EWSID=0". This is the page the LoadFailed retry
            // loads.
            string NavigateURL = officeGlobals.GalteniaCTX_WebRoot + "/ReviewCommentsOffice.aspx?CompanyID=" + officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&EWSID=" + ewsID.ToString();
            // The URL is reassigned only when the current page is not already this address or the
            // last load did not succeed.
            if (!chromeBrowser.WebView.Url.StartsWith(NavigateURL) || !loadSuccess) { chromeBrowser.WebView.Url = NavigateURL; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
