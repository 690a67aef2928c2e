/*
 * Ribbon click handlers for a Word add-in that open per-document task panes, compare or convert
 * the active document, insert signature fields and signatures, and replay tracked revisions onto a
 * downloaded template. Review-comment and tree-view panes live in the ReviewCommentPanels and
 * TreeViewPanels dictionaries, keyed by the active document's full name, or by "nodoc" when no
 * document can be read. The open methods fill these dictionaries and the close methods hide or
 * dispose what they hold. Most handlers read the active document from Globals.ThisAddIn and pass
 * the work to AppGlobals.officeGlobals, TBGlobal or a form.
 */
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Microsoft.Office.Interop.Word;
using TorteDex.Conversion;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using System.Diagnostics;





namespace TorteDex
{
    public partial class wordRibbon : RibbonBase
    {
        
        private void ddlSaveExisting_Click(object sender, RibbonControlEventArgs e)
        {
            // The selected gallery item's Tag is read through dynamic, so DataID is resolved at
            // run time and a Tag without that member throws here. The whole Tag object, not just
            // its ID, is then handed to the save search connection.
            var OriginalID = (sender as RibbonGallery).SelectedItem.Tag;
            AppGlobals.officeGlobals.CTXConnection(AppGlobals.officeGlobals.GetSearchURL(((dynamic)OriginalID).DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, OriginalID, new List<string>(), false, true);
        }

        /// <summary>
        /// Opens or reuses the review-comment pane for the active document, so each document gets
        /// at most one pane in ReviewCommentPanels.
        /// </summary>
        private void OpenReviewComments(int ewsID)
        {
            var porodbt = new TaskPaneController();
            Microsoft.Office.Tools.CustomTaskPane prodbt = null;
            // Stays "nodoc" if no document is open or if reading it throws, because that exception
            // is swallowed below.
            string activeDocument = "nodoc";

            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null) activeDocument = Globals.ThisAddIn.Application.ActiveDocument.FullName;

                // A pane stored under "nodoc" is dropped before any other work. With still no
                // document, this makes the call a toggle: the first call with no document opens a
                // "nodoc" pane and the next call removes it and returns without opening one.
                if (ReviewCommentPanels.ContainsKey("nodoc"))
                {
                    Globals.ThisAddIn.CustomTaskPanes.Remove(ReviewCommentPanels["nodoc"]);
                    ReviewCommentPanels.Remove("nodoc");
                    if (activeDocument == "nodoc")
                        return;
                }
            }
            catch { }
            if (ReviewCommentPanels.ContainsKey(activeDocument))
            {
                prodbt = ReviewCommentPanels[activeDocument];
            }
            else
                ReviewCommentPanels.Add(activeDocument, prodbt);

            porodbt.OpenReviewCommentsPane(ref prodbt, Globals.ThisAddIn, ewsID);
            // Writing back after the call keeps the dictionary pointing at whatever pane the
            // controller returned, whether reused or newly created.
            ReviewCommentPanels[activeDocument] = prodbt;
        }

        /// <summary>
        /// Hides every review-comment pane but keeps them in the dictionary, so a later
        /// OpenReviewComments for the same document reuses its pane. An exception on any pane stops
        /// the loop, leaves the remaining panes as they were, and is logged.
        /// </summary>
        public void CloseAllReviewCommentPanels()
        {
            try
            {
                var porodbt = new TaskPaneController();
                foreach (var prodbt in ReviewCommentPanels.Values)
                {
                    prodbt.Visible = false;
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error closing all review comment panels:" + ex.Message, ex.StackTrace, "wordRibbon.CloseAllReviewCommentPanels", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public void OpenTreeView(int ApplicationID, int FolderID)
        {
            // Opens the tree view only when exactly one data room in DataRoomList has this DataID.
            // No match or duplicate IDs do nothing.
            var matchingRooms = (DataRoomList as List<DataRoomInformation2>).Where(x => x.DataID == ApplicationID);
            if ((matchingRooms != null) && (matchingRooms.Count() == 1))
            {
                OpenTreeView(matchingRooms.First(), FolderID);
            }
        }
        /// <summary>
        /// Follows the same keying, "nodoc" toggle and by-ref placeholder steps as
        /// OpenReviewComments, but uses TreeViewPanels and passes the data room and folder on to
        /// the controller.
        /// </summary>
        private void OpenTreeView(DataRoomInformation2 dataRoomInfo, int FolderID = 0)
        {
            var porodbt = new TaskPaneController();
            Microsoft.Office.Tools.CustomTaskPane prodbt = null;
            string activeDocument = "nodoc";

            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null) activeDocument = Globals.ThisAddIn.Application.ActiveDocument.FullName;

                if (TreeViewPanels.ContainsKey("nodoc"))
                {
                    Globals.ThisAddIn.CustomTaskPanes.Remove(TreeViewPanels["nodoc"]);
                    TreeViewPanels.Remove("nodoc");
                    if (activeDocument == "nodoc")
                        return;
                }
            }
            catch { }
            if (TreeViewPanels.ContainsKey(activeDocument))
            {
                prodbt = TreeViewPanels[activeDocument];
            }
            else
                TreeViewPanels.Add(activeDocument, prodbt);

            // FolderID 0 is the value every browse button below passes in.
            porodbt.OpenTreeViewPane(ref prodbt, Globals.ThisAddIn, dataRoomInfo, FolderID);
            TreeViewPanels[activeDocument] = prodbt;
        }

        /// <summary>
        /// Hides every tree-view pane. With dispose set, it also disposes each pane and then
        /// empties the dictionary, so the next OpenTreeView builds new panes instead of reusing
        /// disposed ones.
        /// </summary>
        public void CloseAllTreeViewPanels(bool dispose = false)
        {
            try
            {
                var porodbt = new TaskPaneController();
                foreach (var prodbt in TreeViewPanels.Values)
                {
                    prodbt.Visible = false;
                    if (dispose)
                    {
                        prodbt.Dispose();
                    }
                }
                // Clearing after the loop rather than inside it keeps the foreach from enumerating
                // a dictionary that is being changed.
                if (dispose) TreeViewPanels.Clear();
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error closing all tree panels:" + ex.Message, ex.StackTrace, "wordRibbon.CloseAllTreeViewPanels", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }
        /// <summary>
        /// The four browse handlers differ only in where the data room comes from: a button's Tag
        /// or a gallery's selected item's Tag. Each opens the tree at folder 0.
        /// </summary>
        private void btnHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var selectedApplication = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(selectedApplication, 0);
        }

        private void btnTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var selectedApplication = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(selectedApplication, 0);
        }

        private void ddlTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var selectedApplication = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(selectedApplication, 0);
        }

        private void ddlHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var selectedApplication = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(selectedApplication, 0);
        }

        /// <summary>
        /// Downloads the template with this ID and replays the source document's tracked insertions
        /// and deletions onto it. Revision positions are taken straight from SourceDoc, so the
        /// template's text must line up with the source's text before its revisions.
        /// </summary>
        static void ApplyRevisions(int OriginalModelID, Microsoft.Office.Interop.Word.Document SourceDoc)
        {
            var originalModel = AppGlobals.officeGlobals.DownloadWordTemplate(OriginalModelID, "OriginalTemplate");
            // With tracking on, the replayed insertions and deletions land in the template as
            // tracked revisions rather than as silent edits.
            originalModel.TrackRevisions = true;

            // StoryRanges yields each story of the document (main text, headers, footers,
            // footnotes and so on), and the revisions of every one are visited in order.
            foreach (Range story in SourceDoc.StoryRanges)
            {
                foreach (Revision Revision in story.Revisions)
                {
                    try
                    {
                        // Only wdRevisionDelete and wdRevisionInsert change the template. All
                        // other revision types fall through their cases with no effect.
                        switch (Revision.Type)
                        {
                            case WdRevisionType.wdNoRevision:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionCellDeletion:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionCellInsertion:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionCellMerge:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionCellSplit:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionConflict:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionConflictDelete:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionConflictInsert:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionDelete:
                                {
                                    ApplyDeletion(originalModel, Revision);
                                    break;
                                }
                            case WdRevisionType.wdRevisionDisplayField:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionInsert:
                                {
                                    ApplyInsertion(originalModel, story, Revision);
                                    break;
                                }
                            case WdRevisionType.wdRevisionMovedFrom:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionMovedTo:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionParagraphNumber:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionParagraphProperty:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionProperty:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionReconcile:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionReplace:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionSectionProperty:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionStyle:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionStyleDefinition:
                                {
                                    break;
                                }
                            case WdRevisionType.wdRevisionTableProperty:
                                {
                                    break;
                                }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Inserts the revision's text into the template at the revision's start offset.
        /// InsertAfter on a range from 0 to that offset places the text right at the offset.
        /// </summary>
        static void ApplyInsertion(Microsoft.Office.Interop.Word.Document OriginalModel, Range Story, Revision CurrentRevision)
        {
            var revisionStart = CurrentRevision.Range.Start;
            Range RevisionRange;
            RevisionRange = OriginalModel.Range(0, revisionStart);
            var isTable = false;

            // Checks whether the revision lies inside a table cell of its story. Range.InRange is
            // true when the revision's range is contained in the cell's range.
            foreach (Table Table in Story.Tables)
            {
                foreach (Row Rows in Table.Rows)
                {
                    foreach (Microsoft.Office.Interop.Word.Cell Cell in Rows.Cells)
                    {
                        if (CurrentRevision.Range.InRange(Cell.Range))
                        {
                            // Inside a cell the insertion point moves one character later. A
                            // revision starting at 120 in a cell is inserted after offset 121, not
                            // 120.
                            RevisionRange = OriginalModel.Range(0, (revisionStart + 1));
                            isTable = true;
                            break;
                        }
                        else if (isTable)
                        {
                            break;
                        }
                    }
                    if (isTable)
                    {
                        break;
                    }
                }
                if (isTable)
                {
                    break;
                }
            }
            RevisionRange.InsertAfter(CurrentRevision.Range.Text);
        }

        /// <summary>
        /// Deletes the same Start to End span in the template. A deleted range that holds any
        /// footnote is skipped entirely, so its text stays in the template.
        /// </summary>
        static void ApplyDeletion(Microsoft.Office.Interop.Word.Document OriginalModel, Revision CurrentRevision)
        {
            if ((CurrentRevision.Range.Footnotes == null) || (CurrentRevision.Range.Footnotes.Count == 0))
            {
                var RevisionRange = OriginalModel.Range(CurrentRevision.Range.Start, CurrentRevision.Range.End);
                RevisionRange.Delete();
            }
        }

        /// <summary>
        /// A document that already carries a galteniaCTXApplication property is converted against
        /// that ID. A value that does not parse becomes 0. Otherwise the user picks an application,
        /// and cancelling the picker ends the click.
        /// </summary>
        private void btnGalteniaConvert_Click(object sender, RibbonControlEventArgs e)
        {
            if (Globals.ThisAddIn.Application.ActiveDocument != null)
            {
                // A null or blank property value means the document has not been tied to an
                // application yet.
                var ExistingGalteniaID = AppGlobals.officeGlobals.ExtractProperties("galteniaCTXApplication", Globals.ThisAddIn.Application.ActiveDocument);
                if (string.IsNullOrWhiteSpace(ExistingGalteniaID))
                {
                    DataRoomInformation2 SelectedApplication = null;
                    using (var SelectApplicationForm = new frmSelectApplication())
                    {
                        SelectApplicationForm.ApplicationList = AppGlobals.officeGlobals.LoadDataRooms2(OfficeApplication.Word);
                        // The dialog's result is not checked. Only SelectedApplication decides
                        // whether conversion runs.
                        SelectApplicationForm.ShowDialog();
                        SelectedApplication = SelectApplicationForm.SelectedApplication;
                    }
                    if (SelectedApplication == null)
                        return;
                    var Converter = new ContractExpressConverter();
                    Converter.RunConversion(SelectedApplication.DataID, SelectedApplication);
                }
                else
                {
                    var Converter = new ContractExpressConverter();
                    // Only the ID is known on this path, so no data room object is passed to the
                    // converter.
                    Converter.RunConversion(ExistingGalteniaID.ToIntOrNullToDefault(0), null);
                }
            }
        }

        private void btnAddSiteLogo_Click(object sender, RibbonControlEventArgs e)
        {
            int PopulateID = 0;
            bool NameMatched;
            // Adds a "[Site Logo]" content control tagged Galtenia_Site_Logo. The out values are
            // not used here.
            TBGlobal.AddContentControl(Globals.ThisAddIn.Application.ActiveDocument, "[Site Logo]", "Galtenia_Site_Logo", "Site Logo", false, -1, false, false, out NameMatched, out PopulateID);

        }

        private void btnUpdateFieldText_Click(object sender, RibbonControlEventArgs e)
        {
            TBGlobal.UpdateFieldLabelTexts(Globals.ThisAddIn.Application.ActiveDocument);
        }

        /// <summary>
        /// Compares the template stored under the document's GalteniaID against the current
        /// document and opens the result as a new document.
        /// </summary>
        private void btnCompare_Click(object sender, RibbonControlEventArgs e)
        {
            var CurrentDocument = Globals.ThisAddIn.Application.ActiveDocument;
            if (!CurrentDocument.Saved)
            {
                var SaveDoc = System.Windows.Forms.MessageBox.Show("In order to generate an up-do-date comparison, the document must be saved locally. Continue and save the document?", "Galtenia", System.Windows.Forms.MessageBoxButtons.YesNo);
                // Answering No does not stop the comparison; it goes ahead with the document as it
                // stands. Only a failed save ends the handler, after showing a message and
                // logging.
                if (SaveDoc == System.Windows.Forms.DialogResult.Yes)
                {
                    try { CurrentDocument.Save(); }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show("An error occurred saving document for comparison");
                        AppGlobals.officeGlobals.Logger("Error saving document for comparison: " + ex.Message, ex.StackTrace, "wordRibbon. btnCompare_Click", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                        return;
                    }
                }
            }
            var OriginalID = AppGlobals.officeGlobals.ExtractProperties("GalteniaID", CurrentDocument).ToIntOrNullToDefault(0);
            // Only documents with a positive GalteniaID can be compared. A missing or non-numeric
            // ID does nothing.
            if (OriginalID > 0)
            {
                var OriginalModel = AppGlobals.officeGlobals.DownloadWordTemplate(OriginalID, "Master Template");
                // The template is the original and the current document the revised one. The ten
                // true flags switch on comparison of formatting, case, whitespace, tables,
                // headers, footnotes, text boxes, fields, comments and moves. The revised author
                // name is empty and comparison warnings are not ignored.
                var Comparison = ((Microsoft.Office.Interop.Word.Application)Globals.ThisAddIn.Application).CompareDocuments(OriginalModel, CurrentDocument,
                     Microsoft.Office.Interop.Word.WdCompareDestination.wdCompareDestinationNew,
                     Microsoft.Office.Interop.Word.WdGranularity.wdGranularityWordLevel, true, true, true, true, true, true, true, true, true, true, "", false);
                // The comparison is written to a new document, so the downloaded template can be
                // closed before the result is brought to the front.
                OriginalModel.Close();
                Comparison.Activate();
            }
        }

        /// <summary>
        /// Inserts a pair of fields: a signature field and a signee-name field whose tag links back
        /// to the signature field's name. It then turns on the signing-route buttons and marks the
        /// document with HasAutoSign.
        /// </summary>
        private void btnAddSignatureField_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    string signatureText = "";
                    string signaturenameText = "";

                    using (var promptForm = new frmQuickSignInfo())
                    {
                        // The dialog's result is not checked. Blank texts from it are replaced
                        // with numbered defaults further down.
                        promptForm.ShowDialog();
                        signatureText = promptForm.SignatureText;
                        signaturenameText = promptForm.SignatureNameText;
                    }

                    int signatureFieldCount = 1;
                    int signaturenameFieldCount = 1;

                    foreach (ContentControl cc in Globals.ThisAddIn.Application.ActiveDocument.ContentControls)
                    {
                        // Every tag matching Galtenia_TextField plus digits pushes the next number
                        // above the highest one seen. For tags 2 and 5 the result is 6, and with
                        // no matches it stays 1. A missing tag, or a number that is zero or does
                        // not parse, leaves the count as it is.
                        var signatureMatch = Regex.Match(cc.Tag ?? string.Empty, @"Galtenia_TextField(\d+)");
                        if (signatureMatch.Success)
                        {
                            var signatureMatched = signatureMatch.Groups[1].Value.ToIntOrNullToDefault(0);
                            if (signatureMatched > 0)
                            {
                                signatureFieldCount = Math.Max(signatureMatched, signatureFieldCount) + 1;
                            }
                            // signaturenameFieldCount counts the matching tags that lack
                            // "_Mapped_", starting from 1. With Galtenia_TextField2 and
                            // Galtenia_TextField3_Mapped_TextField2, the field count ends at 4 and
                            // this count at 2, giving TextField4 labelled "Signature 2".
                            if (!cc.Tag.Contains("_Mapped_"))
                            {
                                signaturenameFieldCount++;
                            }
                        }

                    }

                    var signatureFieldName = "TextField" + signatureFieldCount.ToString();

                    if (string.IsNullOrWhiteSpace(signatureText))
                    {
                        signatureText = "Signature " + signaturenameFieldCount.ToString();
                    }

                    if (string.IsNullOrWhiteSpace(signaturenameText))
                    {
                        signaturenameText = "Signee Name " + signaturenameFieldCount.ToString();
                    }

                    frmAddField.SelectionInsertField("Galtenia_" + signatureFieldName, signatureText, Globals.ThisAddIn.Application, true, "Signature", false);
                    var mappedField = "_Mapped_" + signatureFieldName;
                    // The name field takes the next number and records its signature field.
                    // Continuing the example, it is tagged Galtenia_TextField5_Mapped_TextField4.
                    signatureFieldName = "TextField" + (signatureFieldCount + 1).ToString() + mappedField;
                    var sgName = frmAddField.SelectionInsertField("Galtenia_" + signatureFieldName, signaturenameText, Globals.ThisAddIn.Application, true, "Signee Name", false);

                    // One position before the name control's start is just ahead of the control. A
                    // paragraph mark inserted there puts the name field on its own line after the
                    // signature field.
                    var bmVal = sgName.Range.Start - 1;
                    var bmRange = Globals.ThisAddIn.Application.ActiveDocument.Range(bmVal, bmVal);
                    bmRange.InsertParagraphBefore();

                    AppGlobals.officeGlobals.SetVisible(btnSignRoute, true);
                    AppGlobals.officeGlobals.SetVisible(btnTabSignRoute, true);
                    // Setting HasAutoSign to "true" records on the document that a signature field
                    // was added.
                    AppGlobals.officeGlobals.UpdateDocumentCustomProperty("HasAutoSign", "true", Globals.ThisAddIn.Application.ActiveDocument);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged and answered with a generic message.
                // Fields inserted before the failure stay in the document.
                AppGlobals.officeGlobals.Logger("Error inserting user signature field" + ex.Message, ex.StackTrace, "WordRibbon.btnAddSignatureField_Click", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                System.Windows.Forms.MessageBox.Show("An error occurred. Please contact your administrator");
            }

        }

        private void btnPromotePending_Click(object sender, RibbonControlEventArgs e)
        {
            // The button is hidden before promotion starts. A CachedEWSSetting that is not a
            // number is passed as 0.
            AppGlobals.officeGlobals.SetVisible(this.btnPromotePending, false);
            AppGlobals.officeGlobals.PromotePending(CachedEWSSetting.ToIntOrNullToDefault(0));
        }

        /// <summary>
        /// Adds the current user's stored signature to the document. When none is stored, it first
        /// opens the signature page, built from the web root and the default company ID, and then
        /// reads the signature again.
        /// </summary>
        private void btnSignAndSend_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    string activeDocument = AppGlobals.officeGlobals.GetDocumentName(Globals.ThisAddIn.Application.ActiveDocument);

                    string userSignatureBase64 = AppGlobals.officeGlobals.GetUserSignatureBase64(activeDocument, AppGlobals.officeGlobals.GalteniaBPM_Email);

                    if (string.IsNullOrWhiteSpace(userSignatureBase64))
                    {
                        var searchURL = string.Format("{0}/usersignature.aspx?companyid={1}", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID);
                        // The connection runs before the second lookup, so a signature saved on
                        // that page is picked up immediately.
                        AppGlobals.officeGlobals.CTXConnection(searchURL, DialogAction.Signature, Globals.ThisAddIn.Application, new List<string>(), true, true, null, false);
                        userSignatureBase64 = AppGlobals.officeGlobals.GetUserSignatureBase64(activeDocument, AppGlobals.officeGlobals.GalteniaBPM_Email);
                    }



                    // An empty result after both lookups means the user saved no signature, and
                    // only an error message is shown.
                    if (!string.IsNullOrWhiteSpace(userSignatureBase64))
                    {
                        AppGlobals.officeGlobals.AddSignatureToDocument(userSignatureBase64, Globals.ThisAddIn.Application);
                    }
                    else
                    {
                        MessageBox.Show("No signature found", "Galtenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error inserting user signature in to document (2) " + ex.Message, ex.StackTrace, "WordRibbon.btnSignAndSend_Click", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                System.Windows.Forms.MessageBox.Show("An error occurred. Please contact your administrator");
            }
        }
    }
}
