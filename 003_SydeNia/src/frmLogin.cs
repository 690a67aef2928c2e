/*
 * A WinForms dialog that hosts a WPF LoginScreen in an ElementHost and signs the user in to one of
 * several configured sites. Sign-in uses an email and password, the Windows account, or a browser
 * page shown in a separate dialog. The caller must assign officeGlobals before the form loads,
 * because frmLogin_Load and every handler read and write it. On load, frmLogin_Load fills the site
 * list, applies the current site, and routes the screen's callbacks to this form's handlers.
 * SiteChange refreshes the login mode whenever the site changes. Results come back to the caller
 * through officeGlobals and the public DoDeleteProperties flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using EO.WebBrowser;
using System.Diagnostics;
using WPFSharedLibrary;

namespace SydeNia
{
    public class frmLogin : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shared settings and session object. Handlers change its web root, auth and debug state
        /// and persist them through SaveRegistrySettings.
        /// </summary>
        public OfficeGlobals officeGlobals;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private WPFSharedLibrary.LoginScreen loginScreen1;
        /// <summary>
        /// Appended on its own line to the screen's debug text at load, only when non-empty.
        /// </summary>
        public string AdditionalDebug = "";

        /// <summary>
        /// Reset to false on load and set to true only by DeleteProperties just before closing, so
        /// the caller reads it after the dialog closes.
        /// </summary>
        public bool DoDeleteProperties = false;
        public bool LoginControl = false;
        /// <summary>
        /// When true at load, SwitchUserText is shown as the screen's error and the switch-user
        /// button is triggered programmatically.
        /// </summary>
        public bool SwitchUser = false;
        public string SwitchUserText = "";

        private System.ComponentModel.IContainer components = null;

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the screen and also directly with null arguments. It hides the one-time field
        /// and sets LoginAsUser from IsWinAuth for the selected site. It then picks the login
        /// layout from whether an email is stored for that site.
        /// </summary>
        private void SiteChange(System.Object sender, System.EventArgs e)
        {
            loginScreen1.ShowOnetime(false);
            String username, error;
            if (!officeGlobals.IsWinAuth(loginScreen1.SelectedSite, out username, out error )) loginScreen1.LoginAsUser = false;
            else loginScreen1.LoginAsUser = true;

            // A non-empty error means the server could not be reached; it is shown and logged as
            // critical, but the method still goes on to load the email.
            if (error != "") { MessageBox.Show("Error Connecting to Server " + loginScreen1.SelectedSite);
                officeGlobals.Logger("Error Connecting to Server " + loginScreen1.SelectedSite , error, "wordRibbon.WebServiceCalls", true, false, true, OfficeGlobals.ErrorType.CriticalError);
            }

            String em = officeGlobals.LoadEmail(loginScreen1.SelectedSite);
            loginScreen1.Email = em;
            if (em == "")
            {
                loginScreen1.SetLogin(false, officeGlobals.GalteniaCTX_AuthMode);
            }
            else
            {
                loginScreen1.SetLogin(true, officeGlobals.GalteniaCTX_AuthMode);
            }

        }

        /// <summary>
        /// Flips debug mode in memory only; lblVersion_Click flips it and also saves it to the
        /// registry.
        /// </summary>
        private void DebugToggle(System.Object sender, System.EventArgs e)
        {
            officeGlobals.DebugMode = !officeGlobals.DebugMode;
            if (officeGlobals.DebugMode) MessageBox.Show("Debug Enabled");
            else MessageBox.Show("Debug Disabled");
        }

        /// <summary>
        /// Opens the log file from the temp folder with its associated program, or reports that no
        /// log exists.
        /// </summary>
        private void OpenDebugLog (System.Object sender, System.EventArgs e)
        {
            if (File.Exists(Path.GetTempPath() + "\\TorteDex.log"))
            {
                Process.Start(Path.GetTempPath() + "\\TorteDex.log");
            }
            else
            {
                MessageBox.Show("No log entries!");
            }
        }


        /// <summary>
        /// Only raises the flag and closes; the caller acts on DoDeleteProperties.
        /// </summary>
        private void DeleteProperties(System.Object sender, System.EventArgs e)
        {
            DoDeleteProperties = true;
            this.Close();
        }

        /// <summary>
        /// Makes the selected site the current one and saves it before logging in. For Windows auth
        /// it tries AttemptLogin with empty credentials. Otherwise it cancels the switch on the
        /// screen and closes only if the screen still holds an email.
        /// </summary>
        private void UserSwitch(System.Object sender, System.EventArgs e)
        {
            officeGlobals.GalteniaCTX_WebRoot = loginScreen1.SelectedSite;
            // The data service URL is the site plus a fixed path, e.g. site X gives
            // X/webservices/syseroctxdataservice.asmx.
            officeGlobals.GalteniaCTX_DataWebserviceURL = loginScreen1.SelectedSite + "/webservices/syseroctxdataservice.asmx";
            officeGlobals.SaveRegistrySettings();
            officeGlobals.LoadUser();
            DialogResult dr;

            if (loginScreen1.LoginAsUser)
            {
                String errMessage = "";
                if (officeGlobals.AttemptLogin(true, officeGlobals.GalteniaCTX_WebRoot, "", "", out errMessage, false, ""))
                {
                    this.Hide();
                    // On success the form is hidden first; it closes only if the user confirms
                    // with OK.
                    dr = MessageBox.Show("Successfully connected to " + officeGlobals.InstanceName, "Galtenia Login", MessageBoxButtons.OKCancel);
                    if (dr == System.Windows.Forms.DialogResult.OK) this.Close();
                }
                else
                {
                    dr = MessageBox.Show("Error connecting to " + officeGlobals.InstanceName + " " + errMessage, "Galtenia Login", MessageBoxButtons.OKCancel);
                }

            }
            else
            {
                loginScreen1.CancelSwitchUser();
                if (loginScreen1.Email != "")
                {
                    this.Close();
                }
            }

        }

        /// <summary>
        /// Handler for the screen's LoginPressed callback. If an email is stored for the site, it
        /// first logs out, then picks the browser or the direct login path from the auth mode.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            officeGlobals.minVersionCheck = false;
            String oldUser = loginScreen1.Email;
            String mail = officeGlobals.LoadEmail(loginScreen1.SelectedSite);
            String errMessage = "";
            // Captured before the logout below, because SiteChange calls SetLogin again and may
            // change the password box.
            bool buttonshowing = !loginScreen1.IsPasswordBoxEnabled;
            // Before we attempt login, do a logout
            if (mail != "")
            {
                // Clears stored auth for the site, then reruns SiteChange so the screen reflects
                // the logged-out state.
                officeGlobals.ClearAth(loginScreen1.SelectedSite);
                SiteChange(null, null);
                // The app logout, LogOut and the logout.aspx request happen only when the selected
                // site is the active one.
                if (loginScreen1.SelectedSite == officeGlobals.GalteniaCTX_WebRoot)
                {
                    if (!(officeGlobals.AppLogout == null))
                    {
                        officeGlobals.AppLogout(this, new System.EventArgs());
                    }
                    officeGlobals.LogOut();
                    try
                    {
                        System.Windows.Forms.WebBrowser thisPage =
                            new System.Windows.Forms.WebBrowser();

                        thisPage.Visible = false;
                        // The hidden browser is added to Controls so it lives with the form while
                        // the request runs.
                        this.Controls.Add(thisPage);

                        thisPage.Navigate(officeGlobals.GalteniaCTX_WebRoot + "/logout.aspx");

                    }
                    catch (Exception ex1)
                    {
                        officeGlobals.Logger("Error performing ctx site logout.aspx request. Details: " + ex1.Message, ex1.StackTrace, "frmLogin.btnOK_Click", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                    }
                }
                // With no Windows auth and the password box disabled, this press acts only as a
                // log out and stops before any login.
                if (!loginScreen1.LoginAsUser && buttonshowing) return;
            }

            // If the password theoretically isn't required, but GalteniaCTX_AuthMode is
            // password don't blank the email address
            if (loginScreen1.Email == "" && !loginScreen1.LoginAsUser && officeGlobals.GalteniaCTX_AuthMode == 0 ) loginScreen1.Email = oldUser;

            try
            {
                // The browser path runs for auth mode 2, or mode 1 without Windows auth. For
                // example, mode 1 with Windows auth goes to the else branch instead.
                if (((!loginScreen1.LoginAsUser) && officeGlobals.GalteniaCTX_AuthMode == 1 ) || officeGlobals.GalteniaCTX_AuthMode == 2)
                {
                    this.Hide();
                    CTXConnectionControl cCC = new CTXConnectionControl(officeGlobals);
                    cCC.officeGlobals = officeGlobals;
                    cCC.SetUserAgentLogon();
                    cCC.LoadPage(officeGlobals.GalteniaCTX_WebRoot + "/login2.aspx?OfficeLogon=true");
                    cCC.ShowLoginPage = true;

                    // Blocks until the browser dialog closes, then reads the single-use GUID and
                    // email it captured.
                    cCC.ShowDialog();
                    String guid = cCC.SingleUseGUID;
                    String email = cCC.SingleUseEmail;
                    // The screen shows the email without the "[sguid]" marker, while AttemptLogin
                    // below gets the email as returned.
                    loginScreen1.Email = email.Replace("[sguid]", "");
                    this.Show();

                    // An empty GUID means no login was captured, so the form stays open with no
                    // error set.
                    if (guid != "")
                    {
                        if (!officeGlobals.AttemptLogin(false, loginScreen1.SelectedSite, email, guid, out errMessage, false, loginScreen1.GetTwoFactorCode))
                        {
                            loginScreen1.Error = errMessage;
                        }
                        else
                        {
                            this.Close();
                        }
                    }
                }
                else
                {
                    bool isOneTimeShown = officeGlobals.IsOneTimeEnabled(loginScreen1.Email, loginScreen1.SelectedSite);
                    // if the one time field isn't shown yet, AND one time media only allowed
                    if (!loginScreen1.IsOneTimeShown() & isOneTimeShown)
                    {
                        // The first press only reveals the one-time field and returns; the next
                        // press sends the login with IsOneTimeShown true.
                        loginScreen1.ShowOnetime(isOneTimeShown);
                        return;
                    }
                    // Checks run in order: email, then password, then the server call. The email
                    // and password checks are skipped for Windows auth.
                    if (loginScreen1.Email == ""  && !loginScreen1.LoginAsUser)
                    {
                        loginScreen1.Error = "You must enter valid email address!";
                    }
                    else if (loginScreen1.Password == "" && !loginScreen1.LoginAsUser)
                    {
                        loginScreen1.Error = "You must enter password!";
                    }
                    else if (!officeGlobals.AttemptLogin(loginScreen1.LoginAsUser, loginScreen1.SelectedSite, loginScreen1.Email, loginScreen1.Password, out errMessage, loginScreen1.IsOneTimeShown(), loginScreen1.GetTwoFactorCode))
                    {
                        loginScreen1.Error = errMessage;
                    }

                    else
                    {
                        // Silently open the one time login page
                        try
                        {
                            // After a successful login, a hidden browser opens the one-time login
                            // URL before the form closes.
                            System.Windows.Forms.WebBrowser thisPage =
                                new System.Windows.Forms.WebBrowser();
                            thisPage.Visible = false;
                            this.Controls.Add(thisPage);
                            thisPage.Navigate(officeGlobals.GenerateOneTimeLoginURL(""));

                        }
                        catch (Exception ex1)
                        {
                            officeGlobals.Logger("Error performing ctx site logout.aspx request. Details: " + ex1.Message, ex1.StackTrace, "frmLogin.btnOK_Click", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                        }
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from either path is shown on the screen instead of propagating.
                loginScreen1.Error = "Error Logging in: " + ex.Message;
            }

        }

        /// <summary>
        /// LoadSites runs before SelectedSite is set, so the current web root is in the list.
        /// SiteChange is run once directly before its handler is attached. Email and SetLogin then
        /// overwrite what it set, using the stored email and AuthenticationPassed.
        /// </summary>
        private void frmLogin_Load(object sender, System.EventArgs e)
        {
            try
            {
                officeGlobals.FirstChromeConnectionComplete = false;
                this.DoDeleteProperties = false;
                loginScreen1.LoginPressed = new System.EventHandler(btnOK_Click);

                LoadSites();
                loginScreen1.SelectedSite = officeGlobals.GalteniaCTX_WebRoot;
                SiteChange(null, null);
                loginScreen1.SiteChange = new System.EventHandler(this.SiteChange);
                loginScreen1.UserSwitch = new System.EventHandler(this.UserSwitch);
                loginScreen1.DeleteProperties = new System.EventHandler(this.DeleteProperties);
                loginScreen1.DebugToggle = new System.EventHandler(this.DebugToggle);
                loginScreen1.OpenDebugLog = new System.EventHandler(this.OpenDebugLog);

                loginScreen1.Email = officeGlobals.GalteniaBPM_Email;
                loginScreen1.SetLogin(officeGlobals.AuthenticationPassed, officeGlobals.GalteniaCTX_AuthMode);
                loginScreen1.DebugString = officeGlobals.CreateRegistryString();
                if (AdditionalDebug != "") loginScreen1.DebugString += Environment.NewLine + AdditionalDebug;
                loginScreen1.NewSiteAdded = new System.EventHandler(this.NewSiteAdded);
                if (SwitchUser)
                {
                    loginScreen1.Error = SwitchUserText;
                    // Simulates a click on the switch button with null arguments.
                    loginScreen1.btnSwitch_Click(null, (System.Windows.RoutedEventArgs)null);

                }

            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Error loading login form. Details: " + ex.Message, ex.StackTrace, "frmLogin.frmLogin_Load", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                MessageBox.Show("Error loading login form: " + ex.Message);
            }
        }

        /// <summary>
        /// The sender's text is either "url|name" or a bare URL. For example, "X|Main" gives
        /// newsite X and newsitename Main, while "X" gives X for both.
        /// </summary>
        private void NewSiteAdded(System.Object sender, System.EventArgs e)
        {
            String newsitename = sender.ToString();
            String newsite = newsitename;
            if (newsitename.Contains("|"))
            {
                newsitename = newsitename.Split('|')[1];
                newsite = sender.ToString().Split('|')[0];
            }

            String username = "" , error = "";
            // IsWinAuth is used here as a reachability check; only its error output decides
            // whether the site is added.
            bool isWindowsAuth = officeGlobals.IsWinAuth(newsite, out username, out error);
            if (error != "")
            {
                MessageBox.Show("Could not connect to new site " + newsitename);
                return;
            }
            else
            {
                // After saving, settings and the site list are reloaded, and the new site is
                // selected. UserSwitch then makes it the current site and logs in.
                officeGlobals.AddConnectionSite(newsitename, newsite);
                officeGlobals.LoadRegistrySettings();
                this.LoadSites();
                loginScreen1.SelectedSite = newsite;
                this.SiteChange(null, null);
                this.UserSwitch(null, null);

            }

        }

        /// <summary>
        /// Builds the url-to-name map for the site picker from a comma-separated list. "url|name"
        /// entries keep the name; bare URLs map to themselves. The first entry for a URL wins. For
        /// example, "A|One, B, A|Two" gives {A: One, B: B}.
        /// </summary>
        private void LoadSites()
        {
            Dictionary<String, String> si;
            si = new Dictionary<String, String>();

            string siteList = officeGlobals.GalteniaCTX_SiteList;
            if (!string.IsNullOrEmpty(siteList))
            {
                string[] sites = siteList.Split(',');

                foreach (string sit in sites)
                {
                    String s = sit.Trim();

                    if (s == "")
                    {
                        continue;
                    }

                    if (s.Contains("|"))
                    {
                        if (!si.ContainsKey(s.Split('|')[0])) si.Add(s.Split('|')[0], s.Split('|')[1]);

                    }
                    else
                    {
                        // A bare url is checked against the stored urls, so it is skipped when
                        // an earlier entry already holds that url.
                        if (!si.ContainsKey(s)) si.Add(s, s);
                    }

                }
                // The current web root is added if missing and non-empty, so the active site can
                // always be selected.
                if (!si.ContainsKey(officeGlobals.GalteniaCTX_WebRoot) && officeGlobals.GalteniaCTX_WebRoot != "") si.Add(officeGlobals.GalteniaCTX_WebRoot, officeGlobals.GalteniaCTX_WebRoot);
            }
            else
            {
                // With no configured list, the current web root is the only entry.
                si.Add(officeGlobals.GalteniaCTX_WebRoot, officeGlobals.GalteniaCTX_WebRoot);
            }



            loginScreen1.Sites = si;
            // The site picker is shown only when there is more than one site to choose from.
            if (si.Count > 1) { loginScreen1.ShowSites = true; }
            else
            {
                loginScreen1.ShowSites = false;
            }



        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Like DebugToggle, but also saves the new debug mode to the registry.
        /// </summary>
        private void lblVersion_Click(System.Object sender, System.EventArgs e)
        {
            officeGlobals.DebugMode = !officeGlobals.DebugMode;
            officeGlobals.SaveRegistrySettings();
            MessageBox.Show("Debug mode set to: " + officeGlobals.DebugMode.ToString());
        }

        private void elementHost1_ChildChanged(object sender, System.Windows.Forms.Integration.ChildChangedEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer component container, then the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed, top-most, centred tool window. Its ElementHost fills the client area and
        /// hosts loginScreen1, and the Load handler that wires everything else is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.loginScreen1 = new WPFSharedLibrary.LoginScreen();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(482, 511);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.ChildChanged += new System.EventHandler<System.Windows.Forms.Integration.ChildChangedEventArgs>(this.elementHost1_ChildChanged);
            this.elementHost1.Child = this.loginScreen1;
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 511);
            this.Controls.Add(this.elementHost1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLogin";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log in to Galtenia";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
        }

    }

}
