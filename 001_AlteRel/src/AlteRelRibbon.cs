/*
 * Switches an Office ribbon between logged-out, loading, loaded and not-enabled states by setting
 * control labels and visibility through AppGlobals.officeGlobals. The Load handler registers this
 * ribbon's methods as callbacks on officeGlobals and shows the loading group. FullRibbonLoad
 * resets the ribbon to loading, then does the rest on a new thread under a lock. That thread
 * checks authentication, hides controls the user lacks permission for, runs the web-service load,
 * and then reveals the tabs or falls back to the not-enabled group. Each method logs its failures
 * as CriticalError instead of rethrowing them.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using WPFSharedLibrary;
using System.Threading;

namespace AlteRel
{
    public partial class AlteRelRibbon : RibbonBase
    {
        private const int MaxRibbonString = 1024;
        private System.Collections.Generic.IEnumerable<int> companyList;
        private System.Collections.Generic.Dictionary<string, string> DisplayValues;
        /// <summary>
        /// FullRibbonLoad falls back to this value, together with CachedAdminCoGUID, when it is
        /// called with an empty documentIDSetting.
        /// </summary>
        public string CachedEWSSetting;
        private string CachedAdminCoGUID;
        public dynamic DataRoomList;
        public DateTime LastListLoad;

        /// <summary>
        /// Assigns this ribbon's methods as delegates on officeGlobals so shared code can trigger
        /// logout, list refresh, forced refresh and window activation. It then puts the ribbon into
        /// the loading state, with the login group and both tabs hidden.
        /// </summary>
        private void AlteRelRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            try
            {
                //Specify events for ribbon controls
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
            catch (Exception exc)
            {
                // A failure here is logged and not rethrown, so the ribbon load event does not
                // raise an exception.
                AppGlobals.officeGlobals.Logger("Error ribbon " + exc.Message, "AlteRelRibbon.AlteRelRibbon_Load", exc.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Lets the parameterless ForceRefresh be attached where an (object, EventArgs) handler is
        /// expected; both arguments are ignored.
        /// </summary>
        public void ForceRefresh(object sender, EventArgs args)
        {
            ForceRefresh();
        }

        /// <summary>
        /// Leaves the login group as the only visible one of the four groups and tabs touched here.
        /// FullRibbonLoad calls it with nulls because the arguments are unused.
        /// </summary>
        public void Logout(object sender,EventArgs args)
        {
            try
            {
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(tabOptions, false);
                AppGlobals.officeGlobals.SetVisible(grpLoading, false);
                AppGlobals.officeGlobals.SetVisible(grpLogin, true);
            }
            catch (Exception exc)
            {
                AppGlobals.officeGlobals.Logger("Error Logout " + exc.Message, "AlteRelRibbon.Logout", exc.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Unlike the other Disable methods, this one has no catch, so an exception from SetVisible
        /// reaches the caller.
        /// </summary>
        public void DisableProfile()
        {
            AppGlobals.officeGlobals.SetVisible(btnProfile, false);
        }

        public void DisableAddExisting()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
            }
            catch (Exception exc)
            {
                AppGlobals.officeGlobals.Logger("Error DisableAddExisting " + exc.Message, "AlteRelRibbon.DisableAddExisting", exc.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Hides the save, submit and comments controls in both their home and tab forms, then
        /// calls DisableAddExisting, so one call removes every save path. DisableAddExisting
        /// catches its own errors, so they do not reach the catch here.
        /// </summary>
        public void DisableSave()
        {
            try
            {
                //save buttons go away and dropdown items go away

                //Save
                AppGlobals.officeGlobals.SetVisible(btnSave, false);
                AppGlobals.officeGlobals.SetVisible(btnTabSave, false);

                //Save and Submit
                AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                AppGlobals.officeGlobals.SetVisible(btnTabSubmit, false);

                AppGlobals.officeGlobals.SetVisible(btnCommentsHome, false);
                AppGlobals.officeGlobals.SetVisible(btnCommentsTab, false);

                AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);

                AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);

                DisableAddExisting();
            }
            catch (Exception exc)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSave " + exc.Message, "AlteRelRibbon.DisableSave", exc.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Only the reset to the loading state runs on the caller's thread; the authentication
        /// check and data load run on a new thread. The ribbon is therefore not loaded yet when
        /// this method returns.
        /// </summary>
        public void FullRibbonLoad(string stackTrace, bool loadRibbonButtons, string documentIDSetting, string extractedAdminGuid, bool noSheetMode = false)
        {
            try
            {

                // Repeats the Load handler's starting state and also hides grpNotEnabled, which
                // clears a previous no-access result before the new attempt.
                AppGlobals.officeGlobals.SetLabelText(btnLogin, AppGlobals.officeGlobals.LoginText);
                AppGlobals.officeGlobals.SetLabelText(btnHomeLoading, AppGlobals.officeGlobals.LoadingText);
                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
                AppGlobals.officeGlobals.SetVisible(tabOptions, false);
                AppGlobals.officeGlobals.SetVisible(grpLoading, true);
                AppGlobals.officeGlobals.SetVisible(grpLogin, false);
                AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
            }
            catch (Exception exc)
            {
                AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (1) " + exc.Message, exc.StackTrace, "AlteRel.FullRibbonLoad", false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
         
            // Every call starts its own thread. The lock makes a second call wait for the first to
            // finish instead of loading in parallel.
            new Thread((ThreadStart)(() =>
            {
                lock (thisLockAll)
                {
                        // When authentication fails, Logout shows the login group. The loading
                        // group is still hidden further down, because that step runs in both
                        // branches.
                        if (!AppGlobals.officeGlobals.CheckAuthentication(SydeNia.OfficeGlobals.OfficeAppType.Excel))
                        {
                        try
                        {
                            Logout(null, null);
                        }
                        catch (Exception exc)
                        {
                            AppGlobals.officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + exc.Message, exc.StackTrace, "AlteRel.FullRibbonLoad", false, true, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                        }
                    }
                        else
                        {

                            //Lists
                            if (!AppGlobals.officeGlobals.CheckUserPermission("AllowViewLists", true))
                            {
                                // Permission checks only hide controls. Nothing in this file makes
                                // these controls visible again.
                                AppGlobals.officeGlobals.SetVisible(mnuLists, false);
                                AppGlobals.officeGlobals.SetVisible(mnuListsTabs, false);
                            }

                        //Search
                            if (!AppGlobals.officeGlobals.CheckUserPermission("AllowSearch", true))
                            {
                                AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
                                AppGlobals.officeGlobals.SetVisible(btnSearch, false);
                                AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                                AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                            }


                            try
                            {
                                // InProgressLoad is set and cleared only inside the lock, so a
                                // call that reaches this point finds it false; a load that throws
                                // clears it in the catch below.
                                if (!InProgressLoad)
                                {
                                    //load the main ribbon buttons
                                    InProgressLoad = true;

                                    // The company dropdown is checked straight after
                                    // WebServiceCalls, and an empty list is treated as no access.
                                    WebServiceCalls(stackTrace);

                                    if (ddlCompany.Items.Count == 0)
                                    {
                                        // AbortLoadNoAccess has no catch of its own, so an
                                        // exception from it lands in the catch below, which clears
                                        // InProgressLoad.
                                        AbortLoadNoAccess();
                                        InProgressLoad = false;
                                        // This returns from the thread's lambda and releases the
                                        // lock. It skips the visibility step, the loading-group
                                        // hide and the noSheetMode handling; AbortLoadNoAccess has
                                        // already hidden the loading group.
                                        return;
                                    }

                                    //load ribbon buttons
                                    if (loadRibbonButtons)
                                    {
                                        // Only an empty string triggers the fallback, so a null
                                        // documentIDSetting is passed on unchanged. For example,
                                        // FullRibbonLoad(st, true, "", g) loads with
                                        // CachedEWSSetting and CachedAdminCoGUID and ignores g.
                                        if (documentIDSetting == "")
                                        {
                                            documentIDSetting = CachedEWSSetting;
                                            extractedAdminGuid = CachedAdminCoGUID;
                                        }

                                        LoadRibbonButtons(documentIDSetting, extractedAdminGuid);
                                    }

                                    AppGlobals.officeGlobals.Logger("After Main load sequence", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);

                                    // If WebServiceCalls or LoadRibbonButtons throws, the catch
                                    // below clears the flag instead.
                                    InProgressLoad = false;
                                }
                            }
                            catch (Exception exc)
                            {
                                AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (3) " + exc.Message, exc.StackTrace, "AlteRel.FullRibbonLoad", false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                                InProgressLoad = false;
                            }

                            // This step runs even when the load above threw, because that catch
                            // swallows the error, so the tabs become visible after a failed load.
                            // GalteniaCTX is shown only when HideHomeTab is false.
                            try
                            {
                                AppGlobals.officeGlobals.Logger("Begin setting visibilities", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);

                                AppGlobals.officeGlobals.SetVisible(GalteniaCTX, !AppGlobals.officeGlobals.HideHomeTab);
                                AppGlobals.officeGlobals.SetVisible(tabOptions, true);
                                AppGlobals.officeGlobals.SetVisible(grpLogin, false);

                                AppGlobals.officeGlobals.Logger("End setting visibilities", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                            }
                            catch (Exception exc)
                            {
                                AppGlobals.officeGlobals.Logger("Error Completing Authentication FullRibbonLoad (4) " + exc.Message, exc.StackTrace, "AlteRel.FullRibbonLoad", false, true, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                            }
                        }

                        // Runs after both the logged-out and the authenticated branch, so the
                        // loading group is hidden either way.
                        try
                        {
                            AppGlobals.officeGlobals.Logger("Hiding loading group start", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                            AppGlobals.officeGlobals.SetVisible(grpLoading, false);
                            AppGlobals.officeGlobals.Logger("Hiding loading group end", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                        }
                        catch(Exception exc)
                        {
                            AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (5) " + exc.Message, "", "AlteRel.FullRibbonLoad", false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                        }
                        
                        // Applies in both branches, including after a logout, and hides every save
                        // and submit control for a session with no sheet.
                        if (noSheetMode)
                        {
                            AppGlobals.officeGlobals.Logger("No Doc Mode", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                            DisableSave();
                        }

                    // The separator line marks the end of one load pass in the log.
                    AppGlobals.officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "AlteRel.FullRibbonLoad", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
                }
            })).Start();
        }

        /// <summary>
        /// Hides the same four search controls that FullRibbonLoad hides when the AllowSearch
        /// permission is denied.
        /// </summary>
        public void DisableSearch()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(btnSearch, false);
                AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
                AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
            }
            catch (Exception exc)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSearch " + exc.Message, "AlteRelRibbon.DisableSearch", exc.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }



        /// <summary>
        /// Leaves grpNotEnabled as the only visible group. The next FullRibbonLoad hides it again
        /// at its start.
        /// </summary>
        private void AbortLoadNoAccess()
        {
            AppGlobals.officeGlobals.SetVisible(tabOptions, false);
            AppGlobals.officeGlobals.SetVisible(grpLoading, false);
            AppGlobals.officeGlobals.SetVisible(grpLogin, false);
            AppGlobals.officeGlobals.SetVisible(GalteniaCTX, false);
            AppGlobals.officeGlobals.SetVisible(grpNotEnabled, true);
        }
    }
}
