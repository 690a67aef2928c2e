/*
 * Runs the full ribbon load for Excel under a lock. If authentication fails, the user is logged
 * out. Otherwise, list and search controls the user lacks permission for are hidden, and the web
 * service calls run. Then either the load aborts because no company is listed, or the ribbon
 * buttons load and the signed-in tabs are shown. After that the loading group is hidden and, in
 * no-sheet mode, saving is disabled. A nested handler class ties one supporting document to
 * questionnaire, open and preview clicks.
 */
namespace AlteRel
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Tools.Ribbon;
    using SydeNia;
    using SydeNia.GalteniaCTXDataService;

    public partial class AlteRelRibbon
    {
        private sealed partial class b
        {
            internal void t()
            {
                // Everything runs inside the lock on thisLockAll, so callers taking the same lock
                // cannot interleave logout, permission hiding and loading.
                lock (this.s.thisLockAll)
                {
                    // On failed authentication, permission checks and web calls are skipped, but
                    // the loading-group hide and no-sheet handling further down still run.
                    if (!AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.OfficeAppTypeExcel))
                    {
                        try
                        {
                            // Logout gets null sender and event args. A failure is logged and not
                            // rethrown, so the rest of the sequence still runs.
                            this.s.Logout(null, null);
                        }
                        catch (System.Exception ex)
                        {
                            AppGlobals.officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + ex.Message, ex.StackTrace, "AlteRel.FullRibbonLoad", false, true, true, OfficeGlobals.ErrorType.General);
                        }
                    }
                    else
                    {
                        // Controls are only ever hidden here, never shown, so this method cannot
                        // bring back a control hidden by an earlier run.
                        bool flag = !AppGlobals.officeGlobals.CheckUserPermission("AllowViewLists", true);
                        if (flag)
                        {
                            AppGlobals.officeGlobals.SetVisible(this.s.mnuLists, false);
                            AppGlobals.officeGlobals.SetVisible(this.s.mnuListsTabs, false);
                        }
                        // Missing search permission hides four controls together: both search
                        // buttons and both search dropdowns.
                        bool flag2 = !AppGlobals.officeGlobals.CheckUserPermission("AllowSearch", true);
                        if (flag2)
                        {
                            AppGlobals.officeGlobals.SetVisible(this.s.btnTabSearch, false);
                            AppGlobals.officeGlobals.SetVisible(this.s.btnSearch, false);
                            AppGlobals.officeGlobals.SetVisible(this.s.ddlSearches, false);
                            AppGlobals.officeGlobals.SetVisible(this.s.ddlTabSearch, false);
                        }
                        try
                        {
                            // InProgressLoad stops a second load from starting while one is still
                            // running. It is set back to false on the two paths that finish.
                            // If WebServiceCalls or LoadRibbonButtons throws, the catch below sets
                            // it back to false so later calls can load again.
                            bool flag3 = !this.s.InProgressLoad;
                            // When a load is already running, the web calls and button loading are
                            // skipped, but the visibility block below still runs.
                            if (flag3)
                            {
                                this.s.InProgressLoad = true;
                                this.s.WebServiceCalls(this.stackTrace);
                                // An empty company dropdown after the web calls is treated as no
                                // access.
                                bool flag4 = this.s.ddlCompany.Items.Count == 0;
                                if (flag4)
                                {
                                    this.s.AbortLoadNoAccess();
                                    this.s.InProgressLoad = false;
                                    // Returning here leaves the method at once, so the visibility
                                    // block, the loading-group hide and the no-sheet step below
                                    // are skipped on this path. The lock is still released on
                                    // return.
                                    return;
                                }
                                else
                                {
                                    // With loadRibbonButtons false, the web calls still run but
                                    // the buttons are not reloaded.
                                    bool flag5 = this.loadRibbonButtons;
                                    if (flag5)
                                    {
                                        // Only an exact empty string triggers the fallback; a null
                                        // setting is passed on unchanged. For example, a setting
                                        // of "" is replaced by CachedEWSSetting, and the admin
                                        // GUID is replaced by CachedAdminCoGUID even if a GUID was
                                        // already extracted.
                                        bool flag6 = this.documentIDSetting == "";
                                        if (flag6)
                                        {
                                            this.documentIDSetting = this.s.CachedEWSSetting;
                                            this.extractedAdminGuid = this.s.CachedAdminCoGUID;
                                        }
                                        this.s.LoadRibbonButtons(this.documentIDSetting, this.extractedAdminGuid);
                                    }
                                    AppGlobals.officeGlobals.Logger("After Main load sequence", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                                    this.s.InProgressLoad = false;
                                }
                            }
                        }
                        catch (System.Exception ex2)
                        {
                            AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (3) " + ex2.Message, ex2.StackTrace, "AlteRel.FullRibbonLoad", false, false, true, OfficeGlobals.ErrorType.General);
                            this.s.InProgressLoad = false;
                        }
                        // Runs whether the load finished, threw or was skipped, but not after the
                        // no-access return above.
                        try
                        {
                            AppGlobals.officeGlobals.Logger("Begin setting visibilities", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                            // Home-tab visibility follows HideHomeTab, while options is always
                            // shown and the login group hidden once authentication succeeds.
                            AppGlobals.officeGlobals.SetVisible(this.s.GalteniaCTX, !AppGlobals.officeGlobals.HideHomeTab);
                            AppGlobals.officeGlobals.SetVisible(this.s.tabOptions, true);
                            AppGlobals.officeGlobals.SetVisible(this.s.grpLogin, false);
                            AppGlobals.officeGlobals.Logger("End setting visibilities", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                        }
                        catch (System.Exception ex3)
                        {
                            AppGlobals.officeGlobals.Logger("Error Completing Authentication FullRibbonLoad (4) " + ex3.Message, ex3.StackTrace, "AlteRel.FullRibbonLoad", false, true, true, OfficeGlobals.ErrorType.General);
                        }
                    }
                    // Reached on both the failed-authentication path and the authenticated path.
                    try
                    {
                        AppGlobals.officeGlobals.Logger("Hiding loading group start", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                        AppGlobals.officeGlobals.SetVisible(this.s.grpLoading, false);
                        AppGlobals.officeGlobals.Logger("Hiding loading group end", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                    }
                    catch (System.Exception ex4)
                    {
                        AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (5) " + ex4.Message, "", "AlteRel.FullRibbonLoad", false, false, true, OfficeGlobals.ErrorType.General);
                    }
                    // Saving is disabled in no-sheet mode regardless of whether authentication or
                    // loading succeeded.
                    bool flag7 = this.noSheetMode;
                    if (flag7)
                    {
                        AppGlobals.officeGlobals.Logger("No Doc Mode", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                        this.s.DisableSave();
                    }
                    AppGlobals.officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "AlteRel.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.General);
                }
            }
        }

        /// <summary>
        /// Binds one supporting document to three click handlers. supportingDoc must be set before
        /// any click fires, because the handlers read it without a null check.
        /// </summary>
        private sealed class SupportingDocumentMenuHandlers
        {
            public SupportingDocumentInformation supportingDoc;

            internal void OnQuestionnaireClick(object o, RibbonControlEventArgs e)
            {
                // Questionnaire and preview clicks call CTXConnection with identical arguments
                // apart from the URL taken from the document.
                AppGlobals.officeGlobals.CTXConnection(this.supportingDoc.QuestionnaireURL, DialogAction.None, null, new List<string>(), false, true, null, false);
            }

            internal void OnOpenDocumentClick(object o, RibbonControlEventArgs e)
            {
                AppGlobals.officeGlobals.OpenDocumentCommon(this.supportingDoc);
            }

            internal void OnPreviewClick(object o, RibbonControlEventArgs e)
            {
                AppGlobals.officeGlobals.CTXConnection(this.supportingDoc.OfficePreviewURL, DialogAction.None, null, new List<string>(), false, true, null, false);
            }
        }
    }
}
