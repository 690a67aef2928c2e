/*
 * Fills the PowerPoint ribbon from the web service once the company name, company GUID, web root
 * and email settings are all set. It loads companies into the dropdown, shows the options tab and
 * loads data rooms. It then shows links and display values for the first room, puts the rooms into
 * the ribbon and refreshes lists. Errors are logged rather than thrown.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using Microsoft.Office.Core;

namespace CynoFen
{
    public partial class CynoFenRibbon
    {
        private void WebServiceCalls(string stackTrace)
        {
            try
            {
                // The lock keeps overlapping calls from filling the same ribbon controls at once.
                lock (thisLockWeb)
                {
                    // If any of the four settings is empty, the method returns and leaves the
                    // ribbon unchanged.
                    if (string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyName) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_WebRoot) || string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaBPM_Email)) return;

                    // funcDesc records the current stage, so the log entry names the failed step;
                    // a failure in RefreshLists, for example, logs "Loading Lists".
                    string funcDesc = "Loading Datarooms";
                    try
                    {
                        funcDesc = "Loading Companies";
                        AppGlobals.officeGlobals.LoadCompanies(this.ddlCompany, Globals.Factory.GetRibbonFactory(), SydeNia.GalteniaCTXDataService.OfficeApplication.Powerpoint);
                        AppGlobals.officeGlobals.SetVisible(tabOptions, true);

                        DataRoomList = AppGlobals.officeGlobals.LoadDataRooms2(SydeNia.GalteniaCTXDataService.OfficeApplication.Powerpoint);

                        if (DataRoomList.Count > 0)
                        {
                            // Only the first data room's links and display values are shown.
                            AppGlobals.officeGlobals.LoadLinks(DataRoomList[0], Globals.Factory.GetRibbonFactory(), mnuLinks, this.mnuLinksTab);
                            LoadDisplayValues(DataRoomList[0]);
                        }
                        else
                        {
                            this.LoadDisplayValues(null);
                        }

                        funcDesc = "Loading Datarooms into Ribbon";
                        if ((DataRoomList != null) && (DataRoomList.Count > 0))
                            LoadDataRoom(DataRoomList);

                        funcDesc = "Loading Lists";
                        RefreshLists(false);
                    }
                    catch (Exception err2)
                    {
                        AppGlobals.officeGlobals.Logger("Error loading Ribbon: " + funcDesc + System.Environment.NewLine + err2.Message, err2.StackTrace, "WebServiceCalls");
                    }
                }
            }
            catch (Exception errWCR)
            {
                // The outer catch logs errors raised outside the inner try, such as in the
                // settings check.
                AppGlobals.officeGlobals.Logger("Error WebServiceCalls (2) " + errWCR.Message, errWCR.StackTrace, "CynoFenRibbon.WebServiceCalls", false, false, true);

            }
        }

    }
}
