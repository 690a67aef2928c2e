/*
 * Combines a login form, a site picker and an add-site entry in one control. The fields are
 * exposed as properties, and button presses go out through public delegate fields that the host
 * assigns. The three views share one layout and are switched by setting control visibility. Which
 * view is showing is read back from that visibility: a collapsed site picker means the login view,
 * and a collapsed new-site label means the entry is closed. AuthMode, set through SetLogin,
 * chooses between email-and-password login (0) and a current-user mode that hides the password
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace WPFSharedLibrary
{
    /// <summary>
    /// Interaction logic for LoginScreen.xaml
    /// </summary>
    public partial class LoginScreen : UserControl
    {
        /// <summary>
        /// These are plain delegate fields rather than events, so the host can assign, replace or
        /// invoke them directly; each is called only when it is not null.
        /// </summary>
        public System.EventHandler LoginPressed;
        public System.EventHandler RegisterPressed;
        public System.EventHandler SiteChange;
        public System.EventHandler UserSwitch;
        public System.EventHandler EmailLostFocus;
        public System.EventHandler NewSiteAdded;
        public System.EventHandler DeleteProperties;
        public System.EventHandler DebugToggle;
        public System.EventHandler OpenDebugLog;

        public string Email
        {
            get { return tbEmail.Text; }
            set { tbEmail.Text = value; }
        }
        public string Password
        {
            get { return tbPassword.Password; }
            set { tbPassword.Password = value; }
        }
        /// <summary>
        /// Returns "" when no site is selected. Setting "" is ignored, and any exception raised
        /// while selecting the value is swallowed, so setting a site never throws.
        /// </summary>
        public string SelectedSite
        {
            get
            {
                // The site's url comes from the dictionary's Key through SelectedValuePath, while
                // its name (the Value) is what is displayed.
                if (cbSite.SelectedValue != null)
                    return cbSite.SelectedValue.ToString();
                else
                    return "";
            }
            set
            {
                try
                {
                    if (value != "")
                    {
                        cbSite.SelectedValue = value;
                    }
                }
                catch
                {

                }
            }
        }
        Dictionary<string, string> _sites;
        /// <summary>
        /// Assigning the sites selects the first entry, which raises SiteChange through
        /// cbSite_SelectionChanged when a handler is assigned.
        /// </summary>
        public Dictionary<string, string> Sites
        {
            get
            {
                return _sites;
            }
            set
            {
                _sites = value;
                cbSite.ItemsSource = value;
                cbSite.SelectedIndex = 0;
            }
        }
        public bool IsPasswordBoxEnabled
        {
            get { return tbPassword.IsEnabled; }
        }

        /// <summary>
        /// When logged in, both fields are locked and the button reads "Refresh Login" if logging
        /// in as the user, otherwise "Logout". When logged out, the fields are editable only in
        /// AuthMode 0. Any other AuthMode also hides the password row and relabels the email field;
        /// AuthMode 0 leaves the row's visibility as it is here, and btnCancel_Click shows it
        /// again.
        /// </summary>
        public void SetLogin(bool loggedIN, int authMode)
        {
            AuthMode = authMode;
            if(loggedIN)
            {
                tbEmail.IsEnabled = false;
                tbPassword.IsEnabled = false;
                if(this.cbLoginAsUser.IsChecked == true)
                {
                    lblLogin.Text = "Refresh Login";
                }
                else
                {
                    lblLogin.Text = "Logout";
                }
            }
            else
            {
                lblLogin.Text = "Login";
                tbEmail.IsEnabled = AuthMode == 0;
                tbPassword.IsEnabled = AuthMode == 0;
            }

            if(AuthMode != 0)
            {
                lblPassword.Visibility = Visibility.Hidden;
                tbPassword.Visibility = Visibility.Hidden;
                lblEmail.Text = "Current User";
            }
        }
        public int AuthMode = 0;
        /// <summary>
        /// True when the site label is visible, as it is in the site picker view.
        /// </summary>
        public bool ShowSites
        {
            get { return lblSite.Visibility == Visibility.Visible; }
            set
            {

            }
        }

        public bool LoginAsUser
        {
            get
            {
                // The checkbox is read, so a later user click on it counts.
                return cbLoginAsUser.IsChecked == true;
            }
            set
            {
                cbLoginAsUser.IsChecked = value;
            }
        }

        public string GetTwoFactorCode
        {
            get { return tbOneTimeCode.Text; }
        }

        public string DebugString
        {
            get
            {
                return DebugDetails.Text;
            }
            set
            {
                DebugDetails.Text = value;
            }
        }

        public string Error
        {
            get
            {
                return errorlabel.Text;
            }
            set
            {
                errorlabel.Text = value;
            }
        }

        public LoginScreen()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (LoginPressed != null)
                LoginPressed(sender, e);
        }

        private void btnDeleteProperties_Click(object sender, RoutedEventArgs e)
        {
            if (DeleteProperties != null)
                DeleteProperties(sender, e);
        }

        /// <summary>
        /// Uses Hidden rather than Collapsed, so the button keeps its space in the layout.
        /// </summary>
        public void SwtichUserVisible(bool visible)
        {
            if (visible)
                btnSwitch.Visibility = Visibility.Visible;
            else
                btnSwitch.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Works as a two-step toggle. The first press, while the picker is collapsed, swaps the
        /// login fields for the site picker and relabels the button "Confirm". The second press
        /// raises UserSwitch and returns to the login view; with no UserSwitch handler it does
        /// nothing and the picker stays open.
        /// </summary>
        public void btnSwitch_Click(object sender, RoutedEventArgs e)
        {
            if (cbSite.Visibility == Visibility.Collapsed)
            {
                lblSite.Visibility = Visibility.Visible;
                cbSite.Visibility = Visibility.Visible;
                btnNewSite.Visibility = Visibility.Visible;
                btnCancel.Visibility = Visibility.Visible;
                lblEmail.Visibility = Visibility.Hidden;
                tbEmail.Visibility = Visibility.Hidden;
                lblPassword.Visibility = Visibility.Hidden;
                tbPassword.Visibility = Visibility.Hidden;
                btnLogin.Visibility = Visibility.Hidden;
                btnRegister.Visibility = Visibility.Hidden;
                btnLblSwitch.Text = "Confirm";
            }
            else
            {
                if (UserSwitch != null)
                {
                    UserSwitch(sender, e);
                    btnCancel_Click(sender, e);
                }
            }
            
        }

        /// <summary>
        /// Trailing slashes are trimmed, so a site stored as "site/" gives "site/myaccount.aspx"
        /// rather than a double slash.
        /// </summary>
        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(SelectedSite.TrimEnd(new char[]{ '/' }) + "/myaccount.aspx");
        }

        private void cbSite_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SiteChange != null)
                SiteChange(sender, e);
        }

        public bool IsOneTimeShown()
        {
            return lbOneTimeCode.Visibility == Visibility.Visible;
        }

        /// <summary>
        /// The label and the code box are shown or hidden together, which is why IsOneTimeShown can
        /// check the label alone.
        /// </summary>
        public void ShowOnetime(bool visible)
        {
            if (visible)
            {
                lbOneTimeCode.Visibility = tbOneTimeCode.Visibility = Visibility.Visible;
            }
            else
            {
                lbOneTimeCode.Visibility = tbOneTimeCode.Visibility = Visibility.Hidden;
            }
        }

        private void TextBlock_LostFocus(object sender, RoutedEventArgs e)
        {
            if(EmailLostFocus != null)
            {
                EmailLostFocus(sender, e);
            }
        }

        /// <summary>
        /// Follows the same two-step pattern as btnSwitch_Click: the first press opens the entry
        /// box in place of the site picker, and the second raises NewSiteAdded and returns to the
        /// picker.
        /// </summary>
        private void btnNewSite_Click(object sender, RoutedEventArgs e)
        {
            if (lblNewSite.Visibility == Visibility.Collapsed)
            {
                lblNewSite.Visibility = Visibility.Visible;
                tbNewSite.Visibility = Visibility.Visible;
                btnCancelNew.Visibility = Visibility.Visible;
                btnSwitch.Visibility = Visibility.Hidden;
                lblSite.Visibility = Visibility.Hidden;
                cbSite.Visibility = Visibility.Hidden;
                btnCancel.Visibility = Visibility.Hidden;
                btnLblNewSite.Text = "Confirm";
            }
            else
            {
                if (NewSiteAdded != null)
                {
                    // The typed site text is passed as the sender, so a handler must cast sender
                    // to string to read it.
                    NewSiteAdded(tbNewSite.Text, new EventArgs());
                }
                // Called with nulls, because btnCancelNew_Click ignores its arguments.
                btnCancelNew_Click(null, null);
            }
            
        }

        /// <summary>
        /// Lets the host leave the site picker and return to the login view without raising any
        /// event.
        /// </summary>
        public void CancelSwitchUser()
        {
            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Restores the login view. It collapses the site picker, and that value is what
        /// btnSwitch_Click checks.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            lblSite.Visibility = Visibility.Hidden;
            cbSite.Visibility = Visibility.Collapsed;
            btnNewSite.Visibility = Visibility.Hidden;
            btnCancel.Visibility = Visibility.Hidden;
            lblEmail.Visibility = Visibility.Visible;
            tbEmail.Visibility = Visibility.Visible;
            // The password row comes back only in AuthMode 0, matching SetLogin.
            if(AuthMode == 0)
            {
                lblPassword.Visibility = Visibility.Visible;
                tbPassword.Visibility = Visibility.Visible;
            }
            else
            {
                lblPassword.Visibility = Visibility.Hidden;
                tbPassword.Visibility = Visibility.Hidden;
            }
            btnLogin.Visibility = Visibility.Visible;
            btnRegister.Visibility = Visibility.Visible;
            btnLblSwitch.Text = "Switch System";
        }

        /// <summary>
        /// Closes the new-site entry and goes back to the site picker view, not the login view;
        /// lblNewSite is set to Collapsed because btnNewSite_Click tests for Collapsed.
        /// </summary>
        private void btnCancelNew_Click(object sender, RoutedEventArgs e)
        {
            lblNewSite.Visibility = Visibility.Collapsed;
            tbNewSite.Visibility = Visibility.Hidden;
            btnCancelNew.Visibility = Visibility.Hidden;
            btnSwitch.Visibility = Visibility.Visible;
            lblSite.Visibility = Visibility.Visible;
            cbSite.Visibility = Visibility.Visible;
            btnCancel.Visibility = Visibility.Visible;
            btnLblNewSite.Text = "Add New System";
        }

        /// <summary>
        /// Only forwards the click; what toggling does is left to the DebugToggle handler.
        /// </summary>
        private void btnDebugToggle_Click(object sender, RoutedEventArgs e)
        {
            if(DebugToggle != null)
                DebugToggle(sender, e);
        }

        private void btnOpenDebugLog_Click(object sender, RoutedEventArgs e)
        {
            if (OpenDebugLog != null)
                OpenDebugLog(sender, e);
        }
    }
}
