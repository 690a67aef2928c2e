/*
 * Fills the Word ribbon from the web service while holding a lock. It checks four required
 * settings, then loads companies, shows the options tab and fetches data rooms. Display values and
 * links come from the first data room, then all data rooms go into the ribbon and the lists are
 * refreshed. Failures are logged with the step that was running instead of being rethrown.
 */
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;
using System;
using System.Web.UI.WebControls;
using SydeNia;
using System.Windows.Forms;
using System.Diagnostics;
using static SydeNia.OfficeGlobals;
using System.Security.Policy;
using SydeNia.GalteniaCTXDataService;

namespace TorteDex
{
    public partial class wordRibbon
    {
        private void WebServiceCalls(string stackTrace)
        {
            // Callers that share thisLockWeb cannot run these loading steps at the same time.
            lock (thisLockWeb)
            {
                try
                {
                    // If any of these four settings is null or empty, the method logs and returns
                    // before any ribbon control is touched.
                    if (string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyName) ||
                        string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_CompanyGUID) ||
                        string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaCTX_WebRoot) ||
                        string.IsNullOrEmpty(AppGlobals.officeGlobals.GalteniaBPM_Email))
                    {
                        AppGlobals.officeGlobals.Logger("Error WebServiceCalls Empty Value!", "", "wordRibbon.WebServiceCalls", false, false, true);
                        return;
                    }

                    // Tracks the step in progress so the inner catch can report where loading
                    // stopped; it is reassigned before the first call.
                    string stage = "Loading Datarooms";
                    try
                    {
                        stage = "Loading Companies";
                        AppGlobals.officeGlobals.Logger("web service calls " + stage, "", "wordRibbon.WebServiceCalls");
                        AppGlobals.officeGlobals.LoadCompanies(ddlCompany, Globals.Factory.GetRibbonFactory(), OfficeApplication.Word);
                        AppGlobals.officeGlobals.SetVisible(tabOptions, true);
                        DataRoomList = AppGlobals.officeGlobals.LoadDataRooms2(OfficeApplication.Word);
                        // With an empty list, display values are cleared with null and no links
                        // are loaded.
                        if (DataRoomList.Count > 0)
                        {
                            LoadDisplayValues(DataRoomList[0]);
                            AppGlobals.officeGlobals.LoadLinks(DataRoomList[0], Globals.Factory.GetRibbonFactory(), mnuLinks, mnuLinksTab);
                        }

                        else
                            LoadDisplayValues(null);
                        stage = "Loading Datarooms into Ribbon";
                        AppGlobals.officeGlobals.Logger("web service calls " + stage, "", "wordRibbon.WebServiceCalls");
                        if (DataRoomList != null && DataRoomList.Count > 0)
                            LoadDataRoom(DataRoomList);
                        stage = "Loading Lists";
                        AppGlobals.officeGlobals.Logger("web service calls " + stage, "", "wordRibbon.WebServiceCalls");
                        RefreshLists(false);
                    }
                    catch (Exception exg)
                    {
                        // An exception in any step skips all later steps; the logged message names
                        // the stage reached.
                        string stack = exg.StackTrace;
                        AppGlobals.officeGlobals.Logger("Error loading Ribbon: " + stage + System.Environment.NewLine + exg.Message, stack, "WebServiceCalls", false, false, true);
                    }
                }
                catch (Exception ex2)
                {
                    // Catches failures outside the loading steps, such as in the settings check or
                    // in the inner catch's logging.
                    AppGlobals.officeGlobals.Logger("Error WebServiceCalls (2) " + ex2.Message, ex2.StackTrace, "wordRibbon.WebServiceCalls", false, false, true);
                }
            }
        }
    }
}
