/*
 * Fills the ribbon's submit, search, add-to-existing and browse galleries from a collection of
 * data rooms. Each room's flags are worked out first, and then dropdown items are added for it.
 * The four Enabled counters are filled as a side effect. For each room, the upload, search and
 * tree-view flags come either from user-wide permission checks or from the room's own permission
 * list, depending on its type. The room's integration XML settings add the extra switches. An
 * empty collection or any exception turns saving off instead.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using EO.WebBrowser;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using Excel = Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using Point = System.Drawing.Point;
using Shape = Microsoft.Office.Interop.Excel.Shape;
using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;

namespace AlteRel
{
    public partial class AlteRelRibbon : RibbonBase
    {
        /// <summary>
        /// Takes a dynamic collection so that both room types can flow through one loop. Members
        /// such as Count, RoomName and PendingDocuments are bound at run time.
        /// </summary>
        private void LoadDataRoom(dynamic dataRooms)
        {
            AppGlobals.officeGlobals.Logger("LoadDataRooms", "", "AlteRelRibbon.LoadDataRoom");
            try
            {
                // The counters are reset before the count check, so an empty collection leaves
                // every counter at zero. After a failure, they hold only the rooms handled before
                // the exception.
                EnabledRooms = 0;
                EnabledSearches = 0;
                EnabledTrees = 0;
                EnabledAddExisting = 0;
                // With zero rooms the galleries are not cleared, and only DisableSave runs. Any
                // items from an earlier load stay in place.
                if (dataRooms.Count >= 1)
                {
                    // The galleries are emptied before the loop adds items to them.
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSearches);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabSearch);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlSaveExisting);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlHomeBrowse);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(ddlTabBrowse);
                    foreach (dynamic dataRoom in dataRooms)
                    {
                        // These are the defaults when ServerVersion is empty: upload, search and
                        // add-to-existing are on, tree view is off, and the taxonomy is 0.
                        var permitUpload = true;
                        var permitSearch = true;
                        var treeViewEnabled = false;
                        var addToMatter = true;
                        var defaultTaxonomy = 0;
                        // Room permissions and XML settings are consulted only when a server
                        // version has been recorded.
                        if (AppGlobals.officeGlobals.ServerVersion != "")
                        {
                            // For this room type, upload and search rights come from
                            // CheckUserPermission, which is given only a permission name, not the
                            // room. Tree view is never enabled for this type.
                            if (dataRoom is GalteniaCTXDataService.DataRoomInformation)
                            {
                                permitUpload =
                                    AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments");
                                permitSearch = AppGlobals.officeGlobals.CheckUserPermission("AllowSearch");
                                // A user without the general upload right can still upload to a
                                // room with pending documents. They need
                                // AllowUploadDocumentVersionsPending for that. For example,
                                // PendingDocuments true plus that permission gives permitUpload
                                // true.
                                if (!permitUpload)
                                    permitUpload = dataRoom.PendingDocuments &&
                                                   AppGlobals.officeGlobals.CheckUserPermission(
                                                       "AllowUploadDocumentVersionsPending");
                                // The AddToExisting setting is read from the room's integration
                                // XML as a string with "False" as its default. It is then
                                // converted to a boolean.
                                addToMatter = ((string) AppGlobals.officeGlobals.GetXmlSetting(
                                        AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoom), "AddToExisting",
                                        "False")).ToBooleanOrNullToDefault();
                            }
                            else
                            {
                                // Any room that is not a DataRoomInformation is cast to
                                // DataRoomInformation2. Its rights are then looked up in that
                                // room's own UserPermisions list.
                                permitUpload = ((GalteniaCTXDataService.DataRoomInformation2) dataRoom).UserPermisions
                                    .Contains("AllowUploadSupportingDocuments");
                                permitSearch =
                                    ((GalteniaCTXDataService.DataRoomInformation2) dataRoom).UserPermisions.Contains(
                                        "AllowSearch");
                                // Tree view starts from the EnableTreeView XML setting, with
                                // "False" as its default. It is then narrowed further below.
                                treeViewEnabled =
                                    ((string) AppGlobals.officeGlobals.GetXmlSetting(
                                         AppGlobals.officeGlobals.ExtractIntegrationXML(
                                             dataRoom as GalteniaCTXDataService.DataRoomInformation2),
                                         "EnableTreeView", "False")).ToBooleanOrNullToDefault();
                                if (treeViewEnabled)
                                {
                                    // The default taxonomy is read only when the XML setting turns
                                    // tree view on. It falls back to "0" when absent.
                                    defaultTaxonomy =
                                        ((string) AppGlobals.officeGlobals.GetXmlSetting(
                                             AppGlobals.officeGlobals.ExtractIntegrationXML(
                                                 dataRoom as GalteniaCTXDataService.DataRoomInformation2),
                                             "DefaultTaxonomy", "0")).ToIntOrNullToDefault();
                                    // Tree view stays on only with AllowTreeView and a taxonomy of
                                    // at least 1. For example, EnableTreeView "True" with
                                    // DefaultTaxonomy "0" turns it off. "3" together with
                                    // AllowTreeView keeps it on.
                                    treeViewEnabled =
                                        ((GalteniaCTXDataService.DataRoomInformation2) dataRoom).UserPermisions.Contains(
                                            "AllowTreeView") && (defaultTaxonomy >= 1);
                                }

                                // This is the same pending-documents fallback as above, but it is
                                // checked against this room's permission list.
                                if (!permitUpload)
                                    permitUpload = dataRoom.PendingDocuments &&
                                                   ((GalteniaCTXDataService.DataRoomInformation2) dataRoom).UserPermisions
                                                   .Contains("AllowUploadDocumentVersionsPending");
                                addToMatter = ((string) AppGlobals.officeGlobals.GetXmlSetting(
                                        AppGlobals.officeGlobals.ExtractIntegrationXML(
                                            dataRoom as GalteniaCTXDataService.DataRoomInformation2),
                                        "AddToExisting", "False")).ToBooleanOrNullToDefault();
                            }
                        }

                        // Each gallery gets its own newly created item. Submit-capable rooms
                        // appear in both ddlSubmit and ddlTabSubmit with identical label, tag and
                        // tip.
                        if (permitUpload)
                        {
                            EnabledRooms++;
                            var ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            // Tag carries the room object itself, not its name. The room's data
                            // therefore stays attached to the item.
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = $@"Submit document to {dataRoom.RoomName}";

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSubmit, ddlItem);

                            ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = $@"Submit document to {dataRoom.RoomName}";

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabSubmit, ddlItem);

                            // Add-to-existing entries are offered only for rooms that already
                            // passed the upload check. Both conditions must hold for
                            // EnabledAddExisting to increase.
                            if (addToMatter)
                            {
                                EnabledAddExisting++;
                                ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                                ddlItem.Label =
                                    $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                                ddlItem.Tag = dataRoom;
                                ddlItem.ScreenTip = $@"Add to existing item in {dataRoom.RoomName}";

                                AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSaveExisting, ddlItem);
                            }
                        }

                        // Search is independent of upload, so a room can appear in the search
                        // galleries without being submittable.
                        if (permitSearch)
                        {
                            EnabledSearches++;
                            var ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();

                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = $@"Search {dataRoom.RoomName}";

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlSearches, ddlItem);

                            ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = $@"Search {dataRoom.RoomName}";

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabSearch, ddlItem);
                        }

                        // Browse items use the bare room name as their tip. Because of the
                        // narrowing above, EnabledTrees counts only rooms with AllowTreeView and a
                        // taxonomy of 1 or more.
                        if (treeViewEnabled)
                        {
                            EnabledTrees++;
                            var ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = dataRoom.RoomName;

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlHomeBrowse, ddlItem);

                            ddlItem = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ddlItem.Label =
                                $@"{AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)}";
                            ddlItem.Tag = dataRoom;
                            ddlItem.ScreenTip = dataRoom.RoomName;

                            AppGlobals.officeGlobals.AddRibbonGalleryItem(ddlTabBrowse, ddlItem);
                        }
                    }
                }
                else
                {
                    // With no rooms to submit to, saving is turned off, while search is left as it
                    // was.
                    DisableSave();
                }
            }
            catch (Exception ex)
            {
                // On any failure, both saving and search are disabled. Galleries filled before the
                // exception keep their items, and the error message and stack trace are logged.
                DisableSave();
                DisableSearch();
                AppGlobals.officeGlobals.Logger($@"Error Load DataRooms {ex.Message}", "GalteniaCTXExcelRibbon.LoadDataRoom",
                    ex.StackTrace, false, false, true);
            }
        }
    }
}
