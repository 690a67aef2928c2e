/*
 * This partial ribbon class fills ribbon labels, tooltips and settings from a display-values
 * object, then picks a company or button-visibility path for a document. LoadDisplayValues builds
 * a DisplayValuesClass from optional data-room information and stores it on the shared
 * AppGlobals.officeGlobals. It then copies that object's text onto ribbon controls and its flags
 * onto fields of this class and onto officeGlobals. LoadRibbonButtons takes values extracted by
 * its caller. It either switches the default company and calls WebServiceCalls, or caches the
 * application id and computes button visibility on a separate STA thread. Both methods log any
 * exception through the shared Logger and never rethrow it, so callers get no signal that a step
 * failed.
 */
using System;
using System.Linq;
using System.Threading;

using Microsoft.Office.Tools.Ribbon;

using SydeNia;

namespace TorteDex
{
    public partial class wordRibbon : RibbonBase
    {
        /// <summary>
        /// Load display values
        /// </summary>
        private void LoadDisplayValues(object dataRoomInformation = null)
        {
            // The steps run strictly in order, and one try block covers all of them. If any step
            // throws, including the DisplayValuesClass constructor, every later step is skipped.
            // The controls and flags after the failing step keep whatever values they had before.
            try
            {
                // The new DisplayValuesClass replaces any earlier one on the shared globals, so
                // every read below uses values built from this call's dataRoomInformation, which
                // is null unless passed. Home-group and tab variants of a control, such as btnSave
                // and btnTabSave, each get the same label and supertip. Further down,
                // NewWindowWhiteList is overwritten only when WhiteList is not the empty string,
                // so an empty value keeps the previous list.
                AppGlobals.officeGlobals.DisplayValues = new OfficeGlobals.DisplayValuesClass(AppGlobals.officeGlobals, dataRoomInformation);
                
                //cmdAdd
                AppGlobals.officeGlobals.SetLabelText(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText); //"Save To Existing" <- cmdAdd

                //ddlSaveExisting
                AppGlobals.officeGlobals.SetLabelText(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText); //"Save To Existing" <- ddlSaveExisting

                //cmdAdd
                AppGlobals.officeGlobals.SetSuperTip(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingTooltip);

                //ddlSaveExisting
                AppGlobals.officeGlobals.SetSuperTip(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingTooltip);


                //cmdBrowse
                AppGlobals.officeGlobals.SetLabelText(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText); //"Browse" <- cmdBrowse

                //cntBrowse
                AppGlobals.officeGlobals.SetLabelText(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText); //"Browse" <- cntBrowse

                //ddlBrowse
                AppGlobals.officeGlobals.SetLabelText(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText); //"Browse" <- ddlBrowse

                //ddlBrowseTab
                AppGlobals.officeGlobals.SetLabelText(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText); //"Browse" <- ddlBrowseTab

                //ddlBrowse
                AppGlobals.officeGlobals.SetSuperTip(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);

                //cmdBrowse
                AppGlobals.officeGlobals.SetSuperTip(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);

                //ddlBrowseTab
                AppGlobals.officeGlobals.SetSuperTip(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);

                //cntBrowse
                AppGlobals.officeGlobals.SetSuperTip(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);


                //cmdComments
                AppGlobals.officeGlobals.SetLabelText(btnCommentsHome, AppGlobals.officeGlobals.DisplayValues.CommentsText); //"Comments" <- cmdComments

                //cmdReviewDocument
                AppGlobals.officeGlobals.SetSuperTip(btnCommentsHome, AppGlobals.officeGlobals.DisplayValues.CommentsTooltip);

                //cntComments
                AppGlobals.officeGlobals.SetLabelText(btnCommentsTab, AppGlobals.officeGlobals.DisplayValues.CommentsText); //"Comments" <- cntComments

                //cntReviewDocument
                AppGlobals.officeGlobals.SetSuperTip(btnCommentsTab, AppGlobals.officeGlobals.DisplayValues.CommentsTooltip);


                //cmdDraftingNote
                AppGlobals.officeGlobals.SetLabelText(btnOpenDraftingNote, AppGlobals.officeGlobals.DisplayValues.DraftingNoteText); //"Drafting Note" <- cmdDraftingNote



                //mnuLists
                AppGlobals.officeGlobals.SetLabelText(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsText); //"Documents" <- mnuLists

                //mnuListsTabs
                AppGlobals.officeGlobals.SetLabelText(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsText); //"Documents" <- mnuListsTabs

                //mnuLists
                AppGlobals.officeGlobals.SetSuperTip(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);

                //mnuListsTabs
                AppGlobals.officeGlobals.SetSuperTip(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);


                //mnuLinks
                AppGlobals.officeGlobals.SetLabelText(mnuLinks, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel); //"Links" <- mnuLinks

                //mnuLinksTab
                AppGlobals.officeGlobals.SetLabelText(mnuLinksTab, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel); //"Links" <- mnuLinksTab



                //strLoading
                AppGlobals.officeGlobals.LoadingText = AppGlobals.officeGlobals.DisplayValues.LoadingText;

                //strLogin
                AppGlobals.officeGlobals.LoginText = AppGlobals.officeGlobals.DisplayValues.LoginText;

                //strNewWindowWhiteList
                if (AppGlobals.officeGlobals.DisplayValues.WhiteList != "")
                    AppGlobals.officeGlobals.NewWindowWhiteList = AppGlobals.officeGlobals.DisplayValues.WhiteList;



                //btnOptions
                AppGlobals.officeGlobals.SetLabelText(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsText); //"Galtenia Options" <- btnOptions

                //btnOptions
                AppGlobals.officeGlobals.SetSuperTip(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsTooltip);

                //btnConnection
                AppGlobals.officeGlobals.SetLabelText(btnConnection, AppGlobals.officeGlobals.DisplayValues.OptionsText); //"Galtenia Options" <- btnConnection




                //cmdProfiles
                AppGlobals.officeGlobals.SetLabelText(btnProfile, AppGlobals.officeGlobals.DisplayValues.ProfileText); //"Select Profile" <- cmdProfiles

                //cmdChangeProfile
                AppGlobals.officeGlobals.SetSuperTip(btnProfile, AppGlobals.officeGlobals.DisplayValues.ProfileTooltip);



                //cmdRefresh
                AppGlobals.officeGlobals.SetLabelText(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshText); //"Refresh" <- cmdRefresh

                //cmdRefresh
                AppGlobals.officeGlobals.SetSuperTip(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshTooltip);



                //cmdSave
                AppGlobals.officeGlobals.SetLabelText(btnSave, AppGlobals.officeGlobals.DisplayValues.SaveText); //"Save" <- cmdSave

                //cntSave
                AppGlobals.officeGlobals.SetLabelText(btnTabSave, AppGlobals.officeGlobals.DisplayValues.SaveText); //"Save" <- cntSave

                //cmdSave
                AppGlobals.officeGlobals.SetSuperTip(btnSave, AppGlobals.officeGlobals.DisplayValues.SaveTooltip);

                //cntSave
                AppGlobals.officeGlobals.SetSuperTip(btnTabSave, AppGlobals.officeGlobals.DisplayValues.SaveTooltip);


                //cmdSearch
                AppGlobals.officeGlobals.SetLabelText(btnSearch, AppGlobals.officeGlobals.DisplayValues.SearchText); //"Search" <- cmdSearch

                //ddlSearch
                AppGlobals.officeGlobals.SetLabelText(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchText); //"Search" <- ddlSearch

                //cntSearch
                AppGlobals.officeGlobals.SetLabelText(btnTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchText); //"Search" <- cntSearch

                //ddlSearch
                AppGlobals.officeGlobals.SetLabelText(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchText); //"Search" <- ddlSearch

                //cmdSearch
                AppGlobals.officeGlobals.SetSuperTip(btnSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);

                //ddlSearch
                AppGlobals.officeGlobals.SetSuperTip(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);

                //cntSearch
                AppGlobals.officeGlobals.SetSuperTip(btnTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);

                //ddlSearch
                AppGlobals.officeGlobals.SetSuperTip(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);

                //cmdSign
                AppGlobals.officeGlobals.SetLabelText(gpTabAutoSign, AppGlobals.officeGlobals.DisplayValues.SignMyselfText); //"Sign Self" <- cmdSign

                //cmdSignRequest
                AppGlobals.officeGlobals.SetLabelText(gpTabSigning, AppGlobals.officeGlobals.DisplayValues.SignRequestText); //"Request Signature" <- cmdSignRequest

                //cmdSignRoute
                AppGlobals.officeGlobals.SetLabelText(btnSignRoute, AppGlobals.officeGlobals.DisplayValues.SignRouteText); //"Sign Route" <- cmdSignRoute

                //btnSignRoute
                AppGlobals.officeGlobals.SetLabelText(btnTabSignRoute, AppGlobals.officeGlobals.DisplayValues.SignRouteText); //"Sign Route" <- btnSignRoute



                //cmdSite
                AppGlobals.officeGlobals.SetLabelText(ddlCompany, AppGlobals.officeGlobals.DisplayValues.SiteText); //"Sites" <- cmdSite



                //cmdSubmit
                AppGlobals.officeGlobals.SetLabelText(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText); //"Save + Attach" <- cmdSubmit

                //ddlSubmit
                AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText); //"Submit" <- ddlSubmit

                //cntSubmit
                AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText); //"Save + Attach" <- cntSubmit

                //ddlSubmitTab
                AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText); //"Submit" <- ddlSubmitTab

                //cmdSubmit
                AppGlobals.officeGlobals.SetSuperTip(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);

                //ddlSubmit
                AppGlobals.officeGlobals.SetSuperTip(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);

                //cntSubmit
                AppGlobals.officeGlobals.SetSuperTip(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);

                //ddlSubmitTab
                AppGlobals.officeGlobals.SetSuperTip(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);



                //grpTabCTXControls
                AppGlobals.officeGlobals.SetLabelText(grpTabCTXControls, AppGlobals.officeGlobals.DisplayValues.TitleText); //"GalteniaCTX" <- grpTabCTXControls

                //GalteniaCTX
                AppGlobals.officeGlobals.SetLabelText(GalteniaCTX, AppGlobals.officeGlobals.DisplayValues.TitleText); //"GalteniaCTX" <- GalteniaCTX

                //tabCTX
                AppGlobals.officeGlobals.SetLabelText(tabOptions, AppGlobals.officeGlobals.DisplayValues.TitleTextMenuBar); //"Documents" <- tabCTX



                //cmdValidate
                AppGlobals.officeGlobals.SetLabelText(btnValidate, AppGlobals.officeGlobals.DisplayValues.ValidateText); //"Validate Document" <- cmdValidate

                //cmdValidate
                AppGlobals.officeGlobals.SetSuperTip(btnValidate, AppGlobals.officeGlobals.DisplayValues.ValidateTooltip);

                // From here on the values are flags and settings rather than display text. These
                // go into fields of this ribbon class, and the ones after UseAutoSignMyself go
                // onto the shared officeGlobals.
                defaultInternalBrowser = AppGlobals.officeGlobals.DisplayValues.DefaultInternalBrowser;
                enableCommentsButton = AppGlobals.officeGlobals.DisplayValues.EnableCommentsButton;
                ExecuteCommandWordOpen = AppGlobals.officeGlobals.DisplayValues.ExecuteCommandWordOpen;
                SystemSupportsRouting = AppGlobals.officeGlobals.DisplayValues.SystemSupportsRouting;
                // UseAutoSign and UseAutoSignMyself are read as two separate values from the same
                // DisplayValues instance. Neither assignment depends on the other.
                UseAutoSign = AppGlobals.officeGlobals.DisplayValues.UseAutoSign;

                //cmdSign visible?
                UseAutoSignMyself = AppGlobals.officeGlobals.DisplayValues.UseAutoSignMyself;

                //Allow download of all browser submission types
                AppGlobals.officeGlobals.AllowAllDocumentDownloads = AppGlobals.officeGlobals.DisplayValues.AllowAllDocumentDownloads;

                //Skip taxonomy submission
                AppGlobals.officeGlobals.SkipTaxonomySubmission = AppGlobals.officeGlobals.DisplayValues.SkipTaxonomySubmission;

                //Preserve browser submission
                AppGlobals.officeGlobals.PreserveBrowserSubmission = AppGlobals.officeGlobals.DisplayValues.PreserveBrowserSubmission;

                //Hide Home Tab
                AppGlobals.officeGlobals.HideHomeTab = AppGlobals.officeGlobals.DisplayValues.HideHomeTab;
            
            }
            catch (Exception ex)
            {
                // Only the message text is prefixed, and the stack trace goes in as its own
                // argument. The exception is swallowed here, so a caller cannot tell that display
                // values were only partly applied.
                AppGlobals.officeGlobals.Logger("Error LoaddisplayValues " + ex.Message, ex.StackTrace, "wordRibbon.LoadDisplayValues");
            }
        }

        /// <summary>
        /// Load ribbon buttons
        /// </summary>
        public void LoadRibbonButtons(string stackTrace, string ExtractedCompanyID, string extractedEWSID, string extractedAdmincoGUID, int ApplicationID, bool containsAutoSign, string ExtractedSignStatus, bool loadDrafting = false)
        {
            // All incoming arguments except stackTrace are joined with colons and logged before
            // any work starts. The log therefore shows what the call received, even when a later
            // step throws.
            AppGlobals.officeGlobals.Logger("LoadRibbonButtons:" + ExtractedCompanyID + ":" + extractedEWSID + ":" + extractedAdmincoGUID + ":" + ApplicationID + ":" + ExtractedSignStatus + ":" + loadDrafting, "", "wordRibbon.LoadRibbonButtons");

            // The catch below covers only work done on this thread. Exceptions raised inside
            // SetButtonVisibilities on the worker thread started further down are not caught here.
            try
            {
                // The version check is an exact string comparison. Only a Word application
                // reporting exactly "15.0" gets its tab label changed.
                if (Globals.ThisAddIn.Application.Version == "15.0")
                {
                    // The current label is read and written back in upper case, for example
                    // "Documents" becoming "DOCUMENTS". Repeated calls leave the text unchanged
                    // after the first one.
                    AppGlobals.officeGlobals.SetLabelText(tabOptions, tabOptions.Label.ToUpper());
                }

                // The raw incoming company id is logged before any of the checks below decide
                // which path to take.
                AppGlobals.officeGlobals.Logger("LoadRibbonButtons: Getting extracted company id current value " + ExtractedCompanyID.ToStringOrNullToEmpty(), "", "wordRibbon.LoadRibbonButtons");

                // A null or empty company id skips the company-switch path entirely and goes
                // straight to the visibility path below.
                if (!String.IsNullOrEmpty(ExtractedCompanyID))
                {
                    // The comparison is done on strings, against the current default converted to
                    // text. With a default of 7, an incoming "7" matches and skips the switch. An
                    // incoming "007" does not match as a string, but it parses to 7, so the switch
                    // path can still run and re-set the same default.
                    if (ExtractedCompanyID != AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToStringOrNullToEmpty())
                    {
                        // This point is reached only for a non-empty id whose text differs from
                        // the current default company id.
                        AppGlobals.officeGlobals.Logger("LoadRibbonButtons converting companyid", "", "wordRibbon.LoadRibbonButtons");

                        // Convert.ToInt32 throws on non-numeric text such as "abc" and on values
                        // outside the int range. The outer catch then logs the error, and neither
                        // path runs: CachedTBApplicationID is not set and no visibility thread is
                        // started.
                        int extractedCompanyIDAsInt = Convert.ToInt32(ExtractedCompanyID);

                        // The parsed id only becomes the default if the loaded company list knows
                        // it.
                        AppGlobals.officeGlobals.Logger("LoadRibbonButtons checking company list", "", "wordRibbon.LoadRibbonButtons");

                        // A null companyList, or an id not in it, falls through to the visibility
                        // path with the default company unchanged. The null check comes first, so
                        // a missing list never reaches Contains.
                        if (AppGlobals.officeGlobals.companyList != null && AppGlobals.officeGlobals.companyList.Contains(extractedCompanyIDAsInt))
                        {
                            // The new default company id is stored on the shared globals before
                            // WebServiceCalls is invoked.
                            AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = extractedCompanyIDAsInt;

                            // Logged just before the switch path hands off to WebServiceCalls.
                            AppGlobals.officeGlobals.Logger("LoadRibbonButtons web service calls", "", "wordRibbon.LoadRibbonButtons");

                            // Environment.StackTrace passes the current call chain as text,
                            // captured at this point on the calling thread.
                            WebServiceCalls(Environment.StackTrace);

                            // Returning here means the company-switch path skips the rest of the
                            // method. The application id is not cached and no visibility thread is
                            // started for this call.
                            return;
                        }
                    }
                }

                // The application id is cached on the shared globals only on the visibility path,
                // before the worker thread starts.
                AppGlobals.officeGlobals.CachedTBApplicationID = ApplicationID;

                // The lambda captures the method's parameters, and SetButtonVisibilities may still
                // be running after this method has returned. Anything it does happens concurrently
                // with the calling thread.
                Thread workerThread = new Thread(
                    () =>
                        {
                            // The extracted sign status and the containsAutoSign flag are handed
                            // to SetButtonVisibilities unchanged. The third argument is a fixed
                            // false.
                            SetButtonVisibilities(extractedEWSID, extractedAdmincoGUID, false, ExtractedSignStatus, containsAutoSign);
                        }
                );

                // The apartment state must be set before Start, because changing it on a thread
                // that has already started throws. STA gives any COM or UI work inside
                // SetButtonVisibilities a single-threaded apartment.
                workerThread.SetApartmentState(ApartmentState.STA);
                // The thread is started but never joined, so LoadRibbonButtons returns without
                // waiting for button visibility to be applied. A new Thread is a foreground thread
                // by default.
                workerThread.Start();
            }
            catch (Exception ex)
            {
                // Only failures on the calling thread are logged here, for example a bad company
                // id or a failing version lookup. The method then returns normally.
                AppGlobals.officeGlobals.Logger("Error LoadRibbonButtons " + ex.Message, ex.StackTrace, "wordRibbon.LoadRibbonButtons");
            }
        }
    }
}
