/*
 * Refreshes the PowerPoint ribbon under the thisLockAll lock. If authentication fails it logs out.
 * Otherwise it hides controls the user lacks permission for, runs the web-service load once
 * (guarded by InProgressLoad), optionally loads the ribbon buttons, and sets tab and group
 * visibility. Afterwards it hides the loading group and, in no-presentation mode, disables saving,
 * unless the load returned early for lack of companies. The three static factories build click
 * handlers that capture one supporting document and, when clicked, open its questionnaire URL,
 * open the document itself, or open its preview URL.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;
using Office = Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using System.Windows.Forms;
using SydeNia;

namespace CynoFen
{
    public partial class CynoFenRibbon
    {
        /// <summary>
        /// stackTrace is passed only to WebServiceCalls, and loadRibbonButtons decides whether
        /// LoadRibbonButtons runs after the web calls succeed.
        /// </summary>
        public void FullRibbonLoad(string stackTrace, bool loadRibbonButtons)
        {
            lock (thisLockAll)
            {
                System.Diagnostics.Debug.WriteLine("Full Ribbon Non Async " + Environment.NewLine + Environment.StackTrace);
                // A failed check logs out with null sender and args, and any exception from Logout
                // is only logged, so the loading group below is still hidden.
                if (AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Powerpoint) == false)
                {
                    try
                    {
                        Logout(null, null);
                    }
                    catch (Exception e)
                    {
                        AppGlobals.officeGlobals.Logger("Error Removing Privilages FullRibbonLoad (2) " + e.Message, e.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, true, true);
                    }
                }
                else
                {
                    // Hide and show website interaction Tabs.
                    if (AppGlobals.officeGlobals.CheckUserPermission("AllowViewLists") == false)
                    {
                        // These checks only hide controls; nothing here makes them visible again
                        // when the permission is granted.
                        AppGlobals.officeGlobals.SetVisible(mnuLists, false);
                        AppGlobals.officeGlobals.SetVisible(mnuListsTabs, false);
                    }

                    if (AppGlobals.officeGlobals.CheckUserPermission("AllowSearch") == false)
                    {
                        AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
                        AppGlobals.officeGlobals.SetVisible(btnSearch, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                    }


                    try
                    {
                        // The lock already keeps other threads out, but Monitor lets the same
                        // thread re-enter, so this flag stops a nested call from repeating the web
                        // load; such a call skips straight to the visibility settings.
                        if (InProgressLoad == false)
                        {
                            InProgressLoad = true;
                            WebServiceCalls(stackTrace);
                            // No companies after the web calls counts as no access. The flag must
                            // be cleared before returning. The return leaves the lock and skips
                            // hiding the loading group and the no-document save handling.
                            if (ddlCompany.Items.Count == 0)
                            {
                                AbortLoadNoAccess();
                                InProgressLoad = false;
                                return;
                            }
                            else
                            {
                                if (loadRibbonButtons == true)
                                {
                                    // When no setting has been extracted yet, both cached values
                                    // are used together, so the setting and the admin GUID passed
                                    // on come from the same source.
                                    if (documentIDSetting == "")
                                    {
                                        documentIDSetting = CachedEWSSetting;
                                        extractedAdminGuid = CachedAdminCoGUID;
                                    }
                                    LoadRibbonButtons(documentIDSetting, extractedAdminGuid);
                                }
                            }

                            AppGlobals.officeGlobals.Logger("After Main load suquence", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);

                            // If anything above throws, this line is skipped and the catch below
                            // clears the flag instead.
                            InProgressLoad = false;

                        }
                    }
                    catch (Exception e)
                    {
                        // Clearing the flag here lets a later call retry the load after a failure.
                        AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (3) " + e.Message, e.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, false, true);
                        InProgressLoad = false;
                    }


                    try
                    {
                        AppGlobals.officeGlobals.Logger("Begin setting visibilities", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);

                        // For example, with HideHomeTab false the home tab is shown; with it true,
                        // the tab is hidden.
                        AppGlobals.officeGlobals.SetVisible(GalteniaCTX, AppGlobals.officeGlobals.HideHomeTab == false);

                        AppGlobals.officeGlobals.SetVisible(tabOptions, true);

                        // After a successful authentication the login group is no longer needed,
                        // while the options tab is always shown.
                        AppGlobals.officeGlobals.SetVisible(grpLogin, false);


                        AppGlobals.officeGlobals.Logger("End setting visibilities", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);

                    }
                    catch (Exception e)
                    {
                        AppGlobals.officeGlobals.Logger("Error Completing Authentication FullRibbonLoad (4) " + e.Message, e.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, true, true);
                    }
                }


                try
                {
                    AppGlobals.officeGlobals.Logger("Hiding loading group start", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);
                    // Runs on both the failed and the succeeded authentication paths, so the
                    // loading indicator never stays up after a completed call.
                    AppGlobals.officeGlobals.SetVisible(grpLoading, false);
                    AppGlobals.officeGlobals.Logger("Hiding loading group end", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);

                }
                catch (Exception e)
                {
                    AppGlobals.officeGlobals.Logger("Error FullRibbonLoad (5) " + e.Message, e.StackTrace, "CynoFenRibbon.FullRibbonLoad", false, false, true);
                }


                if (noPresentationMode == true)
                {
                    AppGlobals.officeGlobals.Logger("No Doc mode", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);
                    // Saving is disabled whenever no presentation mode is set, whether or not
                    // authentication succeeded.
                    DisableSave();
                }

                AppGlobals.officeGlobals.Logger("-----------------------------------*************-------------------------------", "", "CynoFenRibbon.FullRibbonLoad", false, false, false);

            } // end lock
        }

        /// <summary>
        /// Each handler closes over its own supportingDoc, so menu items built in a loop each open
        /// their own document's questionnaire; the sender and event args are ignored.
        /// </summary>
        private static RibbonControlEventHandler SupportingDocQuestionnaireClick(GalteniaCTXDataService.SupportingDocumentInformation supportingDoc)
        {
            return delegate(object o, RibbonControlEventArgs e)
            {
                AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.None, null, new List<string>(), false, true, null, false);
            };
        }

        /// <summary>
        /// Opening goes through the shared OpenDocumentCommon with the captured document, not
        /// through a URL.
        /// </summary>
        private static RibbonControlEventHandler SupportingDocOpenClick(GalteniaCTXDataService.SupportingDocumentInformation supportingDoc)
        {
            return delegate(object o, RibbonControlEventArgs e)
            {
                AppGlobals.officeGlobals.OpenDocumentCommon(supportingDoc);
            };
        }

        /// <summary>
        /// Same pattern as the questionnaire handler, but it opens the document's preview URL.
        /// </summary>
        private static RibbonControlEventHandler SupportingDocPreviewClick(GalteniaCTXDataService.SupportingDocumentInformation supportingDoc)
        {
            return delegate(object o, RibbonControlEventArgs e)
            {
                AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.None, null, new List<string>(), false, true, null, false);
            };
        }
    }
}
