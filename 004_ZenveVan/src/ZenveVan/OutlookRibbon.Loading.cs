/*
 * Loads an Outlook ribbon's company, data room, link and list menus through the shared
 * officeGlobals helper, and hides the browse, search and save controls. FullRibbonLoad works in
 * order: companies first, stopping if there are none, then data rooms, where the first one drives
 * links and display values, then the data room menu, then lists. LoadLists throttles itself with
 * LastListLoad and swaps the list menus between loading, error and bound content. Caught
 * exceptions are logged as minor errors and are not rethrown.
 */
using System;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace ZenveVan
{
    public partial class OutlookRibbon
    {
        public void FullRibbonLoad()
        {
            // The outer empty catch discards anything that escapes the inner handler, including an
            // exception thrown by the logging call itself.
            try {
                System.Diagnostics.Debug.WriteLine("Full Ribbon Non Async " + Environment.NewLine + Environment.StackTrace);
                // message names the current stage so the catch can log where loading stopped. The
                // initial value is replaced before any call can fail.
                string message = "Loading Datarooms";
                try
                {
                    message = "Loading Companies";
                    AppGlobals.officeGlobals.LoadCompanies(ddlCompany, Globals.Factory.GetRibbonFactory(), OfficeApplication.Outlook);
                    // If LoadCompanies added no items, AbortLoadNoAccess runs and no data rooms,
                    // links or lists are loaded.
                    if (ddlCompany.Items.Count == 0) { AbortLoadNoAccess(); return; }
                    this.DataRoomList = AppGlobals.officeGlobals.LoadDataRooms2(OfficeApplication.Outlook);
                    // The first data room is the default one whose links and display values are
                    // shown. With none, empty display values are shown instead.
                    if (DataRoomList.Count > 0)
                    {
                        AppGlobals.officeGlobals.LoadLinks(this.DataRoomList[0], Globals.Factory.GetRibbonFactory(), mnuLinks, mnuLinksTab);
                        LoadDisplayValues(DataRoomList[0]);
                    }
                    else
                    {
                        LoadEmpyDisplayValues();
                    }
                    message = "Loading Datarooms into Ribbon";
                    if (DataRoomList != null && DataRoomList.Count > 0)
                    {
                        LoadDataRoom(DataRoomList);
                    }
                    message = "Loading Lists";
                    RefreshLists();
                }
                catch (Exception thread)
                {
                    AppGlobals.officeGlobals.Logger("Error loading Ribbon: " + message + Environment.NewLine + thread.Message, thread.StackTrace, "OutlookRibbon.FullRibbonLoad", false, false, false, OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch { }
        }
        public void LoadLists(bool skipTimeCheck = false)
        {
            try
            {
                var timeSinceLastRun = DateTime.Now.Subtract(LastListLoad);
                // Calls made less than 10 seconds after the last load return at once, unless
                // skipTimeCheck is true. For example, a call 4 seconds after the last load is
                // skipped.
                if(timeSinceLastRun < TimeSpan.FromSeconds(10) && !skipTimeCheck)
                {
                    return;
                }
                // The timestamp is set before fetching, so a failed fetch still starts a new
                // 10-second window.
                LastListLoad = DateTime.Now;
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListLoadingText);
                CTXListObject[] lists = null;
                GalteniaLinkItem[] links = null;
                // If GetLists returns false, both list menus change from loading text to error
                // text and nothing is bound.
                if (!AppGlobals.officeGlobals.GetLists(out lists, out links))
                {
                    AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListErrorText);
                    return;
                }
                // The same lists and links are bound to both the home menu and the tab menu.
                GetAndBindLists(mnuLists, lists, links);
                GetAndBindLists(mnuListsTabs, lists, links);
            }
            catch (Exception e)
            {
                AppGlobals.officeGlobals.Logger("Error LoadLists (2) " + e.Message, e.StackTrace, "OutlookRibbon.LoadLists", false, false, true, OfficeGlobals.ErrorType.MinorError);
                // Sets error text here too, so an exception never leaves the menus showing the
                // loading text.
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListErrorText);
            }
        }
        #region Hide Ribbon Controls
        /// <summary>
        /// Hides the browse buttons and dropdowns on both the home group and the tab. A failure is
        /// logged as a minor error.
        /// </summary>
        public void DisableBrowse()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible((object)btnHomeBrowse, false);
                AppGlobals.officeGlobals.SetVisible((object)btnTabBrowse, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlHomeBrowse, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlTabBrowse, false);
            }
            catch (Exception a)
            {
                AppGlobals.officeGlobals.Logger("Error DisableBrowse " + a.Message, a.StackTrace, "OutlookRibbon.DisableBrowse", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }
        /// <summary>
        /// Hides the search buttons and dropdowns on both the home group and the tab, logging any
        /// failure.
        /// </summary>
        public void DisableSearch()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible((object)btnSearchSingle, false);
                AppGlobals.officeGlobals.SetVisible((object)btnTabSingleSearch, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlSearches, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlTabSearch, false);
            }
            catch (Exception a)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSearch " + a.Message, a.StackTrace, "OutlookRibbon.DisableSearch", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }
        /// <summary>
        /// Hides the submit and file buttons and both submit dropdowns, logging any failure.
        /// </summary>
        public void DisableSave()
        {
            try
            {
                AppGlobals.officeGlobals.SetVisible((object)btnTabSingleSubmit, false);
                AppGlobals.officeGlobals.SetVisible((object)btnFileSingle, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlSubmit, false);
                AppGlobals.officeGlobals.SetVisible((object)ddlSubmitGaltenia, false);
            }
            catch (Exception a)
            {
                AppGlobals.officeGlobals.Logger("Error DisableSave " + a.Message, a.StackTrace, "OutlookRibbon.DisableSave", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }
        #endregion //end hide ribbon controls
    }
}
