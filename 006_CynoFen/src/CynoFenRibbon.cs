/*
 * Drives a ribbon that moves between four visual states (loading, login, main tabs, and a
 * not-enabled notice) and performs a full load on a worker thread. On load it registers its
 * handlers on the shared AppGlobals.officeGlobals object, so other code can call back to log out,
 * refresh lists, force a refresh or allow window activation. FullRibbonLoad first shows the
 * loading state on the calling thread. It then starts a thread that takes thisLockAll, checks
 * authentication, hides controls the user lacks permission for, runs WebServiceCalls and
 * LoadRibbonButtons under the InProgressLoad flag, and finally reveals the main tabs. Every
 * visibility and label change goes through SetVisible or SetLabelText, and failures are logged as
 * critical errors rather than rethrown.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;

using System.Diagnostics;

namespace CynoFen
{
    public partial class CynoFenRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        #region Global Objects
        const int MaxRibbonString = 1024;

        IEnumerable<int> companyList;
        Dictionary<string, string> DisplayValues;
        /// <summary>
        /// Fallback values for LoadRibbonButtons, used when FullRibbonLoad receives an empty
        /// documentIDSetting.
        /// </summary>
        string CachedEWSSetting;
        string CachedAdminCoGUID;

        public dynamic DataRoomList;
        public DateTime LastListLoad;


        /// <summary>
        /// Event-handler form that forwards to the parameterless ForceRefresh; it is registered on
        /// officeGlobals so shared code can trigger a refresh.
        /// </summary>
        public void ForceRefresh(Object sender, EventArgs args)
        {
            ForceRefresh();
        }

        /// <summary>
        /// Registers this ribbon's handlers on officeGlobals and puts the ribbon into the loading
        /// state, with only grpLoading shown until FullRibbonLoad finishes.
        /// </summary>
        private void CynoFenRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            try
            {
                AppGlobals.officeGlobals.AppLogout = Logout;
                AppGlobals.officeGlobals.RefreshLists = RefreshLists;
                AppGlobals.officeGlobals.ForceRefresh = ForceRefresh;
                AppGlobals.officeGlobals.SetActivateWindow = SetActivateWindow;
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetLabelText(btnHomeLoading, AppGlobals.officeGlobals.LoadingText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(tabOptions, false);
                AppGlobals.officeGlobals.SetVisible(grpLoading, true);
                AppGlobals.officeGlobals.SetVisible(grpLogin, false);
            }
            catch (Exception x)
            {
                // Errors are logged and not rethrown, so the ribbon still loads even if setup
                // fails partway.
                AppGlobals.officeGlobals.Logger("Error ribbon " + x.Message, x.StackTrace, "CynoFenRibbon.CynoFenRibbon_Load", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Event-handler form that calls RefreshLists with false.
        /// </summary>
        public void RefreshLists(Object sender, EventArgs args)
        {
            RefreshLists(false);
        }

        /// <summary>
        /// Copies the event's Allow flag into the static ThisAddIn.AllowActivateWindow.
        /// </summary>
        public void SetActivateWindow(Object sender, OfficeGlobals.ActivateWindowEventArgs args)
        {
            ThisAddIn.AllowActivateWindow = args.Allow;
        }
        #endregion Global Objects

        #region Class Procedures
        /// <summary>
        /// Returns the ribbon to the login state: only grpLogin shown and the login label reset.
        /// The sender and args are not read, so FullRibbonLoad calls it with nulls.
        /// </summary>
        public void Logout(Object sender, EventArgs args)
        {
            try
            {
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(tabOptions, false);
                AppGlobals.officeGlobals.SetVisible(grpLoading, false);
                AppGlobals.officeGlobals.SetVisible(grpLogin, true);
            }
            catch (Exception x)
            {
                AppGlobals.officeGlobals.Logger("Error Logout " + x.Message, x.StackTrace, "CynoFenRibbon.Logout", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public void DisableProfile()
        {
            // Hides only the profile button.
            AppGlobals.officeGlobals.SetVisible(btnProfile, false);
        }

        /// <summary>
        /// Hides both the save-existing button and its dropdown.
        /// </summary>
        public void DisableAddExisting()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
            }
            catch (Exception x)
            {
                AppGlobals.officeGlobals.Logger("Error DisableAddExisting " + x.Message, x.StackTrace, "CynoFenRibbon.DisableAddExisting", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Hides the save, submit and comments controls on both the home group and the tab, then
        /// hides save-existing through DisableAddExisting.
        /// </summary>
        public void DisableSave()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(btnSave, false);
                AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
                AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                AppGlobals.officeGlobals.SetVisible(btnCommentsHome, false);
                AppGlobals.officeGlobals.SetVisible(btnCommentsTab, false);
                AppGlobals.officeGlobals.SetVisible(btnTabSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);
                DisableAddExisting();
            }
            catch (Exception x)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSave " + x.Message, x.StackTrace, "CynoFenRibbon.DisableSave", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Returns as soon as the worker thread starts, so callers do not wait for the load.
        /// documentIDSetting and extractedAdminGuid go to LoadRibbonButtons only when
        /// loadRibbonButtons is true. noPresentationMode adds a DisableSave call at the end.
        /// </summary>
        public void FullRibbonLoad(string stackTrace, bool loadRibbonButtons, string documentIDSetting, string extractedAdminGuid, bool noPresentationMode = false)
        {
            try
            {
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetLabelText(btnHomeLoading, AppGlobals.officeGlobals.LoadingText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(tabOptions, false);
                AppGlobals.officeGlobals.SetVisible(grpLoading, true);
                AppGlobals.officeGlobals.SetVisible(grpLogin, false);
                // grpNotEnabled is hidden here too, so a no-access notice from an earlier load is
                // cleared before the new attempt.
                AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
            }
            catch (Exception x)
            {
                AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (1) " + x.Message, x.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }

            System.Threading.Thread t = new System.Threading.Thread(delegate ()
            {
                // The lock makes overlapping FullRibbonLoad calls run their thread bodies one
                // after another, not interleaved.
                lock (thisLockAll)
                {
                    System.Diagnostics.Debug.WriteLine("Full Ribbon Non Async " + Environment.NewLine + Environment.StackTrace);

                    if (!AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Powerpoint))
                    {
                        try
                        {
                            // A failed authentication check shows the login state instead of the
                            // main tabs; the loading group is still hidden further down.
                            Logout(null, null);
                        }
                        catch (Exception x)
                        {
                            AppGlobals.officeGlobals.Logger("Error Removing Privilages " + "FullRibbonLoad (2) " + x.Message, x.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, true, true, OfficeGlobals.ErrorType.CriticalError);
                        }
                    }
                    else
                    {
                        //check user privilages
                        if (!AppGlobals.officeGlobals.CheckUserPermission("AllowViewLists"))
                        {
                            AppGlobals.officeGlobals.SetVisible(mnuLists, false);
                            AppGlobals.officeGlobals.SetVisible(mnuListsTabs, false);
                        }

                        if (!AppGlobals.officeGlobals.CheckUserPermission("AllowSearch"))
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
                            AppGlobals.officeGlobals.SetVisible(btnSearch, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                            AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                        }
                        //end of privilages

                        try
                        {
                            // When InProgressLoad is already set, the web calls and button loading
                            // are skipped, but the visibility steps below still run.
                            if (!InProgressLoad)
                            {
                                InProgressLoad = true;
                                WebServiceCalls(stackTrace);

                                // An empty company dropdown after WebServiceCalls is treated as no
                                // access. The return leaves the thread delegate and releases the
                                // lock, skipping the visibility and noPresentationMode steps.
                                // AbortLoadNoAccess has already hidden the loading group.
                                if (ddlCompany.Items.Count == 0)
                                {
                                    AbortLoadNoAccess();
                                    InProgressLoad = false;
                                    return;
                                }
                                if (loadRibbonButtons)
                                {
                                    // Both values are replaced together. For example, a call with
                                    // "" and an admin GUID uses CachedEWSSetting and
                                    // CachedAdminCoGUID and ignores the GUID that was passed in.
                                    if (documentIDSetting == "")
                                    {
                                        documentIDSetting = CachedEWSSetting;
                                        extractedAdminGuid = CachedAdminCoGUID;
                                    }
                                    LoadRibbonButtons(documentIDSetting, extractedAdminGuid);
                                }

                                AppGlobals.officeGlobals.Logger("After Main load suquence", "", "CynoFenRibbon.FullRibbonLoad");
                                // If WebServiceCalls or LoadRibbonButtons throws, this line is not
                                // reached and the catch below clears the flag instead.
                                InProgressLoad = false;
                            }
                        }
                        catch (Exception x)
                        {
                            AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (3) " + x.Message, x.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                            InProgressLoad = false;
                        }

                        // Runs after the load step whether it succeeded, was skipped, or threw, so
                        // the main tab is shown in each of those cases.
                        try
                        {
                            AppGlobals.officeGlobals.Logger("Begin setting visibilities", "", "CynoFenRibbon.FullRibbonLoad");
                            // The home tab stays hidden when HideHomeTab is set, while tabOptions
                            // is always shown.
                            AppGlobals.officeGlobals.SetVisible(GalteniaCTX, !AppGlobals.officeGlobals.HideHomeTab);
                            AppGlobals.officeGlobals.SetVisible(tabOptions, true);
                            AppGlobals.officeGlobals.SetVisible(grpLogin, false);
                            AppGlobals.officeGlobals.Logger("End setting visibilities", "", "CynoFenRibbon.FullRibbonLoad");
                        }
                        catch (Exception x)
                        {
                            AppGlobals.officeGlobals.Logger("Error Completing Authentication " + "FullRibbonLoad (4) " + x.Message, x.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, true, true, OfficeGlobals.ErrorType.CriticalError);
                        }
                    }

                    // Runs on both the authenticated and the logged-out paths, so the loading
                    // group does not stay visible after either.
                    try
                    {
                        AppGlobals.officeGlobals.Logger("Hiding loading group start", "", "CynoFenRibbon.FullRibbonLoad");
                        AppGlobals.officeGlobals.SetVisible(grpLoading, false);
                        AppGlobals.officeGlobals.Logger("Hiding loading group end", "", "CynoFenRibbon.FullRibbonLoad");
                    }
                    catch (Exception x)
                    {
                        AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (5) " + x.Message, x.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                    }

                    // Applied last and regardless of the authentication result, so save and submit
                    // controls stay hidden in this mode.
                    if (noPresentationMode)
                    {
                        AppGlobals.officeGlobals.Logger("No Doc mode", "", "CynoFenRibbon.FullRibbonLoad");
                        DisableSave();
                    }

                    AppGlobals.officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "CynoFenRibbon.FullRibbonLoad");
                }
            });

            t.Start();
        }

        /// <summary>
        /// Leaves grpNotEnabled as the only visible group, hiding the main tabs and both the
        /// loading and login groups.
        /// </summary>
        private void AbortLoadNoAccess()
        {
            AppGlobals.officeGlobals.SetVisible(tabOptions, false);
            AppGlobals.officeGlobals.SetVisible(grpLoading, false);
            AppGlobals.officeGlobals.SetVisible(grpLogin, false);
            AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);

            AppGlobals.officeGlobals.SetVisible(grpNotEnabled, true);

        }
        #endregion Class Procedures
    }
}
