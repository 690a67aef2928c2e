/*
 * Sets which Word ribbon controls are visible, and their tags and labels, from counts of enabled
 * items and from identifiers read out of the current document. Inside a lock, it first chooses
 * between a single button and a dropdown for the search, submit, add-existing and browse groups
 * based on those counts. It then reloads the author and system-user permissions and caches the
 * extracted values. It checks whether the document's company GUID prefix matches the configured
 * one: on a match, application and data-room permissions decide the save, compare and submit
 * controls, and otherwise the document-specific buttons are hidden. Afterwards it loads
 * signatures, passes the resulting author flag to LoadTB, and checks the last editing user when
 * the extracted ID is a positive number.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Core;
using SydeNia;
using System.Threading;
using SydeNia.GalteniaCTXDataService;
using System.Windows.Interop;
using System.Linq;
using System.Diagnostics;
using Windows = System.Windows;

using System.Windows.Forms;
using mshtml;
using System.Security.Cryptography;

using Microsoft.Win32;


namespace TorteDex
{
    public partial class wordRibbon
    {
        /// <summary>
        /// extractedEWSID is parsed as an integer (0 when not numeric), and only the part of
        /// extractedAdmincoGuid before the first ':' is compared. ExtractedSignedStatus is only
        /// logged and cached, and RefreshApplications is only forwarded to LoadTB.
        /// </summary>
        public void SetButtonVisibilities(string extractedEWSID, string extractedAdmincoGuid, bool RefreshApplications, string ExtractedSignedStatus, bool containsAutoSignFields)
        {
            try
            {
                AppGlobals.officeGlobals.Logger("SetButtonVisibilities:" + extractedEWSID + ":" + extractedAdmincoGuid + ":" +RefreshApplications.ToString() + ":" + ExtractedSignedStatus, "", "wordRibbon.SetButtonVisibilities");
                // The lock on thisLock keeps two calls from interleaving their updates to the
                // ribbon controls, the cached fields and the shared IsAuthor flag.
                lock (thisLock)
                {
                    // Zero enabled searches disables search, exactly one shows plain buttons, and
                    // any other value, including a negative count, shows the dropdowns.
                    if (EnabledSearches == 0)
                        DisableSearch();
                    else if (EnabledSearches == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(btnSearch, true);
                        AppGlobals.officeGlobals.SetVisible(btnTabSearch, true);
                        AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                        // Both search buttons take their tag from the first item of ddlTabSearch.
                        // If that dropdown is empty, the indexer throws, the catch block logs it,
                        // and every later step is skipped.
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

                    // The submit group follows the same 0 / 1 / otherwise rule as search, using
                    // EnabledRooms.
                    if (EnabledRooms == 0)
                        DisableSave();
                    else if (EnabledRooms == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(btnTabSubmit, true);
                        // Both submit buttons take the tag of ddlTabSubmit's first item, so a room
                        // count of 1 relies on that dropdown already holding an item.
                        AppGlobals.officeGlobals.SetTag(btnTabSubmit, ddlTabSubmit.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(btnSubmit, true);
                        AppGlobals.officeGlobals.SetTag(btnSubmit, ddlTabSubmit.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, false);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(btnTabSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSubmit, true);

                    }



                    // Add-existing has a single button and dropdown pair, switched by
                    // EnabledAddExisting with the same 0 / 1 / otherwise rule.
                    if (EnabledAddExisting == 0)
                        DisableAddExisting();

                    else if (EnabledAddExisting == 1)
                    {
                        // The tag is read from the add-existing dropdown, so it depends on
                        // ddlSaveExisting having an item.
                        AppGlobals.officeGlobals.SetTag(btnSaveExisting, ddlSaveExisting.Items[0].Tag);
                        AppGlobals.officeGlobals.SetVisible(btnSaveExisting, true);
                        AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, true);
                    }
                    // Browse has no disable call: with EnabledTrees at 0 or below, both the
                    // buttons and the dropdowns are hidden; at 1 only the buttons show, and at 2
                    // or more only the dropdowns.
                    AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(btnTabBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, EnabledTrees >= 2);
                    AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, EnabledTrees >= 2);

                    if (EnabledTrees == 1)
                    {
                        // Unlike search, each browse button copies the tag from its own dropdown's
                        // first item.
                        AppGlobals.officeGlobals.SetTag(btnHomeBrowse, ddlHomeBrowse.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(btnTabBrowse, ddlTabBrowse.Items[0].Tag);
                    }

                    // IsAuthor is recomputed from the global permission on every call. The
                    // matched-document branch below may then overwrite it with a
                    // data-room-specific value.
                    AppGlobals.officeGlobals.IsAuthor = AppGlobals.officeGlobals.CheckUserPermission("IsAuthor");
                    AppGlobals.officeGlobals.IsSystemUser = AppGlobals.officeGlobals.CheckUserPermission("IsSystemUser", true);




                    AppGlobals.officeGlobals.Logger("Load buttons inside Lock", "", "wordRibbon.SetButtonVisibilities");
                    // The cache is written before the document check, so it holds the latest
                    // extracted values even when the document does not match this company.
                    CachedEWSSetting = extractedEWSID;
                    CachedAdminCoGUID = extractedAdmincoGuid;
                    CachedSignStatus = ExtractedSignedStatus;

                    string GUID = AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID;

                   


                    // A match needs a non-empty EWS ID and equal text before the first ':'; for
                    // example "A:1" and "A:2" match. A null value on either side is treated as
                    // empty, so a null extracted GUID only matches a configured GUID whose prefix
                    // is also empty.
                    if (string.IsNullOrEmpty(extractedEWSID) ||
                        extractedAdmincoGuid.ToStringOrNullToDefault("").Split(':')[0] != GUID.ToStringOrNullToDefault("").Split(':')[0])
                    {
                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco no setting", "", "wordRibbon.SetButtonVisibilities");

                        AppGlobals.officeGlobals.Logger("extracted ewsid was " + extractedEWSID.ToStringOrNullToEmpty(), "", "wordRibbon.SetButtonVisibilities");
                        AppGlobals.officeGlobals.Logger("extracted adminco was " + extractedAdmincoGuid.ToStringOrNullToEmpty(), "", "wordRibbon.SetButtonVisibilities");
                        AppGlobals.officeGlobals.Logger("decryptedSavedGuid was " + GUID.ToStringOrNullToEmpty(), "", "wordRibbon.SetButtonVisibilities");

                        // In the non-matching case, the submit controls are labelled with
                        // SubmitText rather than SaveAsText.
                        AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                        AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                        AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);
                        AppGlobals.officeGlobals.SetLabelText(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SubmitText);

                        AppGlobals.officeGlobals.SetLabelText(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);
                        AppGlobals.officeGlobals.SetLabelText(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);

                        // Save, compare, profile and comments apply only to a recognised document,
                        // so all of them are hidden here.
                        AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
                        AppGlobals.officeGlobals.SetVisible(btnCompareMaster, false);
                        AppGlobals.officeGlobals.SetVisible(btnSave, false);
                        AppGlobals.officeGlobals.SetVisible(btnProfile, false);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsHome, false);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsTab, false);
                    }
                    else
                    {

                        AppGlobals.officeGlobals.Logger("Start Setting correct buttons - Extracted ewsid and adminco", "", "wordRibbon.SetButtonVisibilities");



                        // An application ID of 0 means none was found for the parsed EWS ID.
                        // Upload rights then come from the global permission instead of a data
                        // room.
                        int ApplicationID = AppGlobals.officeGlobals.GetApplicationID(extractedEWSID.ToIntOrNullToDefault(0));

                        bool AllowUploadSupportingDocuments = false;



                        if (ApplicationID != 0)
                        {
                            if (DataRoomList != null)
                            {
                                // Every room is visited and IsAuthor may be assigned more than
                                // once, so the last matching room decides it. A room whose DataID
                                // equals both CachedTBApplicationID and ApplicationID takes only
                                // the first branch.
                                foreach (var drl2 in DataRoomList)
                                {
                                    // The cast, like the string[] casts on UserPermisions below,
                                    // throws if the object has another type, and the catch block
                                    // then ends the whole update.
                                    DataRoomInformation2 DRL = (DataRoomInformation2)drl2;
                                    if (DRL.DataID == AppGlobals.officeGlobals.CachedTBApplicationID)
                                    {
                                        // For the cached application, authorship needs the global
                                        // AllowEditDataRooms right plus the room's IsAuthor.
                                        // Failing that, it needs the secured-only global right
                                        // plus both the IsAuthor and AllowEditSecuredDataRoom room
                                        // permissions.
                                        AppGlobals.officeGlobals.IsAuthor = AppGlobals.officeGlobals.CheckUserPermission("AllowEditDataRooms")
                                            && ((string[])DRL.UserPermisions).Contains("IsAuthor");

                                        if (!AppGlobals.officeGlobals.IsAuthor)
                                        {
                                            AppGlobals.officeGlobals.IsAuthor = AppGlobals.officeGlobals.CheckUserPermission("AllowEditDataRoomsSecuredOnly")
                                                && ((string[])DRL.UserPermisions).Contains("IsAuthor")
                                                && ((string[])DRL.UserPermisions).Contains("AllowEditSecuredDataRoom");
                                            
                                        }

                                    }
                                    else
                                    {

                                        if (DRL.DataID == ApplicationID)
                                        {
                                            AppGlobals.officeGlobals.IsAuthor = ((string[])DRL.UserPermisions).Contains("IsAuthor");

                                        }

                                    }
                                    // This check is independent of the IsAuthor branches above.
                                    // For the room matching the application, it loads the room's
                                    // display values and links and works out the upload right.
                                    if (DRL.DataID == ApplicationID)
                                    {
                                        LoadDisplayValues(DRL);
                                        AppGlobals.officeGlobals.LoadLinks((object)DRL, (Globals.Factory.GetRibbonFactory()), mnuLinks, mnuLinksTab);


                                        AllowUploadSupportingDocuments = ((string[])DRL.UserPermisions).Contains("AllowUploadSupportingDocuments");
                                        if (!AllowUploadSupportingDocuments)
                                        {
                                            // Without the direct upload right, uploading is still
                                            // allowed when the room has pending documents and the
                                            // user holds the pending-versions permission.
                                            AllowUploadSupportingDocuments = DRL.PendingDocuments
                                                && ((string[])DRL.UserPermisions).Contains("AllowUploadDocumentVersionsPending");
                                        }


                                    }

                                }
                            }


                        }
                        else
                        {
                            AllowUploadSupportingDocuments = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments");

                        }

                        // The labels are set after the loop, so they use any DisplayValues that
                        // LoadDisplayValues has just loaded for the matching room.
                        AppGlobals.officeGlobals.SetLabelText(btnTabSubmit, AppGlobals.officeGlobals.DisplayValues.SaveAsText);
                        AppGlobals.officeGlobals.SetLabelText(ddlTabSubmit, AppGlobals.officeGlobals.DisplayValues.SaveAsText);

                        AppGlobals.officeGlobals.SetLabelText(btnSubmit, AppGlobals.officeGlobals.DisplayValues.SaveAsText);
                        AppGlobals.officeGlobals.SetLabelText(ddlSubmit, AppGlobals.officeGlobals.DisplayValues.SaveAsText);

                        AppGlobals.officeGlobals.SetLabelText(btnSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);
                        AppGlobals.officeGlobals.SetLabelText(ddlSaveExisting, AppGlobals.officeGlobals.DisplayValues.AddExistingText);

                        // When upload is allowed, save and compare replace the home submit and
                        // add-existing controls. btnTabSubmit and ddlTabSubmit keep the visibility
                        // set earlier from EnabledRooms.
                        if (AllowUploadSupportingDocuments)
                        {
                            AppGlobals.officeGlobals.SetVisible(btnTabSave, true);
                            AppGlobals.officeGlobals.SetVisible(btnCompareMaster, true);
                            AppGlobals.officeGlobals.SetVisible(btnSave, true);
                            AppGlobals.officeGlobals.SetVisible(btnSubmit, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);

                            AppGlobals.officeGlobals.SetVisible(btnSaveExisting, false);
                            AppGlobals.officeGlobals.SetVisible(ddlSaveExisting, false);
                        }
                        else
                        {
                            // Without the upload right, only save and compare are hidden, and the
                            // submit and add-existing controls keep the visibility chosen from the
                            // counts.
                            AppGlobals.officeGlobals.SetVisible(btnTabSave, false);
                            AppGlobals.officeGlobals.SetVisible(btnCompareMaster, false);
                            AppGlobals.officeGlobals.SetVisible(btnSave, false);
                        }

                        // Profile always shows for a matched document, while both comments buttons
                        // follow the enableCommentsButton field.
                        AppGlobals.officeGlobals.SetVisible(btnProfile, true);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsHome, enableCommentsButton);
                        AppGlobals.officeGlobals.SetVisible(btnCommentsTab, enableCommentsButton);


                    }



                    // Signatures and LoadTB run for both matched and unmatched documents, and
                    // LoadTB receives the IsAuthor value finally settled above.
                    LoadSignatures(containsAutoSignFields);
                    
                    Globals.Ribbons.wordRibbon.LoadTB(AppGlobals.officeGlobals.IsAuthor, extractedEWSID.ToIntOrNullToDefault(0), containsAutoSignFields, AppGlobals.officeGlobals.CachedTBApplicationID, RefreshApplications);


                    // Only a positive parsed ID is checked for its last editing user, so
                    // non-numeric or missing IDs (parsed as 0) skip this step.
                    if (extractedEWSID.ToIntOrNullToDefault(0) > 0)
                    {
                        AppGlobals.officeGlobals.CheckLastEditingUser(extractedEWSID.ToIntOrNullToDefault(0));

                    }


                    AppGlobals.officeGlobals.Logger("End setting button visibilities in method", "", "wordRibbon.SetButtonVisibilities");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its stack trace and not rethrown. Controls already
                // changed before the failure keep their new state, and the lock is released as the
                // block exits.
                AppGlobals.officeGlobals.Logger("Error SetButtonVisibilities " + ex.Message, ex.StackTrace, "wordRibbon.SetButtonVisibilities", false, false, true);
            }
        }

    }

}
