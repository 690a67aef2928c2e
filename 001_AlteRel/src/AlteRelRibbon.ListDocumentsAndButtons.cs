/*
 * Builds the dynamic ribbon menus for list items and their supporting documents, and handles the
 * ribbon's button clicks, all through the shared AppGlobals.officeGlobals object.
 * BuildListMenuItem makes one top menu per item and hands each document to
 * AddSingleListDocumentItem, which adds Open or EasyComplete™ and Preview buttons whose click
 * handlers capture that document. The click handlers open questionnaires, URLs or the insert
 * dialog, and reload ribbon state. After a submit, ForceRefresh reloads the buttons from the
 * current document's EWSID before RefreshLists reloads the lists on a background STA thread.
 */
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace AlteRel
{
    public partial class AlteRelRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private static void BuildListMenuItem(RibbonMenu listTopMnu, CTXListItemObject claim, bool showAllTypes)
        {
            // Items with no supporting documents get no menu at all.
            if (claim.supportingDocs.Count() > 0)
            {
                var topMenu = (Globals.Factory).GetRibbonFactory().CreateRibbonMenu();

                // The text is cut to MaxRibbonString before HTML decoding, so the limit is
                // measured on the encoded text and the decoded label may come out shorter.
                topMenu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName,AppGlobals.officeGlobals.MaxRibbonString));
                topMenu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description,AppGlobals.officeGlobals.MaxRibbonString));
                topMenu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName,AppGlobals.officeGlobals.MaxRibbonString));
                topMenu.Dynamic = true;
                // The item's icon always comes from its first supporting document, even when it
                // has several.
                topMenu.Image = AppGlobals.officeGlobals.CreateColouredImage(claim.supportingDocs[0], topMenu);
                AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, topMenu);

                var firstSD = claim.supportingDocs.First();
                // A single document, or a first document that has a questionnaire URL, puts its
                // buttons straight on the top menu and adds no submenus. For example, with three
                // documents where the first has a QuestionnaireURL, only the first document's
                // buttons appear and the other two are ignored.
                if (claim.supportingDocs.Count() == 1 || !string.IsNullOrWhiteSpace(firstSD.QuestionnaireURL))
                {
                    AddSingleListDocumentItem(showAllTypes, topMenu, firstSD, claim);
                }
                else
                {
                    // Otherwise each document gets its own submenu, carrying its own label, tips
                    // and icon, under the item's menu.
                    foreach (var supportingDoc in claim.supportingDocs)
                    {
                        var subMenu = (Globals.Factory).GetRibbonFactory().CreateRibbonMenu();

                        subMenu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName,AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(supportingDoc.Description) ? supportingDoc.DocumentName : supportingDoc.Description,AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName,AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.Dynamic = true;
                        subMenu.Image = AppGlobals.officeGlobals.CreateColouredImage(supportingDoc, subMenu);
                        AppGlobals.officeGlobals.AddRibbonMenuItem(topMenu, subMenu);

                        AddSingleListDocumentItem(showAllTypes, subMenu, supportingDoc, claim);

                    }
                }
            }
        }
        private static void AddSingleListDocumentItem(bool showAllTypes, RibbonMenu subMenu, SupportingDocumentInformation supportingDoc, CTXListItemObject parentClaim)
        {
            // The non-short-circuit | evaluates both operands, but both are bool, so the result
            // matches ||. Non-Excel documents get no buttons unless showAllTypes is set, although
            // their menu has already been created by the caller.
            if (AppGlobals.officeGlobals.IsExcelDocument(supportingDoc.Extension) | showAllTypes)
            {
                var openButton = (Globals.Factory).GetRibbonFactory().CreateRibbonButton();

                // A questionnaire URL turns the first button into EasyComplete™, which opens the
                // URL through CTXConnection instead of opening the file.
                if (!string.IsNullOrWhiteSpace(supportingDoc.QuestionnaireURL))
                {
                    openButton.Label = "EasyComplete™";
                    // Each lambda captures its own supportingDoc: C# gives every foreach iteration
                    // a fresh variable, so each button acts on the document it was built for.
                    openButton.Click += (o, e) => AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
                }
                else
                {
                    openButton.Label = "Open";
                    openButton.Click += (o, e) => AppGlobals.officeGlobals.OpenDocumentCommon(supportingDoc);
                }
                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, openButton);

                // A Preview button is added whichever first button was chosen, and it opens the
                // document's OfficePreviewURL.
                var previewButton = (Globals.Factory).GetRibbonFactory().CreateRibbonButton();
                previewButton.Label = "Preview";
                previewButton.Click += (o, e) => AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, previewButton);
            }
        }

        #region Button Clicks
        private void ddlFavs_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // The clicked control's Tag is expected to hold a SupportingDocumentInformation; the
            // cast throws if it holds anything else.
            var doc = (SupportingDocumentInformation)(sender as Microsoft.Office.Tools.Ribbon.RibbonControl).Tag;

            // open questionnaire here too!
            if (doc.QuestionnaireURL != "" && AppGlobals.officeGlobals.SkipPreviewOnAssembled(doc.DocumentID, DataRoomList))
            {
                // This runs only when the URL is non-empty and SkipPreviewOnAssembled returns
                // true; otherwise a document that has a questionnaire falls through to the checks
                // below.
                AppGlobals.officeGlobals.CTXConnection(doc.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
            }
            else if (doc.FilePath.StartsWith("http", StringComparison.CurrentCultureIgnoreCase) || doc.FilePath.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
            {
                // Paths starting with http or iwl, in any case, are handed to the shell. The
                // returned Process is disposed at once, so the add-in does not wait for it.
                using (Process.Start(doc.FilePath))
                {
                }
            }
            else
            {
                // Any other path shows the modal insert dialog, and the action is chosen from
                // InsertResult after the dialog closes.
                using (var insertPopup = new frmInsertClause(AppGlobals.officeGlobals))
                {
                    insertPopup.IsDocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen();
                    insertPopup.claimInfo = null;
                    insertPopup.docInfo = doc;
                    insertPopup.CreatingForm = null;
                    insertPopup.DataRoomsList = DataRoomList;
                    insertPopup.ShowDialog();

                    // Cancel and Edit take no action. Open and Insert both open the converted
                    // document.
                    if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                    {
                        //Nothing selected do nothing!
                    }
                    else if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                    {
                        if (insertPopup.documentInformation.QuestionnaireURL != "")
                        {
                            AppGlobals.officeGlobals.InsertHyperlinkClipBoard(insertPopup.documentInformation.QuestionnaireURL, insertPopup.documentInformation.ShownText);
                        }
                        else
                        {
                            // A worked case: web root W and ID 42 give W +
                            // "/downloaddocument.aspx?doctype=docx&docid=42". This URL is used
                            // only when the chosen document has no questionnaire URL.
                            var docURL = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + insertPopup.documentInformation.ID.ToString();
                            AppGlobals.officeGlobals.InsertHyperlinkClipBoard(docURL, insertPopup.documentInformation.ShownText);
                        }
                    }
                    else if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                    {
                        AppGlobals.officeGlobals.CTXConnection(insertPopup.documentInformation.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null, false);
                    }
                    else if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.Open)
                    {
                        AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(insertPopup.documentInformation));
                    }
                    else if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                    {
                        AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(insertPopup.documentInformation));
                    }
                    else if (insertPopup.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                    {
                    }
                }
            }
        }
        #endregion

        private void btnRefresh_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Clears AuthenticationTried so FullRibbonLoad starts with the flag false. The current
            // stack trace is passed as its first argument, and the last argument is true when no
            // document is open.
            AppGlobals.officeGlobals.AuthenticationTried = false;
            FullRibbonLoad(Environment.StackTrace, true, GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), !IsDocumentOpen());
        }

        private void btnProfile_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Reads EWSID from the active workbook's properties. Convert.ToInt32 turns a null
            // string into 0 and throws FormatException on non-numeric text.
            int EWSID = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActiveWorkbook));

            var docURL = AppGlobals.officeGlobals.OpenDocumentProfile(EWSID);
            AppGlobals.officeGlobals.CTXConnection(docURL, DialogAction.Default, null, new List<string>(), false, true, null, false);

        }

        private void btnOpenDraftingNote_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            AppGlobals.LoadDraftingNote(GetCurrentDocument(), Globals.ThisAddIn);
        }

        private void btnSubmit_Click(object sender, RibbonControlEventArgs e)
        {
            // The Tag is passed to SubmitDocument as a plain object, without a cast.
            var DocInfo = ((RibbonButton)(sender as RibbonControl)).Tag;

            // Submits first, then reloads the buttons synchronously, then starts the list reload
            // in the background with the time check skipped.
            AppGlobals.officeGlobals.SubmitDocument(DocInfo, null, false);
            ForceRefresh();
            RefreshLists(true);
        }

        public void ForceRefresh()
        {
            // CachedEWSSetting is updated before LoadRibbonButtons, so the cache matches the
            // buttons just loaded.
            CachedEWSSetting = GetEWSID(GetCurrentDocument());
            LoadRibbonButtons(CachedEWSSetting, GetAdminCompanyGUID(GetCurrentDocument()));
        }

        private void btnSearch_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (((RibbonButton)(sender as RibbonControl)).Tag != null)
                {
                    var tag = ((RibbonButton)(sender as RibbonControl)).Tag;
                    // DataID stays 0 for any tag that is neither DataRoomInformation nor
                    // DataRoomInformation2, and that case is logged below instead of opening the
                    // search.
                    int DataID = 0;
                    if (tag is DataRoomInformation)
                        DataID = (tag as DataRoomInformation).DataID;
                    if (tag is DataRoomInformation2)
                        DataID = (tag as DataRoomInformation2).DataID;

                    if (DataID != 0)
                    {
                        // The whole tag object is passed on, not just its DataID.
                        OpenSearchExplorer(tag);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.Logger("RibbonButton Tag is 0", "AlteRelRibbon.btnSearch_Click", "", true, false, true, OfficeGlobals.ErrorType.CriticalError);
                    }
                }
                else
                {
                    AppGlobals.officeGlobals.Logger("RibbonButton Tag is NULL", "AlteRelRibbon.btnSearch_Click", "", true, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged as critical and not rethrown, so a failed search never
                // propagates out of the click.
                AppGlobals.officeGlobals.Logger("Error Opening Search : " + ex.Message, "AlteRelRibbon.btnSearch_Click", ex.StackTrace, true, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }
        /// <summary>
        /// This event-handler form keeps the time check, unlike the reload after a submit.
        /// </summary>
        public void RefreshLists(object sender, EventArgs args)
        {
            RefreshLists(false);
        }

        public void SetActivateWindow(object sender, OfficeGlobals.ActivateWindowEventArgs args)
        {
            // Copies the event's Allow flag into ThisAddIn.AllowActivateWindow.
            ThisAddIn.AllowActivateWindow = args.Allow;
        }

        public void RefreshLists(bool skipTimeCheck = false)
        {
            // LoadLists runs on a new thread that is started and never joined, so this method
            // returns before the lists are loaded. Exceptions are caught inside the thread because
            // an unhandled exception on a .NET worker thread ends the process.
            System.Threading.Thread loadExpl = new System.Threading.Thread(() =>
            {
                try
                {
                    LoadLists(skipTimeCheck);
                }
                catch (Exception ex)
                {
                    AppGlobals.officeGlobals.Logger("Error RefreshLists " + ex.Message, "AlteRelRibbon.RefreshLists", ex.StackTrace, false, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            });
            
            // The thread is set to single-threaded apartment before Start, which is required for
            // COM and Windows Forms calls made from it.
            loadExpl.SetApartmentState(System.Threading.ApartmentState.STA);
            loadExpl.Start();
        }

        private void btnConnection_Click(object sender, RibbonControlEventArgs e)
        {            
            // Hides grpNotEnabled, then reuses the options click handler with null sender and
            // arguments.
            AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
            btnOptions_Click(null, null);
        }
    }
}
