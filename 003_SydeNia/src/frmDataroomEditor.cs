/*
 * Hosts a form editor and a live preview of the same web application in embedded Chromium
 * controls, plus one extra tab per document template of the current test claim. The constructor
 * creates the two fixed browsers, and Load opens either a saved test claim or a blank application,
 * then restores zoom and window geometry from officeGlobals. Both fixed browsers share the ClaimID
 * field and officeGlobals.ApplicationTestClaims: preview navigation that reveals a different claim
 * id switches ClaimID and rebuilds the document tabs. Login pages are swapped for one-time login
 * URLs in several navigation handlers. Closing saves the claim, window placement and zoom back
 * through officeGlobals.
 */
using EO.WebBrowser;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace SydeNia
{
    public partial class frmDataroomEditor : Form
    {
        /// <summary>
        /// Read by Load and by the URL properties but not assigned in this class, so it must be set
        /// before the form loads.
        /// </summary>
        public int ApplicationID;
        public OfficeGlobals officeGlobals;
        /// <summary>
        /// Test claim shown in the preview; 0 means none. Closing the form stores a non-zero value
        /// in ApplicationTestClaims under ApplicationID.
        /// </summary>
        private int ClaimID = 0;

        //////////////////////////////////////////////////////////////////////////////////////
        private EO.WinForm.WebControl chEditClaimTabbed, chXmleditor;
        /// <summary>
        /// Lets WebView_LoadFailed retry a failed load only once; both load-completed handlers
        /// clear it again.
        /// </summary>
        public bool failedOnce = false;
        

        //////////////////////////////////////////////////////////////////////////////////////
        // Initialise chromium browser controls
        public void InitializeChromeBrowsers()
        {
            // The license is added before any WebView is created.
            EO.WebBrowser.Runtime.AddLicense(officeGlobals.EOBrowserKey);
            chXmleditor = new EO.WinForm.WebControl();
            chEditClaimTabbed = new EO.WinForm.WebControl();
            // Each WebView is assigned before any handler is attached, because the handlers hang
            // off WebView.
            chXmleditor.WebView = new WebView();
            chEditClaimTabbed.WebView = new WebView();

            // Basic set up for XmlEditor
            chXmleditor.Dock = DockStyle.Fill;
            chXmleditor.Location = new Point(3, 3);
            chXmleditor.MinimumSize = new Size(20, 20);
            chXmleditor.Name = "chXmleditor";
            chXmleditor.Size = new Size(1199, 563);
            chXmleditor.TabIndex = 0;

            // XmlEditor browser navigation callbacks, this allows us to trap certain pages
            // that we don't want to navigate to
            chXmleditor.WebView.BeforeNavigate += new BeforeNavigateHandler(WebView_BeforeNavigate);
            chXmleditor.WebView.LoadCompleted += new LoadCompletedEventHandler(WebView_LoadCompleted);
            chXmleditor.WebView.LoadFailed += new LoadFailedEventHandler(WebView_LoadFailed);
            // The editor and the preview get different agent strings, chosen by DialogAction.
            chXmleditor.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(DialogAction.FormsEditor);
            tabXmlEditor.Controls.Add(chXmleditor); // Add the browser control to the tab page control

            // Basic set up for EditClaimTabbed
            chEditClaimTabbed.Dock = DockStyle.Fill;
            chEditClaimTabbed.Location = new Point(3, 3);
            chEditClaimTabbed.MinimumSize = new Size(20, 20);
            chEditClaimTabbed.Name = "chEditClaimTabbed";
            chEditClaimTabbed.Size = new Size(1199, 563);
            chEditClaimTabbed.TabIndex = 0;

            // EditClaimTabbed browser navigation callbacks, this allows us to trap certain pages that we don't want to navigate to
            chEditClaimTabbed.WebView.BeforeNavigate += new BeforeNavigateHandler(editWebView_BeforeNavigate);
            chEditClaimTabbed.WebView.LoadCompleted += new LoadCompletedEventHandler(editWebView_LoadCompleted);
            chEditClaimTabbed.WebView.LoadFailed += new LoadFailedEventHandler(WebView_LoadFailed);
            chEditClaimTabbed.WebView.CustomUserAgent = officeGlobals.GetTargetedAgentString(DialogAction.Automation);
            tabEditClaimTabbed.Controls.Add(chEditClaimTabbed); // Add the browser control to the tab page control
        }

        /// <summary>
        /// On error code -9, reloads the failed URL once; other errors, and repeats before a
        /// successful load, are ignored.
        /// </summary>
        private void WebView_LoadFailed(object sender, LoadFailedEventArgs e)
        {
            if (!failedOnce)
            {
                if ((int)e.ErrorCode == -9)
                {
                    WebView wv = (WebView)sender;
                    // BeginInvoke queues the retry on the UI thread and returns at once, so the
                    // URL is set after this handler has finished.
                    this.BeginInvoke(new Action(() =>
                    {
                        failedOnce = true;
                        wv.Url = e.Url;
                    }));
                }
            }

        }


        //////////////////////////////////////////////////////////////////////////////////////
        public frmDataroomEditor(OfficeGlobals oGlobals)
        {
            // InitializeComponent must run first so the tab pages exist, and officeGlobals must be
            // set before InitializeChromeBrowsers, which reads the license key and agent strings
            // from it.
            InitializeComponent();
            officeGlobals = oGlobals;
            InitializeChromeBrowsers();
            // Marking wheel events as handled keeps the mouse wheel from moving the zoom bar.
            barZoom.MouseWheel += (sender, e) => ((HandledMouseEventArgs)(object)e).Handled = true;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        private bool assembleRefresh = false;
        //////////////////////////////////////////////////////////////////////////////////////
        // Form loading and navigation
        private void frmDataroomEditor_Load(object sender, EventArgs e)
        {
            // The progress image stays on and the tabs stay disabled until setup ends; the
            // load-completed handlers hide the image again.
            picProgress.Visible = true;
            tcBrowser.Enabled = false;
            // Only a stored claim id above 0 counts as a test claim.
            if (officeGlobals.ApplicationTestClaims.ContainsKey(ApplicationID) && officeGlobals.ApplicationTestClaims[ApplicationID] > 0)
            {
                ClaimID = officeGlobals.ApplicationTestClaims[ApplicationID];
                LoadClaim(ClaimID);
            }
            else
            {
                LoadBlankApplication();
            }
            assembleRefresh = false;

            // For some reason the first tab does not render if both tabs are naviagated to so I'm switich it along 1 once
            tcBrowser.SelectedIndex = 1;
            tcBrowser.SelectedIndex = 0;

            // Zoom percentage, read from registry
            if (officeGlobals.CTXZoom > 0)
            {
                // CTXZoom must be one of ZoomValues, e.g. 120 gives position 6. The Scroll handler
                // is then called directly, since setting Value in code does not raise Scroll.
                barZoom.Value = GetZoomPosition(officeGlobals.CTXZoom);
                barZoom_Scroll(null, null);
            }

            //////////////////////////////////////////////////////////////////////////////////////
            // START FORM SIZING LOGIC
            //////////////////////////////////////////////////////////////////////////////////////

            // Center the form if the registry setting is invalid (probably first run)
            if (officeGlobals.AutomationControlHeight == 0) CenterToScreen();

            // Resize the form to the saved width and height
            if (officeGlobals.AutomationControlHeight > 0) this.Height = officeGlobals.AutomationControlHeight;
            if (officeGlobals.AutomationControlWidth > 0) this.Width = officeGlobals.AutomationControlWidth;

            // Set the form positioning at saved settings
            if (officeGlobals.AutomationPositionLeft > 0) this.Left = officeGlobals.AutomationPositionLeft;
            if (officeGlobals.AutomationPositionTop > 0) this.Top = officeGlobals.AutomationPositionTop;

            // Reset window state
            if (officeGlobals.AutomationWindowState == 1) WindowState = FormWindowState.Maximized;
            else WindowState = FormWindowState.Normal;

            // If the form would be drawn off screen, maximize the form instead
            if (!Screen.FromControl(this).Bounds.Contains(this.Bounds))
            {
                WindowState = FormWindowState.Maximized;
            }

            //////////////////////////////////////////////////////////////////////////////////////
            // END FORM SIZING LOGIC
            //////////////////////////////////////////////////////////////////////////////////////

            tcBrowser.Enabled = true;
        }

        /// <summary>
        /// Navigates both fixed browsers, drops the document tabs from a previous claim, then adds
        /// one tab per template. The parameter hides the ClaimID field.
        /// </summary>
        public void LoadClaim(int ClaimID)
        {
            XMLNavigate(XmleditorPage);
            EditClaimNavigate(InputFormPage);
            // Removes every tab past the first two, from last to first: with 5 tabs, i is 5, 4, 3
            // and indexes 4, 3, 2 are removed. Invoke runs synchronously, so each removal sees the
            // current i.
            for (int i = tcBrowser.Controls.Count; i >= 3; i--)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    tcBrowser.Controls.RemoveAt(i - 1);
                }));
            }

            // A null or empty template list leaves only the two fixed tabs.
            List<GalteniaCTXDataService.AssemblyTemplate> assemblyTemplates = officeGlobals.GetTemplatesToAssembleForClaim(ClaimID);
            if (assemblyTemplates != null && assemblyTemplates.Count > 0)
            {
                foreach (GalteniaCTXDataService.AssemblyTemplate assemblyTemplate in assemblyTemplates)
                {
                    TabPage documentTab = new TabPage();
                    documentTab.Text = assemblyTemplate.DocumentName;
                    // Each preview URL combines the web root, the template id and the claim id.
                    string location = string.Format("{0}/documentpreview.aspx?ewsid={1}&claimid={2}&usependingfirst=true&ctxoformat=true", officeGlobals.GalteniaCTX_WebRoot, assemblyTemplate.TemplateID, ClaimID);
                    AddDocumentBrowserTab(documentTab, location);
                }
            }
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = false;
            }));
        }

        /// <summary>
        /// For users with the AllowEditRoles permission, F12 opens a new window hosting the
        /// Chromium developer tools of the selected tab's first control, if that control is a
        /// browser.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (officeGlobals.CheckUserPermission("AllowEditRoles", false))
            {
                if (keyData == Keys.F12)
                {
                    devForm = new Form();
                    Panel panel2 = new Panel();
                    panel2.Name = "DevTools";
                    panel2.AutoScroll = true;
                    panel2.BorderStyle = BorderStyle.None;
                    panel2.Dock = DockStyle.Fill;
                    devForm.Name = "DevTools";
                    devForm.Controls.Add(panel2);
                    devForm.AutoScroll = true;
                    devForm.Show();
                    devForm.Text = "Developer Tools";
                    panel2.BringToFront();
                    if (tcBrowser.SelectedTab.Controls[0] is EO.WinForm.WebControl)
                    {
                        (tcBrowser.SelectedTab.Controls[0] as EO.WinForm.WebControl).WebView.ShowDevTools(panel2.Handle);
                    }
                    // Returning true consumes F12 so it goes no further; every other key takes the
                    // normal path.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Holds only the most recent developer tools window.
        /// </summary>
        private Form devForm;
        /// <summary>
        /// Builds a browser inside documentTab, starts it loading location, then adds the tab on
        /// the UI thread.
        /// </summary>
        private void AddDocumentBrowserTab(TabPage documentTab, string location)
        {
            EO.WinForm.WebControl documentBrowser = new EO.WinForm.WebControl();
            documentTab.Controls.Add(documentBrowser);
            documentBrowser.WebView = new EO.WebBrowser.WebView();
            documentBrowser.WebView.CustomUserAgent = officeGlobals.AgentString;
            // The cache folder sits in the temp directory, and its name includes the application
            // version.
            documentBrowser.WebView.Engine.Options.CachePath = Path.GetTempPath() + "\\eo.webbrowser.cache.galtenia." + officeGlobals.GetVersion();
            documentBrowser.Dock = DockStyle.Fill;
            documentBrowser.WebView.BeforeNavigate += new BeforeNavigateHandler(chromeBrowser_BeforeNavigate);
            documentBrowser.WebView.LoadCompleted += new LoadCompletedEventHandler(chromeBrowser_LoadCompleted);
            documentBrowser.WebView.Url = location;
            this.Invoke(new MethodInvoker(() =>
            {
                tcBrowser.Controls.Add(documentTab);
            }));
        }

        /// <summary>
        /// Besides building the URL, this getter copies the stored test claim into ClaimID. With a
        /// claim it opens that claim in preview mode by listitemid; without one it opens a blank
        /// form by applicationid.
        /// </summary>
        public string InputFormPage
        {
            get
            {
                if (officeGlobals.ApplicationTestClaims.ContainsKey(ApplicationID) && officeGlobals.ApplicationTestClaims[ApplicationID] > 0)
                {
                    ClaimID = officeGlobals.ApplicationTestClaims[ApplicationID];
                    return string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}&ctxoformat=true&hideOpenButton=true&hidesectiondocs=true&showpendingfields=true&editorpreview=true", officeGlobals.GalteniaCTX_WebRoot, officeGlobals.GalteniaCTX_DefaultCompanyID, ClaimID);
                }
                else
                {
                    return string.Format("{0}/editclaimtabbed.aspx?companyid={1}&applicationid={2}&ctxoformat=true&hideopenbutton=true&hidesectiondocs=true", officeGlobals.GalteniaCTX_WebRoot, officeGlobals.GalteniaCTX_DefaultCompanyID, ApplicationID);
                }
            }
        }

        public string XmleditorPage
        {
            get
            {
                return string.Format("{0}/xmleditor.aspx?companyid={1}&type=input&applicationid={2}&ctxoformat=true", officeGlobals.GalteniaCTX_WebRoot, officeGlobals.GalteniaCTX_DefaultCompanyID, ApplicationID);
            }
        }

        private void LoadBlankApplication()
        {
            XMLNavigate(XmleditorPage);
            EditClaimNavigate(InputFormPage);
        }

        private void EditClaimNavigate(String url)
        {
            // An empty URL falls back to the preview start page.
            if (url == "") { url = InputFormPage; }
            chEditClaimTabbed.WebView.Url = url;
        }

        private void XMLNavigate(String url)
        {
            // An empty URL reloads the editor's current page.
            if (url == "") { url = chXmleditor.WebView.Url; }
            chXmleditor.WebView.Url = url;
        }

        //////////////////////////////////////////////////////////////////////////////////////

        private void tcBrowser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The response documents are refreshed each time you change the tab 
            // to avoid old tabs having old data if you click save.
            if (tcBrowser.SelectedTab == tabXmlEditor)
            {
            }
            else if (tcBrowser.SelectedTab == tabEditClaimTabbed)
            {
                // The preview reloads each time its tab is selected, so it shows data saved in the
                // editor.
                EditClaimNavigate(InputFormPage);
            }
            else
            {
                // Document tabs reload only after a preview load has set assembleRefresh. The flag
                // is cleared after any document tab is selected.
                if (assembleRefresh)
                {
                    TabPage tp = tcBrowser.SelectedTab;
                    EO.WinForm.WebControl ew = tp.Controls.OfType<EO.WinForm.WebControl>().FirstOrDefault();
                    if (ew != null)
                    {
                        if (ew.WebView.Url != null)
                            ew.WebView.Url = ew.WebView.Url.ToString();
                    }
                }
                assembleRefresh = false;
            }
            // Zoom is applied again to every tab, including ones added since the last change.
            barZoom_Scroll(null, null);
        }
        //////////////////////////////////////////////////////////////////////////////////////

        private void chromeBrowser_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
        {
            // A login page is replaced before the document browser navigates to it.
            CheckLogin(e.NewUrl.ToString(), sender as WebView);
        }

        private void chromeBrowser_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            // Checked again after loading, to catch redirects to the login page.
            CheckLogin(e.Url.ToString(), sender as WebView);
            AdjustZoomChrome(GetZoomFactor(barZoom.Value), chXmleditor.WebView);
        }

        //////////////////////////////////////////////////////////////////////////////////////

        // Form closing call back from the dialog - dispose of the browser controls
        private void frmDataroomEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors while disposing are swallowed so they cannot stop the form from closing.
            try
            {
                chEditClaimTabbed.WebView.Dispose();
                chEditClaimTabbed.Dispose();
                chXmleditor.WebView.Dispose();
                chXmleditor.Dispose();
            }
            catch { }

            if (ClaimID > 0)
            {
                if (officeGlobals.ApplicationTestClaims.ContainsKey(ApplicationID))
                    officeGlobals.ApplicationTestClaims[ApplicationID] = ClaimID;
                else
                    officeGlobals.ApplicationTestClaims.Add(ApplicationID, ClaimID);
            }

            // When maximized, only the state is saved, so the last normal size and position are
            // kept. When minimized, none of these values change.
            if (WindowState == FormWindowState.Maximized)
            {
                officeGlobals.AutomationWindowState = 1;
            }
            else if (WindowState == FormWindowState.Normal)
            {
                officeGlobals.AutomationControlHeight = this.Height;
                officeGlobals.AutomationControlWidth = this.Width;
                officeGlobals.AutomationPositionLeft = this.Left;
                officeGlobals.AutomationPositionTop = this.Top;
                officeGlobals.AutomationWindowState = 0;
            }

            // The percentage is stored, not the trackbar position; position 6 saves 120.
            officeGlobals.CTXZoom = GetZoomFactor(barZoom.Value);
            officeGlobals.SaveRegistrySettings();
        }

        private void WebView_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = false;
            }));
            // A successful load allows one new retry in WebView_LoadFailed.
            failedOnce = false;
            string nav = (sender as WebView).Url;
            // Falls back to the event's URL when the view has none yet.
            if (nav == "") nav = e.Url;
            CheckLogin(nav.ToString(), chXmleditor.WebView);
            AdjustZoomChrome(GetZoomFactor(barZoom.Value), chXmleditor.WebView);
        }

        private void editWebView_LoadCompleted(object sender, LoadCompletedEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = false;
            }));
            failedOnce = false;
            string nav = (sender as WebView).Url;
            if (nav == "") nav = e.Url;
            // Any preview page URL is replaced by InputFormPage, so the claim check below uses the
            // URL of the current test claim.
            if (nav.Contains("editclaimtabbed", CompareOptions.IgnoreCase))
            {
                nav = InputFormPage;
            }
            // A 403 on the preview clears the stored test claim and reloads the blank form.
            if (e.HttpStatusCode == 403)
            {
                RemoveCurrentTestClaim();
            }
            else
            {
                CheckNavigationLocation(nav);
                CheckLogin(nav, chEditClaimTabbed.WebView);
                AdjustZoomChrome(GetZoomFactor(barZoom.Value), chEditClaimTabbed.WebView);
                // Tells the tab-change handler to reload the next document tab that is selected,
                // since the preview may have changed claim data.
                assembleRefresh = true;
            }
        }

        private void WebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = true;
            }));
            CheckLogin(e.NewUrl.ToString(), chXmleditor.WebView);
        }

        // Used to track which claim the preview form is navigating to
        private void editWebView_BeforeNavigate(object sender, BeforeNavigateEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                picProgress.Visible = true;
            }));
            // The URL is lowercased so that CheckNavigationLocation's case-sensitive Contains
            // checks match.
            CheckNavigationLocation(e.NewUrl.ToString().ToLower());
        }

        /// <summary>
        /// Takes a claim id from a preview URL (listitemid) or a summary page URL (ID) and switches
        /// the form to it when it differs from ClaimID.
        /// </summary>
        private void CheckNavigationLocation(string URL)
        {
            int cid = 0;
            Uri myUri = new Uri(URL);

            if (URL.Contains("editclaimtabbed.aspx") && URL.Contains("listitemid="))
            {
                // NameValueCollection lookups ignore case, so "ListItemID" matches the lowercased
                // key.
                NameValueCollection q = HttpUtility.ParseQueryString(myUri.Query);
                cid = q["ListItemID"].ToIntOrNullToDefault();
            }
            else if (URL.Contains("summary.aspx"))
            {
                NameValueCollection q = HttpUtility.ParseQueryString(myUri.Query);
                cid = q["ID"].ToIntOrNullToDefault();
            }
            // For .../editclaimtabbed.aspx?listitemid=57 with ClaimID 0, ClaimID becomes 57 and
            // LoadClaim runs. When that reload passes back through here, 57 equals ClaimID, so it
            // does not repeat.
            if (cid != 0 && cid != ClaimID)
            {
                ClaimID = cid;
                
                // The entry for the application is set to the new claim, so InputFormPage opens
                // it. Closing the form saves the current ClaimID over it.
                officeGlobals.ApplicationTestClaims[ApplicationID] = ClaimID;
                LoadClaim(ClaimID);
            }
        }

        // Replaces the login page with a one-time login URL so users are logged in to the web application.
        private void CheckLogin(string URL, WebView Sender)
        {
            // Only a page whose path file name is exactly "login2" and which has no SingleUseGUID
            // is redirected, and ReturnURL is passed on to the one-time URL.
            Uri myUri = new Uri(URL);
            string fName = GetFileName(myUri);
            if (fName.Equals("login2"))
            {
                NameValueCollection q = HttpUtility.ParseQueryString(myUri.Query);
                if (q["SingleUseGUID"] == null)
                {
                    string newLogin = officeGlobals.GenerateOneTimeLoginURL(q["ReturnURL"].ToStringOrNullToEmpty());
                    Sender.Url = newLogin;
                }
            }
        }

        private string GetFileName(System.Uri url)
        {
            // For example, "/app/login2.aspx" gives "login2".
            return Path.GetFileNameWithoutExtension(url.AbsolutePath);
        }

        //////////////////////////////////////////////////////////////////////////////////////
        // Used to set the zoom level of the browser tabs chosen on the automation control
        private void barZoom_Scroll(object sender, EventArgs e)
        {
            // Applies the zoom to the first browser control of every tab. Load and the tab-change
            // handler also call this with null arguments.
            foreach (TabPage curTab in tcBrowser.TabPages)
            {
                EO.WinForm.WebControl wb = curTab.Controls.OfType<EO.WinForm.WebControl>().FirstOrDefault();
                if (wb != null)
                {
                    AdjustZoomChrome(GetZoomFactor(barZoom.Value), wb.WebView);
                }
            }
            // Position 4 shows "100%".
            label1.Text = GetZoomFactor(barZoom.Value).ToString() + "%";
        }

        //////////////////////////////////////////////////////////////////////////////////////

        public static List<int> ZoomValues = new List<int>() { 60, 70, 80, 90, 100, 110, 120, 130, 140 };

        // Return zoom percentage for zoom scaling track bar position
        private int GetZoomFactor(int val)
        {
            // Positions 0 to 8 map to 60% to 140%; position 2 gives 80.
            return ZoomValues[val];
        }

        // Return trackbar position for zoom scaling
        private int GetZoomPosition(int val)
        {
            // The reverse of GetZoomFactor: 120 gives 6. A value not in the list gives -1.
            return ZoomValues.IndexOf(val);
        }

        // Set zoom level on the Chromium browser
        private void AdjustZoomChrome(int ZoomFactor, EO.WebBrowser.WebView webView)
        {
            // Turns a percentage into the browser's scale factor: 120 becomes 1.2.
            webView.ZoomFactor = ZoomFactor * 0.01;
        }

        /// <summary>
        /// Wired up in InitializeComponent; does nothing.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Wired up in InitializeComponent; does nothing.
        /// </summary>
        private void tabEditClaimTabbed_Click(object sender, EventArgs e)
        {

        }

        private void tcBrowser_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Index 1 is the preview tab, so the reset menu appears only when that tab's
                // header is right-clicked.
                if (tcBrowser.GetTabRect(1).Contains(e.Location))
                {
                    ContextMenu m = new ContextMenu();
                    m.MenuItems.Add("Reset all preview form data", (o, eargs) =>
                    {
                        // Remove the current test claim open form the current form data from the registry, clear the claim ID and reload the form.
                        RemoveCurrentTestClaim();
                    });
                    // Show the context menu at the click location
                    m.Show(this, e.Location);
                }
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Forgets the test claim for this application, saves the remaining claims and reloads the
        /// preview, which now opens a blank form because the entry is gone.
        /// </summary>
        private void RemoveCurrentTestClaim()
        {
            if (officeGlobals.ApplicationTestClaims.ContainsKey(ApplicationID))
            {
                officeGlobals.ApplicationTestClaims.Remove(ApplicationID);
            }
            ClaimID = 0;
            // Each remaining entry is written as key=value and joined with "|", so {12:57, 14:90}
            // becomes "12=57|14=90".
            string dictString = string.Join("|", officeGlobals.ApplicationTestClaims.Select(x => x.Key.ToString() + "=" + x.Value.ToString()));
            officeGlobals.SaveRegistrySetting("GalteniaCTX_TestClaims", dictString);
            EditClaimNavigate(InputFormPage);
        }
    }
}
