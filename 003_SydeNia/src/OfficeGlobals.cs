/*
 * Keeps the shared state of an Office add-in session and wraps the calls this class makes to a
 * SOAP data service. The constructor sets process-wide networking and browser-runtime hooks.
 * AddinLoad then records the host application and, unless auth mode is 2, runs AttemptLogin in the
 * background. A successful AttemptLogin writes the web root, service URL, company and user fields.
 * CheckAuthentication and every wrapper method read those fields, and each wrapper points its
 * proxy at GalteniaCTX_DataWebserviceURL, so they only work after a login has set it.
 * CheckAuthentication contacts the server once per instance and then answers from
 * AuthenticationTried and AuthenticationPassed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrileNex;
using SydeNia.GalteniaCTXDataService;
using System.Windows.Threading;
using System.Diagnostics;
using System.Web;
using System.Web.Configuration;
using System.Xml.Serialization;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        #region "Delegate Events"
        /// <summary>
        /// Public delegate fields rather than events, so any code holding this instance can invoke
        /// them or replace the whole handler chain by assignment.
        /// </summary>
        public EventHandler AppLogout;

        public EventHandler RefreshLists;

        public EventHandler ForceRefresh;

        public EventHandler OpenTBFields;

        public ButtonVisibilityEventHandler SetButtonVisibilities;

        public LoadTBEventHandler LoadTB;

        public LoadDraftingNoteHandler LoadDraftingNote;

        public ActivateWindowEventHandler SetActivateWindow;
        #endregion

        #region "SharedConstants"

        public const string RepeaterTagStartSuffix = "_RStart";
        public const string RepeaterTagEndSuffix = "_REnd";
        public string DataRoomName = "Apps";

        #endregion

        #region "StaticVariables"
        public const string ApplicationWordPropertyName = "galteniaCTXApplication";
        #endregion

        public Dictionary<int, int> ApplicationTestClaims = new Dictionary<int, int>();
        
        #region "Instance Variables"
        public OfficeAppType OfficeApp;
        public object OfficeApplicationObject;
        public object DataRoomList;
        public IEnumerable<int> companyList;
        public int CachedTBApplicationID;
        /// <summary>
        /// CheckAuthentication fills this with the server's roles on a passed check and with an
        /// empty array on a rejected one. If the check throws, the earlier value is left as it was.
        /// </summary>
        public RolePermission[] UserPermissions;
        public DisplayValuesClass DisplayValues;
        public bool FirstChromeConnectionComplete = false;
        public List<int> EnabledAutomationApplications = new List<int>();
        /// <summary>
        /// AttemptLogin2 and CheckAuthentication fill this, and ServerVersionChecker compares
        /// against it. CheckAuthentication resets it to empty before asking the server again.
        /// </summary>
        public string ServerVersion = "";
        /// <summary>
        /// Lowest server version accepted. The newer forms-login call and CheckAuthentication both
        /// test ServerVersion against it.
        /// </summary>
        public string minVersion = "1.19.0101";
        /// <summary>
        /// Becomes true after the below-minimum message box has been shown, so CheckAuthentication
        /// shows that box at most once per instance.
        /// </summary>
        public bool minVersionCheck = false;
        /// <summary>
        /// Standard .NET custom format: a time formats as fourteen digits, year first. Text
        /// comparison of two such values therefore orders them by time.
        /// </summary>
        public string ModifiedDateFormat = "yyyyMMddHHmmss";
        public string EncodedMarker = "#5225:1";
        public string EncodingKey = "ENCODING_KEY_PLACEHOLDER";

        #endregion
        #region "Global Configurations"

        /// <summary>
        /// User email of the current session. AttemptLogin probes the server for Windows
        /// authentication only while this is empty, and a successful login fills it.
        /// </summary>
        public string GalteniaBPM_Email = "";
        public string GalteniaCTX_WebRoot = "";
        public string GalteniaCTX_DataWebserviceURL = "";
        public string GalteniaCTX_CompanyName = "";
        public string GalteniaCTX_CompanyGUID = "";
        public string GalteniaCTX_NTLM = "";
        /// <summary>
        /// AddinLoad skips the automatic login when this equals 2.
        /// </summary>
        public int GalteniaCTX_AuthMode = 0;
        public int GalteniaTB_TemplateApplicationID = 0;
        /// <summary>
        /// Sent to the authentication check, the document search and the listing calls as the
        /// company scope.
        /// </summary>
        public int GalteniaCTX_DefaultCompanyID = 1;
        public bool DebugMode = false;
        public bool ForceProdMode = false;
        public int EventsLogged = 0;
        public bool LogAllEvents = false;
        public bool WriteToLog = false;
        public bool LoginAsUser = false;
        public string NewWindowWhiteList = "";
        public string GalteniaCTX_SiteList = "";
        public string GalteniaCTX_UserSiteList = "";
        public bool ForceSiteURL = false;
        public string LastAuthenticationError = "";
        public string LastMinorError = "";
        public string LastSeriousError = "";
        public bool AllowAllDocumentDownloads = false;

        public int DefaultWorksiteCompanyID = 0;
        public int RibbonTimeout = 20;
        /// <summary>
        /// Number of seconds AddinLoad waits for the background login before it logs a timeout. The
        /// login task is not cancelled and may still finish afterwards.
        /// </summary>
        public int LogonTimeout = 20;
        public bool UseAutoValidation = true;
        public int CurrentAssemblyClaimID = 0;
        public bool SkipTaxonomySubmission = false;
        public bool PreserveBrowserSubmission = false;
        public bool HideHomeTab = false;

        public int CTXControlWidth = 0;
        public int CTXControlHeight = 0;
        public int CTXPositionLeft = 0;
        public int CTXPositionTop = 0;
        public int CTXWindowState = 0;

        public int AutomationControlWidth = 0;
        public int AutomationControlHeight = 0;
        public int AutomationPositionLeft = 0;
        public int AutomationPositionTop = 0;
        public int AutomationWindowState = 0;

        public int CommentBoxWidth = 0;
        public int CommentBoxHeight = 0;
        public int CommentBoxPositionLeft = 0;
        public int CommentBoxPositionTop = 0;

        public int PreviewWidth = 0;
        public int PreviewHeight = 0;
        public int PreviewPositionLeft = 0;
        public int PreviewPositionTop = 0;

        public int CTXZoom = 0;

        public string LoginText = "Log into Galtenia";
        public string LoadingText = "Loading Galtenia...";
        /// <summary>
        /// CheckAuthentication contacts the server only while AuthenticationTried is false and
        /// afterwards returns AuthenticationPassed. Most AttemptLogin failure paths also set
        /// AuthenticationTried, so after a failed login CheckAuthentication answers from the stored
        /// values without contacting the server.
        /// </summary>
        public bool AuthenticationTried = false;
        public bool AuthenticationPassed = false;
        public bool IsAuthor = false;
        public bool IsSystemUser = true;
        public int MaxErrors = 0;
        public int MaxRibbonString = 1024;

        private List<int> ConcurrentEditWarningsShown = new List<int>();
        public bool HasLoggedExceptionEventLogError = false;


        #endregion
        #region "Event Handling"

        public OfficeGlobals()
        {
            try
            {
                // Registers the SOAP extension type with priority 1 in the low priority group,
                // before any proxy is created by this instance's methods.
                Type t = typeof(GalteniaSOAPExtension);
                RegisterSoapExtension(t, 1, System.Web.Services.Configuration.PriorityGroup.Low);

                
                // ServicePointManager is process-wide, so this allows TLS 1.0, 1.1 and 1.2 for
                // every later connection in the process, not only for this class's proxies.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
                EO.Base.Runtime.EnableEOWP = true;
                // EO.Base.Runtime is static, so each OfficeGlobals that is constructed adds one
                // more Runtime_Exception subscription. Any exception in this setup is caught, so
                // construction still completes.
                EO.Base.Runtime.Exception += new EO.Base.ExceptionEventHandler(Runtime_Exception);
            }
            catch { }
        }
        #endregion

        public List<string> switchIDS = new List<string>();
    }

    public partial class OfficeGlobals
    {
        public Dispatcher Dispatcher { get; set; }

        public string EOBrowserKey
        {
            get
            {
                return "EO_BROWSER_LICENSE_KEY_PLACEHOLDER";
            }
        }

        public string AgentString
        {
            get{
                // Builds a browser-style user agent with the host application's enum name
                // appended, for example ending in GalteniaOffice/Word. OfficeApp is only
                // meaningful after AddinLoad has set it.
                return "Mozilla/5.0 (Windows NT 10.0; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/62.0.3202.9 Safari/537.36 GalteniaOffice/" + OfficeApp.ToString();
            }
        }

        /// <summary>
        /// Appends the client version and a dialog tag to AgentString. TreeView always gets its own
        /// tag. The other specific tags are used only on a V2 connection. Any other combination
        /// falls through to /Default. For example, Submit on a V2 connection gives
        /// AgentString/&lt;version&gt;/Submit, but on a non-V2 connection it gives
        /// AgentString/&lt;version&gt;/Default.
        /// </summary>
        public string GetTargetedAgentString(DialogAction action)
        {
            if (action == DialogAction.TreeView) 
                return AgentString + "/" + GetVersion() + "/TreeView";
            else
            {
                // Outside V2, every action except TreeView shares the Default tag. Inside V2,
                // Authentication is sent with the tag GalteniaLogon rather than its enum name.
                if (IsConnectionControlV2)
                {
                    if (action == DialogAction.SearchOpen)
                        return AgentString + "/" + GetVersion() + "/SearchOpen";
                    else if (action == DialogAction.SearchSave)
                        return AgentString + "/" + GetVersion() + "/SearchSave";
                    else if (action == DialogAction.Submit)
                        return AgentString + "/" + GetVersion() + "/Submit";
                    else if (action == DialogAction.Automation)
                        return AgentString + "/" + GetVersion() + "/Automation";
                    else if (action == DialogAction.Profile)
                        return AgentString + "/" + GetVersion() + "/Profile";
                    else if (action == DialogAction.Preview)
                        return AgentString + "/" + GetVersion() + "/Preview";
                    else if (action == DialogAction.Comments)
                        return AgentString + "/" + GetVersion() + "/Comments";
                    else if (action == DialogAction.Authentication)
                        return AgentString + "/" + GetVersion() + "/GalteniaLogon";
                }
                // Reached when the connection is not V2, or when the action is not one of the
                // listed actions.
                return AgentString + "/" + GetVersion() + "/Default"; 
            }
        }

        public bool IsTreeViewV2
        {
            get {
                // Needs ServerVersionChecker to accept 1.22.1125 and ForceProdMode to be off. Then
                // it is true for dev or pilot instances, which is a wider gate than
                // IsConnectionControlV2. DisplayValues must already exist; AddinLoad creates it.
                if (!ServerVersionChecker("1.22.1125")) return false;
                if (ForceProdMode) return false;
                return DisplayValues.IsDevInstance || DisplayValues.IsPilotInstance;
            }
        }

        public bool IsConnectionControlV2
        {
            get
            {
                // Same gate as IsTreeViewV2 except that only dev instances qualify. Pilot
                // instances therefore get the TreeView V2 tag but not the other V2 dialog tags.
                if (!ServerVersionChecker("1.22.1125")) return false;
                if (ForceProdMode) return false;
                return DisplayValues.IsDevInstance;
            }
        }

        /// <summary>
        /// Reads a semicolon-separated list in which each entry is either a bare value or
        /// name:value, and returns the first entry that qualifies. A bare entry qualifies at once.
        /// A named entry qualifies only if its name is one of the two recognised names and a
        /// matching ProgId is in Word's COM add-in list. Returns empty outside Word, for empty
        /// input, when nothing qualifies, or on any exception; null input throws in Split and so
        /// also returns empty. For example, "other:a;b" skips the unrecognised name and returns
        /// "b".
        /// </summary>
        private static string ProcessExecuteWordOpen(OfficeGlobals oGlobals, string exeCommandWordOpen)
        {
            try
            {
                if (oGlobals.OfficeApp != OfficeAppType.Word) return "";
                if (exeCommandWordOpen == "") return "";

                string[] items = exeCommandWordOpen.Split(';');
                foreach (var t in items)
                {
                    // An entry without a colon is returned unconditionally, so no entries after it
                    // are examined.
                    if (!t.Contains(":")) {

                        return t;
                    }

                    // Only the first two colon-separated pieces are read. For "x:y:z" the value
                    // returned would be "y", and ":" alone yields an empty value.
                    string[] vItem = t.Split(':');

                    string DMSName = vItem[0];

                    if (DMSName.ToLower() == "imanage10")
                    {
                        // The OfficeApp check at the top guarantees Word, so the host object is
                        // treated as a Word application. Both sides are lowercased, so ProgId
                        // matching ignores case. The add-in's Connect state is not checked; being
                        // listed in COMAddIns is enough.
                        var obj = (oGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).COMAddIns;
                        foreach (Microsoft.Office.Core.COMAddIn i in obj)
                        {
                            if (i.ProgId.ToStringOrNullToDefault("").ToLower() == "iManage.WordVstoAddIn.15".ToLower())
                                return vItem[1];
                        }

                    }
                    else if (DMSName.ToLower() == "imanage9")
                    {
                        // For this name, either of two ProgIds is enough to return the entry's
                        // value.
                        var obj = (oGlobals.OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).COMAddIns;
                        foreach (Microsoft.Office.Core.COMAddIn i in obj)
                        {
                            if (i.ProgId.ToStringOrNullToDefault("").ToLower() == "oUTR02K.Connect".ToLower())
                                return vItem[1];
                            else if (i.ProgId.ToStringOrNullToDefault("").ToLower() == "WorkSiteOffice2007Addins.Connect".ToLower())
                                return vItem[1];
                        }

                    }
                }

                

            }
            catch { }


            return "";
        }

        public void AddinLoad(OfficeAppType appType, object applicationObject)
        {
            // Created first, because the V2 properties and the logging path can read DisplayValues
            // during startup.
            DisplayValues = new DisplayValuesClass(this, null);
            Logger("AddinLoad", "", "OfficeGlobals.AddinLoad", false, false, false, ErrorType.CriticalError);
            OfficeApp = appType;
            OfficeApplicationObject = applicationObject;
            // Set before LoadRegistrySettings runs, so the automatic login below goes ahead only
            // if that call leaves LoginAsUser true.
            LoginAsUser = true;
            LoadRegistrySettings();
           
            if ((LoginAsUser) && (GalteniaCTX_AuthMode != 2))
            {
                string Error;
                try
                {
                    // Runs AttemptLogin off the calling thread with Windows authentication
                    // requested and the stored web root, then blocks for up to LogonTimeout
                    // seconds. Its return value and error text are discarded. Success shows only
                    // through the session fields AttemptLogin writes, which may be written after
                    // the wait has already given up.
                    System.Threading.Tasks.Task<bool> t = System.Threading.Tasks.Task.Run(() => this.AttemptLogin(true, GalteniaCTX_WebRoot, "", "", out Error, false, ""));
                    if (t.Wait(TimeSpan.FromSeconds(LogonTimeout))) { }
                    else Logger("Galtenia for Office Logon Timeout Error", "Time taken was longer than " + LogonTimeout.ToString() + " seconds", "OfficeGlobals.AddinLoad", false, false, true, ErrorType.AuthenticationError);
                }
                catch (Exception ex)
                {
                    // Catches failures of the task start or of the wait itself, including a fault
                    // that the task surfaces through Wait.
                    Logger("Galtenia for Office Exception Error", ex.Message, "OfficeGlobals.AddinLoad", false, false, true, ErrorType.AuthenticationError);
                }

            }
        }

        /// <summary>
        /// Accepts only an absolute http or https SiteURL. It then logs in through the proxy at
        /// webservices/syseroctxdataservice.asmx under that root by one of two routes. The Windows
        /// route is used when winAuth is true and either an email is already stored or the LDAP
        /// probe returns a value; it maps the current Windows user name to an email. Otherwise the
        /// forms route uses UserEmail and Password, with an optional two-factor step. On success
        /// the session fields are written and saved and ErrorText becomes empty.
        /// </summary>
        public bool AttemptLogin(bool winAuth, string SiteURL, string UserEmail, string Password, out string ErrorText, bool twoFactorEnabled = false, string twoFactorCode = "")
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(SiteURL))
                {
                    if (Uri.TryCreate(SiteURL, UriKind.Absolute, out Uri webRoot) && (webRoot.Scheme == Uri.UriSchemeHttps || webRoot.Scheme == Uri.UriSchemeHttp))
                    {
                        using (galteniaCTXDataService ws = new galteniaCTXDataService())
                        {
                            // Timeout is in milliseconds, so each service call in this login may
                            // take up to 20 seconds.
                            ws.Timeout = 20000;
                            ws.Url = GalteniaMethods.CombineURLParts(webRoot.OriginalString, "webservices/syseroctxdataservice.asmx");
                            // Stage label put into error text, so a Windows-login failure shows
                            // how far it got.
                            string ID = "";
                            if (winAuth && GalteniaBPM_Email == "")
                            {
                                string LDAPAddress = "";
                                string LDAPServerException = "";
                                // winAuth becomes true only if the server returns a non-blank LDAP
                                // value. If the probe throws, the login stops here. If it simply
                                // returns blank, the call continues on the forms route; from
                                // AddinLoad that route runs with an empty email and password.
                                winAuth = IsWinAuth(SiteURL, out LDAPAddress, out LDAPServerException);

                                if (LDAPServerException != "")
                                {
                                    ErrorText = "Unable to contact server " + LDAPServerException;
                                    Logger("WinAuth Logon Failure", "AttemptLogin : Unable to contact server " + LDAPServerException, "OfficeGlobals.AttempLogin", false, false, true, ErrorType.AuthenticationError);
                                    AuthenticationTried = true;
                                    return false;
                                }
                            }
                            if (winAuth)
                            {

                                // Galtenia used for RetrieveLDAPFromLibraryName
                                string applicationGUID = "{6E8BAD5F-3DA5-459C-9241-EE6AB11F83B8}";

                                // Galtenia WinAuth used for GetActiveDirectoryEmail and GetDataRoomsListVersion.
                                // This is a fixed GUID and if different, otherwise the dataroom does not show
                                string applicationGUIDWinAuth = "{CBA60E3F-3BF0-4B76-B72E-8AE0C8836820}";
                                            

                                try
                                {
                                    string email = null;
                                    // Environment.UserName is the Windows account name without the
                                    // domain part, and the server maps it to an email.
                                    string loginID = Environment.UserName;

                                    try
                                    {
                                        // ws.GetActiveDirectoryEmail called on every login
                                        email = ws.GetActiveDirectoryEmail(applicationGUID, loginID, out ErrorText);                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        ErrorText = "Unable to retrieve user email";
                                        Logger("WinAuth Logon Failure", "AttemptLogin : " + ex.Message, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                        AuthenticationTried = true;
                                        return false;
                                    }

                                    // A missing email is a hard failure, because the login call
                                    // below needs it as the user identity.
                                    if (string.IsNullOrEmpty(email))
                                    {
                                        ErrorText = "Unable to retrieve user email (null or empty)";
                                        Logger("WinAuth Logon Failure", "AttemptLogin : " + ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                        AuthenticationTried = true;
                                        return false;
                                    }

                                    ID = "logging in user";
                                    // On rejection, whatever text the Company_GUID output holds is
                                    // put into the error message together with the stage label.
                                    if (!ws.WindowsAuthLogin(email, loginID, applicationGUIDWinAuth, out string Company_GUID, out string Company_Name, out string User_GUID))
                                    {
                                        ErrorText = "Error Logging in: " + Company_GUID + ". Stage " + ID;
                                        Logger("WinAuth Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                        LogOut();
                                        AuthenticationTried = true;
                                        return false;
                                    }
                                    
                                    ID = "setting properties";
                                    // The company values come back encrypted and are stored
                                    // decrypted. They are saved by SaveRegistrySettings and then
                                    // used by every later service call.
                                    GalteniaBPM_Email = email;
                                    GalteniaCTX_CompanyName = SecurityFactory.DecryptCompanyGUID(Company_Name);
                                    GalteniaCTX_CompanyGUID = SecurityFactory.DecryptCompanyGUID(User_GUID);
                                    GalteniaCTX_WebRoot = webRoot.OriginalString;
                                    GalteniaCTX_DataWebserviceURL = ws.Url;
                                    // Records which route succeeded: true after a Windows login,
                                    // false after a forms login.
                                    LoginAsUser = true;
                                    SaveRegistrySettings();
                                    CacheUser();
                                }
                                catch (Exception exc)
                                {
                                    ErrorText = "Error Logging in: " + exc.Message + ". stack trace: " + exc.StackTrace + ". Stage " + ID;
                                    Logger("WinAuth Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                    LogOut();
                                    AuthenticationTried = true;
                                    return false;
                                }
                            }
                            else
                            {
                                string gCompanyName;
                                string gCompanyGuid;
                                try
                                {
                                    // Prepares two password encodings, a hash for the older
                                    // AttemptLogin call and a V2-tagged encrypted form for
                                    // AttemptLogin2. Both are URL-encoded before they are sent.
                                    string partPassword = HttpUtility.UrlEncode(SecurityFactory.GetHashedPassword(Password));
                                    string partPassword2 = HttpUtility.UrlEncode("[!V2!]" + SecurityFactory.EncryptString(Password, SecurityFactory.AuthSharedSecret));
                                    string error;
                                    string ServerVersionResponse = "";
                                    int twoFactorFlag = 0;
                                    //2.0 API change needed which will break support with SysServer and SynServer versions of 35.x.x.x and below
                                    try
                                    {

                                        // The newer call is tried first. If it returns false, the
                                        // login ends without trying the older call. Only an
                                        // exception falls back to the older call.
                                        if (!ws.AttemptLogin2(UserEmail, partPassword2, out gCompanyName, out gCompanyGuid, out twoFactorFlag, out ServerVersionResponse, out error))
                                        {
                                            ErrorText = "Error logging in " + error;
                                            Logger("Forms Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                            LogOut(); return false;
                                        }
                                        ServerVersion = ServerVersionResponse;
                                        // Runs only on the newer-call path. The older call returns
                                        // no server version, so a fallback login skips this
                                        // minimum check.
                                        if (!ServerVersionChecker(minVersion))
                                        {
                                            ErrorText = "Server version below acceptable level " + minVersion + " is " + ServerVersion;
                                            Logger("Forms Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                            LogOut();
                                            AuthenticationTried = true;
                                            return false;
                                        }
                                    }
                                    catch
                                    {
                                        // Fallback login with the hashed password. It leaves
                                        // ServerVersion as it was.
                                        if (!ws.AttemptLogin(UserEmail, partPassword, out gCompanyName, out gCompanyGuid, out error))
                                        {
                                            ErrorText = "Error logging in " + error;
                                            Logger("Forms Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                            LogOut();
                                            AuthenticationTried = true;
                                            return false;
                                        }
                                    }


                                    // The two-factor step runs only when the caller passes
                                    // twoFactorEnabled, using the company values returned by the
                                    // login call.
                                    if (twoFactorEnabled)
                                    {
                                        //enter 2FA code
                                        //Two Factor Authentication
                                        
                                        if (!ws.ValidateTwoFactor(gCompanyName, gCompanyGuid, UserEmail, twoFactorCode))
                                        {
                                            ErrorText = "Error logging in failed two factor authentication!";
                                            Logger("Forms Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                            LogOut();
                                            AuthenticationTried = true;
                                            return false;
                                        }
                                    }

                                    // Removes a leading [sguid] marker before the email is stored.
                                    // Replace removes every occurrence, not only the prefix.
                                    if (UserEmail.StartsWith("[sguid]")) UserEmail = UserEmail.Replace("[sguid]", "");
                                    GalteniaBPM_Email = UserEmail;
                                    GalteniaCTX_CompanyName = SecurityFactory.DecryptCompanyGUID(gCompanyName);                       // Also used in uploading data
                                    GalteniaCTX_CompanyGUID = SecurityFactory.DecryptCompanyGUID(gCompanyGuid);                       // Also used in uploading data
                                    GalteniaCTX_WebRoot = webRoot.OriginalString;
                                    GalteniaCTX_DataWebserviceURL = ws.Url;
                                    LoginAsUser = false;
                                    SaveRegistrySettings();
                                    CacheUser();
                                   
                                }
                                catch (Exception exc)
                                {
                                    ErrorText = "Error logging in: " + exc.Message + exc.StackTrace;

                                    Logger("Logon Failure Exception", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                                    LogOut();
                                    AuthenticationTried = true;
                                    return false;
                                }
                            }
                            // Reached only when the chosen route finished without returning early.
                            ErrorText = "";
                            return true;
                        }
                    }
                    else
                    {
                        // An unparsable value, a relative path or a non-http scheme such as ftp
                        // ends here.
                        ErrorText = "Incorrect CTX URL entered";
                        Logger("Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                        AuthenticationTried = true;
                        return false;
                    }
                }
                else
                {
                    ErrorText = "Please enter the CTX Site URL";
                    Logger("Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                    AuthenticationTried = true;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Handles failures outside the route handlers, such as a proxy that cannot be
                // created. The stack trace is added only in DebugMode.
                ErrorText = ex.Message;
                if (DebugMode) ErrorText = ErrorText + Environment.NewLine + "\t" + ex.StackTrace;
                Logger("Logon Failure", ErrorText, "OfficeGlobals.AttemptLogin", false, false, true, ErrorType.AuthenticationError);
                AuthenticationTried = true;
                return false;
            }

        }

        /// <summary>
        /// Verifies the stored session with the server once per instance and returns the cached
        /// result on later calls. It needs the web root, company name, company GUID and email all
        /// non-empty. Missing fields, a rejection, an exception or a server version
        /// ServerVersionChecker rejects all lead to logging, LogOut and false.
        /// </summary>
        public bool CheckAuthentication(OfficeAppType officeType)
        {
            string error = "";
            if (AuthenticationTried)
            {
                return AuthenticationPassed;
            }
            else
            {
                // Set before contacting the server, so a failed or throwing check is not retried
                // on later calls.
                AuthenticationTried = true;
                if ((!string.IsNullOrEmpty(GalteniaCTX_WebRoot)) && (!string.IsNullOrEmpty(GalteniaCTX_CompanyName)) && (!string.IsNullOrEmpty(GalteniaCTX_CompanyGUID)) && (!string.IsNullOrEmpty(GalteniaBPM_Email)))
                {
                    using (galteniaCTXDataService ws = new galteniaCTXDataService())
                    {
                        ws.Url = GalteniaCTX_DataWebserviceURL;
                        ws.Timeout = 20000;
                        string companyName = GalteniaCTX_CompanyName;
                        string companyGuid = GalteniaCTX_CompanyGUID;
                        string userEmail = GalteniaBPM_Email;
                        ServerVersion = "";
                        Logger("CheckingCheckAuthenticationGetRoles : Starting", "", "OfficeGlobals.CheckAuthentication", false, false, false, ErrorType.CriticalError);
                        RolePermission[] roles;
                        string sv = "";
                        int i = 0;
                        // The client version is sent as the description, with a WORKSITE: prefix
                        // for the Worksite host, for example WORKSITE:<version>.
                        string description = GetVersion();
                        if (officeType == OfficeAppType.Worksite)
                        {
                            description = "WORKSITE:" + description;
                        }
                        try
                        {
                            if (ws.CheckAuthenticationGetRoles3(companyName, companyGuid, GalteniaCTX_DefaultCompanyID, userEmail, description, out roles, out i, out sv, out error))
                            {
                                Logger("CheckingCheckAuthenticationGetRoles : Passed", "", "OfficeGlobals.CheckAuthentication", false, false, false, ErrorType.CriticalError);
                                AuthenticationPassed = true;
                                UserPermissions = roles;
                                ServerVersion = sv;
                                // Success needs both a server pass and an accepted server version.
                                // A server below minVersion warns once and then falls through to
                                // the failure exit.
                                if (ServerVersionChecker(minVersion)) return true;
                                else
                                {
                                    if (!minVersionCheck)
                                    {
                                        minVersionCheck = true;
                                        System.Windows.Forms.MessageBox.Show("ServerVersion " + ServerVersion + " below minimum of " + minVersion, "Galtenia CTX Office");
                                    }
                                }
                            }
                            else
                            {
                                // A rejected check leaves an empty, non-null permission array
                                // rather than null.
                                UserPermissions = new RolePermission[0];
                            }
                        }
                        catch { error = "Service Failure Connecting to Server"; }
                    }
                }
                // Shared exit for every case that is not a success: missing fields, rejection,
                // exception or a server version that is too low.
                Logger("Logon Failure", "CheckingCheckAuthentication : Failed logging out " + error, "OfficeGlobals.CheckAuthentication", false, false, true, ErrorType.AuthenticationError);
                LogOut();
                return false;
            }
        }

        /// <summary>
        /// Asks the service under SelectedSiteURL whether it reports an LDAP address, and returns
        /// true when the answer is non-blank. On an exception it returns false and puts the message
        /// in errorMessage, which AttemptLogin treats as a fatal login error.
        /// </summary>
        public bool IsWinAuth(string SelectedSiteURL, out string LDAP, out string errorMessage)
        {
            errorMessage = "";

            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                LDAP = "";
                try
                {
                    // Joins the path with a plain slash instead of CombineURLParts, so the URL is
                    // used exactly as given.
                    ws.Url = SelectedSiteURL + "/webservices/syseroctxdataservice.asmx";
                    ws.Timeout = 20000;

                    // Values of LDAP might be different if there is another Galtenia Server
                    LDAP = ws.RetrieveLDAP("{6E8BAD5F-3DA5-459C-9241-EE6AB11F83B8}");
                    
                    return !string.IsNullOrWhiteSpace(LDAP);
                }
                catch (Exception exp)
                {
                    errorMessage = exp.Message;
                    return false;
                }
            }

        }

        /// <summary>
        /// Passes the field definition straight to the service with no session credentials.
        /// Exceptions reach the caller, and the proxy's default timeout applies.
        /// </summary>
        public string AddFieldDataToApplication(string SectionName, string FieldType, int ApplicationID, string[] FieldSettings, string[] Choices)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;

                return ws.AddFieldDataToApplication(SectionName, FieldType, ApplicationID, FieldSettings, Choices);
            }
        }

        /// <summary>
        /// Adds the section to the input form and then to the summary form, and returns only the
        /// GUID from the input-form call. If the second call throws, the first addition stays in
        /// place.
        /// </summary>
        public string AddSectionToDataRoom(string sectionName, string displayStyle, int ApplicationID)
        {
            string GUID = "";
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                GUID = ws.AddSectionToFormGetDBValue(sectionName, displayStyle, ApplicationID, GalteniaCTXDataService.XmlType.Input);
                ws.AddSectionToFormGetDBValue(sectionName, displayStyle, ApplicationID, GalteniaCTXDataService.XmlType.Summary);
            }
            return GUID;
        }

        /// <summary>
        /// Deletes the field under the current session's company and user. Exceptions reach the
        /// caller.
        /// </summary>
        public void DeleteDataRoomField(string DatabaseValue, int ApplicationID)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                ws.DeleteFieldDataFromApplication2(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, DatabaseValue, ApplicationID, GalteniaBPM_Email);

            }
        }

        /// <summary>
        /// Moves the field under the current session's identity. There is no error handling, so
        /// service failures reach the caller.
        /// </summary>
        public void MoveFieldToSection(int ApplicationID, string DatabaseValue, string DestinationSection)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;

                ws.MoveFieldToSection(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, ApplicationID, DatabaseValue, DestinationSection);

            }
        }

        /// <summary>
        /// Converts the service's document records to DocumentInformation. Any failure is logged
        /// and returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public List<DocumentInformation> DocumentSearch(int ApplicationID, string SearchText)
        {
            try
            {
                using (galteniaCTXDataService ws = new galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    GalteniaCTXDataService.SupportingDocumentInformation[] docInfo = ws.DocumentSearch(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, GalteniaCTX_DefaultCompanyID, ApplicationID, SearchText);

                    return ConversionClass.ConvertSupportingDocuments(docInfo);

                }
            }
            catch (Exception ex)
            {
                Logger("DocumentSearch : " + ex.Message, ex.StackTrace, "OfficeGlobals.DocumentSearch", false, true, false, ErrorType.CriticalError);
                return null;
            }
        }

        /// <summary>
        /// Passes through to the service. error is preset to empty so it has a value before the
        /// call assigns it.
        /// </summary>
        public bool DownloadEWSItemWithDetails(int ID, out byte[] documentData, out string documentLink, out string error, out string docTitle, out string docExtension)
        {
            error = "";
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                string companyName = GalteniaCTX_CompanyName;
                string companyGuid = GalteniaCTX_CompanyGUID;
                return ws.DownloadEWSItemWithDetails(companyName, companyGuid, GalteniaBPM_Email, ID, out documentData, out documentLink, out error, out docTitle, out docExtension);

            }
        }

        /// <summary>
        /// The service returns every data room, including templates, and filtering happens in the
        /// caller. The list is returned typed as object, and null is returned on failure.
        /// </summary>
        public object GetDataRoomsListAutomate()
        {
            try
            {
                using (galteniaCTXDataService ws = new galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    //Retrieves all, including those that are also templates. Filtering done in TBas
                    var dataRoomList = ws.GetDataRoomsListAutomate(GalteniaCTX_DefaultCompanyID, GalteniaBPM_Email, GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID);

                    return dataRoomList.ToList();
                }
            }
            catch (Exception ex)
            {
                Logger("An error occurred contacting the web service to retrieve data room list: " + ex.Message, ex.StackTrace, "OfficeGlobals.GetDataRoomsListAutomate", false, false, true, ErrorType.CriticalError);
                return null;
            }
        }

        /// <summary>
        /// Looks up an application name by ID. Exceptions reach the caller.
        /// </summary>
        public string GetDataRoomName(int ID)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.GetApplicationName(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ID);
            }
        }


        /// <summary>
        /// Returns the note text and fills draftingDocuments through the service's output; the
        /// preset null is overwritten by the call.
        /// </summary>
        public string GetDraftingNote(int EWSID, out SupportingDocumentInformation[] draftingDocuments)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                draftingDocuments = null;
                string DraftingText = ws.GetDraftingNoteForDoc(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID, GalteniaCTX_DefaultCompanyID, out draftingDocuments);
                return DraftingText;
            }
        }

        /// <summary>
        /// Uses a 300000 ms (five-minute) timeout, far longer than the 20-second login calls. On
        /// failure it logs, returns false and leaves both outputs null.
        /// </summary>
        public bool GetLists(out CTXListObject[] listList, out GalteniaLinkItem[] qLinks)
        {
            qLinks = null;
            listList = null;
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                ws.Timeout = 300000;
                try
                {
                    listList = ws.GetSystemListsWithQuestionnaireLinks(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, GalteniaCTX_DefaultCompanyID, out qLinks);
                    return true;
                }
                catch (Exception ex)
                {
                    Logger("GetList Error : " + ex.Message, ex.StackTrace, "OfficeGlobals.GetLists", false, true, false, ErrorType.CriticalError);
                    return false;
                }
            }
        }

        /// <summary>
        /// Lists the running matters for one data-room item. Exceptions reach the caller.
        /// </summary>
        public GalteniaCTXDataService.MatterInformation[] GetRunningTransactions(int itemID)
        {
            using (galteniaCTXDataService ws = new galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.ListRunningMattersForDataRoomItem(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, itemID);
            }
        }

        /// <summary>
        /// Uses the newer call, which also sends the user email, when ServerVersionChecker accepts
        /// 1.20.1020, and the older call otherwise. Any failure shows a modal message box and
        /// returns null, so it must be called where UI can be displayed.
        /// </summary>
        public string GetTBDataRoomXML(int ID)
        {
            string SummaryXML = "";

            try
            {
                if (ServerVersionChecker("1.20.1020")) {
                    using (galteniaCTXDataService ws = new galteniaCTXDataService())
                    {
                        ws.Url = GalteniaCTX_DataWebserviceURL;
                        SummaryXML = ws.GetTBDataroomXML2(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ID, GalteniaBPM_Email);
                    }
                }
                else
                {
                    using (galteniaCTXDataService ws = new galteniaCTXDataService())
                    {
                        ws.Url = GalteniaCTX_DataWebserviceURL;
                        SummaryXML = ws.GetTBDataroomXML(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ID, true);
                    }
                }

            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                string msg = "An error occurred downloading fields. You may not have created any fields in the selected data room. ";
                // The extra hint is added only when the SOAP fault's stack trace mentions a
                // missing root element.
                if (ex.StackTrace.ToLower().Contains("the root element is missing")) msg += " Make sure that summary form fields have been created and not just input form fields.";
                System.Windows.Forms.MessageBox.Show(msg, "GalteniaTB", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("An error occurred downloading fields.", "GalteniaTB", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }

            return SummaryXML;
        }

    }
}
