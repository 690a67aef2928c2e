/*
 * Rebuilds the ribbon's data-room drop-downs from the collection of rooms passed in, deciding per
 * room whether submit, add-to-existing, search and tree browsing are offered. Rooms of type
 * DataRoomInformation are judged by the user's global permissions, while other rooms are judged by
 * their own UserPermisions list and their integration XML settings. Every offered action adds a
 * truncated-label item, tagged with the room object, to both the home and tab galleries, and bumps
 * the matching Enabled counter. An empty collection only disables saving, and any exception
 * disables save and search and logs the error.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using System.Diagnostics;
using SydeNia;
using System.Net.Sockets;
using CynoFen.Properties;
using System.IO.Compression;
using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;

namespace CynoFen
{
    public partial class CynoFenRibbon
    {
        /// <summary>
        /// Expects a dynamic collection exposing Count and enumeration, whose elements expose
        /// RoomName; other members are read only after a type check or cast.
        /// </summary>
        void LoadDataRoom(dynamic dataRooms)
        {
                        AppGlobals.officeGlobals.Logger("LoadDataRooms", "", "CynoFenRibbon.LoadDataRoom");
            try
            {
               
                // The counters restart at zero on every call, so after a successful load they
                // count only the rooms from this collection.
                EnabledRooms = 0;
                EnabledSearches = 0;
                EnabledTrees = 0;
                EnabledAddExisting = 0;

                // The galleries are cleared only when at least one room exists; with zero rooms
                // the existing items stay in place and only DisableSave runs.
                if (dataRooms.Count >= 1)
                {
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSearches);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabSearch);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSaveExisting);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlHomeBrowse);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabBrowse);

                    foreach (var dataset in dataRooms)
                    {
                        // These defaults stand when ServerVersion is empty, so every room then
                        // gets submit, add-to-existing and search items but never a browse item.
                        bool enableSubmit = true;
                        bool enableSearch = true;
                        bool enableTrees = false;
                        bool enableAddExisting = true;
                        int taxTree = 0;

                        if (AppGlobals.officeGlobals.ServerVersion != "")
                        {
                            if (dataset is GalteniaCTXDataService.DataRoomInformation)
                            {
                                enableSubmit = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments");
                                enableSearch = AppGlobals.officeGlobals.CheckUserPermission("AllowSearch");

                                // A user without the upload permission can still submit to a room
                                // that has pending documents, provided they hold the
                                // pending-versions permission.
                                if (!enableSubmit)
                                {
                                    enableSubmit = (dataset as GalteniaCTXDataService.DataRoomInformation).PendingDocuments && AppGlobals.officeGlobals.CheckUserPermission("AllowUploadDocumentVersionsPending");
                                }

                                // AddToExisting comes from the room's integration XML with "False"
                                // as the fallback, so a room lacking the setting gets no
                                // add-to-existing item.
                                enableAddExisting = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataset as GalteniaCTXDataService.DataRoomInformation), "AddToExisting", "False")).ToBooleanOrNullToDefault(false);
                            }
                            else
                            {
                                // Rooms that are not DataRoomInformation are cast to
                                // DataRoomInformation2, and permissions are checked against that
                                // room's own list.
                                enableSubmit = (dataset as GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowUploadSupportingDocuments");
                                enableSearch = (dataset as GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowSearch");
                                // Tree browsing starts from the EnableTreeView setting; only when
                                // it is true are the taxonomy and permission checks below made.
                                enableTrees = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataset as GalteniaCTXDataService.DataRoomInformation2), "EnableTreeView", "False")).ToBooleanOrNullToDefault(false);
                                if (enableTrees)
                                {
                                    taxTree = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataset as GalteniaCTXDataService.DataRoomInformation2), "DefaultTaxonomy", "0")).ToIntOrNullToDefault(0);

                                    // Trees stay on only with AllowTreeView and a positive
                                    // taxonomy, e.g. EnableTreeView "True" with DefaultTaxonomy
                                    // missing yields taxTree 0 and turns trees back off.
                                    enableTrees = (dataset as GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowTreeView") && taxTree > 0;
                                }

                                if (!enableSubmit)
                                {
                                    enableSubmit = (dataset as GalteniaCTXDataService.DataRoomInformation2).PendingDocuments && (dataset as GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowUploadDocumentVersionsPending");
                                }

                                enableAddExisting = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataset as GalteniaCTXDataService.DataRoomInformation2), "AddToExisting", "False")).ToBooleanOrNullToDefault(false);
                            }
                        }

                        // Each enabled action is added twice, once to the home gallery and once to
                        // the tab gallery, with the room itself stored in Tag so later handlers
                        // can tell which room was picked.
                        if (enableSubmit)
                        {
                            EnabledRooms += 1;
                            RibbonDropDownItem ddlSub1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            // MaxString limits the label to MaxRibbonString, while the screen tip
                            // keeps the full room name.
                            ddlSub1.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlSub1.Tag = dataset;
                            ddlSub1.ScreenTip = String.Format("Submit document to {0}", dataset.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSubmit, ddlSub1);

                            RibbonDropDownItem TabddlSub1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            TabddlSub1.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            TabddlSub1.Tag = dataset;
                            TabddlSub1.ScreenTip = String.Format("Submit document to {0}", dataset.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabSubmit, TabddlSub1);

                            // Add-to-existing sits inside the submit branch, so a room counted in
                            // EnabledAddExisting is always also counted in EnabledRooms.
                            if (enableAddExisting)
                            {
                                EnabledAddExisting += 1;
                                RibbonDropDownItem ddlAddToExisting = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                                ddlAddToExisting.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                                ddlAddToExisting.Tag = dataset;
                                ddlAddToExisting.ScreenTip = String.Format("Add to existing item in {0}", dataset.RoomName);
                                AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSaveExisting, ddlAddToExisting);
                            }
                        }

                        // Search is decided independently of submit, so a room may appear in the
                        // search galleries but not the submit ones, or the reverse.
                        if (enableSearch)
                        {
                            EnabledSearches += 1;
                            RibbonDropDownItem ddlItems1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItems1.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlItems1.Tag = dataset;
                            ddlItems1.ScreenTip = String.Format("Search {0}", dataset.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSearches, ddlItems1);

                            RibbonDropDownItem TabddlItems1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            TabddlItems1.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            TabddlItems1.Tag = dataset;
                            TabddlItems1.ScreenTip = String.Format("Search {0}", dataset.RoomName);
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabSearch, TabddlItems1);

                        }

                        // Browse items use the bare room name as the screen tip rather than a
                        // formatted sentence.
                        if (enableTrees)
                        {
                            EnabledTrees += 1;
                            RibbonDropDownItem ddlHomeBrowseItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlHomeBrowseItem.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlHomeBrowseItem.Tag = dataset;
                            ddlHomeBrowseItem.ScreenTip = dataset.RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlHomeBrowse, ddlHomeBrowseItem);

                            RibbonDropDownItem ddlTabBrowseItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlTabBrowseItem.Label = AppGlobals.officeGlobals.MaxString(dataset.RoomName, AppGlobals.officeGlobals.MaxRibbonString);
                            ddlTabBrowseItem.Tag = dataset;
                            ddlTabBrowseItem.ScreenTip = dataset.RoomName;
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabBrowse, ddlTabBrowseItem);
                        }

                    }

                }
                else
                {
                    // With no rooms nothing can be saved to, so only the save controls are
                    // disabled; search controls are left as they were.
                    DisableSave();
                }

            }
            catch (Exception ex)
            {
                // Items added and counters incremented before the exception remain, so the
                // galleries and counts may reflect only the rooms processed up to the failure.
                DisableSave();
                DisableSearch();
                AppGlobals.officeGlobals.Logger("Error Load DataRooms " + ex.Message, ex.StackTrace, "CynoFenRibbon.LoadDataRoom", false, false, true);
            }
        }
    }
}
