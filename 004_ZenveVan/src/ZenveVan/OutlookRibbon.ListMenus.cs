/*
 * Builds the ribbon's list dropdown and handles its clicks. A questionnaire submenu comes first,
 * then one submenu per list, holding buttons or nested menus for each list item's supporting
 * documents. Options, company change and refresh all finish by calling RibbonSetup to rebuild the
 * ribbon. Menu building uses one of two layouts, chosen by a server version check: the newer one
 * nests Open and Preview buttons per document, and the older one stores the document in a button's
 * Tag for ddlFavs_Click. Click handlers read what to do from the sender's Tag, and all shared
 * state sits on AppGlobals.officeGlobals.
 */
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;
using Microsoft.Office.Tools;

namespace ZenveVan
{
    public partial class OutlookRibbon
    {
        #region Ribbon Methods

        /// <summary>
        /// Shows the login form, then clears AuthenticationTried before RibbonSetup runs, so the
        /// rebuild sees the flag reset after the form closes; any exception is logged as a minor
        /// error.
        /// </summary>
        private void btnOptions_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                AppGlobals.officeGlobals.LoadLoginForm(string.Empty, false, string.Empty);
                AppGlobals.officeGlobals.AuthenticationTried = false;
                RibbonSetup();
            }
            catch (Exception ex1)
            {
                AppGlobals.officeGlobals.Logger(ex1.Message, ex1.StackTrace, "OutlookRibbon.btnOptions_Click", false, true, false, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Switches the default company to the selected dropdown item, whose Tag must hold an int
        /// ID. If any step throws, for example on a null selection or a non-int Tag, the rest of
        /// the try block is skipped silently.
        /// </summary>
        private void ddlCompany_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Tree-view panels are closed before the company ID changes, so none stays open
                // for the old company.
                CloseAllTreeViewPanels(true);
                AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID = (int)ddlCompany.SelectedItem.Tag;
                // The new ID is saved to the registry first, then CacheUser runs with the new
                // company already set.
                AppGlobals.officeGlobals.SaveRegistrySettings();
                AppGlobals.officeGlobals.CacheUser();
            }
            catch
            {
            }

            // Sits outside the try so the ribbon is rebuilt even when the company change failed
            // part way.
            RibbonSetup();
        }

        private void btnRefresh_Click(object sender, RibbonControlEventArgs e)
        {
            RibbonSetup();
        }        

        #endregion
        
        #region Methods

        /// <summary>
        /// Refills mnu from scratch: clears it, adds a questionnaire submenu when there are
        /// questionnaire links, then one submenu per list that ends up with at least one entry, and
        /// finally hides mnu if nothing was added. A null array makes Count() or foreach throw,
        /// which the outer catch logs.
        /// </summary>
        private void GetAndBindLists(RibbonMenu mnu, CTXListObject[] listList, GalteniaLinkItem[] questionnaireLists)
        {
            try
            {
                AppGlobals.officeGlobals.ClearRibbonMenuItems(mnu);

                if (questionnaireLists.Count() > 0)
                {
                    RibbonMenu qnMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    qnMnu.Title = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    qnMnu.Label = AppGlobals.officeGlobals.DisplayValues.EasyCompleteText;
                    qnMnu.ScreenTip = AppGlobals.officeGlobals.DisplayValues.EasyCompleteTooltip;

                    foreach (GalteniaLinkItem qnLink in questionnaireLists)
                    {
                        RibbonButton qnBtn = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                        qnBtn.Label = AppGlobals.officeGlobals.MaxString(qnLink.LinkText, AppGlobals.officeGlobals.MaxRibbonString);
                        // The Tag holds the link as a string; ditem_Click reads it back with
                        // ToString and launches it only if it is an http or https URL.
                        qnBtn.Tag = qnLink.LinkURL;
                        qnBtn.OfficeImageId = "FileLinksToFiles";
                        qnBtn.Click += ditem_Click;

                        AppGlobals.officeGlobals.AddRibbonMenuItem(qnMnu, qnBtn);
                    }

                    AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, qnMnu);
                }

                foreach (CTXListObject claim in listList)
                {
                    RibbonMenu listTopMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                    listTopMnu.Title = AppGlobals.officeGlobals.MaxString(claim.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    listTopMnu.Label = AppGlobals.officeGlobals.MaxString(claim.Name, AppGlobals.officeGlobals.MaxRibbonString);
                    listTopMnu.ScreenTip = AppGlobals.officeGlobals.MaxString(claim.Description, AppGlobals.officeGlobals.MaxRibbonString);
                    listTopMnu.SuperTip = AppGlobals.officeGlobals.MaxString(claim.Description, AppGlobals.officeGlobals.MaxRibbonString);

                    // showAllTypes widens the filter for this list. It is true when the global
                    // download setting allows it or when the list is recently edited. When true,
                    // documents IsOutlookDocType rejects are still shown, and items with no
                    // documents get link buttons.
                    bool showAllTypes = AppGlobals.officeGlobals.AllowAllDocumentDownloads;

                    if (claim.IsRecentlyEdited)
                    {
                        showAllTypes = true;
                    }

                    foreach (CTXListItemObject listItem in claim.Contents)
                    {
                        // A null or empty supportingDocs both fall through to the link-button
                        // branch below.
                        if (listItem.supportingDocs != null && listItem.supportingDocs.Count() > 0)
                        {
                            // When ServerVersionChecker accepts "1.22.1118", the nested layout
                            // from BuildListMenuItem is used; otherwise the older flat layout
                            // below is built inline.
                            if (AppGlobals.officeGlobals.ServerVersionChecker("1.22.1118"))
                            {
                                BuildListMenuItem(listTopMnu, listItem, showAllTypes);
                            }
                            else
                            {
                                // Older layout: an item with one document becomes a direct button
                                // in the list menu; an item with several becomes its own submenu
                                // of document buttons.
                                if (listItem.supportingDocs.Count() == 1)
                                {
                                    SupportingDocumentInformation item_doc = listItem.supportingDocs[0];

                                    if (AppGlobals.officeGlobals.IsOutlookDocType(item_doc.Extension) | showAllTypes)
                                    {
                                        RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                        ditem.Label = AppGlobals.officeGlobals.MaxString(item_doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                        // The Tag holds the SupportingDocumentInformation object
                                        // itself, which ddlFavs_Click casts back.
                                        ditem.Tag = item_doc;
                                        ditem.Click += ddlFavs_Click;

                                        ditem.SuperTip = AppGlobals.officeGlobals.MaxString(listItem.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                        ditem.ScreenTip = AppGlobals.officeGlobals.MaxString(listItem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                        ditem.Image = AppGlobals.officeGlobals.CreateColouredImage(item_doc, ditem);
                                        AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, ditem);
                                    }
                                }
                                else
                                {
                                    RibbonMenu listItemMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                                    listItemMnu.Label = AppGlobals.officeGlobals.MaxString(listItem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                    listItemMnu.SuperTip = AppGlobals.officeGlobals.MaxString((String.IsNullOrEmpty(listItem.Description) ? listItem.ItemName : listItem.Description), AppGlobals.officeGlobals.MaxRibbonString);
                                    listItemMnu.ScreenTip = AppGlobals.officeGlobals.MaxString(listItem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                    listItemMnu.Dynamic = true;

                                    foreach (SupportingDocumentInformation item_doc in listItem.supportingDocs)
                                    {
                                        if (AppGlobals.officeGlobals.IsOutlookDocType(item_doc.Extension) | showAllTypes)
                                        {
                                            RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                            ditem.Label = AppGlobals.officeGlobals.MaxString(item_doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString);
                                            ditem.Tag = item_doc;
                                            ditem.Click += ddlFavs_Click;
                                            ditem.SuperTip = AppGlobals.officeGlobals.MaxString(listItem.Description, AppGlobals.officeGlobals.MaxRibbonString);
                                            ditem.ScreenTip = AppGlobals.officeGlobals.MaxString(listItem.ItemName, AppGlobals.officeGlobals.MaxRibbonString);
                                            ditem.Image = AppGlobals.officeGlobals.CreateColouredImage(item_doc, ditem);

                                            AppGlobals.officeGlobals.AddRibbonMenuItem(listItemMnu, ditem);

                                        }
                                    }

                                    // The item submenu is attached only if a document passed the
                                    // filter. With three documents all rejected and showAllTypes
                                    // false, no empty submenu appears.
                                    if (listItemMnu.Items.Count > 0) AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, listItemMnu);
                                }
                            }
                        }
                        else
                        {
                            // Items without documents are shown only under showAllTypes. Their
                            // text is cut to a fixed 100 characters rather than MaxRibbonString,
                            // and the Tag holds the list item for ddlLinks_Click.
                            if (showAllTypes)
                            {
                                RibbonButton ditem = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                                ditem.Label = AppGlobals.officeGlobals.MaxString(listItem.ItemName, 100);
                                ditem.Tag = listItem;
                                ditem.Click += ddlLinks_Click;
                                ditem.SuperTip = AppGlobals.officeGlobals.MaxString(listItem.ItemName, 100);
                                ditem.ScreenTip = AppGlobals.officeGlobals.MaxString(listItem.ItemName, 100);
                                ditem.OfficeImageId = "FileLinksToFiles";
                                AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, ditem);
                            }
                        }
                    }

                    // Lists that ended up with no entries are left out of the dropdown.
                    if (listTopMnu.Items.Count > 0)
                    {
                        AppGlobals.officeGlobals.AddRibbonMenuItem(mnu, listTopMnu);
                    }
                }

                try
                {
                    // A failure in SetMenuResume is ignored so the visibility step below still
                    // runs.
                    AppGlobals.officeGlobals.SetMenuResume(mnu);
                }
                catch
                {
                }

                try
                {
                    // Hides the dropdown when no questionnaire or list submenu was added, and
                    // shows it again otherwise.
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
                AppGlobals.officeGlobals.Logger("Error GetAndBindLists " + ex.Message, ex.StackTrace, "OutlookRibbon.GetAndBindLists", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Nested layout for one list item. It adds a submenu, imaged from the first document, to
        /// listTopMnu before filling it, so the submenu stays even if AddSingleListDocumentItem
        /// adds nothing. Text is truncated by MaxString before HtmlDecode, so the length limit
        /// counts encoded characters such as "&amp;amp;".
        /// </summary>
        private static void BuildListMenuItem(RibbonMenu listTopMnu, CTXListItemObject claim, bool showAllTypes)
        {
            if (claim.supportingDocs.Count() > 0)
            {
                RibbonMenu listItemMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                listItemMnu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                listItemMnu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString((String.IsNullOrEmpty(claim.Description) ? claim.ItemName : claim.Description), AppGlobals.officeGlobals.MaxRibbonString));
                listItemMnu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(claim.ItemName, AppGlobals.officeGlobals.MaxRibbonString));
                listItemMnu.Dynamic = true;
                listItemMnu.Image = AppGlobals.officeGlobals.CreateColouredImage(claim.supportingDocs[0], listItemMnu);

                AppGlobals.officeGlobals.AddRibbonMenuItem(listTopMnu, listItemMnu);

                SupportingDocumentInformation first_doc = claim.supportingDocs.First();

                // With one document, or when the first document carries a questionnaire URL,
                // Open/Preview go straight into the item menu. For example, three documents whose
                // first has a questionnaire URL show only that first document; otherwise each
                // document gets its own submenu.
                if (claim.supportingDocs.Count() == 1 || !string.IsNullOrWhiteSpace(first_doc.QuestionnaireURL))
                {
                    AddSingleListDocumentItem(showAllTypes, listItemMnu, first_doc, claim);
                }
                else
                {
                    foreach (SupportingDocumentInformation item_doc in claim.supportingDocs)
                    {
                        RibbonMenu listDocMnu = Globals.Factory.GetRibbonFactory().CreateRibbonMenu();
                        listDocMnu.Label = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item_doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        listDocMnu.SuperTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString((String.IsNullOrEmpty(item_doc.Description) ? item_doc.DocumentName : item_doc.Description), AppGlobals.officeGlobals.MaxRibbonString));
                        listDocMnu.ScreenTip = HttpUtility.HtmlDecode(AppGlobals.officeGlobals.MaxString(item_doc.DocumentName, AppGlobals.officeGlobals.MaxRibbonString));
                        listDocMnu.Dynamic = true;
                        listDocMnu.Image = AppGlobals.officeGlobals.CreateColouredImage(item_doc, listDocMnu);

                        AppGlobals.officeGlobals.AddRibbonMenuItem(listItemMnu, listDocMnu);

                        AddSingleListDocumentItem(showAllTypes, listDocMnu, item_doc, claim);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a primary button and a Preview button to subMenu, but only if the document type
        /// passes IsOutlookDocType or showAllTypes is set. Each lambda captures its own
        /// supportingDoc, so every button acts on the document it was built for.
        /// </summary>
        private static void AddSingleListDocumentItem(bool showAllTypes, RibbonMenu subMenu, SupportingDocumentInformation supportingDoc, CTXListItemObject parentClaim)
        {
            if (AppGlobals.officeGlobals.IsOutlookDocType(supportingDoc.Extension) | showAllTypes)
            {
                RibbonButton openButton = Globals.Factory.GetRibbonFactory().CreateRibbonButton();

                // A non-blank questionnaire URL makes the primary button open the questionnaire
                // through CTXConnection; otherwise it opens the document through
                // OpenDocumentCommon.
                if (!string.IsNullOrWhiteSpace(supportingDoc.QuestionnaireURL))
                {
                    openButton.Label = "EasyComplete™";

                    openButton.Click += delegate (object sender, RibbonControlEventArgs e)
                    {
                        AppGlobals.officeGlobals.CTXConnection(supportingDoc.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null);
                    };
                }
                else
                {
                    openButton.Label = "Open";

                    openButton.Click += delegate (object sender, RibbonControlEventArgs e)
                    {
                        AppGlobals.officeGlobals.OpenDocumentCommon(supportingDoc);
                    };
                }

                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, openButton);

                // Preview is always added next to the primary button and opens OfficePreviewURL
                // through CTXConnection with the same arguments as the questionnaire call.
                RibbonButton previewButton = Globals.Factory.GetRibbonFactory().CreateRibbonButton();
                previewButton.Label = "Preview";
                previewButton.Click += delegate (object sender, RibbonControlEventArgs e)
                {
                    AppGlobals.officeGlobals.CTXConnection(supportingDoc.OfficePreviewURL, DialogAction.Default, null, new List<string>(), false, true, null);
                };

                AppGlobals.officeGlobals.AddRibbonMenuItem(subMenu, previewButton);
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Launches the string held in the sender's Tag through the shell, but only if IsWebLink
        /// accepts it; other strings and any exception are logged as minor errors.
        /// </summary>
        private void ditem_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                string link = ((RibbonControl)sender).Tag.ToString();

                if (IsWebLink(link))
                {
                    // Process.Start may return null when no new process starts; a using statement
                    // accepts null and only disposes a real Process handle.
                    using (Process.Start(link))
                    {
                    }
                }
                else
                {
                    AppGlobals.officeGlobals.Logger("ditem_Click Error unsupported link " + link, string.Empty, "OutlookRibbon.ditem_Click", true, true, false, OfficeGlobals.ErrorType.MinorError);
                }
            }
            catch (Exception ex1)
            {
                AppGlobals.officeGlobals.Logger("ditem_Click Error " + ex1.Message, ex1.StackTrace, "OutlookRibbon.ditem_Click", true, true, false, OfficeGlobals.ErrorType.MinorError);
            }
        }

        private static bool IsWebLink(string link)
        {
            Uri linkUri;
            return Uri.TryCreate(link, UriKind.Absolute, out linkUri)
                && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Handles a document button from the older layout. It tries, in order: open the
        /// questionnaire directly, launch a link path, or show the insert dialog and act on its
        /// choice.
        /// </summary>
        private void ddlFavs_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                SupportingDocumentInformation doc = (SupportingDocumentInformation)((RibbonControl)sender).Tag;

                // The questionnaire shortcut needs any non-empty QuestionnaireURL plus
                // SkipPreviewOnAssembled agreeing for this document and DataRoomList; the return
                // skips the link and dialog paths.
                if ((doc.QuestionnaireURL != "") && AppGlobals.officeGlobals.SkipPreviewOnAssembled(doc.DocumentID, DataRoomList))
                {
                    AppGlobals.officeGlobals.CTXConnection(doc.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null);

                    return;
                }

                // Paths starting with "http" or "iwl", in any letter case, are launched directly.
                // Launch errors are logged here, so they do not reach the outer catch.
                if (doc.FilePath.StartsWith("http", StringComparison.CurrentCultureIgnoreCase) || doc.FilePath.StartsWith("iwl", StringComparison.CurrentCultureIgnoreCase))
                {
                    try
                    {
                        using (Process.Start(doc.FilePath))
                        {
                        }
                    }
                    catch (Exception ex1)
                    {
                        AppGlobals.officeGlobals.Logger("ddlFavs_Click Error " + ex1.Message, ex1.StackTrace, "OutlookRibbon.ddlFavs_Click", true, true, false, OfficeGlobals.ErrorType.MinorError);
                    }
                }
                else
                {
                    // The dialog is set up with no open document, no claim and this document, and
                    // it is disposed once its result has been handled.
                    using (frmInsertClause insertDialog = new frmInsertClause(AppGlobals.officeGlobals))
                    {
                        insertDialog.IsDocumentOpen = false;
                        insertDialog.claimInfo = null;
                        insertDialog.docInfo = doc;
                        insertDialog.CreatingForm = null;
                        insertDialog.DataRoomsList = DataRoomList;

                        insertDialog.ShowDialog();

                        // Cancel and Insert take no action here; the other results each act on the
                        // dialog's documentInformation.
                        if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.Cancel)
                        {

                        }
                        else if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.HyperLink)
                        {
                            // A hyperlink uses the questionnaire URL when one is set. Otherwise it
                            // is built from the web root and the document ID: root R and ID 42
                            // give R/downloaddocument.aspx?doctype=docx&docid=42.
                            if (insertDialog.documentInformation.QuestionnaireURL != "")
                            {
                                AppGlobals.officeGlobals.InsertHyperlinkOutlook(insertDialog.documentInformation.QuestionnaireURL, insertDialog.documentInformation.ShownText);
                            }
                            else
                            {
                                string documentURL = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + @"/downloaddocument.aspx?doctype=docx&docid=" + insertDialog.documentInformation.ID.ToString();

                                AppGlobals.officeGlobals.InsertHyperlinkOutlook(documentURL, insertDialog.documentInformation.ShownText);
                            }
                        }
                        else if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.EasyComplete)
                        {
                            AppGlobals.officeGlobals.CTXConnection(insertDialog.documentInformation.QuestionnaireURL, DialogAction.Default, null, new List<string>(), false, true, null);
                        }
                        else if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.Edit)
                        {
                            // Edit and Open take the same path, converting the dialog's document
                            // information before OpenDocumentCommon opens it.
                            AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(insertDialog.documentInformation));
                        }
                        else if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.Open)
                        {
                            AppGlobals.officeGlobals.OpenDocumentCommon(ConversionClass.ConvertDocumentInformation(insertDialog.documentInformation));
                        }
                        else if (insertDialog.InsertResult == frmInsertClause.InsertClauseResult.Insert)
                        {
                            
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                // Also catches an invalid cast when the sender's Tag is not a
                // SupportingDocumentInformation, logging it as a minor error.
                AppGlobals.officeGlobals.Logger("ddlFavs_Click Error " + ex1.Message, ex1.StackTrace, "OutlookRibbon.ddlFavs_Click", true, true, false, OfficeGlobals.ErrorType.MinorError);

            }
        }

        #endregion
    }
}
