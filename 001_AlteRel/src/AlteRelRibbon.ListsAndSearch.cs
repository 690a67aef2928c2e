/*
 * Handles the Excel ribbon's submit, save, search, login and company controls, and builds the list
 * menus from server data. Submit and save pass the active document to the shared officeGlobals
 * object. They then reload the ribbon buttons for the document's EWS ID and admin company GUID,
 * and refresh the lists with true passed. LoadLists runs at most once per ten seconds unless told
 * to skip that check, and binds the same fetched arrays into both mnuLists and mnuListsTabs
 * through GetAndBindLists. Menu buttons carry their payload in Tag, which their click handlers
 * read back: a URL string, document details or a list item.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace AlteRel
{
    public partial class AlteRelRibbon
    {
        /// <summary>
        /// Lowercases the extension before comparing, so the check ignores case but needs the
        /// leading dot: ".XLSX" matches, "xlsx" does not. A null Extension throws on ToLower.
        /// </summary>
        private bool IsExcelDocType(string Extension)
        {
            List<string> wordExtensions = new List<string>() { ".xls", ".xlsx", ".csv" };
            return wordExtensions.Contains(Extension.ToLower());
        }


        /// <summary>
        /// The selected gallery item's Tag is the action ID passed to SubmitDocument. Afterwards
        /// the EWS ID is read again and stored in CachedEWSSetting before the buttons are reloaded.
        /// This way the ribbon reflects the document's state after submission.
        /// </summary>
        private void ddlSubmit_Click(object sender, RibbonControlEventArgs e)
        {
            // Get the selected item and open the action panel with the correct parameters.
            object actionID = (sender as RibbonGallery).SelectedItem.Tag;
            AppGlobals.officeGlobals.SubmitDocument(actionID);
            CachedEWSSetting = GetEWSID(GetCurrentDocument());
            LoadRibbonButtons(CachedEWSSetting, GetAdminCompanyGUID(GetCurrentDocument()));
            RefreshLists(true);
        }

        /// <summary>
        /// The selected gallery item's Tag is passed on as the application object that
        /// OpenSearchExplorer reads DataID from.
        /// </summary>
        private void ddlSearches_Click(object sender, RibbonControlEventArgs e)
        {
            // Get the selected item and open the action panel with the correct parameters.
            object appID = (sender as RibbonGallery).SelectedItem.Tag;
            OpenSearchExplorer(appID);
        }


        /// <summary>
        /// Reads the integration XML for the application. Depending on the EnableExplorer setting,
        /// it then opens either the explorer through CTXConnection or a search page in the shell's
        /// default handler. appID is dynamic, so DataID is resolved at run time, and a missing
        /// member surfaces as an exception caught below. Any exception is shown in a message box
        /// and logged.
        /// </summary>
        private static void OpenSearchExplorer(dynamic appID)
        {
            
            try
            {
                XmlDocument xmlIntegration = AppGlobals.officeGlobals.ExtractIntegrationXML(appID);
                string processNamePassed = "";
                bool bIgnoreWordProcessNames = false;
                int ExcelWidth = 0;
                int ExcelRight = 0;
                int ExcelTop = 0;
                bool UpdateSize = false;
                bool UpdatePosition = false;
                AppGlobals.officeGlobals.ExtractTaxonomySettings(xmlIntegration, out ExcelTop, out ExcelRight, out ExcelWidth, out bIgnoreWordProcessNames, out processNamePassed, out UpdatePosition, out UpdateSize);

                bool enableExplorer;
                // EnableExplorer defaults to "false" when absent. A value that bool.TryParse
                // rejects, such as "yes", also leaves the explorer off.
                string tryEnable = AppGlobals.officeGlobals.GetXmlSetting(xmlIntegration, "EnableExplorer", "false");
                if (!bool.TryParse(tryEnable, out enableExplorer))
                {
                    enableExplorer = false;
                }

                if (enableExplorer)
                {
                    string searchExplorerPath = AppGlobals.officeGlobals.GetSearchURL(appID.DataID, OfficeGlobals.SearchURLMode.Open);
                    AppGlobals.officeGlobals.CTXConnection(searchExplorerPath, DialogAction.SearchOpen, appID, new List<string>(), false);
                }
                else
                {
                    // Builds the search URL from the web root, the default company ID and the
                    // application's DataID, with an empty k so no search term is set. For example,
                    // company 5 and DataID 12 give
                    // .../indexsearch.aspx?companyid=5&showarchived=false&application=12&k=.
                    string searchURL = string.Format("{0}/indexsearch.aspx?companyid={1}&showarchived=false&application={2}&k=", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, appID.DataID);

                    // Process.Start with a URL hands it to the shell. It returns null when no new
                    // process is started, hence the null check before logging.
                    using (Process proc = Process.Start(searchURL))
                    {
                        // Failures while reading or logging the exit code are swallowed here, so
                        // they never reach the user-facing error message below.
                        try
                        {
                            if (proc != null)
                            {
                                AppGlobals.officeGlobals.Logger(proc.ExitCode.ToStringOrNullToDefault(),"", "AlteRelRibbon.OpenSearchExplorer", false, false, false, OfficeGlobals.ErrorType.MinorError);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception exe)
            {

                MessageBox.Show("Error Opening Search Explorer : " + exe.Message);
                AppGlobals.officeGlobals.Logger("Error OpenSearchExplorer " + exe.Message, "AlteRelRibbon.OpenSearchExplorer", exe.StackTrace, false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Passes the active workbook to SubmitUpdate with 0 as its second argument, then reloads
        /// the buttons for the current document and refreshes the lists. Unlike a submit, it leaves
        /// CachedEWSSetting unchanged.
        /// </summary>
        private void btnSave_Click(object sender, RibbonControlEventArgs e)
        {
            // Open Submit Document for Editing this document based on current settings.
            AppGlobals.officeGlobals.SubmitUpdate(Globals.ThisAddIn.Application.ActiveWorkbook, 0);
            LoadRibbonButtons(GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()));
            RefreshLists(true);
        }

        /// <summary>
        /// Returns true only when Excel reports an active workbook. Any exception while reaching
        /// the application object counts as no document open.
        /// </summary>
        private bool IsDocumentOpen()
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveWorkbook != null)
                    return true;
            }
            catch
            {

            }

            return false;
        }

        /// <summary>
        /// The login form is shown first. AuthenticationTried is then cleared so the next
        /// authentication check runs afresh during the full ribbon reload. The last argument is
        /// true when no workbook is open.
        /// </summary>
        private void btnOptions_Click(object sender, RibbonControlEventArgs e)
        {
            // User has selected to login/out/options...
            AppGlobals.officeGlobals.LoadLoginForm();
            AppGlobals.officeGlobals.AuthenticationTried = false;

            FullRibbonLoad(Environment.StackTrace, true, GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), !IsDocumentOpen());

        }

        /// <summary>
        /// Authentication is reset and checked for Excel before the try block, so only the steps
        /// after it are caught and logged here.
        /// </summary>
        private void ddlCompany_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            AppGlobals.officeGlobals.AuthenticationTried = false;

            AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Excel);

            try
            {

                // Open tree-view panels are closed before the company changes. The new ID comes
                // from the selected item's Tag as an int; it is saved to the registry, the user is
                // cached again, and the web service calls then reload data for that company.
                CloseAllTreeViewPanels(true);
                AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = (int)ddlCompany.SelectedItem.Tag;
                AppGlobals.officeGlobals.SaveRegistrySettings();
                AppGlobals.officeGlobals.CacheUser();

                WebServiceCalls(Environment.StackTrace);
            }
            catch (Exception exe)
            {
                AppGlobals.officeGlobals.Logger("Error Company Change " + exe.Message, exe.StackTrace, "wordRibbon.ddlCompany_SelectionChanged", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        

        /// <summary>
        /// Fetches lists and questionnaire links, then rebuilds both list menus. Unless
        /// skipTimeCheck is true, calls within ten seconds of the last load return at once. For
        /// example, a call 4 seconds after the last load is ignored, while one at 12 seconds
        /// proceeds.
        /// </summary>
        public void LoadLists(bool skipTimeCheck=false)
        {
            try
            {
                TimeSpan timeSinceLastCall = DateTime.Now.Subtract(LastListLoad);
                if (timeSinceLastCall < TimeSpan.FromSeconds(10) && !skipTimeCheck)
                {
                    return;
                }

                // The timestamp is set before the fetch, so a failed fetch still starts a new
                // ten-second window.
                LastListLoad = DateTime.Now;
                // Both menus show the loading text during the fetch. They show the error text if
                // GetLists returns false or anything throws.
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListLoadingText);
                CTXListObject[] listList = null;
                GalteniaLinkItem[] questionnaireLists = null;

              if (!AppGlobals.officeGlobals.GetLists(out listList, out questionnaireLists))
                {

                    AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListErrorText);
                    return;
                }

                // The same arrays are bound once per menu, so each menu gets its own newly created
                // controls.
                GetAndBindLists(mnuLists, listList, questionnaireLists);
                GetAndBindLists(mnuListsTabs, listList, questionnaireLists);
            }
            catch (Exception exe)
            {
                AppGlobals.officeGlobals.Logger("Error LoadLists (2) " + exe.Message, "AlteRelRibbon.LoadLists", exe.StackTrace, false, false, true, OfficeGlobals.ErrorType.MinorError);
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), mnuLists, mnuListsTabs, OfficeGlobals.ListErrorText);
            }
        }



        # region listcalls

        /// <summary>
        /// Link buttons store their URL as a string in Tag. Only absolute http or https URLs are
        /// opened; anything else, such as a relative path or a file URI, is ignored without a
        /// message.
        /// </summary>
        private void ditem_Click(object sender, RibbonControlEventArgs e)
        {
            string linkURL = ((sender as RibbonControl).Tag).ToString();
            Uri linkUri;
            if (!Uri.TryCreate(linkURL, UriKind.Absolute, out linkUri)
                || (linkUri.Scheme != Uri.UriSchemeHttp && linkUri.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }

            // The returned Process, which may be null, is disposed at once, and the opened page is
            // not tracked.
            using (Process.Start(linkURL))
            {

            }
        }

        /// <summary>
        /// Clears the menu and fills it again. A questionnaire submenu comes first when there are
        /// any questionnaire links, then one submenu per list, each kept only if it gains at least
        /// one entry. What appears depends on the server version, whether an item has supporting
        /// documents, their extensions and whether all downloads are allowed. Errors are logged,
        /// and the menu keeps whatever was added before the failure.
        /// </summary>
        private void GetAndBindLists(RibbonMenu mnu, CTXListObject[] listList, GalteniaLinkItem[] questionnaireLists)
        {
            try
            {
                // Clear out the old list.
                AppGlobals.officeGlobals.ClearRibbonMenuItems(mnu);
                if (questionnaireLists.Count() > 0)
                {
                    RibbonMenu groupMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    // Questionnaire links are grouped under one submenu. Each button's Tag holds
                    // the link URL that ditem_Click checks and opens.
                    groupMnu.Title = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    groupMnu.Label = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    groupMnu.ScreenTip = AppGlobals.officeGlobals.DisplayValues.EasyCompleteTooltip;
                    foreach (GalteniaLinkItem questionnaireItem in questionnaireLists)
                    {
                        RibbonButton controlLink = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                        controlLink.Label = AppGlobals.officeGlobals.MaxString(questionnaireItem.LinkText, AppGlobals.officeGlobals.MaxRibbonString);
                        controlLink.Tag = questionnaireItem.LinkURL;
                        controlLink.OfficeImageId = "FileLinksToFiles";
                        controlLink.Click += ditem_Click;

                        AppGlobals.officeGlobals.AddRibbonMenuItem(groupMnu, controlLink);
                    }

                    AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, groupMnu);
                }


                foreach (CTXListObject item in listList)
                {
                    // Create the container for the list names.
                    RibbonMenu itemMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    itemMnu.Title = AppGlobals.officeGlobals.MaxString(item.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    itemMnu.Label = AppGlobals.officeGlobals.MaxString(item.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    itemMnu.ScreenTip = AppGlobals.officeGlobals.MaxString(item.Description, AppGlobals.officeGlobals.MaxRibbonString);
                    itemMnu.SuperTip = AppGlobals.officeGlobals.MaxString(item.Description, AppGlobals.officeGlobals.MaxRibbonString);

                    // Allow all document traffic is it is marked as this.
                    bool allowAllDownloads = AppGlobals.officeGlobals.AllowAllDocumentDownloads;
                    // A list flagged as recently edited shows every document regardless of
                    // extension. This overrides the global AllowAllDocumentDownloads setting for
                    // that list only.
                    if (item.IsRecentlyEdited)
                        allowAllDownloads = true;

                    foreach (CTXListItemObject listItems in item.Contents)
                    {
                        // Items with supporting documents become document buttons. Items without
                        // them become plain link buttons, but only when all downloads are allowed.
                        if (listItems.supportingDocs != null && listItems.supportingDocs.Count() > 0)
                        {
                            // Servers that pass the version check build the entry through
                            // BuildListMenuItem; the rest use the inline layout below.
                            if (AppGlobals.officeGlobals.ServerVersionChecker("1.22.1118"))
                            {
                                BuildListMenuItem(itemMnu, listItems, allowAllDownloads);
                            }
                            else
                            {
                                // A single document becomes a button directly in the list menu,
                                // while several are grouped in a submenu named after the item.
                                // Either way, documents failing the Excel check are skipped unless
                                // all downloads are allowed. An item whose documents all fail that
                                // check therefore adds nothing.
                                if (listItems.supportingDocs.Count() == 1)
                                {
                                    SupportingDocumentInformation docDetails = listItems.supportingDocs[0];

                                    // If it is an Excel document or we allow all downloads.
                                    if (AppGlobals.officeGlobals.IsExcelDocument(docDetails.Extension) || allowAllDownloads)
                                    {
                                        RibbonButton controlLink = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                        controlLink.Label = AppGlobals.officeGlobals.MaxString(docDetails.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                        // Tag holds the whole SupportingDocumentInformation for
                                        // ddlFavs_Click to use.
                                        controlLink.Tag = docDetails;
                                        controlLink.Click += ddlFavs_Click;
                                        controlLink.SuperTip = AppGlobals.officeGlobals.MaxString(listItems.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                        controlLink.ScreenTip = AppGlobals.officeGlobals.MaxString(listItems.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                        controlLink.Image = AppGlobals.officeGlobals.CreateColouredImage(docDetails, controlLink);

                                        AppGlobals.officeGlobals.AddRibbonMenuItem(itemMnu, controlLink);
                                    }
                                }
                                else
                                {
                                    RibbonMenu itemSubMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                                    itemSubMnu.Label = AppGlobals.officeGlobals.MaxString(listItems.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                    // The SuperTip falls back to the item name when the
                                    // description is null or empty.
                                    itemSubMnu.SuperTip = AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(listItems.Description) ? listItems.ItemName : listItems.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                    itemSubMnu.ScreenTip = AppGlobals.officeGlobals.MaxString(listItems.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                    itemSubMnu.Dynamic = true;

                                    foreach (SupportingDocumentInformation docDetails in listItems.supportingDocs)
                                    {
                                        // If it is an Excel document or we allow all downloads.
                                        if (AppGlobals.officeGlobals.IsExcelDocument(docDetails.Extension) || allowAllDownloads)
                                        {
                                            RibbonButton controlLink = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                            controlLink.Label = AppGlobals.officeGlobals.MaxString(docDetails.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                            controlLink.Tag = docDetails;
                                            controlLink.Click += ddlFavs_Click;
                                            controlLink.SuperTip = AppGlobals.officeGlobals.MaxString(listItems.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                            controlLink.ScreenTip = AppGlobals.officeGlobals.MaxString(listItems.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                            controlLink.Image = AppGlobals.officeGlobals.CreateColouredImage(docDetails, controlLink);

                                            AppGlobals.officeGlobals.AddRibbonMenuItem(itemSubMnu, controlLink);
                                        }
                                    }

                                    // A submenu is dropped when every one of its documents was
                                    // filtered out.
                                    if (itemSubMnu.Items.Count > 0)
                                        AppGlobals.officeGlobals.AddRibbonMenuItem(itemMnu, itemSubMnu);
                                }
                            }
                        }
                        else
                        {
                            if (allowAllDownloads)
                            {
                                RibbonButton controlLink = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                // Labels and tips here are cut to a fixed 100 characters instead
                                // of MaxRibbonString. Tag holds the list item itself for
                                // ddlLinks_Click.
                                controlLink.Label = AppGlobals.officeGlobals.MaxString(listItems.ItemName, 100);
                                controlLink.Tag = listItems;
                                controlLink.Click += ddlLinks_Click;
                                controlLink.SuperTip = AppGlobals.officeGlobals.MaxString(listItems.ItemName, 100);
                                controlLink.ScreenTip = AppGlobals.officeGlobals.MaxString(listItems.ItemName, 100);
                                controlLink.OfficeImageId = "FileLinksToFiles";
                                AppGlobals.officeGlobals.AddRibbonMenuItem(itemMnu, controlLink);
                            }
                        }
                    }

                    // A list whose items were all filtered out adds no submenu at all.
                    if (itemMnu.Items.Count > 0)
                    {
                        AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, itemMnu);
                    }
                }

                // SetMenuResume and SetVisible are each wrapped on their own, so a failure in one
                // neither skips the other nor reaches the outer logger.
                try
                {
                    AppGlobals.officeGlobals.SetMenuResume(mnu);
                }
                catch
                {

                }
                try
                {
                    // The menu is hidden when nothing was bound and shown otherwise, so no empty
                    // menu appears.
                    if (mnu.Items.Count == 0)
                        AppGlobals.officeGlobals.SetVisible(mnu, false);
                    else
                        AppGlobals.officeGlobals.SetVisible(mnu, true);
                }
                catch
                {
                    // Exception probably due to no Documents open.
                }
            }
            catch (Exception exe)
            {
                AppGlobals.officeGlobals.Logger("Error GetAndBindLists " + exe.Message, "AlteRelRibbon.GetAndBindLists", exe.StackTrace, false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        #endregion

    }
}
