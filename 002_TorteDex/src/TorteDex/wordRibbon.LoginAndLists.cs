/*
 * Handles the ribbon's submit, save, search, logon and company-change actions, and builds the list
 * menus from data fetched through AppGlobals.officeGlobals. Most handlers read custom properties
 * stored in the active Word document (server ID, signing status, auto-sign flag, admin company)
 * and pass them to LoadRibbonButtons or FullRibbonLoad, so the ribbon's button state follows the
 * document. State is shared through fields such as CachedEWSSetting, CachedSignStatus and
 * LastListLoad, and through the global CachedTBApplicationID and AuthenticationTried values.
 * LoadLists allows at most one reload per ten seconds unless forced, then fetches the lists and
 * questionnaire links and hands them to GetAndBindLists for both list menus. Exceptions in
 * handlers are logged as critical errors rather than passed back to Word.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using O = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using Ext = Microsoft.Office.Tools;
using System.Windows;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using System.Drawing;

namespace TorteDex
{
    public partial class wordRibbon
    {
        /// <summary>
        /// Submits to the application chosen in the gallery. With a normal text selection the
        /// submission goes through a dialog; otherwise the whole document is submitted. A cancelled
        /// dialog or a failed submission returns early, so the ribbon and lists are only reloaded
        /// after a successful submission.
        /// </summary>
        private void ddlSubmit_Click(object sender, RibbonControlEventArgs e)
        {

            try
            {
                // The Tag is dynamic, so its members are resolved at run time. If the sender is
                // not a RibbonGallery, the cast yields null and the dereference throws; the catch
                // below logs that.
                dynamic CTXApplication = (sender as RibbonGallery).SelectedItem.Tag;

                if (Globals.ThisAddIn.Application.Selection.Type == O.WdSelectionType.wdSelectionNormal)
                {
                    using (frmSelectedText SelectedText = new frmSelectedText())
                    {
                        SelectedText.Application = CTXApplication;
                        // Any dialog result other than OK, including Cancel, leaves without
                        // refreshing.
                        if (SelectedText.ShowDialog() != DialogResult.OK) return;
                    }
                }
                else
                {
                    if (!AppGlobals.officeGlobals.SubmitDocument(CTXApplication))
                    {
                        return;
                    }
                }
                // Button state is rebuilt from the document's properties first, then the lists are
                // reloaded with true, which skips the ten-second throttle.
                ForceRefresh();
                RefreshLists(true);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error Submit " + ex.Message, ex.StackTrace, "wordRibbon.ddlSubmit_Click", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Re-reads the current document's properties into the cached fields and rebuilds the
        /// ribbon buttons. The application property is converted to an int with 0 passed as the
        /// default, and the signing status is kept in CachedSignStatus as well as passed on. This
        /// path passes true as the third LoadRibbonButtons argument; btnSave_Click passes false.
        /// </summary>
        public void ForceRefresh()
        {
            CachedEWSSetting = GetEWSID(GetCurrentDocument());
            AppGlobals.officeGlobals.CachedTBApplicationID = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", GetCurrentDocument()).ToIntOrNullToDefault(0);
            string allSigned = CachedSignStatus = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", GetCurrentDocument());
            bool HasAutoSign = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", GetCurrentDocument()).ToBooleanOrNullToDefault(false);
            LoadRibbonButtons(CachedEWSSetting, GetAdminCompanyGUID(GetCurrentDocument()), true, allSigned, HasAutoSign);
        }

        /// <summary>
        /// Overload with the standard event-handler signature, so it can be attached to events
        /// directly; sender and args are ignored.
        /// </summary>
        public void ForceRefresh(object sender, EventArgs args)
        {
            ForceRefresh();
        }

        private void ddlSearches_Click(object sender, RibbonControlEventArgs e)
        {
            // The selected gallery item's Tag is handed unchanged to the search explorer together
            // with DataRoomList.
            dynamic CTXSearch = (sender as RibbonGallery).SelectedItem.Tag;
            OpenSearchExplorer(this, CTXSearch, DataRoomList);
        }

        /// <summary>
        /// Sends an update of the active document, passing 0, and then rebuilds the buttons from
        /// freshly read properties. Unlike ForceRefresh, the server ID is read directly and
        /// CachedEWSSetting is left unchanged.
        /// </summary>
        private void btnSave_Click(object sender, RibbonControlEventArgs e)
        {
            AppGlobals.officeGlobals.SubmitUpdate(Globals.ThisAddIn.Application.ActiveDocument, 0);
            string allSigned = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", GetCurrentDocument());
            bool HasAutoSign = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", GetCurrentDocument()).ToBooleanOrNullToDefault(false);
            LoadRibbonButtons(GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), false, allSigned, HasAutoSign);
            // The forced list reload runs after the buttons are rebuilt, as in the submit path.
            RefreshLists(true);
        }     

        /// <summary>
        /// Reading ActiveDocument can throw when Word has no document open. The empty catch turns
        /// that into false, which LogonClick uses to tell FullRibbonLoad that no document is open.
        /// </summary>
        private bool IsDocumentOpen()
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Builds diagnostic text for the login form. Every line begins with a newline, so the
        /// result starts with one. With no current document it returns an empty string.
        /// </summary>
        private string AdditionalDebug()
        {
            O.Document D = GetCurrentDocument();

            if (D == null) return "";

            // These eight keys are the same ones DeleteGalteniaProperties removes, so the text
            // shows what a new login would clear.
            string SrgWks = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", D);
            string EWS = AppGlobals.officeGlobals.ExtractProperties("EWSID", D);
            string ADM = AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", D);
            string SID = AppGlobals.officeGlobals.ExtractProperties("GalteniaID", D);
            string DNH = AppGlobals.officeGlobals.ExtractProperties("DraftingNoteHide", D);
            string CTX = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", D);
            string CID = AppGlobals.officeGlobals.ExtractProperties("CompanyID", D);
            string APP = AppGlobals.officeGlobals.ExtractProperties("GalteniaAssembledApplicationID", D);
            string FullOUT = "";
            FullOUT += Environment.NewLine + "EWSID: " + EWS;
            FullOUT += Environment.NewLine + "GalteniaAllSigned: " + SrgWks;
            FullOUT += Environment.NewLine + "AdminCoGUID: " + ADM;
            FullOUT += Environment.NewLine + "GalteniaID: " + SID;
            FullOUT += Environment.NewLine + "DraftingNoteHide: " + DNH;
            FullOUT += Environment.NewLine + "GalteniaCTXApplication: " + CTX;
            FullOUT += Environment.NewLine + "CompanyID: " + CID;
            FullOUT += Environment.NewLine + "GalteniaAssembledApplicationID: " + APP;
            // The remaining lines report ribbon and global state and the results of three
            // permission checks, not document properties.
            FullOUT += Environment.NewLine + "ShowAutomation:" + LastDocShowAutomation;
            FullOUT += Environment.NewLine + "TemplateAuthoringVisible:" + this.grpGalteniaTB.Visible;
            FullOUT += Environment.NewLine + "TBApplicationID:" + AppGlobals.officeGlobals.CachedTBApplicationID;
            FullOUT += Environment.NewLine + "Permission AllowEditDataRooms:" + AppGlobals.officeGlobals.CheckUserPermission("AllowEditDataRooms", false);
            FullOUT += Environment.NewLine + "Permission AllowEditDataRoomsSecured:" + AppGlobals.officeGlobals.CheckUserPermission("AllowEditDataRoomsSecured", false);
            FullOUT += Environment.NewLine + "Permission AllowUploadSupportingDocuments:" + AppGlobals.officeGlobals.CheckUserPermission("AllowUploadSupportingDocuments", false);
            return FullOUT;
        }

        /// <summary>
        /// Removes the eight session-related custom properties from the current document.
        /// HasAutoSign is not among them. Any exception is swallowed, so a failure part-way leaves
        /// the later properties in place.
        /// </summary>
        private void DeleteGalteniaProperties()
        {
            try
            {
                O.Document d = GetCurrentDocument();

                if (d == null) return;
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("EWSID", d); ;
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("GalteniaAllSigned", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("AdminCoGUID", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("GalteniaID", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("DraftingNoteHide", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("galteniaCTXApplication", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("CompanyID", d);
                AppGlobals.officeGlobals.DeleteDocumentCustomProperty("GalteniaAssembledApplicationID", d);
            }
            catch
            {
            }
        }

        private void btnOptions_Click(object sender, RibbonControlEventArgs e)
        {
            // The options button opens the login form without switching user and with no custom
            // text.
            LogonClick(false, "");
        }

        /// <summary>
        /// Shows the login form along with the diagnostic text. When the form reports a new login,
        /// the document's session properties and the cached server ID are cleared, so the document
        /// no longer carries the previous session's values. The defaultSite parameter is not read
        /// in this method.
        /// </summary>
        public void LogonClick(bool switchUser = false, string customText = "", string defaultSite = "")
        {
            if (AppGlobals.officeGlobals.LoadLoginForm(AdditionalDebug(), switchUser, customText))  //If true then new login
            {
                DeleteGalteniaProperties();
                CachedEWSSetting = "";
            }
            // Reset on every call, whatever the form returned.
            AppGlobals.officeGlobals.AuthenticationTried = false;
            // After a new login these reads run after the deletion, so they see the cleared
            // values.
            string allSigned = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", GetCurrentDocument());
            bool HasAutoSign = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", GetCurrentDocument()).ToBooleanOrNullToDefault(false);
            // The current stack trace is passed as caller information, and the last argument is
            // true when no document is open.
            FullRibbonLoad(Environment.StackTrace, true, GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), HasAutoSign, allSigned, !IsDocumentOpen());
        }

        /// <summary>
        /// Switches the default company and reloads the data that depends on it. Authentication is
        /// checked before the try block, so an exception there is not caught by this handler.
        /// </summary>
        private void ddlCompany_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            AppGlobals.officeGlobals.AuthenticationTried = false;
            AppGlobals.officeGlobals.CheckAuthentication(OfficeGlobals.OfficeAppType.Word);
            try
            {
                this.CloseAllTreeViewPanels(true);
                // The selected item's Tag must hold a boxed int; any other type makes the cast
                // throw, which is logged below.
                AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = (int)this.ddlCompany.SelectedItem.Tag;
                // The new default is written to the registry, and the user is recached before the
                // service calls run for this company.
                AppGlobals.officeGlobals.SaveRegistrySettings();
                AppGlobals.officeGlobals.CacheUser();
                WebServiceCalls(Environment.StackTrace);     //This will get templates then call load lists
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error Company Change " + ex.Message, ex.StackTrace, "wordRibbon.ddlCompany_SelectionChanged", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }


        /// <summary>
        /// Reloads both list menus. Unless skipTimeCheck is true, a call within ten seconds of the
        /// previous load does nothing. For example, a call four seconds after the last load returns
        /// at once, while the same call with skipTimeCheck true proceeds.
        /// </summary>
        public void LoadLists(bool skipTimeCheck = false)
        {
            try
            {
                TimeSpan TimeSinceLastLoad = DateTime.Now.Subtract(LastListLoad);
                if ((TimeSinceLastLoad < TimeSpan.FromSeconds(10) && !skipTimeCheck))
                {
                    return;
                }

                // The timestamp is set before the fetch, so even a failed fetch blocks unforced
                // reloads for the next ten seconds.
                LastListLoad = DateTime.Now;
                // Both menus show placeholder text while the remote call runs; if GetLists fails
                // they switch to the error text instead.
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListLoadingText);

                CTXListObject[] TheList = null;
                GalteniaLinkItem[] Questionnaire = null;

                if (!AppGlobals.officeGlobals.GetLists(out TheList, out Questionnaire))
                {
                    AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListErrorText);
                    return;
                }
                // Each menu is built separately from the same arrays, so each gets its own newly
                // created controls.
                GetAndBindLists(mnuLists, TheList, Questionnaire);
                GetAndBindLists(mnuListsTabs, TheList, Questionnaire);
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error LoadLists (2) " + ex.Message, ex.StackTrace, "wordRibbon.LoadLists", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                AppGlobals.officeGlobals.SetListToLoadingText(Globals.Factory.GetRibbonFactory(), this.mnuLists, this.mnuListsTabs, OfficeGlobals.ListErrorText);
            }

        }

        /// <summary>
        /// Clears the menu and repopulates it. A questionnaire submenu comes first if any
        /// questionnaires exist, followed by one submenu per list that ends up with at least one
        /// entry. The menu is hidden when nothing was added. Any exception is logged, which can
        /// leave the menu partly built.
        /// </summary>
        private void GetAndBindLists(RibbonMenu mnu, CTXListObject[] listList, GalteniaLinkItem[] questionnaireLists)
        {
            try
            {
                AppGlobals.officeGlobals.ClearRibbonMenuItems(mnu);

                if (questionnaireLists != null && questionnaireLists.Count() > 0)
                {
                    RibbonMenu ds = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    ds.Title = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    ds.Label = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    ds.ScreenTip = AppGlobals.officeGlobals.DisplayValues.EasyCompleteTooltip;
                    // Each questionnaire becomes a button whose Tag is its link URL, handled by
                    // ditem_Click.
                    foreach (GalteniaLinkItem questionaire in questionnaireLists)
                    {
                        RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                        ditem.Label = AppGlobals.officeGlobals.MaxString(questionaire.LinkText, AppGlobals.officeGlobals.MaxRibbonString);
                        ditem.Tag = questionaire.LinkURL;
                        ditem.OfficeImageId = "FileLinksToFiles";
                        ditem.Click += new RibbonControlEventHandler(ditem_Click);
                        AppGlobals.officeGlobals.AddRibbonMenuItem(ds, ditem);
                    }
                    AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, ds);
                }

                if (listList != null)
                {
                    foreach (CTXListObject ctxlist in listList)
                    {
                        RibbonMenu rbset = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                        // Text is truncated to MaxRibbonString before HTML decoding, so an entity
                        // such as &amp; counts as five characters when trimming and becomes one
                        // character afterwards.
                        rbset.Title = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(ctxlist.Name, AppGlobals.officeGlobals.MaxRibbonString));
                        rbset.Label = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(ctxlist.Name, AppGlobals.officeGlobals.MaxRibbonString));
                        rbset.ScreenTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(ctxlist.Description, AppGlobals.officeGlobals.MaxRibbonString));
                        rbset.SuperTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(ctxlist.Description, AppGlobals.officeGlobals.MaxRibbonString));

                        // Downloads start from the global setting, but a recently edited list
                        // allows every document type.
                        bool AllDocDownloadsAllowed = AppGlobals.officeGlobals.AllowAllDocumentDownloads;
                        bool IsClauseList = false;
                        // IsClause is read only when the server passes this version check;
                        // otherwise the list is treated as a non-clause list.
                        if (AppGlobals.officeGlobals.ServerVersionChecker("1.22.1117"))  //2022-10-23 IsClause
                        {
                            IsClauseList = ctxlist.IsClause;
                        }
                        if (ctxlist.IsRecentlyEdited) AllDocDownloadsAllowed = true;

                        foreach (CTXListItemObject item in ctxlist.Contents)
                        {
                            if (item.supportingDocs != null && item.supportingDocs.Count() > 0)
                            {
                                // On servers that pass this newer check, building is delegated to
                                // BuildClauseList or BuildListMenuItem. Otherwise the inline
                                // builder below is used.
                                if (AppGlobals.officeGlobals.ServerVersionChecker("1.22.1118"))
                                {
                                    if (IsClauseList)
                                    {
                                        BuildClauseList(rbset, item, AllDocDownloadsAllowed);
                                    }
                                    else
                                    {
                                        BuildListMenuItem(rbset, item, AllDocDownloadsAllowed);
                                    }
                                }
                                else
                                {
                                    // A single supporting document becomes one button directly in
                                    // the list menu. Unlike the multi-document branch below, no
                                    // file-type check is applied here.
                                    if (item.supportingDocs.Count() == 1)
                                    {
                                        SupportingDocumentInformation si = item.supportingDocs[0];
                                        RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                        ditem.Label = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(si.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                                        ditem.Tag = si;
                                        ditem.Click += new RibbonControlEventHandler(this.ddlFavs_Click);
                                        ditem.SuperTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.Description, AppGlobals.officeGlobals.MaxRibbonString));
                                        ditem.ScreenTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                                        ditem.Image = AppGlobals.officeGlobals.CreateColouredImage(si, ditem);
                                        AppGlobals.officeGlobals.AddRibbonMenuItem(rbset, ditem);
                                    }
                                    else
                                    {
                                        RibbonMenu sub = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                                        sub.Label = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                                        // The super tip falls back to the item name when the
                                        // description is null or empty.
                                        sub.SuperTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString((string.IsNullOrEmpty(item.Description) ? item.ItemName : item.Description), AppGlobals.officeGlobals.MaxRibbonString));
                                        sub.ScreenTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                                        // The submenu is marked dynamic so that items can be added
                                        // to it after it is created.
                                        sub.Dynamic = true;
                                        foreach (SupportingDocumentInformation si in item.supportingDocs)
                                        {
                                            // Word-type documents are always listed. Other types
                                            // are listed only when downloads are allowed. For
                                            // example, a spreadsheet in a list that was not
                                            // recently edited, with the global setting false, is
                                            // skipped.
                                            if (AppGlobals.officeGlobals.IsWordDocType(si.Extension) || AllDocDownloadsAllowed)
                                            {
                                                RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                                ditem.Label = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(si.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));

                                                ditem.Tag = si;
                                                ditem.Click += new RibbonControlEventHandler(this.ddlFavs_Click);
                                                ditem.SuperTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.Description, AppGlobals.officeGlobals.MaxRibbonString));
                                                ditem.ScreenTip = System.Web.HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                                                ditem.Image = AppGlobals.officeGlobals.CreateColouredImage(si, ditem);
                                                AppGlobals.officeGlobals.AddRibbonMenuItem(sub, ditem);
                                            }
                                        }
                                        // The submenu is added only if at least one document
                                        // passed the filter, so items whose documents were all
                                        // filtered out leave no empty entry.
                                        if (sub.Items.Count > 0)
                                            AppGlobals.officeGlobals.AddRibbonMenuItem(rbset, sub);
                                    }
                                }
                            }
                            else
                            {
                                //if allowAll is true then load the link with URL link
                                if (AllDocDownloadsAllowed)  
                                {
                                    // Items with no supporting documents become link buttons that
                                    // carry the item itself as the Tag for ddlLinks_Click. Their
                                    // text is cut to 100 characters rather than MaxRibbonString
                                    // and is not HTML-decoded.
                                    RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                    ditem.Label = AppGlobals.officeGlobals.MaxString(item.ItemName,100);
                                    ditem.Tag = item;
                                    ditem.Click += new RibbonControlEventHandler(this.ddlLinks_Click);
                                    ditem.SuperTip = AppGlobals.officeGlobals.MaxString(item.ItemName, 100);
                                    ditem.ScreenTip = AppGlobals.officeGlobals.MaxString(item.ItemName, 100);
                                    ditem.OfficeImageId = "FileLinksToFiles";
                                    AppGlobals.officeGlobals.AddRibbonMenuItem(rbset, ditem);
                                }
                            }
                        }
                        // Lists that produced no entries are left out of the menu.
                        if (rbset.Items.Count > 0)
                        {
                            AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, rbset);
                        }
                    }
                }
                try
                {
                    // Errors here are swallowed, so the visibility update below still runs.
                    AppGlobals.officeGlobals.SetMenuResume(mnu);
                }
                catch
                {
                }

                try
                {
                    // Hidden when nothing was added, for example when there are no questionnaires
                    // and every list was empty after filtering.
                    if (mnu.Items.Count == 0)
                        AppGlobals.officeGlobals.SetVisible(mnu, false);
                    else
                        AppGlobals.officeGlobals.SetVisible(mnu, true);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // Logged only. The menu keeps whatever was added before the failure, and its
                // visibility is not updated.
                AppGlobals.officeGlobals.Logger("Error GetAndBindLists " + ex.Message, ex.StackTrace, "wordRibbon.GetAndBindLists", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }


    }
}
