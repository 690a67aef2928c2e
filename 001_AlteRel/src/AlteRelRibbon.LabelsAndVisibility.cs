using System;
using System.Linq;
using SydeNia;
using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;

namespace AlteRel
{
    public partial class AlteRelRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// DisplayValues is assigned before any label is set. If a later line throws, it stays
        /// non-null with only part of the labels and flags applied, and SetButtonVisibilities will
        /// not call this again, because it checks for null first.
        /// </summary>
        private void LoadDisplayValues(object dataRoomInformation)
        {
            try
            {
                AppGlobals.officeGlobals.DisplayValues = new SydeNia.OfficeGlobals.DisplayValuesClass(AppGlobals.officeGlobals, dataRoomInformation);
                AppGlobals.officeGlobals.SetLabelText(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);
                AppGlobals.officeGlobals.SetLabelText(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);
                AppGlobals.officeGlobals.SetSuperTip(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetLabelText(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseText);
                AppGlobals.officeGlobals.SetSuperTip(ddlHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnHomeBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnTabBrowse, AppGlobals.officeGlobals.DisplayValues.BrowseTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnCommentsHome, AppGlobals.officeGlobals.DisplayValues.CommentsText);
                AppGlobals.officeGlobals.SetSuperTip(btnCommentsHome, AppGlobals.officeGlobals.DisplayValues.CommentsTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnCommentsTab, AppGlobals.officeGlobals.DisplayValues.CommentsText);
                AppGlobals.officeGlobals.SetSuperTip(btnCommentsTab, AppGlobals.officeGlobals.DisplayValues.CommentsTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnOpenDraftingNote, AppGlobals.officeGlobals.DisplayValues.DraftingNoteText);
                AppGlobals.officeGlobals.SetLabelText(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsText);
                AppGlobals.officeGlobals.SetLabelText(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsText);
                AppGlobals.officeGlobals.SetSuperTip(mnuLists, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);
                AppGlobals.officeGlobals.SetSuperTip(mnuListsTabs, AppGlobals.officeGlobals.DisplayValues.ListsTooltip);
                AppGlobals.officeGlobals.SetLabelText(mnuLinks, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel);
                AppGlobals.officeGlobals.SetLabelText(mnuLinksTab, AppGlobals.officeGlobals.DisplayValues.LinkMenuLabel);
                AppGlobals.officeGlobals.LoadingText = AppGlobals.officeGlobals.DisplayValues.LoadingText;
                AppGlobals.officeGlobals.LoginText = AppGlobals.officeGlobals.DisplayValues.LoginText;
                // An empty whitelist leaves the previous NewWindowWhiteList in place instead of
                // clearing it.
                if (AppGlobals.officeGlobals.DisplayValues.WhiteList != "") AppGlobals.officeGlobals.NewWindowWhiteList = AppGlobals.officeGlobals.DisplayValues.WhiteList;
                AppGlobals.officeGlobals.SetLabelText(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsText);
                AppGlobals.officeGlobals.SetSuperTip(btnOptions, AppGlobals.officeGlobals.DisplayValues.OptionsTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnConnection, AppGlobals.officeGlobals.DisplayValues.OptionsText);
                AppGlobals.officeGlobals.SetLabelText(btnProfile, AppGlobals.officeGlobals.DisplayValues.ProfileText);
                AppGlobals.officeGlobals.SetSuperTip(btnProfile, AppGlobals.officeGlobals.DisplayValues.ProfileTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshText);
                AppGlobals.officeGlobals.SetSuperTip(btnRefresh, AppGlobals.officeGlobals.DisplayValues.RefreshTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnSave, AppGlobals.officeGlobals.DisplayValues.SaveText);
                AppGlobals.officeGlobals.SetLabelText(btnTabSave, AppGlobals.officeGlobals.DisplayValues.SaveText);
                AppGlobals.officeGlobals.SetSuperTip(btnSave, AppGlobals.officeGlobals.DisplayValues.SaveTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnTabSave, AppGlobals.officeGlobals.DisplayValues.SaveTooltip);
                AppGlobals.officeGlobals.SetLabelText(btnSearch, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(btnTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetLabelText(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchText);
                AppGlobals.officeGlobals.SetSuperTip(btnSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlSearches, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlTabSearch, AppGlobals.officeGlobals.DisplayValues.SearchTooltip);
                AppGlobals.officeGlobals.SetLabelText(ddlCompany, AppGlobals.officeGlobals.DisplayValues.SiteText);
                AppGlobals.officeGlobals.SetLabelText(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                AppGlobals.officeGlobals.SetSuperTip(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetSuperTip(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitTooltip);
                AppGlobals.officeGlobals.SetLabelText(group1, AppGlobals.officeGlobals.DisplayValues.TitleText);
                AppGlobals.officeGlobals.SetLabelText(GalteniaCTX, AppGlobals.officeGlobals.DisplayValues.TitleText);
                AppGlobals.officeGlobals.SetLabelText(tabOptions, AppGlobals.officeGlobals.DisplayValues.TitleTextMenuBar);
                // These flags are read elsewhere: enableCommentsButton in SetButtonVisibilities
                // and HideHomeTab when the full ribbon load sets the home tab's visibility. Until
                // this runs, they keep their earlier values.
                this.defaultInternalBrowser = AppGlobals.officeGlobals.DisplayValues.DefaultInternalBrowser;
                this.enableCommentsButton = AppGlobals.officeGlobals.DisplayValues.EnableCommentsButton;
                AppGlobals.officeGlobals.AllowAllDocumentDownloads = AppGlobals.officeGlobals.DisplayValues.AllowAllDocumentDownloads;
                AppGlobals.officeGlobals.SkipTaxonomySubmission = AppGlobals.officeGlobals.DisplayValues.SkipTaxonomySubmission;
                AppGlobals.officeGlobals.HideHomeTab = AppGlobals.officeGlobals.DisplayValues.HideHomeTab;
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoaddisplayValues " + ex.Message, "AlteRelRibbon.LoadDisplayValues", ex.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// A null workbook gives an empty string instead of a property lookup.
        /// </summary>
        private static string GetAdminCompanyGUID(Microsoft.Office.Interop.Excel.Workbook currDoc)
        {
            if (currDoc != null) return AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", currDoc);
            return "";
        }

        /// <summary>
        /// A null workbook gives an empty EWSID. SetButtonVisibilities treats that as "no setting"
        /// and hides save, profile and comments.
        /// </summary>
        private static string GetEWSID(Microsoft.Office.Interop.Excel.Workbook currDoc)
        {
            if (currDoc != null) return AppGlobals.officeGlobals.ExtractProperties("EWSID", currDoc);
            return "";
        }

        /// <summary>
        /// This overload runs synchronously on the caller's thread and never checks the company ID,
        /// unlike the five-argument overload.
        /// </summary>
        public void LoadRibbonButtons(string DocumentID, string AdminCompanyGUID)
        {
            SetButtonVisibilities(DocumentID, AdminCompanyGUID);
        }

        public void LoadRibbonButtons(string stackTrace, string ExtractedCompanyID, string extractedEWSID, string extractedAdmincoGUID, bool loadDrafting = false)
        {
            try
            {
                // The version is compared as an exact string, so only "15.0" gets the uppercase
                // tab label. Every other version keeps the label as set.
                if (Globals.ThisAddIn.Application.Version == "15.0")
                {
                    // Office 2013 makes its first tab titles uppercase. Manual setting is required to set it to title text rather than name text.
                    AppGlobals.officeGlobals.SetLabelText(tabOptions, tabOptions.Label.ToUpper());
                }

                if (!string.IsNullOrEmpty(ExtractedCompanyID))
                {
                    // The default company ID is compared as text, so "12" matches a default of 12
                    // and skips the switch.
                    if (ExtractedCompanyID != AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToString())
                    {
                        // A non-numeric or out-of-range ID makes Convert.ToInt32 throw. The catch
                        // logs it, and no button visibilities are set on that call.
                        int Company = Convert.ToInt32(ExtractedCompanyID);
                        if (AppGlobals.officeGlobals.companyList.Contains(Company))
                        {
                            AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = Company;
                            // Switching company reloads through WebServiceCalls and returns
                            // without setting visibilities here. Any button setup then depends on
                            // that reload.
                            WebServiceCalls("");
                            return;
                        }
                    }
                }

                // Visibilities are applied on a new STA thread that is never joined. This method
                // returns before the buttons change, and the only ordering against other callers
                // is thisLock.
                System.Threading.Thread t = new System.Threading.Thread(() => SetButtonVisibilities(extractedEWSID, extractedAdmincoGUID));
                t.SetApartmentState(System.Threading.ApartmentState.STA);
                t.Start();

            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoadRibbonButtons " + ex.Message, "AlteRelRibbon.LoadRibbonButtons", ex.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.MinorError);
            }
        }

        private Microsoft.Office.Interop.Excel.Workbook GetCurrentDocument()
        {
            try
            {
                // A workbook in Protected View is taken from its window in preference to
                // ActiveWorkbook.
                if (Globals.ThisAddIn.Application.ActiveProtectedViewWindow != null)
                {
                    Microsoft.Office.Interop.Excel.Workbook theDoc = Globals.ThisAddIn.Application.ActiveProtectedViewWindow.Workbook;
                    return theDoc;
                }
                else
                {
                    return Globals.ThisAddIn.Application.ActiveWorkbook;
                }
            }
            catch
            {
                // Any failure reading the protected-view window falls back to ActiveWorkbook. If
                // that also throws, the result is null, and callers must handle it.
                try
                {
                    return Globals.ThisAddIn.Application.ActiveWorkbook;
                }
                catch
                {
                    return null;
                }
            }
        }

        public void SetButtonVisibilities(string extractedEWSID, string extractedAdmincoGuid)
        {
            try
            {
                // The stack trace is logged before waiting on the lock, so a caller that blocks
                // here can still be identified.
                AppGlobals.officeGlobals.Logger("Load buttons before Lock " + System.Environment.NewLine + System.Environment.StackTrace + System.Environment.NewLine + System.Environment.NewLine, "", "AlteRelRibbon.SetButtonVisibilites", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                lock (thisLock)
                {
                    //Turning off first - Search
                    {
                        // Each group follows the same rule. A count of 0 disables it, 1 shows a
                        // single button tagged from the first dropdown item, and anything else,
                        // including a negative count, shows the dropdowns.
                        if (EnabledSearches == 0) //Turn off Searches
                        {
                            DisableSearch();
                        }
                        else if (EnabledSearches == 1)
                        {
                            AppGlobals.officeGlobals.SetVisible(btnSearch, true);
                            AppGlobals.officeGlobals.SetVisible(btnTabSearch, true);
                            AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                            AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                            // Both search buttons take their tag from ddlTabSearch. With a count
                            // of 1 that list must hold at least one item, or Items[0] throws and
                            // the outer catch skips every later step, including the cache update.
                            AppGlobals.officeGlobals.SetTag(btnSearch, ddlTabSearch.Items[0].Tag);
                            AppGlobals.officeGlobals.SetTag(btnTabSearch, ddlTabSearch.Items[0].Tag);
                        }
                        else
                        {
                            AppGlobals.officeGlobals.SetVisible(btnSearch, false);
                            AppGlobals.officeGlobals.SetVisible(btnTabSearch, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSearches, true);
                            AppGlobals.officeGlobals.SetVisible(ddlTabSearch, true);
                        }
                    }
                    //Secondly - Rooms Submit Buttons
                    {
                        if (EnabledRooms == 0) //Turn off Submit
                        {
                            DisableSave();
                        }
                        else if (EnabledRooms == 1)
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSubmit, true);
                            AppGlobals.officeGlobals.SetVisible(btnSubmit, true);
                            AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);
                            // Both submit buttons are tagged from ddlTabSubmit, not from
                            // ddlSubmit.
                            AppGlobals.officeGlobals.SetTag(btnTabSubmit, ddlTabSubmit.Items[0].Tag);
                            AppGlobals.officeGlobals.SetTag(btnSubmit, ddlTabSubmit.Items[0].Tag);
                        }
                        else
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSubmit, true);
                            AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, true);
                        }
                    }
                    //Now Addition setting - Add Existing
                    {
                        if (EnabledAddExisting == 0)
                        {
                            DisableAddExisting();
                        }
                        else if (EnabledAddExisting == 1)
                        {
                            AppGlobals.officeGlobals.SetTag(btnSaveExisting, ddlSaveExisting.Items[0].Tag);
                            AppGlobals.officeGlobals.SetVisible(btnSaveExisting, true);
                            AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
                        }
                        else
                        {
                            AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, true);
                        }
                    }
                    // Browse has no disable call. A count of 0 or below simply hides both the
                    // buttons and the dropdowns.
                    AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, (EnabledTrees == 1));
                    AppGlobals.officeGlobals.SetVisible(btnTabBrowse, (EnabledTrees == 1));
                    AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, (EnabledTrees >= 2));
                    AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, (EnabledTrees >= 2));

                    if (EnabledTrees == 1)
                    {
                        // Unlike search and submit, each browse button takes its tag from its own
                        // dropdown.
                        AppGlobals.officeGlobals.SetTag(btnHomeBrowse, ddlHomeBrowse.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(btnTabBrowse, ddlTabBrowse.Items[0].Tag);
                    }


                    AppGlobals.officeGlobals.Logger("Load buttons inside Lock", "", "AlteRelRibbon.SetButtonVisibilites", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);

                    // The cache is written before the check and even when the values are empty.
                    // The full ribbon load falls back to these values when it has no document
                    // setting.
                    CachedEWSSetting = extractedEWSID;
                    CachedAdminCoGUID = extractedAdmincoGuid;
                    string CompanyGUID = AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID;
                    // Only the text before the first ':' is compared. For example, "G1:7" and
                    // "G1:9" count as the same company.
                    if (string.IsNullOrEmpty(extractedEWSID) || extractedAdmincoGuid.ToStringOrNullToDefault("").Split(':')[0] != CompanyGUID.ToStringOrNullToDefault("").Split(':')[0]) // Empty job number or company doesn't match 
                    {
                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco no setting", "", "AlteRelRibbon.SetButtonVisibilities", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);

                        // This is the ribbon's own DisplayValues lookup, not
                        // officeGlobals.DisplayValues. When it is null, the submit labels keep
                        // their previous text.
                        if (DisplayValues != null)
                        {
                            AppGlobals.officeGlobals.SetLabelText(ddlSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, DisplayValues["SubmitText"]);
                            AppGlobals.officeGlobals.SetLabelText(btnSubmit, DisplayValues["SubmitText"]);
                        }

                        AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
                        AppGlobals.officeGlobals.SetVisible(btnSave, false);
                        AppGlobals.officeGlobals.SetVisible(btnProfile, false);

                        AppGlobals.officeGlobals.SetVisible(btnCommentsHome, false);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsTab, false);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco", "", "AlteRelRibbon.SetButtonVisibilities", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                        //validate whether this is the right room
                        int theDataID = AppGlobals.officeGlobals.GetApplicationID(CachedEWSSetting.ToIntOrNullToDefault(0));
                        bool AllowUploadSupportingDocumentsFound = false;
                        if (theDataID != 0)
                        {
                            // The loop does not stop at the first match. If several rooms share a
                            // DataID, the last one decides the upload permission.
                            foreach (GalteniaCTXDataService.DataRoomInformation2 dataRoomData in DataRoomList)
                            {
                                if (dataRoomData.DataID == theDataID)
                                {
                                    // Display values and links are loaded only while none exist,
                                    // so the first matching room's labels stay for later calls.
                                    if (AppGlobals.officeGlobals.DisplayValues == null)
                                    {
                                        LoadDisplayValues(dataRoomData);
                                        AppGlobals.officeGlobals.LoadLinks(dataRoomData, Globals.Factory.GetRibbonFactory(), mnuLinks, mnuLinksTab);
                                    }
                                    AllowUploadSupportingDocumentsFound = dataRoomData.UserPermisions.Contains("AllowUploadSupportingDocuments");
                                    if (!AllowUploadSupportingDocumentsFound)
                                    {
                                        // Upload is also allowed for a room with pending documents
                                        // when the user holds the pending-versions permission.
                                        AllowUploadSupportingDocumentsFound = dataRoomData.PendingDocuments && dataRoomData.UserPermisions.Contains("AllowUploadDocumentVersionsPending");
                                    }
                                }
                            }
                        }
                        else
                        {
                            AllowUploadSupportingDocumentsFound = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments", false);
                        }

                        if (DisplayValues != null)
                        {
                            AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(btnSubmit, DisplayValues["SaveAsText"]);
                            AppGlobals.officeGlobals.SetLabelText(ddlSubmit, DisplayValues["SaveAsText"]);
                        }

                        // When upload is allowed, btnSubmit, ddlSubmit and the add-existing pair
                        // are hidden. btnTabSubmit and ddlTabSubmit keep what the submit block
                        // above set.
                        if (AllowUploadSupportingDocumentsFound)
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSave, true);
                            AppGlobals.officeGlobals.SetVisible(btnSave, true);

                            AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
                        }
                        else
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
                            AppGlobals.officeGlobals.SetVisible(btnSave, false);
                        }
                        AppGlobals.officeGlobals.SetVisible(btnProfile, true);
                        // enableCommentsButton comes from LoadDisplayValues. If that never ran,
                        // the comments buttons use the field's earlier value.
                        AppGlobals.officeGlobals.SetVisible(btnCommentsHome, enableCommentsButton);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsTab, enableCommentsButton);
                    }
                    AppGlobals.officeGlobals.Logger("End setting button visibilities in method", "", "AlteRelRibbon.SetButtonVisibilities", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error SetButtonVisibilities " + ex.Message, "AlteRelRibbon.SetButtonVisibilities", ex.StackTrace, false, false, true, SydeNia.OfficeGlobals.ErrorType.MinorError);
            }
        }
    }
}
