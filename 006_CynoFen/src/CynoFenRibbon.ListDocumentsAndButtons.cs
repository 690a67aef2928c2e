/*
 * Builds the dynamic ribbon menus that list claims and their supporting documents, and handles the
 * ribbon's click events for opening, previewing, searching, submitting and refreshing.
 * BuildListMenuItem creates a menu for a claim and hands documents to AddSingleListDocumentItem,
 * which adds Open or EasyComplete plus Preview buttons whose click lambdas capture their document.
 * Favourites clicks read a document from the control's Tag and send it to a questionnaire URL, a
 * shell launch, or the insert-clause dialog, whose result picks the follow-up action. Refreshes go
 * through FullRibbonLoad, LoadRibbonButtons, or LoadLists on a separate STA thread.
 */
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Office = Microsoft.Office.Core;
using Ppt = Microsoft.Office.Interop.PowerPoint;
using SydeNia;
using System.Threading;
using System.Diagnostics;
using SydeNia.GalteniaCTXDataService;

namespace CynoFen
{
    public partial class CynoFenRibbon
    {
        /// <summary>
        /// Claims with no supporting documents add nothing. The claim menu's icon comes from the
        /// first document. For example, a claim with three documents whose first has no
        /// questionnaire URL gets three submenus, each with its own buttons.
        /// </summary>
        private static void BuildListMenuItem(RibbonMenu listTopMnu, CTXListItemObject claim, bool showAllTypes)
        {
            if (claim.supportingDocs.Count() > 0)
            {
                RibbonMenu menu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                // Text is cut to MaxRibbonString before HTML decoding, so the limit applies to the
                // encoded text and the decoded label can come out shorter.
                menu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                // The SuperTip falls back to the item name when the description is null or empty.
                menu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description, AppGlobals.officeGlobals.MaxRibbonString));
                menu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                menu.Dynamic = true;
                menu.Image = AppGlobals.officeGlobals.CreateColouredImage(claim.supportingDocs[0], menu);
                AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, menu);
                var firstDoc = claim.supportingDocs.First();
                // With exactly one document, or a first document that has a questionnaire URL,
                // buttons go straight under the claim menu and only that first document is listed,
                // even if the claim has others.
                if (claim.supportingDocs.Count() == 1 || !string.IsNullOrWhiteSpace(firstDoc.QuestionnaireURL))
                {
                    AddSingleListDocumentItem(showAllTypes, menu, firstDoc, claim);
                }
                else
                {
                    foreach (var supportingDoc in claim.supportingDocs)
                    {
                        RibbonMenu subMenu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                        subMenu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(supportingDoc.Description) ? supportingDoc.DocumentName : supportingDoc.Description, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.Dynamic = true;
                        subMenu.Image = AppGlobals.officeGlobals.CreateColouredImage(supportingDoc, subMenu);
                        AppGlobals.officeGlobals.AddRibbonMenuItem(menu, subMenu);
                        AddSingleListDocumentItem(showAllTypes, subMenu, supportingDoc, claim);

                    }
                }
            }
        }
        /// <summary>
        /// Buttons are added only for PowerPoint extensions unless showAllTypes is set. The
        /// non-short-circuit | calls IsPowerpointFormat even when showAllTypes is true. The lambdas
        /// capture supportingDoc, so each button acts on the document it was built for.
        /// </summary>
        private static void AddSingleListDocumentItem(bool showAllTypes, RibbonMenu subMenu, SupportingDocumentInformation supportingDoc, CTXListItemObject parentClaim)
        {
            if (AppGlobals.officeGlobals.IsPowerpointFormat(supportingDoc.Extension) | showAllTypes)
            {
                RibbonButton btnOpen = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                // A questionnaire URL replaces the Open action with an EasyComplete button that
                // opens that URL through CTXConnection.
                if (!string.IsNullOrWhiteSpace(supportingDoc.QuestionnaireURL))
                {
                    btnOpen.Label = "EasyComplete™";

                    btnOpen.Click += (o, e) =>
                    {
                        AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Default, null, new List<string>());
                    };
                }
                else
                {
                    btnOpen.Label = "Open";

                    btnOpen.Click += (o, e) =>
                    {
                        AppGlobals.officeGlobals.OpenDocumentCommon(supportingDoc);
                    };
                }
                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, btnOpen);

                // Preview is added next to whichever first button was chosen and uses the
                // document's OfficePreviewURL.
                RibbonButton btnPreview = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                btnPreview.Label = "Preview";

                btnPreview.Click += (o, e) =>
                {
                    AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.Default, null, new List<string>());
                };
                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, btnPreview);
            }
        }
        /// <summary>
        /// The match needs the leading dot and ignores case through ToLower. For example, ".PPTX"
        /// gives true and "pptx" gives false. A null extension throws.
        /// </summary>
        private bool IsPowerpointDocType(string Extension)
        {
            List<string> docTypes = new List<string>() { ".ppt", ".pptx" };
            return docTypes.Contains(Extension.ToLower());
        }
        private void ditem_Click(object sender, RibbonControlEventArgs e)
        {
            // The Tag text is handed to the shell. The using block only disposes the returned
            // Process handle and does not wait for the process to exit. A null return from
            // Process.Start is allowed by using.
            using (Process.Start((sender as RibbonControl).Tag.ToString()))
            {
            }
        }

        private void ddlFavs_Click(object sender, RibbonControlEventArgs e)
        {
            // The direct cast throws if the Tag holds anything other than
            // SupportingDocumentInformation.
            SupportingDocumentInformation x = (SupportingDocumentInformation)(sender as RibbonControl).Tag;
            // The questionnaire route needs a URL that is not the empty string and a true answer
            // from SkipPreviewOnAssembled. If either fails, the path checks below decide instead.
            if (x.QuestionnaireURL != "" && AppGlobals.officeGlobals.SkipPreviewOnAssembled(x.DocumentID, DataRoomList))
            {
                AppGlobals.officeGlobals.CTXConnection(x.QuestionnaireURL, DialogAction.Default, null, new List<string>());
            }
            else if (x.FilePath.StartsWith("http", StringComparison.CurrentCultureIgnoreCase) || x.FilePath.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
            {
                // Paths that start with http or iwl, in any case, are launched through the shell
                // rather than opened in the dialog.
                using (Process.Start(x.FilePath))
                {
                }
            }
            else
            {
                // The dialog is shown modally. After ShowDialog returns, InsertResult decides what
                // happens next. Cancel and Insert trigger nothing here.
                using (var ins = new frmInsertClause(AppGlobals.officeGlobals))
                {
                    ins.IsDocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen();
                    ins.claimInfo = null;
                    ins.docInfo = x;

                    ins.CreatingForm = null;
                    ins.DataRoomsList = DataRoomList;
                    ins.ShowDialog();
                    if (ins.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                    {

                    }
                    else if (ins.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                    {
                        // A questionnaire URL is preferred as the clipboard hyperlink target.
                        // Without one, a download link is built instead.
                        if (ins.documentInformation.QuestionnaireURL != "")
                        {
                            AppGlobals.officeGlobals.InsertHyperlinkClipBoard(ins.documentInformation.QuestionnaireURL, ins.documentInformation.ShownText);
                        }
                        else
                        {
                            // The document ID is appended to the web root with a fixed docx
                            // doctype. For example, ID 42 gives
                            // ".../downloaddocument.aspx?doctype=docx&docid=42".
                            string docLink = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + ins.documentInformation.ID.ToString();
                            AppGlobals.officeGlobals.InsertHyperlinkClipBoard(docLink, ins.documentInformation.ShownText);
                        }
                    }
                    else if (ins.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                    {
                        AppGlobals.officeGlobals.CTXConnection(ins.documentInformation.QuestionnaireURL, DialogAction.Default, null, new List<string>());
                    }
                    else if (ins.InsertResult == frmInsertClause.InsertClauseResult.Open)
                    {
                        // Open and Edit take the same path: the dialog's document information is
                        // converted, then opened through OpenDocumentCommon.
                        AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(ins.documentInformation));
                    }
                    else if (ins.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                    {
                        AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(ins.documentInformation));
                    }
                    else if (ins.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Reading ActivePresentation throws a COM exception when no presentation is open. The
        /// empty catch turns that case into false.
        /// </summary>
        private bool IsDocumentOpen()
        {
            try
            {
                object x = Globals.ThisAddIn.Application.ActivePresentation;
                if (x != null) return true;
            }
            catch { }
            return false;
        }
        private void btnRefresh_Click(object sender, RibbonControlEventArgs e)
        {
            AppGlobals.officeGlobals.AuthenticationTried = false;
            // The EWS ID and company GUID come from the current document. The last argument is
            // true when no presentation is open.
            FullRibbonLoad(System.Environment.StackTrace, true, GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), !IsDocumentOpen());
        }
        private void btnProfile_Click(object sender, RibbonControlEventArgs e)
        {
            // The EWSID document property is converted to an int. A null value gives 0 and
            // non-numeric text throws FormatException. The call also needs an active presentation.
            int EWSDataRoomID = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActivePresentation));
            string Profile = AppGlobals.officeGlobals.OpenDocumentProfile(EWSDataRoomID);
            AppGlobals.officeGlobals.CTXConnection(Profile, DialogAction.Default, null, new List<string>());
        }

        private void btnOpenDraftingNote_Click(object sender, RibbonControlEventArgs e)
        {
            AppGlobals.LoadDraftingNote(GetCurrentDocument());
        }

        private void btnSubmit_Click(object sender, RibbonControlEventArgs e)
        {
            var x = (sender as RibbonButton).Tag;
            // Submission is followed by a list reload that skips the time check, run on a separate
            // thread by RefreshLists.
            AppGlobals.officeGlobals.SubmitDocument(x, null, false);
            RefreshLists(true);
        }
        public void ForceRefresh()
        {
            // The EWS ID is cached in CachedEWSSetting before the buttons are reloaded with it.
            CachedEWSSetting = GetEWSID(GetCurrentDocument());
            LoadRibbonButtons(CachedEWSSetting, GetAdminCompanyGUID(GetCurrentDocument()));
        }

        private void btnSearch_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // The Tag may hold DataRoomInformation or DataRoomInformation2. Any other type
                // leaves the ID at 0, so the click is only logged. Exceptions are logged and not
                // rethrown.
                if ((sender as RibbonButton).Tag != null)
                {
                    var oSearch = (sender as RibbonButton).Tag;
                    int DataRoomID = 0;
                    if (oSearch is DataRoomInformation) DataRoomID = ((DataRoomInformation)oSearch).DataID;
                    if (oSearch is DataRoomInformation2) DataRoomID = ((DataRoomInformation2)oSearch).DataID;
                    if (DataRoomID != 0)
                    {
                        OpenSearchExplorer(oSearch);
                    }
                    else
                    {
                        AppGlobals.officeGlobals.Logger("RibbonButton Tag is 0", "", "CynoFenRibbon.btnSearch_Click", true, false);
                    }
                }
                else
                {
                    AppGlobals.officeGlobals.Logger("RibbonButton Tag is NULL", "", "CynoFenRibbon.btnSearch_Click", true, false);
                }

            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error Opening Search : " + ex.Message, ex.StackTrace, "CynoFenRibbon.btnSearch_Click", true, false);
            }
        }

        /// <summary>
        /// LoadLists runs on a new thread, so the caller returns at once. Exceptions are caught
        /// inside the thread, because an unhandled exception on a worker thread ends the process.
        /// </summary>
        public void RefreshLists(bool skipTimeCheck = false)
        {
            Thread thr = new Thread(() =>
            {
                try
                {
                    LoadLists(skipTimeCheck);
                }
                catch (Exception ex)
                {
                    AppGlobals.officeGlobals.Logger("Error RefreshLists " + ex.Message, ex.StackTrace, "CynoFenRibbon.RefreshLists");
                }
            });
            // The apartment state must be set before Start, since it cannot be changed once the
            // thread is running.
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
        }

        private void btnConnection_Click(object sender, RibbonControlEventArgs e)
        {
            // The not-enabled group is hidden first. The options handler is then reused with null
            // sender and arguments.
            AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);

            btnOptions_Click(null, null);
        }
    }
}
