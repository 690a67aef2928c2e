/*
 * Applies per-data-room display text to the ribbon's controls and decides which ribbon buttons are
 * shown. LoadRibbonButtons either switches the default company and hands off to WebServiceCalls,
 * or starts a background STA thread that runs SetButtonVisibilities. SetButtonVisibilities holds
 * thisLock while it works. It first picks a single button or a dropdown for each feature from the
 * Enabled* counts. It then compares the document's extracted admin-company GUID with the current
 * one to choose between Submit mode and Save/Save-as mode. In Save/Save-as mode it calls
 * LoadDisplayValues for the matching data room, which refreshes labels,
 * officeGlobals.DisplayValues, enableCommentsButton and other shared flags before the final
 * visibility steps read them.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using MSPowerpoint = Microsoft.Office.Interop.PowerPoint;
using EO.WebBrowser;
using System.Threading;
using SydeNia;
using System.ServiceModel;
using System.Web;

namespace CynoFen
{
    public partial class CynoFenRibbon
    {
        /// <summary>
        /// Builds a DisplayValuesClass from the given data-room information and pushes its text and
        /// supertips onto each home-tab and custom-tab variant of every control. It also copies
        /// several feature flags onto officeGlobals and onto this ribbon. Any exception is logged,
        /// and the assignments after the failing one are skipped. Controls updated before the
        /// failure keep their new text, and later ones keep their old text.
        /// </summary>
        private void LoadDisplayValues(object dataRoomInformation)
        {
            try
            {
                OfficeGlobals.DisplayValuesClass displayValues = new OfficeGlobals.DisplayValuesClass(AppGlobals.officeGlobals, dataRoomInformation);
                // The new values are stored globally before any label is set, so the whitelist
                // check below, and any other reader of officeGlobals.DisplayValues, sees this data
                // room's values.
                AppGlobals.officeGlobals.DisplayValues = displayValues;
                
                // Each text member is cast to string, so a member holding some other type throws
                // here and the rest of the method is skipped through the catch.
                AppGlobals.officeGlobals.SetLabelText(this.btnSaveExisting, (string)displayValues.AddExistingText);                
                AppGlobals.officeGlobals.SetLabelText(this.ddlSaveExisting, (string)displayValues.AddExistingText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnSaveExisting, displayValues.AddExistingTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlSaveExisting, displayValues.AddExistingTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnHomeBrowse, (string)displayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(this.btnTabBrowse, (string)displayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlHomeBrowse, (string)displayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlTabBrowse, (string)displayValues.BrowseText);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlHomeBrowse, displayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlTabBrowse, displayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnHomeBrowse, displayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnTabBrowse, displayValues.BrowseTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnCommentsHome, (string)displayValues.CommentsText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnCommentsHome, displayValues.CommentsTooltip);
                AppGlobals.officeGlobals.SetLabelText(this.btnCommentsTab, (string)displayValues.CommentsText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnCommentsTab, displayValues.CommentsTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnOpenDraftingNote, (string)displayValues.DraftingNoteText);

                AppGlobals.officeGlobals.SetLabelText(this.mnuLists, (string)displayValues.ListsText);
                AppGlobals.officeGlobals.SetLabelText(this.mnuListsTabs, (string)displayValues.ListsText);
                AppGlobals.officeGlobals.SetSuperTip(this.mnuLists, displayValues.ListsTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.mnuListsTabs, displayValues.ListsTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.mnuLinks, (string)displayValues.LinkMenuLabel);
                AppGlobals.officeGlobals.SetLabelText(this.mnuLinksTab, (string)displayValues.LinkMenuLabel);

                AppGlobals.officeGlobals.LoadingText = displayValues.LoadingText;
                AppGlobals.officeGlobals.LoginText = displayValues.LoginText;
                // An empty WhiteList leaves the previously stored NewWindowWhiteList in place
                // instead of clearing it.
                if ((string)AppGlobals.officeGlobals.DisplayValues.WhiteList != "") AppGlobals.officeGlobals.NewWindowWhiteList = AppGlobals.officeGlobals.DisplayValues.WhiteList;

                AppGlobals.officeGlobals.SetLabelText(this.btnOptions, (string)displayValues.OptionsText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnOptions, displayValues.OptionsTooltip);
                // The connection button reuses the options text but gets no supertip.
                AppGlobals.officeGlobals.SetLabelText(this.btnConnection, (string)displayValues.OptionsText);

                AppGlobals.officeGlobals.SetLabelText(this.btnProfile, (string)displayValues.ProfileText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnProfile, displayValues.ProfileTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnRefresh, (string)displayValues.RefreshText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnRefresh, displayValues.RefreshTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnSave, (string)displayValues.SaveText);
                AppGlobals.officeGlobals.SetLabelText(this.btnTabSave, (string)displayValues.SaveText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnSave, displayValues.SaveTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnTabSave, displayValues.SaveTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.btnSearch, (string)displayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlSearches, (string)displayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(this.btnTabSearch, (string)displayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlTabSearch, (string)displayValues.SearchText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnSearch, displayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlSearches, displayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnTabSearch, displayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlTabSearch, displayValues.SearchTooltip);

                AppGlobals.officeGlobals.SetLabelText(this.ddlCompany, (string)displayValues.SiteText);

                AppGlobals.officeGlobals.SetLabelText(this.btnSubmit, (string)displayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, (string)displayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(this.btnTabSubmit, (string)displayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(this.ddlTabSubmit, (string)displayValues.SubmitText);
                AppGlobals.officeGlobals.SetSuperTip(this.btnSubmit, displayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlSubmit, displayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.btnTabSubmit, displayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(this.ddlTabSubmit, displayValues.SubmitTooltip);

                // The group and the GalteniaCTX control share TitleText, while the tab itself
                // takes the separate TitleTextMenuBar value.
                AppGlobals.officeGlobals.SetLabelText(this.group1, (string)displayValues.TitleText);
                AppGlobals.officeGlobals.SetLabelText(this.GalteniaCTX, (string)displayValues.TitleText);
                AppGlobals.officeGlobals.SetLabelText(this.tabOptions, (string)displayValues.TitleTextMenuBar);


                // These two ribbon fields are read later, for example enableCommentsButton decides
                // the comments buttons' visibility at the end of SetButtonVisibilities.
                defaultInternalBrowser = displayValues.DefaultInternalBrowser;
                enableCommentsButton = displayValues.EnableCommentsButton;

                AppGlobals.officeGlobals.AllowAllDocumentDownloads = displayValues.AllowAllDocumentDownloads;
                AppGlobals.officeGlobals.SkipTaxonomySubmission = displayValues.SkipTaxonomySubmission;

                AppGlobals.officeGlobals.HideHomeTab = displayValues.HideHomeTab;
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger($"Error LoaddisplayValues {ex.Message}", ex.StackTrace, "CynoFenRibbon.LoadDisplayValues", false, false, true);
            }
        }

        /// <summary>
        /// Reads the "AdminCoGUID" document property through ExtractProperties, and returns an
        /// empty string when there is no presentation.
        /// </summary>
        private static string GetAdminCompanyGUID(MSPowerpoint.Presentation currDoc)
        {
            if (currDoc != null)
            {
                return AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", currDoc);
            }

            return "";
        }

        /// <summary>
        /// Reads the "EWSID" document property the same way, and returns an empty string for a null
        /// presentation.
        /// </summary>
        private static string GetEWSID(MSPowerpoint.Presentation currDoc)
        {
            if (currDoc != null)
            {
                return AppGlobals.officeGlobals.ExtractProperties("EWSID", currDoc);
            }

            return "";
        }

        /// <summary>
        /// Entry point for refreshing the ribbon for a document. If the extracted company ID names
        /// a different company that is in companyList, the default company is switched,
        /// WebServiceCalls runs and the method returns without starting the visibility thread. In
        /// every other case, including any exception in the company check, visibility is
        /// recalculated on a new thread.
        /// </summary>
        public void LoadRibbonButtons(string stackTrace, string ExtractedCompanyID, string extractedEWSID, string extractedAdmincoGUID, bool loadDrafting = false)
        {
            
            try
            {
                // Only a host version string of exactly "15.0" triggers the upper-casing. Running
                // it again on an already upper-case label changes nothing.
                if (Globals.ThisAddIn.Application.Version == "15.0")
                    tabOptions.Label = tabOptions.Label.ToUpper();

                if (!string.IsNullOrEmpty(ExtractedCompanyID))
                {
                    // When the extracted ID equals the current default company, the switch is
                    // skipped and control falls through to the visibility thread.
                    if (ExtractedCompanyID != AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToString())
                    {
                        // A non-numeric ID makes Convert.ToInt32 throw, and the empty catch then
                        // lets execution fall through to the visibility thread. For example, with
                        // default company 7 and companyList containing 12, the ID "12" sets the
                        // default to 12 and returns after WebServiceCalls. The ID "99", which is
                        // not in the list, falls through.
                        int CompanyID = Convert.ToInt32(ExtractedCompanyID);
                        if (AppGlobals.officeGlobals.companyList.Contains(CompanyID))
                        {
                            AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = CompanyID;
                            // Returning here means this call never reaches SetButtonVisibilities.
                            // An exception thrown by WebServiceCalls is swallowed and does lead to
                            // the thread below.
                            WebServiceCalls("");

                            return;
                        }
                    }
                }
            }
            catch
            {

            }

            // Each call starts its own STA thread. Overlapping calls are serialized by thisLock
            // inside SetButtonVisibilities, so the last thread to get the lock decides the final
            // state.
            Thread t = new Thread(() => SetButtonVisibilities(extractedEWSID, extractedAdmincoGUID));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Sets which ribbon controls are shown, their tags and some labels. It first uses the
        /// counts of enabled searches, rooms, add-existing targets and trees. It then uses whether
        /// the document's admin-company GUID prefix matches the current company and the document
        /// has an EWSID. The work runs under thisLock. Any exception is logged, and the controls
        /// stay as far as they had been updated.
        /// </summary>
        public void SetButtonVisibilities(string extractedEWSID, string extractedAdmincoGuid)
        {
            try
            {                
                // Logs the calling stack before waiting for the lock, so the log shows who queued
                // each refresh.
                AppGlobals.officeGlobals.Logger("Load buttons before Lock " + Environment.NewLine + Environment.StackTrace + Environment.NewLine + Environment.NewLine, "", "CynoFenRibbon.SetButtonVisibilities");
                lock (thisLock)
                {
                    #region Search
                    // A count of 0 hides all search controls. A count of 1 shows the plain buttons
                    // and gives them the only dropdown item's tag. Any other count shows the
                    // dropdowns instead.
                    if (EnabledSearches == 0)
                    {
                        DisableSearch();
                    }
                    else if (EnabledSearches == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSearch, true);
                        AppGlobals.officeGlobals.SetVisible(this.btnTabSearch, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSearches, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlTabSearch, false);

                        // Both search buttons take the tag of the first item in the tab dropdown.
                        // An empty dropdown makes Items[0] throw, and the whole method then ends
                        // in the catch block.
                        AppGlobals.officeGlobals.SetTag(this.btnSearch, this.ddlTabSearch.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(this.btnTabSearch, this.ddlTabSearch.Items[0].Tag);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSearch, false);
                        AppGlobals.officeGlobals.SetVisible(this.btnTabSearch, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSearches, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlTabSearch, true);
                    }
                    #endregion
                    #region Save/Submit Button
                    // Same single-versus-many rule for the submit controls, driven by
                    // EnabledRooms.
                    if (EnabledRooms == 0)
                    {
                        DisableSave();
                    }
                    else if (EnabledRooms == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnTabSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.btnSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlTabSubmit, false);

                        // Both submit buttons copy the first tab-dropdown item's tag, so a count
                        // of 1 requires that dropdown to hold at least one item.
                        AppGlobals.officeGlobals.SetTag(this.btnTabSubmit, this.ddlTabSubmit.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(this.btnSubmit, this.ddlTabSubmit.Items[0].Tag);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnTabSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(this.btnSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlTabSubmit, true);
                    }
                    #endregion
                    #region Save to Existing
                    // Same rule for add-existing, driven by EnabledAddExisting.
                    if (EnabledAddExisting == 0)
                    {
                        DisableAddExisting();
                    }
                    else if (EnabledAddExisting == 1)
                    {
                        // The tag comes from the add-existing dropdown's one item.
                        AppGlobals.officeGlobals.SetTag(this.btnSaveExisting, ddlSaveExisting.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(this.btnSaveExisting, true);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSaveExisting, false);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(this.btnSaveExisting, false);
                        AppGlobals.officeGlobals.SetVisible(this.ddlSaveExisting, true);
                    }
                    #endregion
                    #region Trees
                    // Browse visibility comes straight from the count. For example, a count of 0
                    // hides all four controls, 1 shows only the buttons, and 3 shows only the
                    // dropdowns.
                    AppGlobals.officeGlobals.SetVisible(this.btnHomeBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(this.btnTabBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(this.ddlHomeBrowse, EnabledTrees >= 2);
                    AppGlobals.officeGlobals.SetVisible(this.ddlTabBrowse, EnabledTrees >= 2);

                    if (EnabledTrees == 1)
                    {
                        // Unlike search and submit, each browse button takes the tag from its own
                        // tab's dropdown.
                        AppGlobals.officeGlobals.SetTag(this.btnHomeBrowse, ddlHomeBrowse.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(this.btnTabBrowse, ddlTabBrowse.Items[0].Tag);
                    }
                    #endregion
                    AppGlobals.officeGlobals.Logger("Load buttons inside Lock", "", "CynoFenRibbon.SetButtonVisibilities");
                    // The extracted values are cached on the ribbon before the mode decision, even
                    // when the method fails later.
                    CachedEWSSetting = extractedEWSID;
                    CachedAdminCoGUID = extractedAdmincoGuid;
                    string GalteniaCTXCompanyGUID = AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID;
                    
                    // Only the text before the first ':' of each GUID is compared. For example,
                    // "abc:1" and "abc:2" count as the same company, while "abc" and "xyz:1" do
                    // not. A missing EWSID alone is also enough to choose Submit mode.
                    if (string.IsNullOrEmpty(extractedEWSID) || extractedAdmincoGuid.ToStringOrNullToDefault("").Split(':')[0] != GalteniaCTXCompanyGUID.ToStringOrNullToDefault("").Split(':')[0])
                    {
                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco no setting", "", "CynoFenRibbon.SetButtonVisibilities");

                        // DisplayValues is indexed by key here, so the submit controls revert to
                        // the SubmitText wording when this mode is chosen.
                        if (DisplayValues != null)
                        {
                            AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.ddlTabSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.btnTabSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.btnSubmit, DisplayValues["SubmitText"]);
                        }

                        // In Submit mode the Save and Comments buttons are hidden and the profile
                        // is disabled, whatever the permissions are.
                        AppGlobals.officeGlobals.SetVisible(this.btnTabSave, false);
                        AppGlobals.officeGlobals.SetVisible(this.btnSave, false);
                        
                        AppGlobals.officeGlobals.SetVisible(this.btnCommentsHome, false);
                        AppGlobals.officeGlobals.SetVisible(this.btnCommentsTab, false);

                        DisableProfile();

                    }
                    else
                    {
                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco", "", "CynoFenRibbon.SetButtonVisibilities");
                        // The EWSID is parsed with a fallback of 0 and mapped to an application
                        // ID. An ID of 0 means no data-room lookup, and upload rights come from
                        // the global permission check instead.
                        int iApplicationID = AppGlobals.officeGlobals.GetApplicationID(extractedEWSID.ToIntOrNullToDefault(0));
                        bool canUpload = false;

                        if (iApplicationID != 0)
                        {
                            // Every room is checked without breaking early. If several rooms share
                            // the DataID, the last match decides canUpload and the final display
                            // values. A list element that is not a DataRoomInformation2 makes the
                            // cast throw into the catch.
                            if (DataRoomList != null && DataRoomList != null)
                            {
                                foreach (var r in DataRoomList)
                                {
                                    SydeNia.GalteniaCTXDataService.DataRoomInformation2 drMeta = (SydeNia.GalteniaCTXDataService.DataRoomInformation2)r;

                                    if (drMeta.DataID == iApplicationID)
                                    {
                                        // Reloading the display values here resets the submit
                                        // labels to SubmitText and refreshes enableCommentsButton.
                                        // That is why the Save-as labels and the comments
                                        // visibility are set only after this loop.
                                        LoadDisplayValues(drMeta);
                                        AppGlobals.officeGlobals.LoadLinks(drMeta, Globals.Factory.GetRibbonFactory(), mnuLinks, mnuLinksTab);
                                        // Uploading is allowed with
                                        // AllowUploadSupportingDocuments. Failing that, it is
                                        // allowed when the room has pending documents and the user
                                        // holds AllowUploadDocumentVersionsPending.
                                        canUpload = ((IEnumerable<string>)drMeta.UserPermisions).Contains("AllowUploadSupportingDocuments");

                                        if (!canUpload)
                                        {
                                            canUpload = drMeta.PendingDocuments && ((IEnumerable<string>)drMeta.UserPermisions).Contains("AllowUploadDocumentVersionsPending");
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            canUpload = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments");
                        }
                      
                        
                       

                        // These labels must come after LoadDisplayValues, or they would be
                        // overwritten with SubmitText again.
                        if (DisplayValues != null)
                        {
                            AppGlobals.officeGlobals.SetLabelText(this.btnTabSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.ddlTabSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.btnSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(this.ddlSubmit, DisplayValues["SaveAsText"]);
                        }

                        // When canUpload is false, the Save buttons are hidden and the Submit
                        // and SaveExisting visibility set earlier is left as it is.
                        if (canUpload)
                        {
                            // With upload rights, Save replaces Submit and add-existing on the
                            // home tab.
                            AppGlobals.officeGlobals.SetVisible(this.btnTabSave, true);
                            AppGlobals.officeGlobals.SetVisible(this.btnSave, true);
                            AppGlobals.officeGlobals.SetVisible(this.btnSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(this.ddlSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(this.btnSaveExisting, false);
                            AppGlobals.officeGlobals.SetVisible(this.ddlSaveExisting, false);
                        }
                        else
                        {
                            AppGlobals.officeGlobals.SetVisible(this.btnTabSave, false);
                            AppGlobals.officeGlobals.SetVisible(this.btnSave, false);
                        }

                        // The profile button is always shown in this mode. The comments buttons
                        // follow the flag that the matching room's display values just set, or the
                        // earlier value if no room matched.
                        AppGlobals.officeGlobals.SetVisible(this.btnProfile, true);
                        AppGlobals.officeGlobals.SetVisible(this.btnCommentsHome, enableCommentsButton);
                        AppGlobals.officeGlobals.SetVisible(this.btnCommentsTab, enableCommentsButton);
                    }
                    AppGlobals.officeGlobals.Logger("End setting button visibilities in method", "", "CynoFenRibbon.SetButtonVisibilities");
                }
            }
            catch (Exception ex)
            {
                // The lock statement releases thisLock when the exception leaves it, so later
                // refresh threads are not blocked.
                AppGlobals.officeGlobals.Logger($"Error SetButtonVisibilities {ex.Message}", ex.StackTrace, "CynoFenRibbon.SetButtonVisibilites", false, false, true);                
            }
        }

        /// <summary>
        /// Runs SetButtonVisibilities synchronously on the caller's thread, with no company check.
        /// DocumentID is passed in the EWSID position.
        /// </summary>
        public void LoadRibbonButtons(string DocumentID, string AdminCompanyGUID)
        {
            SetButtonVisibilities(DocumentID, AdminCompanyGUID);
        }

        /// <summary>
        /// The non-greedy pattern removes each tag from '&lt;' to the nearest '&gt;'. For example,
        /// "&lt;b&gt;Hi&lt;/b&gt; there" becomes "Hi there". A null source makes Regex.Replace
        /// throw ArgumentNullException.
        /// </summary>
        public static string StripTagsRegex(string source)
        {
            return System.Text.RegularExpressions.Regex.Replace(source, "<.*?>", string.Empty);
        }

        /// <summary>
        /// Hides both search buttons and both search dropdowns, and logs any failure instead of
        /// throwing. SetButtonVisibilities uses it when no search is enabled.
        /// </summary>
        public void DisableSearch()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible(this.btnSearch, false);
                AppGlobals.officeGlobals.SetVisible(this.btnTabSearch, false);

                AppGlobals.officeGlobals.SetVisible(this.ddlSearches, false);
                AppGlobals.officeGlobals.SetVisible(this.ddlTabSearch, false);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger($"Error DisableSearch {ex.Message}", ex.StackTrace, "CynoFenRibbon.DisableSearch", false, false, true);
            }
        }

        
    }
}
