/*
 * Builds the add-in's settings from two registry hives and writes the user's share back.
 * LoadRegistrySettings reads the HKLM key first and the HKCU key second into shared OfficeGlobals
 * fields. It then merges the two web roots and site lists, derives the data service URL from the
 * chosen root, and only then calls CleanUpOldKeys and LoadUser, which see the merged fields.
 * SaveRegistrySettings and SaveRegistrySetting write only under HKCU, as strings.
 * CreateRegistryString reports the merged in-memory values, not the raw registry contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// The key under HKLM that 005_BraviZo writes (machine settings) and the same key under
        /// HKCU that holds the user's own values (chosen site, window sizes, debug mode, cached
        /// logins).
        /// </summary>
        public const string RegistryKeyPath = "SOFTWARE\\Galtenia\\tortedex";

        /// <summary>
        /// Reads the machine settings, then the user's values over them, and loads the cached login
        /// of the resulting web root. A value that is missing or does not parse keeps the field's
        /// current value.
        /// </summary>
        public void LoadRegistrySettings()
        {
            // CriticalError with all three flags false only reaches the debug temp log (and the
            // server when LogAllEvents is set) and leaves LastSeriousError alone. It also runs
            // before DebugMode is read below, so it follows whatever DebugMode was before this
            // call.
            Logger("LoadRegistrySettings", "", "OfficeGlobals.LoadRegistrySettings", false, false, false, ErrorType.CriticalError);
            try
            {
                // Kept in a local rather than a field so the merge further down can still choose
                // between the machine and the user root.
                string machineWebRoot = "";
                // OpenSubKey opens read-only and gives null when the key is absent; in that case
                // none of the machine fields below are touched.
                using (RegistryKey LMKey = Registry.LocalMachine.OpenSubKey(RegistryKeyPath))
                {
                    if (LMKey != null)
                    {
                        machineWebRoot = LMKey.GetValue("GalteniaCTX_WebRoot", "").ToStringOrNullToDefault("");
                        // A missing value reads as the default "0", so ForceSiteURL is false
                        // unless the machine sets it.
                        ForceSiteURL = LMKey.GetValue("GalteniaCTX_ForcedCTXURL", "0").ToBooleanOrNullToDefault(false);
                        GalteniaCTX_SiteList = LMKey.GetValue("GalteniaCTX_SiteList", "").ToStringOrNullToDefault("");
                        // These two pass the field's current value as the fallback, while the
                        // ForceSiteURL line above passes false, so a bad value here leaves the
                        // field as it was.
                        AllowAllDocumentDownloads = LMKey.GetValue("GalteniaCTX_AllDocuments", "0").ToBooleanOrNullToDefault(AllowAllDocumentDownloads);
                        UseAutoValidation = LMKey.GetValue("GalteniaCTX_UseAutoValidation", "true").ToBooleanOrNullToDefault(UseAutoValidation);
                        GalteniaCTX_NTLM = LMKey.GetValue("GalteniaCTX_NTLM", "").ToStringOrNullToDefault("");
                        GalteniaCTX_AuthMode = LMKey.GetValue("GalteniaCTX_AuthMode", "0").ToIntOrNullToDefault(0);
                        // Both the registry default and the fallback are the current text, so a
                        // missing or blank value keeps the built-in label.
                        LoadingText = LMKey.GetValue("GalteniaCTX_LoadingText", LoadingText).ToStringOrWhitespaceToDefault(LoadingText);
                        LoginText = LMKey.GetValue("GalteniaCTX_LoginText", LoginText).ToStringOrWhitespaceToDefault(LoginText);
                    }
                }

                // Empty unless HKCU holds a root; the merge below treats "" as "the user has not
                // chosen a site".
                string userWebRoot = "";
                using (RegistryKey CUKey = Registry.CurrentUser.OpenSubKey(RegistryKeyPath))
                {
                    if (CUKey != null)
                    {
                        userWebRoot = CUKey.GetValue("GalteniaCTX_WebRoot", "").ToStringOrNullToDefault("");
                        GalteniaCTX_UserSiteList = CUKey.GetValue("GalteniaCTX_UserSiteList", "").ToStringOrNullToDefault("");
                        // Unlike the machine flags, DebugMode falls back to false, so deleting the
                        // value turns debug logging off at the next load.
                        DebugMode = CUKey.GetValue("GalteniaCTX_DebugMode", "false").ToBooleanOrNullToDefault(false);
                        // CTXZoom keeps its current value on a missing entry; the window sizes and
                        // positions below fall back to 0 instead.
                        CTXZoom = CUKey.GetValue("GalteniaCTX_CTXZoom", "").ToIntOrNullToDefault(CTXZoom);

                        // SaveRegistrySetting can write "" for these values, and "" then loads as
                        // the 0 fallback.
                        CTXControlWidth = CUKey.GetValue("GalteniaCTX_CTXControlWidth", "").ToIntOrNullToDefault(0);
                        CTXControlHeight = CUKey.GetValue("GalteniaCTX_CTXControlHeight", "").ToIntOrNullToDefault(0);
                        CTXPositionLeft = CUKey.GetValue("GalteniaCTX_CTXPositionLeft", "").ToIntOrNullToDefault(0);
                        CTXPositionTop = CUKey.GetValue("GalteniaCTX_CTXPositionTop", "").ToIntOrNullToDefault(0);
                        CTXWindowState = CUKey.GetValue("GalteniaCTX_CTXWindowState", "").ToIntOrNullToDefault(0);

                        AutomationControlWidth = CUKey.GetValue("GalteniaCTX_AutomationControlWidth", "").ToIntOrNullToDefault(0);
                        AutomationControlHeight = CUKey.GetValue("GalteniaCTX_AutomationControlHeight", "").ToIntOrNullToDefault(0);
                        AutomationPositionLeft = CUKey.GetValue("GalteniaCTX_AutomationPositionLeft", "").ToIntOrNullToDefault(0);
                        AutomationPositionTop = CUKey.GetValue("GalteniaCTX_AutomationPositionTop", "").ToIntOrNullToDefault(0);
                        AutomationWindowState = CUKey.GetValue("GalteniaCTX_AutomationWindowState", "").ToIntOrNullToDefault(0);

                        CommentBoxWidth = CUKey.GetValue("GalteniaCTX_CommentBoxWidth", "").ToIntOrNullToDefault(0);
                        CommentBoxHeight = CUKey.GetValue("GalteniaCTX_CommentBoxHeight", "").ToIntOrNullToDefault(0);
                        CommentBoxPositionLeft = CUKey.GetValue("GalteniaCTX_CommentBoxPositionLeft", "").ToIntOrNullToDefault(0);
                        CommentBoxPositionTop = CUKey.GetValue("GalteniaCTX_CommentBoxPositionTop", "").ToIntOrNullToDefault(0);

                        PreviewWidth = CUKey.GetValue("GalteniaCTX_PreviewWidth", "").ToIntOrNullToDefault(0);
                        PreviewHeight = CUKey.GetValue("GalteniaCTX_PreviewHeight", "").ToIntOrNullToDefault(0);
                        PreviewPositionLeft = CUKey.GetValue("GalteniaCTX_PreviewPositionLeft", "").ToIntOrNullToDefault(0);
                        PreviewPositionTop = CUKey.GetValue("GalteniaCTX_PreviewPositionTop", "").ToIntOrNullToDefault(0);

                        // Written by the data room editor as "app=claim|app=claim".
                        ApplicationTestClaims.Clear();
                        // The claims are cleared only when the HKCU key exists, so without it any
                        // earlier claims stay. For example "12=40|7=x|3" gives just {12: 40},
                        // because "7=x" fails to parse and "3" has no '='. A repeated application
                        // ID keeps its last claim.
                        foreach (string pair in CUKey.GetValue("GalteniaCTX_TestClaims", "").ToStringOrNullToDefault("").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            string[] parts = pair.Split('=');
                            // Length 2 rejects a pair with more than one '=', such as "1=2=3".
                            if (parts.Length == 2 && int.TryParse(parts[0], out int appID) && int.TryParse(parts[1], out int claimID))
                                ApplicationTestClaims[appID] = claimID;
                        }
                    }
                }

                // The user's own choice of site wins unless the machine forces its web root.
                GalteniaCTX_WebRoot = (ForceSiteURL || userWebRoot == "") ? machineWebRoot : userWebRoot;

                // The sites the user added (AddConnectionSite) follow the machine's list.
                if (GalteniaCTX_UserSiteList != "")
                {
                    // Example: a machine list "a,b," and a user list "c" give "a,b" + "," + "c" =
                    // "a,b,c". An empty machine list gives ",c", which TrimStart turns into "c".
                    // Duplicates between the two lists are kept.
                    GalteniaCTX_SiteList = (GalteniaCTX_SiteList.Trim().TrimEnd(',') + "," + GalteniaCTX_UserSiteList).TrimStart(',');
                }

                // An empty root leaves GalteniaCTX_DataWebserviceURL as it was rather than
                // building a URL from "".
                if (GalteniaCTX_WebRoot != "")
                {
                    GalteniaCTX_DataWebserviceURL = GalteniaMethods.CombineURLParts(GalteniaCTX_WebRoot, "webservices/syseroctxdataservice.asmx");
                }

                // Both calls come after the web root is settled; moving LoadUser above the merge
                // would load the login for the wrong site.
                CleanUpOldKeys();
                LoadUser();
            }
            catch (Exception ex)
            {
                // isSilentCrash sends the error to the server and sets LastSeriousError. Fields
                // read before the failure keep their new values, but the merge and LoadUser are
                // skipped.
                Logger("LoadRegistrySettings Error : " + ex.Message, ex.StackTrace, "OfficeGlobals.LoadRegistrySettings", false, false, true, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Writes the user's values (the web root in use, debug mode, window sizes and positions)
        /// to HKCU. The machine values are BraviZo's and are never written here.
        /// </summary>
        public void SaveRegistrySettings()
        {
            try
            {
                // CreateSubKey opens the key writable, or creates it when it is missing.
                using (RegistryKey SOKey = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                {
                    // A null root is stored as "", which the loader reads as no user choice, so
                    // the machine root applies next time.
                    SOKey.SetValue("GalteniaCTX_WebRoot", GalteniaCTX_WebRoot ?? "");
                    // bool.ToString writes "True" or "False". All numbers below are also stored as
                    // strings, which the loader reads with the same string conversions.
                    SOKey.SetValue("GalteniaCTX_DebugMode", DebugMode.ToString());
                    SOKey.SetValue("GalteniaCTX_CTXZoom", CTXZoom.ToString());

                    SOKey.SetValue("GalteniaCTX_CTXControlWidth", CTXControlWidth.ToString());
                    SOKey.SetValue("GalteniaCTX_CTXControlHeight", CTXControlHeight.ToString());
                    SOKey.SetValue("GalteniaCTX_CTXPositionLeft", CTXPositionLeft.ToString());
                    SOKey.SetValue("GalteniaCTX_CTXPositionTop", CTXPositionTop.ToString());
                    SOKey.SetValue("GalteniaCTX_CTXWindowState", CTXWindowState.ToString());

                    SOKey.SetValue("GalteniaCTX_AutomationControlWidth", AutomationControlWidth.ToString());
                    SOKey.SetValue("GalteniaCTX_AutomationControlHeight", AutomationControlHeight.ToString());
                    SOKey.SetValue("GalteniaCTX_AutomationPositionLeft", AutomationPositionLeft.ToString());
                    SOKey.SetValue("GalteniaCTX_AutomationPositionTop", AutomationPositionTop.ToString());
                    SOKey.SetValue("GalteniaCTX_AutomationWindowState", AutomationWindowState.ToString());

                    SOKey.SetValue("GalteniaCTX_CommentBoxWidth", CommentBoxWidth.ToString());
                    SOKey.SetValue("GalteniaCTX_CommentBoxHeight", CommentBoxHeight.ToString());
                    SOKey.SetValue("GalteniaCTX_CommentBoxPositionLeft", CommentBoxPositionLeft.ToString());
                    SOKey.SetValue("GalteniaCTX_CommentBoxPositionTop", CommentBoxPositionTop.ToString());

                    SOKey.SetValue("GalteniaCTX_PreviewWidth", PreviewWidth.ToString());
                    SOKey.SetValue("GalteniaCTX_PreviewHeight", PreviewHeight.ToString());
                    SOKey.SetValue("GalteniaCTX_PreviewPositionLeft", PreviewPositionLeft.ToString());
                    SOKey.SetValue("GalteniaCTX_PreviewPositionTop", PreviewPositionTop.ToString());
                }
            }
            catch (Exception ex)
            {
                // Settings written before the failure stay written; the rest are skipped for this
                // save.
                Logger("SaveRegistrySettings Error : " + ex.Message, ex.StackTrace, "OfficeGlobals.SaveRegistrySettings", false, false, true, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Writes one user value to HKCU; an empty value (as the Word add-in writes at start-up for
        /// the window sizes) makes the loader fall back to the default.
        /// </summary>
        public void SaveRegistrySetting(string Name, string Value)
        {
            try
            {
                using (RegistryKey SOKey = Registry.CurrentUser.CreateSubKey(RegistryKeyPath))
                {
                    // A null value is stored as "" rather than passed to SetValue.
                    SOKey.SetValue(Name, Value ?? "");
                }
            }
            catch (Exception ex)
            {
                // The value name goes into the message so the failing setting can be identified in
                // the log.
                Logger("SaveRegistrySetting Error : " + Name + " - " + ex.Message, ex.StackTrace, "OfficeGlobals.SaveRegistrySetting", false, false, true, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// The settings in force, one "name: value" per line, for the login form's debug text.
        /// </summary>
        public string CreateRegistryString()
        {
            // These are the fields after merging: the root in use, the machine list with the user
            // sites appended, and the login state from LoadUser.
            List<string> lines = new List<string>
            {
                "Version: " + GetVersion(),
                "ServerVersion: " + ServerVersion,
                "GalteniaCTX_WebRoot: " + GalteniaCTX_WebRoot,
                "GalteniaCTX_DataWebserviceURL: " + GalteniaCTX_DataWebserviceURL,
                "GalteniaCTX_SiteList: " + GalteniaCTX_SiteList,
                "GalteniaCTX_UserSiteList: " + GalteniaCTX_UserSiteList,
                "GalteniaCTX_ForcedCTXURL: " + ForceSiteURL,
                "GalteniaCTX_AuthMode: " + GalteniaCTX_AuthMode,
                "GalteniaCTX_NTLM: " + GalteniaCTX_NTLM,
                "GalteniaCTX_AllDocuments: " + AllowAllDocumentDownloads,
                "GalteniaCTX_UseAutoValidation: " + UseAutoValidation,
                "GalteniaCTX_DefaultCompanyID: " + GalteniaCTX_DefaultCompanyID,
                "GalteniaBPM_Email: " + GalteniaBPM_Email,
                "LoginAsUser: " + LoginAsUser,
                "DebugMode: " + DebugMode
            };
            // Joined with Environment.NewLine, giving one "name: value" per line and no trailing
            // newline.
            return string.Join(Environment.NewLine, lines);
        }
    }
}
