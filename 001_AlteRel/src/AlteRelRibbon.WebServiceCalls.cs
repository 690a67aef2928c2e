/*
 * Loads the ribbon's server-backed content (companies, data rooms, links, display values and
 * lists) once four connection settings are all present. Steps run in a fixed order under a shared
 * lock. Each failure is logged with the name of the step that failed.
 */
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Tools.Ribbon;
using System;

namespace AlteRel
{
    public partial class AlteRelRibbon
    {
        private void WebServiceCalls(string stackTrace)
        {
            try
            {
                // Calls sharing thisLockWeb run one at a time, so the ribbon controls and
                // DataRoomList are never filled by two loads at once.
                lock (thisLockWeb)
                {
                    // If any of the four settings is null or empty, no loading happens and nothing
                    // is logged.
                    if (!(string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyName) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_WebRoot) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaBPM_Email)))
                    {
                        // position names the current step for the error log; for example, an
                        // exception thrown inside RefreshLists is logged with "Loading Lists".
                        string position = "Loading Datarooms";
                        try
                        {
                            position = "Loading Companies";
                            AppGlobals.officeGlobals.LoadCompanies(ddlCompany, Globals.Factory.GetRibbonFactory(), OfficeApplication.OExcel);
                            AppGlobals.officeGlobals.SetVisible(tabOptions, true);
                            DataRoomList = AppGlobals.officeGlobals.LoadDataRooms2(OfficeApplication.OExcel);

                            // Links and display values come from the first data room only; an
                            // empty list passes null to LoadDisplayValues.
                            if (DataRoomList.Count > 0)
                            {
                                AppGlobals.officeGlobals.LoadLinks(DataRoomList[0], Globals.Factory.GetRibbonFactory(), this.mnuLinks, this.mnuLinksTab);
                                LoadDisplayValues(DataRoomList[0]);
                            }
                            else
                            {
                                LoadDisplayValues(null);
                            }

                            position = "Loading Datarooms into Ribbon";
                            if ((DataRoomList != null) && (DataRoomList.Count > 0))
                            {
                                LoadDataRoom(DataRoomList);
                            }

                            position = "Loading Lists";
                            RefreshLists(false);
                        }
                        catch (Exception ex)
                        {
                            AppGlobals.officeGlobals.Logger("Error WebServiceCalls (1) " + position + " " + ex.Message, "AlteRelRibbon.WebServiceCalls", ex.StackTrace, false, false, true, OfficeGlobals.ErrorType.CriticalError);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors outside the inner try, such as the settings check, so they are
                // logged without a step name.
                AppGlobals.officeGlobals.Logger("Error WebServiceCalls (2) " + ex.Message, "AlteRelRibbon.WebServiceCalls", ex.StackTrace, false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }
    }
}
