/*
 * Builds the Word ribbon's list menus from list items and their supporting documents, and handles
 * the ribbon's button clicks. BuildClauseList and BuildListMenuItem each take a parent menu, one
 * list item and a flag that lets documents through even when IsWordDocType rejects their
 * extension. They create buttons or nested dynamic menus whose click handlers capture the document
 * and later call AppGlobals.officeGlobals to insert, open, preview or start the questionnaire.
 * BuildListMenuItem relies on AddSingleListDocumentItem for the innermost Open/EasyComplete and
 * Preview pair. The click handlers act on the current document or on the document stored in the
 * clicked control's Tag.
 */
namespace TorteDex
{
    using SydeNia;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading;
    using System.Timers;
    using Microsoft.Office.Tools.Ribbon;
    using System.Windows.Forms;
    using Timer = System.Timers.Timer;
    using Microsoft.Office.Core;
    using System.Web;
    using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;

    /// <summary>
    /// Word Version of the CTX Ribbon
    /// </summary>
    public partial class wordRibbon : RibbonBase
    {
        #region "Word Version Specific Methods"

        /// <summary>
        /// With exactly one supporting document, the list item becomes a single button that inserts
        /// that document into Word. With several, it becomes a dynamic submenu holding one insert
        /// button per document that passes the type filter. An item with no documents adds nothing.
        /// </summary>
        static void BuildClauseList(RibbonMenu listTopMnu, GalteniaCTXDataService.CTXListItemObject claim, bool showAllTypes)
        {
            if (claim.supportingDocs.Count() > 0)
            {
                if (claim.supportingDocs.Count() == 1)
                {
                    var firstDoc = claim.supportingDocs.First();

                    // A document that IsWordDocType rejects is skipped unless showAllTypes is
                    // true, so the parent menu gets no entry for this item.
                    if (AppGlobals.officeGlobals.IsWordDocType(firstDoc.Extension) || showAllTypes == true)
                    {
                        var item = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                        // The name is cut to MaxRibbonString before HTML decoding, so the limit
                        // applies to the encoded text. The tip below falls back to ItemName when
                        // Description is null or empty.
                        item.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                        item.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description, AppGlobals.officeGlobals.MaxRibbonString));
                        item.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                        item.Image = AppGlobals.officeGlobals.CreateColouredImage(firstDoc, item);
                        // The lambda captures firstDoc, so the click inserts the document that was
                        // current when the menu was built, not one looked up later.
                        item.Click += (object o, RibbonControlEventArgs e) =>
                        {
                            AppGlobals.officeGlobals.InsertDocumentWord(firstDoc);

                        };
                        AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, item);
                    } 
                }
                else
                {
                     // The submenu is attached to the parent before its buttons are added.
                     var listItem = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    listItem.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                    listItem.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description, AppGlobals.officeGlobals.MaxRibbonString));
                    listItem.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                    // Dynamic lets the menu's items be changed at runtime, which the ribbon needs
                    // for menus built in code.
                    listItem.Dynamic = true;
                    AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, listItem);
                    // Each foreach iteration has its own supportingDoc variable, so every button's
                    // click handler inserts its own document.
                    foreach (var supportingDoc in claim.supportingDocs)
                    {
                        if (AppGlobals.officeGlobals.IsWordDocType(supportingDoc.Extension) || showAllTypes == true)
                        {
                            var item = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                            item.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                            item.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(supportingDoc.Description) ? supportingDoc.DocumentName : supportingDoc.Description, AppGlobals.officeGlobals.MaxRibbonString));
                            item.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                            item.Image = AppGlobals.officeGlobals.CreateColouredImage(supportingDoc, item);
                            item.Click += (object o, RibbonControlEventArgs e) =>
                            {
                                AppGlobals.officeGlobals.InsertDocumentWord(supportingDoc);
                            };

                            AppGlobals.officeGlobals.AddRibbonMenuItem(listItem, item);
                        }
                    }
                }
             
            }
        }


        /// <summary>
        /// Every list item that has documents gets its own dynamic submenu, with its icon taken
        /// from the first document. What goes inside depends on how many documents there are and
        /// whether the first one has a questionnaire.
        /// </summary>
        static void BuildListMenuItem(RibbonMenu listTopMnu, GalteniaCTXDataService.CTXListItemObject claim, bool showAllTypes)
        {
            if (claim.supportingDocs.Count() > 0)
            {
                var listItem = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                listItem.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                listItem.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description, AppGlobals.officeGlobals.MaxRibbonString));
                listItem.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                listItem.Dynamic = true;
                listItem.Image = AppGlobals.officeGlobals.CreateColouredImage(claim.supportingDocs[0], listItem);
                AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, listItem);
                var firstDoc = claim.supportingDocs.First();

                //This adds the open and preview items for a single document directly to the list item
                if (
                    (claim.supportingDocs.Count() == 1 || !string.IsNullOrWhiteSpace(firstDoc.QuestionnaireURL) )
                    )
                {
                    // If the first document has a QuestionnaireURL, only that document is used,
                    // even when there are more. For example, with three documents and a
                    // questionnaire on the first, the submenu holds just EasyComplete and Preview
                    // for that one document.
                    AddSingleListDocumentItem(showAllTypes, listItem, firstDoc, claim);
                }
                else //List Item has multiple documents which we will now create menu items for. 
                {
                    // Each document gets its own nested submenu, named from DocumentName with
                    // Description as the tip. AddSingleListDocumentItem then fills it with that
                    // document's action buttons.
                    foreach (var supportingDoc in claim.supportingDocs)
                    {
           

                        var subMenu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                        subMenu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(string.IsNullOrEmpty(supportingDoc.Description) ? supportingDoc.DocumentName : supportingDoc.Description, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(supportingDoc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        subMenu.Dynamic = true;
                        subMenu.Image = AppGlobals.officeGlobals.CreateColouredImage(supportingDoc, subMenu);
                        AppGlobals.officeGlobals.AddRibbonMenuItem(listItem, subMenu);
                        AddSingleListDocumentItem(showAllTypes, subMenu, supportingDoc, claim);
                    }
                }
            }
        }

        /// <summary>
        /// If the document passes the type filter, adds two buttons to the given menu. The first
        /// runs the questionnaire through an Automation connection when QuestionnaireURL is not
        /// blank; otherwise it opens the document. The second always previews the document through
        /// OfficePreviewURL. parentClaim is accepted but not used here.
        /// </summary>
        private static void AddSingleListDocumentItem(bool showAllTypes, RibbonMenu subMenu, GalteniaCTXDataService.SupportingDocumentInformation supportingDoc, GalteniaCTXDataService.CTXListItemObject parentClaim)
        {
            if ((AppGlobals.officeGlobals.IsWordDocType(supportingDoc.Extension) || showAllTypes == true))
            {
                var item = Globals.Factory.GetRibbonFactory().CreateRibbonButton();

                if(!string.IsNullOrWhiteSpace(supportingDoc.QuestionnaireURL)) 
                {
                    item.Label = "EasyComplete™";
                    item.Click += (object o, RibbonControlEventArgs e) =>
                    {
                        AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Automation, null, new List<string>());
                    };
                }
                else
                {
                    item.Label = "Open";
                    item.Click += (object o, RibbonControlEventArgs e) =>
                    {
                        // The link returned through the out parameter is not used; the flags true,
                        // false are the same ones the Open dialog result passes.
                        string tempLink = null;
                        AppGlobals.officeGlobals.OpenDocument(supportingDoc, out tempLink, true, false);
                    };
                }

                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, item);
                var item2 = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                item2.Label = "Preview";
                item2.Click += (object o, RibbonControlEventArgs e) =>
                {
                    AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.Preview, null, new List<string>());
                };
                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, item2);
            }
        }

        #endregion

        #region Ribbon Actions

        /// <summary>
        /// Starts whatever the control's Tag holds as a string, such as a path or URL. The using
        /// block releases only the Process object, not the started program, and a null return from
        /// Process.Start passes through using without error.
        /// </summary>
        private void ditem_Click(object sender, RibbonControlEventArgs e)
        {
            using (Process.Start((sender as RibbonControl).Tag.ToString()))
            {

            }
        }

        /// <summary>
        /// The Tag must hold a SupportingDocumentInformation. A questionnaire document that
        /// SkipPreviewOnAssembled allows goes straight to automation. An http or iwl path is handed
        /// to the shell. Anything else goes through the insert dialog.
        /// </summary>
        private void ddlFavs_Click(object sender, RibbonControlEventArgs e)
        {
            var supportingDoc = (GalteniaCTXDataService.SupportingDocumentInformation)(sender as RibbonControl).Tag;
            // Both conditions must hold. If SkipPreviewOnAssembled returns false, a questionnaire
            // document falls through to the path checks and usually reaches the dialog.
            if (supportingDoc.QuestionnaireURL != "" && AppGlobals.officeGlobals.SkipPreviewOnAssembled(supportingDoc.DocumentID, DataRoomList))
            {
                AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Automation, null, new List<string>());
            }
            else if (supportingDoc.FilePath.StartsWith("http", StringComparison.CurrentCultureIgnoreCase) || supportingDoc.FilePath.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
            {
                using (Process.Start(supportingDoc.FilePath))
                {
                }
            }
            else
            {
                // The form is modal. ShowDialog blocks until the user picks an action, and
                // InsertResult is read after it closes, while the form has not yet been disposed.
                using (frmInsertClause insertClause = new frmInsertClause(AppGlobals.officeGlobals))
                {
                    insertClause.IsDocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen();
                    insertClause.claimInfo = null;
                    insertClause.docInfo = supportingDoc;
                    insertClause.CreatingForm = null;
                    insertClause.DataRoomsList = DataRoomList;
                    insertClause.ShowDialog();


                    // documentInformation is converted back to the supporting-document type,
                    // because InsertDocumentWord takes the same type the menu buttons pass.
                    if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                    {
                        AppGlobals.officeGlobals.InsertDocumentWord(insertClause.documentInformation.ConvertDocumentInformation());
                    }
                    else if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                    {
                        // The hyperlink points to the questionnaire when there is one; otherwise
                        // it points to a download page. For ID 42 that gives WebRoot +
                        // "/downloaddocument.aspx?doctype=docx&docid=42", and both cases use
                        // ShownText as the visible text.
                        if (insertClause.documentInformation.QuestionnaireURL != "")
                        {
                            AppGlobals.officeGlobals.InsertHyperLinkWord(insertClause.documentInformation.QuestionnaireURL, insertClause.documentInformation.ShownText);
                        }
                        else
                        {
                            var link = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + "/downloaddocument.aspx?doctype=docx&docid=" + insertClause.documentInformation.ID.ToString();
                            AppGlobals.officeGlobals.InsertHyperLinkWord(link, insertClause.documentInformation.ShownText);
                        }
                    }
                    else if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                    {
                        // The automation dialog is opened only when ProcessComCheck returns false
                        // for the questionnaire URL.
                        if (!AppGlobals.officeGlobals.ProcessComCheck(insertClause.documentInformation.QuestionnaireURL))
                        {
                            AppGlobals.officeGlobals.CTXConnection(insertClause.documentInformation.QuestionnaireURL, DialogAction.Automation, null, new List<string>());
                        }
                    }
                    else if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                    {

                        var temporaryLink = "";
                        // Edit and Open differ only in the two flags: Edit passes false, true and
                        // Open passes true, false.
                        AppGlobals.officeGlobals.OpenDocument(insertClause.documentInformation.ConvertDocumentInformation(), out temporaryLink, false, true);

                    }
                    else if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.Open)
                    {
                        var temporaryLink = "";
                        AppGlobals.officeGlobals.OpenDocument(insertClause.documentInformation.ConvertDocumentInformation(), out temporaryLink , true, false);

                    }
                    else if (insertClause.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                    {
                        //Nothing needed
                    }
                }
            }
        }


        private void btnValidate_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // The validate form is shown without blocking, so this handler returns at once.
                // Only errors raised while the form is created or shown are caught and logged as
                // critical.
                frmValidate validateForm = new frmValidate();
                validateForm.ForceShow = true;
                validateForm.Show();
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error loading Clauses: " + ex.Message, ex.StackTrace, "btnValidate_Click", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        #endregion
        /// <summary>
        /// Closes the tree view panels and clears the first-connection and authentication flags
        /// before the full ribbon reload. The reload reads this state, so the order matters.
        /// </summary>
        private void btnRefresh_Click(object sender, RibbonControlEventArgs e)
        {
            CloseAllTreeViewPanels(true);
            AppGlobals.officeGlobals.FirstChromeConnectionComplete = false;
            AppGlobals.officeGlobals.AuthenticationTried = false;
            var value = AppGlobals.officeGlobals.ExtractProperties("GalteniaAllSigned", GetCurrentDocument());
            // HasAutoSign is converted to a boolean with false as the default. The signed value is
            // passed on unconverted.
            var hasSign = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", GetCurrentDocument()).ToBooleanOrNullToDefault(false);
            // The first argument is the current stack trace as a string. The last argument is true
            // when no document is open.
            FullRibbonLoad(System.Environment.StackTrace, true, GetEWSID(GetCurrentDocument()), GetAdminCompanyGUID(GetCurrentDocument()), hasSign, value, !IsDocumentOpen());
        }

        private void btnProfile_Click(object sender, RibbonControlEventArgs e)
        {
           // This reads the EWSID property from Word's ActiveDocument directly rather than through
           // GetCurrentDocument. Convert.ToInt32 gives 0 for null and throws on text that is not a
           // number.
           var ewsRealID = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActiveDocument));
            var tempLink = AppGlobals.officeGlobals.OpenDocumentProfile(ewsRealID);
            // The profile link is opened in a Profile dialog, with the two extra flags set to
            // false and true.
            AppGlobals.officeGlobals.CTXConnection(tempLink, DialogAction.Profile, null, new List<string>(), false, true);
        }

        private void btnOpenDraftingNote_Click(object sender, RibbonControlEventArgs e)
        {
            // Loads the drafting note for the current document, passing false as the second
            // argument.
            AppGlobals.LoadDraftingNote(GetCurrentDocument(), false);
        }
    }
}
