/*
 * Rebuilds the ribbon's submit, search and browse galleries from a collection of data rooms,
 * deciding for each room which galleries it joins. A DataRoomInformation room is judged by the
 * user's account-wide permissions. Any other room is cast to DataRoomInformation2 and judged by
 * its own integration XML and permission list. After the loop, the number of rooms in each gallery
 * decides whether that feature is disabled, shown as a single button tagged with the lone room, or
 * shown as a dropdown gallery. Any exception disables save and search and logs the error.
 */
using System;
using System.Linq;
using System.Web;
using System.Xml;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace ZenveVan
{
    public partial class OutlookRibbon
    {
        /// <summary>
        /// The dynamic argument must expose Count and be enumerable, and each item must expose
        /// RoomName; a missing member surfaces as a runtime binder exception and ends in the catch
        /// block below.
        /// </summary>
        private void LoadDataRoom(dynamic dataRooms)
        {
            try
            {
                AppGlobals.officeGlobals.Logger("LoadDataRooms", "", "OutlookRibbon.LoadDataRoom");
                // An empty collection only calls DisableSave. The galleries are not cleared,
                // search is not disabled and browse visibility is left as it was.
                if (dataRooms.Count >= 1)
                {
                    // Clearing first matters because the single-room branches below read Items[0]
                    // and must find this call's rooms, not leftovers from an earlier load.
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSearches);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSubmitGaltenia);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabSearch);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlHomeBrowse);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabBrowse);
                    EnabledTrees = 0;

                    int enabledSubmit = 0;
                    int enabledSearch = 0;

                    foreach (dynamic dataRoom in dataRooms)
                    {
                        // These starting values stand when ServerVersion is empty. In that case
                        // every room goes into the submit and search galleries and none into
                        // browse.
                        bool permittedSubmit = true;
                        bool permittedSearch = true;
                        bool permittedTree = false;
                        int defaultTaxonomyId = 0;

                        if (AppGlobals.officeGlobals.ServerVersion != "")
                        {
                            // Both checks here use user-level permissions, so every
                            // DataRoomInformation room gets the same search and upload answer, and
                            // tree view is never enabled for this type.
                            if (dataRoom is DataRoomInformation)
                            {
                                permittedSubmit = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments");
                                permittedSearch = AppGlobals.officeGlobals.CheckUserPermission("AllowSearch");

                                if (!permittedSubmit)
                                {
                                    // This is a fallback for users without general upload rights.
                                    // They may still submit when the room has pending documents
                                    // and they hold the pending-versions permission.
                                    permittedSubmit = ((DataRoomInformation)dataRoom).PendingDocuments && AppGlobals.officeGlobals.CheckUserPermission("AllowUploadDocumentVersionsPending");
                                }
                            }
                            else
                            {
                                // Rooms that are not DataRoomInformation are cast to
                                // DataRoomInformation2. Malformed XML or a failing cast throws,
                                // and the catch block then disables both save and search for the
                                // whole ribbon.
                                XmlDocument xml2 = new XmlDocument();
                                xml2.LoadXml(((DataRoomInformation2)dataRoom).OfficeIntegrationXML);

                                bool submitNewIsEnabled = AppGlobals.officeGlobals.GetXmlSetting(xml2, "EnableOutlookSubmitNew", "false").ToBooleanOrNullToDefault();
                                bool submitExistingIsEnabled = AppGlobals.officeGlobals.GetXmlSetting(xml2, "EnableOutlookSubmitExisting", "false").ToBooleanOrNullToDefault();
                                // The tree setting comes from ExtractIntegrationXML, not from
                                // xml2. Its default is "False", so a room without the setting gets
                                // no browse entry.
                                permittedTree = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML((DataRoomInformation2)dataRoom), "EnableTreeView", "False").ToBooleanOrNullToDefault();
                                AppGlobals.officeGlobals.Logger("TreeEnabled Check 1 : " + permittedTree,"", "OutlookRibbon.LoadDataRoom");

                                if (permittedTree)
                                {
                                    defaultTaxonomyId = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML((DataRoomInformation2)dataRoom), "DefaultTaxonomy", "0").ToIntOrNullToDefault();
                                    // Both conditions are required. For example, EnableTreeView
                                    // true with DefaultTaxonomy "0" gives defaultTaxonomyId 0,
                                    // which leaves permittedTree false even when the user holds
                                    // AllowTreeView.
                                    permittedTree = ((DataRoomInformation2)dataRoom).UserPermisions.Contains("AllowTreeView") && defaultTaxonomyId > 0;
                                    AppGlobals.officeGlobals.Logger("TreeEnabled Check 2 : " + permittedTree, "", "OutlookRibbon.LoadDataRoom");
                                }

                                // When submit-existing is off, only submit is switched off.
                                // permittedSearch keeps its initial true, so the room still lands
                                // in the search galleries without an AllowSearch check.
                                if (!submitExistingIsEnabled)
                                {
                                    permittedSubmit = false;
                                }
                                else
                                {
                                    permittedSubmit = ((DataRoomInformation2)dataRoom).UserPermisions.Contains("AllowUploadSupportingDocuments");
                                    permittedSearch = ((DataRoomInformation2)dataRoom).UserPermisions.Contains("AllowSearch");

                                    // This is the same pending-documents fallback as the first
                                    // branch, but checked against the room's own permission list
                                    // instead of the user-wide check.
                                    if (!permittedSubmit)
                                    {
                                        permittedSubmit = ((DataRoomInformation2)dataRoom).PendingDocuments && ((DataRoomInformation2)dataRoom).UserPermisions.Contains("AllowUploadDocumentVersionsPending");
                                    }
                                }
                            }
                        }

                        if (permittedSubmit)
                        {
                            enabledSubmit += 1;
                            // The label is cut by MaxString to MaxRibbonString for display. Tag
                            // holds the whole room object, which the single-button branches below
                            // copy onto the buttons.
                            RibbonDropDownItem newDropDownItem = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItem.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItem.Tag = dataRoom;
                            newDropDownItem.ScreenTip = String.Format("Submit document to {0}", dataRoom.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSubmit, newDropDownItem);

                            // A separate item is built for the second submit gallery; each gallery
                            // receives its own RibbonDropDownItem.
                            RibbonDropDownItem newDropDownItemMenu = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItemMenu.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItemMenu.Tag = dataRoom;
                            newDropDownItemMenu.ScreenTip = String.Format("Submit document to {0}", dataRoom.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSubmitGaltenia, newDropDownItemMenu);
                        }

                        if (permittedSearch)
                        {
                            enabledSearch += 1;
                            // The search items mirror the submit items, with a "Search" screen
                            // tip, and go into both ddlSearches and ddlTabSearch.
                            RibbonDropDownItem newDropDownItem = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItem.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItem.Tag = dataRoom;
                            newDropDownItem.ScreenTip = String.Format("Search {0}", dataRoom.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSearches, newDropDownItem);

                            RibbonDropDownItem newDropDownItemSearch = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItemSearch.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItemSearch.Tag = dataRoom;
                            newDropDownItemSearch.ScreenTip = String.Format("Search {0}", dataRoom.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabSearch, newDropDownItemSearch);
                        }

                        if (permittedTree)
                        {
                            // EnabledTrees is a member; it and the browse galleries are reset above
                            // with the other galleries, so a reload counts each room once.
                            EnabledTrees += 1;
                            RibbonDropDownItem newDropDownItemBrowse = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItemBrowse.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItemBrowse.Tag = dataRoom;
                            newDropDownItemBrowse.ScreenTip = dataRoom.RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlHomeBrowse, newDropDownItemBrowse);

                            RibbonDropDownItem newDropDownItemTabBrowse = ((Factory)Globals.Factory).GetRibbonFactory().CreateRibbonDropDownItem();
                            newDropDownItemTabBrowse.Label = Convert.ToString(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString));
                            newDropDownItemTabBrowse.Tag = dataRoom;
                            newDropDownItemTabBrowse.ScreenTip = dataRoom.RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabBrowse, newDropDownItemTabBrowse);
                        }
                    }

                    // For example, three rooms where only one allows submit gives enabledSubmit 1.
                    // The dropdowns are then hidden and both single buttons carry that room's Tag,
                    // taken from Items[0] of the freshly cleared ddlSubmit.
                    if (enabledSubmit == 0)
                    {
                        DisableSave();
                    }
                    else if (enabledSubmit == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(btnTabSingleSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(btnFileSingle, true);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmitGaltenia, false);
                        AppGlobals.officeGlobals.SetTag(btnTabSingleSubmit, ddlSubmit.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(btnFileSingle, ddlSubmit.Items[0].Tag);
                    }
                    else
                    {
                        // With two or more submit rooms, the single buttons are hidden and the
                        // user picks a room from either dropdown.
                        AppGlobals.officeGlobals.SetVisible(btnTabSingleSubmit, false);
                        AppGlobals.officeGlobals.SetVisible(btnFileSingle, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmit, true);
                        AppGlobals.officeGlobals.SetVisible(ddlSubmitGaltenia, true);
                    }

                    // Search follows the same zero, one or many rule as submit. In the single case
                    // the Tag is read from ddlTabSearch, which holds the same rooms in the same
                    // order as ddlSearches.
                    if (enabledSearch == 0)
                    {
                        DisableSearch();
                    }
                    else if (enabledSearch == 1)
                    {
                        AppGlobals.officeGlobals.SetVisible(btnSearchSingle, true);
                        AppGlobals.officeGlobals.SetVisible(btnTabSingleSearch, true);
                        AppGlobals.officeGlobals.SetVisible(ddlSearches, false);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSearch, false);
                        AppGlobals.officeGlobals.SetTag(btnSearchSingle, ddlTabSearch.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(btnTabSingleSearch, ddlTabSearch.Items[0].Tag);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.SetVisible(btnSearchSingle, false);
                        AppGlobals.officeGlobals.SetVisible(btnTabSingleSearch, false);
                        AppGlobals.officeGlobals.SetVisible(ddlSearches, true);
                        AppGlobals.officeGlobals.SetVisible(ddlTabSearch, true);
                    }

                    // Browse has no disable call. Zero tree rooms makes all four expressions
                    // false, which hides both buttons and both galleries, while exactly one shows
                    // only the buttons.
                    AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(btnTabBrowse, EnabledTrees == 1);
                    AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, EnabledTrees >= 2);
                    AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, EnabledTrees >= 2);
                    if (EnabledTrees == 1)
                    {
                        // The browse galleries hold just the items added here, so the first is
                        // the single room.
                        AppGlobals.officeGlobals.SetTag(btnHomeBrowse, ddlHomeBrowse.Items[0].Tag);
                        AppGlobals.officeGlobals.SetTag(btnTabBrowse, ddlTabBrowse.Items[0].Tag);
                    }
                }
                else
                {
                    DisableSave();
                }
            }
            catch (System.Exception ex)
            {
                // A failure part-way through may leave the galleries partly filled, so save and
                // search are both turned off. Browse visibility is left as it stood before the
                // exception.
                DisableSave();
                DisableSearch();
                AppGlobals.officeGlobals.Logger("Error Load DataRooms " + ex.Message, ex.StackTrace, "OutlookRibbon.LoadDataRoom", false, false, true);
            }
        }
    }
}
