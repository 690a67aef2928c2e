/*
 * Ribbon event handlers for a PowerPoint add-in. They find the presentation in use, submit or save
 * documents, open a search, switch the active company, and build the list menus from server data.
 * Most handlers hand the work to AppGlobals.officeGlobals and then reload the ribbon buttons and
 * lists. LoadLists allows at most one load per ten seconds, tracked in LastListLoad, unless the
 * caller forces it. It fetches the lists once and passes the same arrays to GetAndBindLists for
 * both mnuLists and mnuListsTabs, and each call clears and rebuilds its menu.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Office.Interop.PowerPoint;
using SydeNia.Properties;
using System.Linq;
using SydeNia;
using System.Drawing;
using System.Xml;
using WPFSharedLibrary;

namespace CynoFen
{

    public partial class CynoFenRibbon
    {

        /// <summary>
        /// Gets the current document
        /// </summary>
        private Microsoft.Office.Interop.PowerPoint.Presentation GetCurrentDocument()
        {
            // A protected view window takes precedence over the normal active presentation. If
            // reading it throws, the catch tries ActivePresentation again.
            try
            {
                if ((Globals.ThisAddIn.Application.ActiveProtectedViewWindow != null))
                {
                    return Globals.ThisAddIn.Application.ActiveProtectedViewWindow.Presentation;
                }
                else
                {
                    return Globals.ThisAddIn.Application.ActivePresentation;
                }
            }
            catch 
            {
                // This is the fallback after the first attempt threw. If ActivePresentation throws
                // as well, for example when no presentation is open, the method returns null.
                try
                {
                    return Globals.ThisAddIn.Application.ActivePresentation;
                }
                catch 
                {
                    // Callers pass this result straight into GetEWSID and GetAdminCompanyGUID, so
                    // they receive the null too.
                    return null;
                }
            }
        }

        private void ddlSubmit_Click(object sender, RibbonControlEventArgs e)
        {
            // The selected gallery item's Tag holds the application identifier that SubmitDocument
            // receives.
            object appID = ((RibbonGallery)sender).SelectedItem.Tag;
            AppGlobals.officeGlobals.SubmitDocument(appID, null, false);
            // The EWS ID is read again after submitting and cached before the ribbon buttons
            // reload, so the buttons reflect the submitted document.
            this.CachedEWSSetting = GetEWSID(GetCurrentDocument());
            this.LoadRibbonButtons(this.CachedEWSSetting, GetAdminCompanyGUID(GetCurrentDocument()));
            this.RefreshLists(true);
        }

        private void ddlSearches_Click(object sender, RibbonControlEventArgs e)
        {
            // Reads the application identifier from the gallery item's Tag, in the same way as
            // ddlSubmit_Click.
            object appID = ((RibbonGallery)sender).SelectedItem.Tag;
            OpenSearchExplorer(appID);
        }

        //Opens the Search Explorer
        private static void OpenSearchExplorer(dynamic appID)
        {
            // appID is dynamic, so appID.DataID is resolved at run time. A missing member throws,
            // and the outer catch logs it.
            try
            {
                //Get document settings
                XmlDocument xmlFormSetting = AppGlobals.officeGlobals.ExtractIntegrationXML(appID);

                var maxCategoryLevels = 0;
                var questionableCategory = 0;
                var hideCategory = 0;
                var businessImpact = false;
                var classificationModel = "";
                var showdisabledquestions = false;
                var hidevisualsupport = false;

                AppGlobals.officeGlobals.ExtractTaxonomySettings(xmlFormSetting, out maxCategoryLevels, out questionableCategory, out hideCategory, out businessImpact, out classificationModel, out showdisabledquestions, out hidevisualsupport);

                //Check if it should be using the new explorer or the quick explorer
                bool useExplorer;
                // The EnableExplorer setting defaults to "false". Any text bool.TryParse rejects,
                // such as "yes" or "1", also leaves useExplorer false and selects the quick path.
                string explorerEnabled = AppGlobals.officeGlobals.GetXmlSetting(xmlFormSetting, "EnableExplorer", "false");
                if (!bool.TryParse(explorerEnabled, out useExplorer))
                    useExplorer = false;

                if(useExplorer)
                {
                    // The explorer path gets its URL from GetSearchURL in Open mode and passes it
                    // to CTXConnection with an empty list.
                    string url = AppGlobals.officeGlobals.GetSearchURL(appID.DataID, OfficeGlobals.SearchURLMode.Open);
                    AppGlobals.officeGlobals.CTXConnection(url, DialogAction.SearchOpen, appID, new List<string>(), false);
                }
                else
                {
                    // The quick path builds an index search URL from the web root, the default
                    // company ID and appID.DataID, with an empty k parameter. For example, root R,
                    // company 5 and DataID 12 give
                    // R/indexsearch.aspx?companyid=5&showarchived=false&application=12&k=.
                    string url = string.Format("{0}/indexsearch.aspx?companyid={1}&showarchived=false&application={2}&k=", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, appID.DataID);
                    // Process.Start with a URL opens it through the shell. It can return null when
                    // no new process is started, which the null check below handles.
                    using (Process searchProc = Process.Start(url))
                    {
                        try
                        {
                            // ExitCode throws if the process has not yet exited. The empty catch
                            // swallows that case, so only exit codes that are already available
                            // get logged.
                            if (searchProc != null)
                            {
                                AppGlobals.officeGlobals.Logger(searchProc.ExitCode.ToStringOrNullToDefault(""), "", "CynoFenRibbon.OpenSearchExplorer", false, false, false, OfficeGlobals.ErrorType.MinorError);
                            }
                        }
                        catch {}
                    }    
                }                            
            }
            catch (Exception ex)
            {
                // Any failure while reading settings or launching is logged as a minor error
                // instead of escaping the ribbon event.
                AppGlobals.officeGlobals.Logger("Error OpenSearchExplorer " + ex.Message, ex.StackTrace, "CynoFenRibbon.OpenSearchExplorer", true, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        private void btnSave_Click(object sender, RibbonControlEventArgs e)
        {
            // Save passes ActivePresentation directly, whereas the reload below goes through
            // GetCurrentDocument, which can prefer a protected view window.
            AppGlobals.officeGlobals.SubmitUpdate(Globals.ThisAddIn.Application.ActivePresentation, 0, null, false);
            this.LoadRibbonButtons(GetEWSID(this.GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()));
            this.RefreshLists(true);
        }

        private void btnOptions_Click(object sender, RibbonControlEventArgs e)
        {
            // The login form runs first. AuthenticationTried is then cleared before the full
            // ribbon reload, and the last argument is true when no document is open.
            AppGlobals.officeGlobals.LoadLoginForm();
            AppGlobals.officeGlobals.AuthenticationTried = false;
            this.FullRibbonLoad(System.Environment.StackTrace, true, GetEWSID(this.GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), !IsDocumentOpen());
        }

        private void ddlCompany_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            // Clearing the flag before CheckAuthentication makes it authenticate again for the
            // newly chosen company.
            AppGlobals.officeGlobals.AuthenticationTried = false;
            AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Powerpoint);
            try
            {
                this.CloseAllTreeViewPanels(true);
                // The Tag is unboxed to int, so a Tag holding any other type throws
                // InvalidCastException, which the catch below logs. The order matters: the company
                // ID is set, then saved to the registry, then the user is re-cached, then web
                // service calls run.
                AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = (int)this.ddlCompany.SelectedItem.Tag;
                AppGlobals.officeGlobals.SaveRegistrySettings();
                AppGlobals.officeGlobals.CacheUser();
                this.WebServiceCalls(System.Environment.StackTrace);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error Company Change " + ex.Message, ex.StackTrace, "wordRibbon.ddlCompany_SelectionChanged", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        public void LoadLists(bool skipTimeCheck = false)
        {

            try
            {
                // Throttle on the previous load time. If the last load was 4 seconds ago and
                // skipTimeCheck is false, the method returns; if it was 12 seconds ago, loading
                // proceeds.
                var diff = DateTime.Now.Subtract(this.LastListLoad);
                if (diff < TimeSpan.FromSeconds(10) && !skipTimeCheck)
                {
                    return;
                }

                // The timestamp is set before fetching, so a failed fetch still starts a new
                // ten-second window.
                LastListLoad = DateTime.Now;
                // Both menus show loading text while GetLists runs.
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListLoadingText);

                CTXListObject[] lists;
                GalteniaLinkItem[] internalLinks;

                // When GetLists reports failure, both menus show the error text and keep none of
                // the previous items.
                if (!AppGlobals.officeGlobals.GetLists(out lists, out internalLinks))
                {
                    AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListErrorText);
                    return;
                }

                // The same arrays are bound into both menus, and each GetAndBindLists call clears
                // its own menu first.
                this.GetAndBindLists(this.mnuLists, lists, internalLinks);
                this.GetAndBindLists(this.mnuListsTabs, lists, internalLinks);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoadLists (2) " + ex.Message, ex.StackTrace, "CynoFenRibbon.LoadLists", false, false, true, OfficeGlobals.ErrorType.MinorError);
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListErrorText);
            }
        }

        private void GetAndBindLists(RibbonMenu mnu, CTXListObject[] listList, GalteniaLinkItem[] questionnaireLists)
        {
            try
            {
                // Clearing first keeps repeated loads from duplicating items.
                AppGlobals.officeGlobals.ClearRibbonMenuItems(mnu);

                // Questionnaire links go into one submenu added ahead of the lists. Each link
                // button's Tag holds the link URL, which ditem_Click handles.
                if (questionnaireLists.Count() > 0)
                {
                    RibbonMenu questionnaireMenu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    questionnaireMenu.Title = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    questionnaireMenu.Label = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    questionnaireMenu.ScreenTip = AppGlobals.officeGlobals.DisplayValues.EasyCompleteTooltip;

                    foreach (GalteniaLinkItem questionnaire in questionnaireLists)
                    {
                        RibbonButton question = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                        // Labels are cut to MaxRibbonString through MaxString.
                        question.Label = AppGlobals.officeGlobals.MaxString(questionnaire.LinkText, AppGlobals.officeGlobals.MaxRibbonString);
                        question.Tag = questionnaire.LinkURL;
                        question.OfficeImageId = "FileLinksToFiles";
                        question.Click += ditem_Click;

                        AppGlobals.officeGlobals.AddRibbonMenuItem(questionnaireMenu, question);
                    }

                    AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, questionnaireMenu);
                }

                foreach (CTXListObject l in listList)
                {
                    RibbonMenu tabmenu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();

                    tabmenu.Title = AppGlobals.officeGlobals.MaxString(l.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    tabmenu.Label = AppGlobals.officeGlobals.MaxString(l.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    tabmenu.ScreenTip = AppGlobals.officeGlobals.MaxString(l.Description, AppGlobals.officeGlobals.MaxRibbonString);
                    tabmenu.SuperTip = AppGlobals.officeGlobals.MaxString(l.Description, AppGlobals.officeGlobals.MaxRibbonString);

                    // Full downloads come from the global setting, but a recently edited list
                    // always allows them.
                    bool allowFullDocDownloads = AppGlobals.officeGlobals.AllowAllDocumentDownloads;

                    if(l.IsRecentlyEdited)
                    {
                        allowFullDocDownloads = true;
                    }

                    foreach (CTXListItemObject listitem in l.Contents)
                    {
                        // For items with supporting documents, servers that pass
                        // ServerVersionChecker("1.22.1118") hand the whole item to
                        // BuildListMenuItem. Older servers get a single direct button for one
                        // document, or a submenu for several.
                        if (listitem.supportingDocs != null && listitem.supportingDocs.Count() > 0)
                        {
                            if(AppGlobals.officeGlobals.ServerVersionChecker("1.22.1118"))
                            {
                                BuildListMenuItem(tabmenu, listitem, allowFullDocDownloads);
                            }
                            else if (listitem.supportingDocs.Count() == 1)
                            {
                                SupportingDocumentInformation doc = listitem.supportingDocs[0];
                                // A document is shown when its extension is a PowerPoint format or
                                // full downloads are allowed. For example, a PDF appears only when
                                // allowFullDocDownloads is true.
                                if (AppGlobals.officeGlobals.IsPowerpointFormat(doc.Extension) | allowFullDocDownloads)
                                {
                                    RibbonButton button = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                    button.Label = AppGlobals.officeGlobals.MaxString(doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                    // The Tag carries the SupportingDocumentInformation that
                                    // ddlFavs_Click works on.
                                    button.Tag = doc;
                                    button.Click += ddlFavs_Click;
                                    button.SuperTip = AppGlobals.officeGlobals.MaxString(listitem.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                    button.ScreenTip = AppGlobals.officeGlobals.MaxString(listitem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                    button.Image = AppGlobals.officeGlobals.CreateColouredImage(doc, button);

                                    AppGlobals.officeGlobals.AddRibbonMenuItem(tabmenu, button);
                                }                                
                            }
                            else
                            {
                                RibbonMenu itemMenu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                                itemMenu.Label = AppGlobals.officeGlobals.MaxString(listitem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                // The SuperTip falls back to the item name when the description is
                                // null or empty.
                                itemMenu.SuperTip = AppGlobals.officeGlobals.MaxString((string.IsNullOrEmpty(listitem.Description)) ? listitem.ItemName : listitem.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                itemMenu.ScreenTip = AppGlobals.officeGlobals.MaxString(listitem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                itemMenu.Dynamic = true;

                                foreach (SupportingDocumentInformation doc in listitem.supportingDocs)
                                {
                                    if (AppGlobals.officeGlobals.IsPowerpointFormat(doc.Extension) | allowFullDocDownloads)
                                    {
                                        RibbonButton button = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                        button.Label = AppGlobals.officeGlobals.MaxString(doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                        button.Tag = doc;
                                        button.Click += ddlFavs_Click;
                                        button.SuperTip = AppGlobals.officeGlobals.MaxString(listitem.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                        button.ScreenTip = AppGlobals.officeGlobals.MaxString(listitem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                        button.Image = AppGlobals.officeGlobals.CreateColouredImage(doc, button);

                                        AppGlobals.officeGlobals.AddRibbonMenuItem(itemMenu, button);
                                    }                                    
                                }

                                // The submenu is attached only if at least one document passed the
                                // filter, so no empty submenus appear.
                                if(itemMenu.Items.Count > 0) { AppGlobals.officeGlobals.AddRibbonMenuItem(tabmenu, itemMenu); }
                            }
                        }
                        else
                        {
                            // Items without supporting documents become link buttons only when
                            // full downloads are allowed. Their text is capped at a fixed 100
                            // rather than MaxRibbonString, and the Tag holds the list item for
                            // ddlLinks_Click.
                            if (allowFullDocDownloads)
                            {
                                RibbonButton button = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                button.Label = AppGlobals.officeGlobals.MaxString(listitem.ItemName, 100);
                                button.Tag = listitem;
                                button.Click += ddlLinks_Click;
                                button.SuperTip = AppGlobals.officeGlobals.MaxString(listitem.ItemName, 100);
                                button.ScreenTip = AppGlobals.officeGlobals.MaxString(listitem.ItemName, 100);
                                button.OfficeImageId = "FileLinksToFiles";

                                AppGlobals.officeGlobals.AddRibbonMenuItem(tabmenu, button);
                            }                            
                        }
                    }

                    // A list whose items were all filtered out gets no menu.
                    if (tabmenu.Items.Count > 0)
                    {
                        AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, tabmenu);
                    }
                }
                // SetMenuResume and the visibility update sit in separate try blocks, so a failure
                // in one neither skips the other nor reaches the outer logger.
                try
                {
                    AppGlobals.officeGlobals.SetMenuResume(mnu);
                }
                catch { }
                try
                {
                    // An empty menu is hidden, and a menu with items is shown again after an
                    // earlier hide.
                    if (mnu.Items.Count == 0)
                        AppGlobals.officeGlobals.SetVisible(mnu, false);
                    else
                        AppGlobals.officeGlobals.SetVisible(mnu, true);
                }
                catch { }
            }
            catch (Exception ex)
            {
                // Failures during binding are logged as minor errors. Items already added before
                // the failure stay in the menu.
                AppGlobals.officeGlobals.Logger("Error GetAndBindLists " + ex.Message, ex.StackTrace, "CynoFenRibbon.GetAndBindLists", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }

        }

    }
}
