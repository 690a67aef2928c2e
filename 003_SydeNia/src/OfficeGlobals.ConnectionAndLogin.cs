/*
 * Opens the connection browser window, builds the service URLs it loads, and keeps the signed-in
 * user's details in an encrypted per-user registry value. CTXConnection picks one of two
 * connection-control forms, hooks its events to this class's ConnectionControl_ handlers and loads
 * a URL into it. GetLoadPage, GetSearchURL and InstanceName derive addresses and a display name
 * from GalteniaCTX_WebRoot. CacheUser writes a six-string array that LoadUser and LoadEmail read
 * back, so the three must agree on the array layout and on EncString, which keys the encryption.
 * The remaining members are helpers for file-type icons, debug logging, comment entry and the
 * browser runtime's error event.
 */
using EO.WebBrowser;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Web.Services;
using System.Web.Services.Configuration;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using SydeNia;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// Returns the control's BrowserResult, or BrowserClosed when a modal window ends with
        /// Cancel or Abort or when the form could not be created. In modeless mode the form stays
        /// open after return, so the result is read right after LoadPage and later changes arrive
        /// only through the wired events.
        /// </summary>
        public BrowserResult CTXConnection(string url, DialogAction dialogAction, object Application, List<string> pageWhiteList, Boolean showAsDialog = false, bool showExternalLink = true, Form parentForm = null, bool attachMode = false)
        {
            // IsConnectionControlV2 selects the form type. Both branches wire the same handlers
            // and settings, but only the second hands the action and the Office application object
            // to the constructor.
            if (!IsConnectionControlV2)
            {
                CTXConnectionControl ctxc = null;

                try
                {
                    ctxc = new CTXConnectionControl(this);
                    ctxc.DownloadDocumentEvent += new
                         DownloadDocumentEventHandler(ConnectionControl_DownloadDocumentEvent);
                    ctxc.DownloadDocumentMultipleEvent += new
                         DownloadDocumentMultipleEventHandler(ConnectionControl_DownloadDocumentMultipleEvent);
                    ctxc.RefreshLists += new RefreshListsEventHandler(ConnectionControl_RefreshLists);
                    ctxc.InsertDocumentEvent += new InsertDocumentEventHandler(ConnectionControl_InsertDocumentEvent);
                    ctxc.SubmitDocumentToClaimEvent += new SubmitDocumentToClaimEventHandler(ConnectionControl_SubmitDocumentToClaimEvent);
                    ctxc.SubmitUpdateEvent += new SubmitUpdateEventHandler(ConnectionControl_SubmitUpdateEvent);
                    ctxc.OpenDocumentEvent += new OpenDocumentEventHandler(ConnectionControl_OpenDocumentEvent);
                    ctxc.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(ConnectionControl_InsertHyperlinkEvent);
                    ctxc.DocumentOpen = IsDocumentOpen();
                    ctxc.FormClosed += new FormClosedEventHandler(ConnectionControl_FormClosed);
                    ctxc.UploadDocumentEvent += new UploadDocumentEventHandler(ConnectionControl_UploadDocumentEvent);
                    ctxc.AttachDocumentEvent += new AttachDocumentEventHandler(ConnectionControl_AttachDocumentEvent);

                    ctxc.frmParent = parentForm;

                    // The active document name is fetched only when a document is open.
                    if (ctxc.DocumentOpen)
                    {
                        ctxc.ActiveDocumentName = GetActiveDocumentName();
                    }

                    ctxc.officeGlobals = this;
                    ctxc.DataRoomLists = DataRoomList;

                    // The legacy form gets Default in place of nine actions (Submit, FormsEditor,
                    // Automation, Authentication, Comments, Preview, Signature, DraftingNote,
                    // Profile); any other action passes through unchanged.
                    if (dialogAction == DialogAction.Submit) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.FormsEditor) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Automation) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Authentication) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Comments) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Preview) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Signature) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.DraftingNote) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Profile) dialogAction = DialogAction.Default;

                    ctxc.Action = dialogAction;
                    ctxc.ShowExternalLink = showExternalLink;
                    ctxc.attachMode = attachMode;
                    ctxc.LoadPage(url);

                    if (showAsDialog)
                    {
                        ctxc.ShowDialog();
                        // Cancel or Abort returns at once without disposing the form. Any other
                        // result disposes it, and BrowserResult is then read from the disposed
                        // instance below.
                        if (ctxc.DialogResult == DialogResult.Cancel || ctxc.DialogResult == DialogResult.Abort)
                        {
                            return BrowserResult.BrowserClosed;
                        }
                        if (!ctxc.IsDisposed)
                        {
                            ctxc.Dispose();
                        }
                    }
                    else
                    {
                        ctxc.Show();
                    }
                }
                catch (Exception e)
                {
                    // A failure after construction still returns the form's current BrowserResult
                    // below; only a constructor failure leaves ctxc null and yields BrowserClosed.
                    Logger("Error opening CTX Connection " + e.Message, e.StackTrace, "AppGlobals.CTXConnection", true, true, false, ErrorType.CriticalError);
                }

                if (ctxc != null)
                {
                    return ctxc.BrowserResult;
                }
                else
                {
                    return BrowserResult.BrowserClosed;
                }
            }
            else
            {

                CTXConnectionControl2 ctxc = null;
                #region Connection Control
                try
                {


                    // The cast to dynamic defers choosing the constructor overload to run time,
                    // based on the application object's actual type.
                    ctxc = new CTXConnectionControl2(this, dialogAction, (dynamic)Application);
                    ctxc.DownloadDocumentEvent += new
                         DownloadDocumentEventHandler(ConnectionControl_DownloadDocumentEvent);
                    ctxc.DownloadDocumentMultipleEvent += new
                         DownloadDocumentMultipleEventHandler(ConnectionControl_DownloadDocumentMultipleEvent);
                    ctxc.RefreshLists += new RefreshListsEventHandler(ConnectionControl_RefreshLists);
                    ctxc.InsertDocumentEvent += new InsertDocumentEventHandler(ConnectionControl_InsertDocumentEvent);
                    ctxc.SubmitDocumentToClaimEvent += new SubmitDocumentToClaimEventHandler(ConnectionControl_SubmitDocumentToClaimEvent);
                    ctxc.SubmitUpdateEvent += new SubmitUpdateEventHandler(ConnectionControl_SubmitUpdateEvent);
                    ctxc.OpenDocumentEvent += new OpenDocumentEventHandler(ConnectionControl_OpenDocumentEvent);
                    ctxc.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(ConnectionControl_InsertHyperlinkEvent);
                    ctxc.DocumentOpen = IsDocumentOpen();
                    ctxc.FormClosed += new FormClosedEventHandler(ConnectionControl_FormClosed);
                    ctxc.UploadDocumentEvent += new UploadDocumentEventHandler(ConnectionControl_UploadDocumentEvent);
                    ctxc.AttachDocumentEvent += new AttachDocumentEventHandler(ConnectionControl_AttachDocumentEvent);

                    ctxc.frmParent = parentForm;

                    if (ctxc.DocumentOpen)
                    {
                        ctxc.ActiveDocumentName = GetActiveDocumentName();
                    }

                    ctxc.officeGlobals = this;
                    ctxc.DataRoomLists = DataRoomList;


                    // Unlike the legacy branch, the action reaches the form unchanged, including
                    // Submit, Preview and the other values mapped to Default there.
                    ctxc.Action = dialogAction;
                    ctxc.ShowExternalLink = showExternalLink;
                    ctxc.attachMode = attachMode;
                    ctxc.LoadPage(url);

                    // Same close handling as the legacy branch: Cancel or Abort returns
                    // BrowserClosed undisposed, and other results dispose the form before
                    // BrowserResult is read.
                    if (showAsDialog)
                    {
                        ctxc.ShowDialog();
                        if (ctxc.DialogResult == DialogResult.Cancel || ctxc.DialogResult == DialogResult.Abort)
                        {
                            return BrowserResult.BrowserClosed;
                        }
                        if (!ctxc.IsDisposed)
                        {
                            ctxc.Dispose();
                        }
                    }
                    else
                    {
                        ctxc.Show();
                    }
                }
                catch (Exception e)
                {
                    Logger("Error opening CTX Connection " + e.Message, e.StackTrace, "AppGlobals.CTXConnection", true, true, false, ErrorType.CriticalError);
                }


                if (ctxc != null)
                {
                    return ctxc.BrowserResult;
                }
                else
                {
                    return BrowserResult.BrowserClosed;
                }

                #endregion

            }
        }

        /// <summary>
        /// Handler for the browser runtime's exception event. It gathers the stack trace, failing
        /// method, line number and the inner exception's message and stack trace into one
        /// comma-separated detail string and logs it as a critical error.
        /// </summary>
        private void Runtime_Exception(object sender, EO.Base.ExceptionEventArgs e)
        {

            string loggerText = e.ErrorException.StackTrace.ToStringOrNullToDefault("");
            // Each optional piece sits in its own try because TargetSite or InnerException can be
            // null. A failure drops only that piece, so an exception with no inner exception still
            // logs its stack trace, method and line number.
            try
            {
                loggerText += ",TargetSite:" + e.ErrorException.TargetSite.Name.ToStringOrNullToDefault("");
            }
            catch
            {

            }

            try
            {
                loggerText += ",LineNumber:" + e.ErrorException.LineNumber().ToStringOrNullToDefault("");
            }
            catch
            {

            }


            try
            {
                loggerText += ",InnerMessage:" + e.ErrorException.InnerException.Message.ToStringOrNullToDefault("");
            }
            catch
            {

            }


            try
            {
                loggerText += ",InnerStackTrace:" + e.ErrorException.InnerException.StackTrace.ToStringOrNullToDefault("");
            }
            catch
            {

            }

            Logger("EO RuntTimeException: " + e.ErrorException.Message, loggerText, "OfficeGlobals.Runtime_Exception", true, true, true, ErrorType.CriticalError);


        }

        /// <summary>
        /// Adds a SOAP extension type to the running process's web services configuration at run
        /// time. The section is read-only, so private state in System.Configuration is switched
        /// through reflection around the Add.
        /// </summary>
        [ReflectionPermission(SecurityAction.Demand, Unrestricted = true)]
        public void RegisterSoapExtension(Type type, int priority, PriorityGroup group)
        {
            //Must Be a type of SoapExtension
            if (!type.IsSubclassOf(typeof(SoapExtension)))
            {
                throw new ArgumentException(
                    "Type must be derived from SoapException.",
                    "type");
            }

            //Priority must be larger than 1
            //1 is reserved for soap extension that uses SoapMessage.Stream
            if (priority < 1)
            {
                throw new ArgumentOutOfRangeException(
                    "priority",
                    priority,
                    "Priority must be greater or equal to 1.");
            }

            //get web service section from Asp.Net Framework Configuration
            WebServicesSection config = WebServicesSection.Current;

            //Get the SoapExtensionTypes property then unlock it
            FieldInfo propInfo = typeof(
                    System.Configuration.ConfigurationElementCollection
                    ).GetField(
                    "bReadOnly",
                    BindingFlags.Instance
                    | BindingFlags.NonPublic);
            // Clears the private bReadOnly flag so the Add below does not throw. If the runtime
            // lacks this private field, GetField returns null and this call throws
            // NullReferenceException.
            propInfo.SetValue(
                config.SoapExtensionTypes,
                false);

            //Create Element to add
            SoapExtensionTypeElement element = new SoapExtensionTypeElement();
            element.Type = type;
            element.Priority = priority;
            element.Group = group;

            //Add element and reset it as unmodified
            config.SoapExtensionTypes.Add(element);
            // ResetModified marks the collection as unchanged after the Add, so the new entry is
            // not treated as a pending configuration edit.
            MethodInfo method = typeof(
                System.Configuration.ConfigurationElement
                ).GetMethod(
                "ResetModified",
                BindingFlags.Instance
                | BindingFlags.NonPublic);
            method.Invoke(
                config.SoapExtensionTypes,
                null);

            //Set to readonly again please
            MethodInfo method1 = typeof(
                System.Configuration.ConfigurationElement
                ).GetMethod(
                "SetReadOnly",
                BindingFlags.Instance
                | BindingFlags.NonPublic);
            // Restores the read-only state cleared above. The unlock, add, reset, lock order keeps
            // the collection writable only for the single Add.
            method1.Invoke(
                config.SoapExtensionTypes,
                null);
        }

        /// <summary>
        /// Builds a page URL under GalteniaCTX_WebRoot, adding CompanyID (from
        /// GalteniaCTX_DefaultCompanyID) and ctxoformat=true when they are absent; these go into
        /// the caller's dictionary itself. Example: root R, page P.aspx, params {x=1} and default
        /// company 5 give R/P.aspx? followed by x=1, CompanyID=5 and ctxoformat=true in the
        /// dictionary's enumeration order. Keys and values are joined as given, without URL
        /// encoding.
        /// </summary>
        public string GetLoadPage(string PageName, Dictionary<string, string> queryParams)
        {
            string ret = GalteniaCTX_WebRoot + "/" + PageName + "?";

            if (!queryParams.ContainsKey("CompanyID"))
                queryParams.Add("CompanyID", GalteniaCTX_DefaultCompanyID.ToString());

            if (!queryParams.ContainsKey("ctxoformat"))
                queryParams.Add("ctxoformat", "true");

            string query = "";
            // Joins pairs with '&' and puts no separator before the first. The query is never
            // empty here, because the two defaults were just ensured.
            foreach (KeyValuePair<string, string> kvp in queryParams)
            {
                if (query != "")
                    query += "&";

                query += kvp.Key + "=" + kvp.Value;
            }

            ret += query;

            return ret;

        }

        /// <summary>
        /// Returns true only when the URL carries the add-in-mode flag checked below, the host is
        /// Word, and the named COM add-in exposes an automation object that accepts the URL. Every
        /// other case, including any exception, returns false.
        /// </summary>
        public bool ProcessComCheck(string url)
        {
            try
            {

                // The match ignores case because the URL is lower-cased first. The flag must be
                // preceded by '&', so it is not found as the first query parameter after '?'.
                if (url.ToLower().Contains("&addinmode=worksite"))
                {

                    // A non-Word host makes this cast null, and the next line then throws; the
                    // catch logs it as a minor error and false is returned.
                    Microsoft.Office.Interop.Word.Application app = OfficeApplicationObject as Microsoft.Office.Interop.Word.Application;

                    Microsoft.Office.Core.COMAddIns addIns = app.COMAddIns;

                    object id = "GalteniaWordFEP";

                    Microsoft.Office.Core.COMAddIn addIn = addIns.Item(ref id);
                    if (addIn != null && addIn.Object != null)
                    {

                        // Object is late-bound, so the method name is resolved on the add-in's
                        // object at run time, and a missing method throws into the catch.
                        addIn.Object.LaunchwordFEPFullProfile(url);
                        return true;
                    }

                }

            }
            catch (Exception ex)
            {
                Logger(ex.Message, ex.StackTrace, "OfficeGlobals.ProcessComChecked", false, false, true, ErrorType.MinorError);
            }
            return false;


        }


        /// <summary>
        /// Builds the index search URL. The company comes from DefaultWorksiteCompanyID when
        /// OfficeApp is OfficeAppType.Worksite, otherwise from GalteniaCTX_DefaultCompanyID, and
        /// any mode other than Open means save. Example: root R/, company 5, application 7 and Open
        /// give
        /// R/indexsearch.aspx?companyid=5&amp;application=7&amp;ShowArchived=false&amp;ctxoformat=true&amp;ctxomode=open.
        /// </summary>
        public string GetSearchURL(int applicationID, SearchURLMode searchMode)
        {

            string ctxomode = "";

            if (searchMode == SearchURLMode.Open)
            {
                ctxomode = "&ctxomode=open";
            }
            else
            {
                ctxomode = "&ctxomode=save";
            }

            int coID = 0;
            if (OfficeApp == OfficeAppType.Worksite)
                coID = DefaultWorksiteCompanyID;
            else
                coID = GalteniaCTX_DefaultCompanyID;


            // TrimEnd removes all trailing slashes from the root, so exactly one '/' precedes the
            // page name.
            string searchURL = String.Format("{0}/indexsearch.aspx?companyid={1}&application={2}&ShowArchived=false&ctxoformat=true{3}", GalteniaCTX_WebRoot.TrimEnd('/'), coID, applicationID, ctxomode);


            return searchURL;

        }
        /// <summary>
        /// Looks up a display name for GalteniaCTX_WebRoot in GalteniaCTX_SiteList, a
        /// comma-separated list of root|name entries, matching the root case-insensitively.
        /// Example: list A|One,R|Two with root r gives Two. With no match, the root itself is
        /// returned without trailing slashes.
        /// </summary>
        public string InstanceName
        {
            get
            {
                string[] sites = GalteniaCTX_SiteList.Split(',');
                if (sites != null)
                {
                    foreach (string siteentry in sites)
                    {
                        if (siteentry.ToLower().StartsWith(GalteniaCTX_WebRoot.ToLower() + "|"))
                        {
                            // The prefix already ends in '|', so Split yields at least two parts,
                            // and index 1 is the text after the first '|', up to any second one.
                            return siteentry.Split('|')[1];
                        }
                    }
                }
                return GalteniaCTX_WebRoot.TrimEnd('/');
            }
        }

        /// <summary>
        /// Shows the comment form modally, prefilled with previousComments. It returns true with
        /// the entered text only on OK; otherwise it returns false and comment stays empty. The
        /// using block disposes the form after the result is read.
        /// </summary>
        public bool Comments(out string comment, string previousComments = "")
        {

            comment = "";
            using (frmComment cForm = new frmComment())
            {
                cForm.officeGlobals = this;
                cForm.PreviousComment = previousComments;
                cForm.ShowDialog();
                if (cForm.DialogResult != DialogResult.OK) return false;
                comment = cForm.Comment;

            }
            return true;

        }

        /// <summary>
        /// Deletes four stored user values from the per-user key. A missing key or value throws,
        /// and the empty catch then ends the method, leaving any later values in place.
        /// </summary>
        public void CleanUpOldKeys()
        {   
            Logger("CleanUpOldKeys", "", "OfficeGlobals.CleanUpOldKeys", false, false, false, ErrorType.CriticalError);
            try
            {
                using (RegistryKey CUKey = Registry.CurrentUser)
                {
                    using (RegistryKey SOKey = CUKey.OpenSubKey("SOFTWARE\\Galtenia\\tortedex", true))
                    {
                        SOKey.DeleteValue("GalteniaCTX_CompanyName");
                        SOKey.DeleteValue("GalteniaCTX_CompanyGUID");
                        SOKey.DeleteValue("GalteniaBPM_Email");
                        SOKey.DeleteValue("GalteniaCTX_DefaultCompanyID");
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Returns the email (element 2) from the cached entry for webURL, using the same decrypt,
        /// Base64 and restricted-deserialize steps as LoadUser. It returns an empty string when the
        /// key or value is missing or when any step throws.
        /// </summary>
        public string LoadEmail(string webURL)
        {
            try
            {
                using (RegistryKey CUKey = Registry.CurrentUser)
                {
                    using (RegistryKey SOKey = CUKey.OpenSubKey("SOFTWARE\\Galtenia\\tortedex"))
                    {
                        string retString = "";
                        if (SOKey != null)
                        {
                            retString = SOKey.GetValue("GalteniaCTX_SiteAuth_" + webURL, "").ToString();
                        }
                        if (retString != "")
                        {
                            retString = SecurityFactory.DecryptString(retString, EncString);

                            string[] ret = new string[6];

                            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(retString)))
                            {
                                // The binder resolves only string[] and throws for any other type
                                // name in the data. The element layout read here is the one
                                // CacheUser writes.
                                ret = (string[])new BinaryFormatter { Binder = new CachedAuthBinder() }.Deserialize(ms);
                            }

                            return ret[2];
                        }

                    }
                }
            }
            catch
            {
                return "";
            }

            return "";

        }

        /// <summary>
        /// Removes the cached entry for one site; a missing key or value is swallowed.
        /// </summary>
        public void ClearAth(string site)
        {
            try
            {
                using (RegistryKey CUKey = Registry.CurrentUser)
                {
                    using (RegistryKey SOKey = CUKey.OpenSubKey("SOFTWARE\\Galtenia\\tortedex", true))
                    {
                        SOKey.DeleteValue("GalteniaCTX_SiteAuth_" + site);
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Restores the signed-in user from the entry stored for GalteniaCTX_WebRoot, reversing
        /// CacheUser: it decrypts with EncString, Base64-decodes, deserializes a string[] and
        /// copies the six elements into fields. With no entry, the fields keep their current
        /// values.
        /// </summary>
        public void LoadUser()
        {
            Logger("Load User", "", "OfficeGlobals.LoadUser", false, false, false, ErrorType.CriticalError);

            try
            {
                using (RegistryKey CUKey = Registry.CurrentUser)
                {
                    using (RegistryKey SOKey = CUKey.OpenSubKey("SOFTWARE\\Galtenia\\tortedex"))
                    {
                        string uAuth = "";
                        if (SOKey != null)
                        {
                            uAuth = SOKey.GetValue("GalteniaCTX_SiteAuth_" + GalteniaCTX_WebRoot, "").ToString();
                        }
                        if (uAuth != "")
                        {
                            Logger("LoadUser:DecryptString", "", "OfficeGlobals.LoadUser", false, false, false, ErrorType.CriticalError);

                            uAuth = SecurityFactory.DecryptString(uAuth, EncString);

                            Logger("LoadUser:EndDescryptString", "", "OfficeGlobals.LoadUSer", false, false, false, ErrorType.CriticalError);

                            string[] ret = new string[6];

                            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(uAuth)))
                            {
                                ret = (string[])new BinaryFormatter { Binder = new CachedAuthBinder() }.Deserialize(ms);
                            }

                            // Elements 0 and 1 hold the encrypted company name and GUID. An empty
                            // decrypted result keeps the current field value.
                            string cnString = SecurityFactory.DecryptCompanyGUID(ret[0]);
                            string cguidString = SecurityFactory.DecryptCompanyGUID(ret[1]);

                            if (cnString != "") GalteniaCTX_CompanyName = cnString;
                            if (cguidString != "") GalteniaCTX_CompanyGUID = cguidString;

                            GalteniaBPM_Email = ret[2];

                            string defaultCompanyString = ret[3];
                            string templateApplicationIDString = ret[4];
                            // TryParse writes 0 on failure, so a non-numeric element sets the
                            // template ID to 0. The same holds for the default company ID below,
                            // and LoginAsUser becomes false when element 5 is neither True nor
                            // False.
                            int.TryParse(templateApplicationIDString, out GalteniaTB_TemplateApplicationID);

                            GalteniaCTX_DefaultCompanyID = 0;
                            int.TryParse(defaultCompanyString, out GalteniaCTX_DefaultCompanyID);

                            LoginAsUser = false;
                            bool.TryParse(ret[5].ToString(), out LoginAsUser);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a Base64 or decryption error, resets company name, GUID,
                // login mode and default company. The email and template ID keep whatever was set
                // before the failure.
                GalteniaCTX_CompanyName = "";
                GalteniaCTX_CompanyGUID = "";
                LoginAsUser = false;
                GalteniaCTX_DefaultCompanyID = 0;

                Logger("LoadUser Error : " + GalteniaCTX_WebRoot + " - " + ex.Message, ex.StackTrace, "OfficeGlobals.LoadUser", false, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Key text for encrypting and decrypting cached entries. When SessionName starts with ICA
        /// or RDP it is domain plus user name; otherwise it is machine plus user name, so machine
        /// M1 and user u give M1u. LoadUser and LoadEmail decrypt with the value current at read
        /// time, so it must equal the one used when CacheUser wrote the entry.
        /// </summary>
        public string EncString
        {
            get
            {
                string sessionName = (Environment.GetEnvironmentVariable("SessionName") ?? "").ToStringOrNullToDefault("").ToUpper();
                if (sessionName.StartsWith("ICA") || sessionName.StartsWith("RDP"))
                {
                    return Environment.UserDomainName.ToStringOrNullToDefault("") + Environment.UserName;
                }
                else
                    return Environment.MachineName + Environment.UserName;

            }

        }

        /// <summary>
        /// Writes the current user fields as a six-element string[] under a value named after
        /// GalteniaCTX_WebRoot: 0 company name, 1 GUID, 2 email, 3 default company ID, 4 template
        /// ID, 5 LoginAsUser. The array is serialized, Base64-encoded and encrypted with EncString.
        /// LoadUser and LoadEmail undo these steps in reverse, so the indexes and step order must
        /// stay in step.
        /// </summary>
        public void CacheUser()
        {
            string[] toCache = new string[6];
            // With LoginAsUser set, the company name is stored empty and only the GUID is
            // encrypted.
            if (LoginAsUser)
            {

                toCache[0] = "";
                toCache[1] = SecurityFactory.EncryptCompanyGUID(GalteniaCTX_CompanyGUID);
                toCache[2] = "";
            }
            else
            {
                toCache[0] = SecurityFactory.EncryptCompanyGUID(GalteniaCTX_CompanyName);
                toCache[1] = SecurityFactory.EncryptCompanyGUID(GalteniaCTX_CompanyGUID);
            }

            toCache[2] = GalteniaBPM_Email;
            toCache[3] = GalteniaCTX_DefaultCompanyID.ToString();
            // Always "0", so LoadUser sets GalteniaTB_TemplateApplicationID to 0 from any cache
            // this method writes.
            toCache[4] = "0";
            toCache[5] = LoginAsUser.ToString();

            string cacheString;

            // Only the registry write below is inside the try; an exception from serializing or
            // encrypting propagates to the caller.
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, toCache);
                cacheString = Convert.ToBase64String(ms.ToArray());
            }

            cacheString = SecurityFactory.EncryptString(cacheString, EncString);

            try
            {
                using (RegistryKey CUKey = Registry.CurrentUser)
                {
                    // Opened writable. If the key does not exist it is created, and the value is
                    // overwritten on each call.
                    RegistryKey SOKey = CUKey.OpenSubKey("SOFTWARE\\Galtenia\\tortedex",true);
                    if (SOKey == null)
                    {
                        SOKey = CUKey.CreateSubKey("SOFTWARE\\Galtenia\\tortedex");

                    }
                    if (SOKey != null)
                    {
                        SOKey.SetValue("GalteniaCTX_SiteAuth_" + GalteniaCTX_WebRoot,cacheString);
                    }
                    SOKey.Dispose();
                }
            }
            catch(Exception ex)
            {
                Logger("Error updating auth settings:" + ex.Message, ex.StackTrace, "OfficeGlobals.CacheUser", false, false, false, ErrorType.CriticalError);
            }

        }

        /// <summary>
        /// Restricts deserialization of cached entries to string[]. Any other type name in the
        /// stream raises SerializationException, which the catch blocks in LoadUser and LoadEmail
        /// handle.
        /// </summary>
        private sealed class CachedAuthBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(string[]).FullName)
                    return typeof(string[]);

                throw new SerializationException("Unexpected type in cached authentication data.");
            }
        }


        /// <summary>
        /// Appends a timestamped line to a log file in the temp folder when DebugMode is on. At
        /// 1,000,000 bytes or more nothing is written. From 999,000 bytes, each call first adds a
        /// size warning, so the file can grow slightly past the limit before writes stop. Errors
        /// are ignored.
        /// </summary>
        private void WriteToDebugTempLog(string debugText)
        {
            if (DebugMode)
            {

                try
                {
                    if (File.Exists(Path.GetTempPath() + "\\TorteDex.log"))
                    {
                        FileInfo fi = new FileInfo(Path.GetTempPath() + "\\TorteDex.log");

                        if (fi.Length >= 1000000)
                        {

                            return;
                        }

                        if (fi.Length >= 999000)
                        {
                            File.AppendAllText(Path.GetTempPath() + "\\TorteDex.log", "Log nearing maximum size" + Environment.NewLine);
                        }

                    }

                    // The entry is the text, then ' : ', then the time as day/month/year with
                    // 24-hour hours, minutes and seconds.
                    File.AppendAllText(Path.GetTempPath() + "\\TorteDex.log", debugText + " : " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + Environment.NewLine);

                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The extension must include the leading dot and case is ignored, so .MSG matches and msg
        /// does not. Unlike the other type checks, a null extension is caught and logged, returning
        /// false.
        /// </summary>
        public bool IsOutlookDocType(string Extension)
        {
            try
            {
                List<string> officeFormats = new List<string>() { ".msg" };

                return officeFormats.Contains(Extension.ToLower());
            }
            catch(Exception ex)
            {

                Logger(ex.Message, ex.StackTrace, "OfficeGlobals.IsOutlookDocType", false, true, false, ErrorType.CriticalError);

                return false;
            }
        }

        /// <summary>
        /// Case-insensitive match against a fixed list of dotted extensions; a null extension
        /// throws NullReferenceException to the caller.
        /// </summary>
        public bool IsWordDocType(string Extension)
        {
            List<string> officeFormats = new List<string>() { ".docx", ".doc", ".dotx", ".dot", ".dotm", ".docm" };

            return officeFormats.Contains(Extension.ToLower());

        }
        /// <summary>
        /// Same rules as IsWordDocType, applied to spreadsheet extensions.
        /// </summary>
        public bool IsExcelDocument(string Extension)
        {
            List<string> officeFormats = new List<string>() { ".xlsx", ".xls", ".xlsm", ".xltx", ".xlt", ".xltm" };

            return officeFormats.Contains(Extension.ToLower());
        }
        /// <summary>
        /// Same rules as IsWordDocType, applied to presentation extensions.
        /// </summary>
        public bool IsPowerpointFormat(string Extension)
        {
            List<string> officeFormats = new List<string>() { ".pptx", ".ppt", ".potx", ".potm", ".ppsx", ".pot", ".ppsm" };

            return officeFormats.Contains(Extension.ToLower());
        }

        /// <summary>
        /// Chooses an icon for a supporting document on a ribbon menu. A non-empty OfficeColour
        /// gives a 25x25 bitmap filled with that HTML colour. A Word file whose QuestionnaireURL is
        /// not empty gives the AutomatedDoc image, and a PDF gives the Acrobat image. Otherwise the
        /// method returns null and leaves a built-in OfficeImageId on dItem, falling back to
        /// FileLinksToFiles. Any exception, such as an unparsable colour, returns null.
        /// </summary>
        public Image CreateColouredImage(
            GalteniaCTXDataService.SupportingDocumentInformation supportingDoc,
            Microsoft.Office.Tools.Ribbon.RibbonMenu dItem)
        {
            try
            {

                if (!string.IsNullOrEmpty(supportingDoc.OfficeColour))
                {
                    Image img = new Bitmap(25, 25);
                    using (var gfx = Graphics.FromImage(img))
                    {
                        // ColorTranslator.FromHtml accepts forms such as #RRGGBB or a named
                        // colour; an invalid string throws and ends in the catch.
                        gfx.Clear(ColorTranslator.FromHtml(supportingDoc.OfficeColour));
                    }
                    return img;
                }


                if (IsWordDocType(supportingDoc.Extension))
                {

                    // A null QuestionnaireURL also differs from the empty string, so it too
                    // selects the automated image.
                    if (supportingDoc.QuestionnaireURL != "")
                    {

                        return SydeNia.Properties.Resources.AutomatedDoc;
                    }


                    dItem.OfficeImageId = "FileSaveAsWord97_2003";
                }

                if (IsPowerpointFormat(supportingDoc.Extension)) dItem.OfficeImageId = "FileSaveAsPowerPoint97_2003";
                if (IsExcelDocument(supportingDoc.Extension)) dItem.OfficeImageId = "FileSaveAsExcel97_2003";
                if (IsOutlookDocType(supportingDoc.Extension)) dItem.OfficeImageId = "GoToMail";

                // The PDF check runs after the image ID assignments but returns a bitmap, so for a
                // PDF the caller gets an image rather than an ID.
                if (supportingDoc.Extension.ToLower() == ".pdf")
                    return SydeNia.Properties.Resources.Adobe_Acrobat;

                // Applies only when no ID is present; a null ID counts as empty, and an ID already
                // on the item from before this call is kept.
                if (dItem.OfficeImageId.ToStringOrNullToDefault("") == "") dItem.OfficeImageId = "FileLinksToFiles";



                return null;

            }
            catch { return null; }
        }

        /// <summary>
        /// Same selection as the menu overload, applied to a ribbon button.
        /// </summary>
        public Image CreateColouredImage(
        GalteniaCTXDataService.SupportingDocumentInformation supportingDoc,
        Microsoft.Office.Tools.Ribbon.RibbonButton dItem)
        {
            try
            {

                if (!string.IsNullOrEmpty(supportingDoc.OfficeColour))
                {
                    Image img = new Bitmap(25, 25);
                    using (var gfx = Graphics.FromImage(img))
                    {
                        gfx.Clear(ColorTranslator.FromHtml(supportingDoc.OfficeColour));
                    }
                    return img;
                }


                if (IsWordDocType(supportingDoc.Extension))
                {

                    if (supportingDoc.QuestionnaireURL != "")
                    {

                        return SydeNia.Properties.Resources.AutomatedDoc;
                    }


                    dItem.OfficeImageId = "FileSaveAsWord97_2003";
                }

                if (IsPowerpointFormat(supportingDoc.Extension)) dItem.OfficeImageId = "FileSaveAsPowerPoint97_2003";
                if (IsExcelDocument(supportingDoc.Extension)) dItem.OfficeImageId = "FileSaveAsExcel97_2003";
                if (IsOutlookDocType(supportingDoc.Extension)) dItem.OfficeImageId = "GoToMail";

                if (supportingDoc.Extension.ToLower() == ".pdf")
                    return SydeNia.Properties.Resources.Adobe_Acrobat;


                // As in the menu overload, an ID already on the button, whether set by this call
                // or earlier, is kept.
                if (dItem.OfficeImageId.ToStringOrNullToDefault("") == "") dItem.OfficeImageId = "FileLinksToFiles";

                return null;

            }
            catch { return null; }
        }


    }
}
