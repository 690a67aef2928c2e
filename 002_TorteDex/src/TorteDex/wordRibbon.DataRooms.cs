using System;
using System.Linq;

namespace TorteDex {
    
    partial class wordRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase {
        /// <summary>
        /// Rebuilds the submit, search, add-to-existing and browse galleries from a dynamic
        /// collection of data rooms, and recounts how many rooms enable each action.
        /// </summary>
        private void LoadDataRoom (dynamic dataRooms) {
            AppGlobals.officeGlobals.Logger("LoadDataRooms", "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
            try {
                // The counters are reset before anything else, so null or empty input leaves them
                // all at zero. After an exception they hold the counts for the rooms handled
                // before the failure.
                EnabledRooms = 0;
                EnabledTrees = 0;
                EnabledSearches = 0;
                EnabledAddExisting = 0;
                // The null check short-circuits, so Count is never read on a null collection. The
                // galleries are cleared only on this path.
                if (dataRooms != null && dataRooms.Count >= 1) {
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlSearches);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlTabSearch);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlTabSubmit);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlSaveExisting);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlHomeBrowse);
                    AppGlobals.officeGlobals.ClearRibbonGalleryItems(this.ddlTabBrowse);
                    foreach (var dataRoom in dataRooms) {
                        
                        // These defaults apply as they stand when ServerVersion is empty: every
                        // room is offered for submit and search with no permission check, and tree
                        // browsing stays off.
                        bool submitEnabled = true;
                        bool searchEnabled = true;
                        bool addExistingEnabled = true;
                        bool treeEnabled = false;
                        int taxonomy = 0;
                        
                        if (AppGlobals.officeGlobals.ServerVersion != "") {
                            // For this type the submit and search rights come from user-level
                            // permission checks, not per-room lists. Tree browsing is never
                            // enabled here.
                            if (dataRoom is SydeNia.GalteniaCTXDataService.DataRoomInformation) {
                                submitEnabled = AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments", false);
                                searchEnabled = AppGlobals.officeGlobals.CheckUserPermission("AllowSearch", false);
                                
                                // A denied upload can still be granted when the room has pending
                                // documents and the user may upload pending versions.
                                if (!submitEnabled) { submitEnabled = (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation).PendingDocuments && AppGlobals.officeGlobals.CheckUserPermission("AllowUploadDocumentVersionsPending", false); }
                                addExistingEnabled = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation), "AddToExisting", "False")).ToBooleanOrNullToDefault();
                            } else {
                                // Every room that is not DataRoomInformation is treated as
                                // DataRoomInformation2. A room of any other type makes the cast
                                // yield null, and the member access throws into the catch below.
                                AppGlobals.officeGlobals.Logger("Progress dataRoom " + (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).RoomName, "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);

                                submitEnabled = (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowUploadSupportingDocuments");
                                AppGlobals.officeGlobals.Logger("SubmitEnabled Check 1 : " + submitEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                                searchEnabled = (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowSearch");
                                AppGlobals.officeGlobals.Logger("SearchEnabled Check 1 : " + searchEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                                treeEnabled = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2), "EnableTreeView", "False")).ToBooleanOrNullToDefault();
                                AppGlobals.officeGlobals.Logger("TreeEnabled Check 1 : " + treeEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                                if (treeEnabled) {
                                    // A missing DefaultTaxonomy setting defaults to "0", which
                                    // keeps the tree off.
                                    taxonomy = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2), "DefaultTaxonomy", "0")).ToIntOrNullToDefault();
                                    // The tree needs three things: the EnableTreeView setting, the
                                    // AllowTreeView permission and a taxonomy of at least 1. With
                                    // DefaultTaxonomy "3" and the permission, it is on. With "0"
                                    // it is off.
                                    treeEnabled = (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowTreeView") && taxonomy >= 1;
                                    AppGlobals.officeGlobals.Logger("TreeEnabled Check 2 : " + treeEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                                }
                                
                                if (!submitEnabled) {
                                    submitEnabled = (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).PendingDocuments && (dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2).UserPermisions.Contains("AllowUploadDocumentVersionsPending");
                                    AppGlobals.officeGlobals.Logger("SubmitEnabled Check 2 : " + submitEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                                }


                                addExistingEnabled = (AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoom as SydeNia.GalteniaCTXDataService.DataRoomInformation2), "AddToExisting", "False")).ToBooleanOrNullToDefault();
                                AppGlobals.officeGlobals.Logger("AddExistingEnabled Check : " + addExistingEnabled.ToString(), "", "wordRibbon.LoadDataRoom", false, false, false, SydeNia.OfficeGlobals.ErrorType.MinorError);
                            }
                        }
                        
                        // Add-to-existing is only offered for rooms that also allow submit, so
                        // EnabledAddExisting never exceeds EnabledRooms.
                        if (submitEnabled) {
                            // EnabledRooms counts only submit-enabled rooms, not every room
                            // received.
                            EnabledRooms++;
                            // Each action adds one item to the home gallery and one to the tab
                            // gallery. The two items carry the same room object in Tag.
                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            // The label goes through MaxString with MaxRibbonString, while the
                            // ScreenTip keeps the full room name.
                            ribbonDropDownItem1.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem1.Tag = dataRoom;
                            ribbonDropDownItem1.ScreenTip = ((string)(string.Format("Submit document to {0}", dataRoom.RoomName)));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlSubmit, ribbonDropDownItem1);

                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ribbonDropDownItem2.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem2.Tag = dataRoom;
                            ribbonDropDownItem2.ScreenTip = ((string)(string.Format("Submit document to {0}", dataRoom.RoomName)));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlTabSubmit, ribbonDropDownItem2);

                            if (addExistingEnabled) {
                                EnabledAddExisting++;
                                Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem3 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                                ribbonDropDownItem3.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                                ribbonDropDownItem3.Tag = dataRoom;
                                ribbonDropDownItem3.ScreenTip = ((string)(string.Format("Add to existing item in {0}", dataRoom.RoomName)));
                                AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlSaveExisting, ribbonDropDownItem3);
                            }

                        }
                        
                        if (searchEnabled) {
                            EnabledSearches++;
                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ribbonDropDownItem1.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem1.Tag = dataRoom;
                            ribbonDropDownItem1.ScreenTip = ((string)(string.Format("Search {0}", dataRoom.RoomName)));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlSearches, ribbonDropDownItem1);

                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ribbonDropDownItem2.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem2.Tag = dataRoom;
                            ribbonDropDownItem2.ScreenTip = ((string)(string.Format("Search {0}", dataRoom.RoomName)));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlTabSearch, ribbonDropDownItem2);

                        }
                        
                        if (treeEnabled) {
                            EnabledTrees++;
                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ribbonDropDownItem1.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem1.Tag = dataRoom;
                            ribbonDropDownItem1.ScreenTip = ((string)(dataRoom.RoomName));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlHomeBrowse, ribbonDropDownItem1);

                            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                            ribbonDropDownItem2.Label = ((string)(AppGlobals.officeGlobals.MaxString(dataRoom.RoomName, AppGlobals.officeGlobals.MaxRibbonString)));
                            ribbonDropDownItem2.Tag = dataRoom;
                            ribbonDropDownItem2.ScreenTip = ((string)(dataRoom.RoomName));
                            AppGlobals.officeGlobals.AddRibbonGalleryItem(this.ddlTabBrowse, ribbonDropDownItem2);

                        }
                        
                    }
                } else {
                    // On null or empty input only saving is disabled. The galleries keep their
                    // previous items and search is not disabled here.
                    DisableSave();
                }

            } catch (Exception Err) {
                // Items added before the failure stay in the galleries. Both save and search are
                // disabled regardless.
                DisableSave();
                DisableSearch();
                AppGlobals.officeGlobals.Logger("Error Load DataRooms " + Err.Message, Err.StackTrace, "wordRibbon.LoadDataRoom", false, false, true, SydeNia.OfficeGlobals.ErrorType.MinorError);
            }
        }
    }
}
