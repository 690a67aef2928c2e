/*
 * Decides whether a Word document should show its drafting-note task pane, and opens it when it
 * should. LoadDraftingNote reads the document's custom properties, picks a numeric ID and passes
 * it to CheckDraftingNote unless the DraftingNoteHide property is set. CheckDraftingNote fetches
 * the note and supporting documents for that ID and opens the pane on the add-in's active
 * document, or hides the ribbon button when both are empty. Failures are logged, not rethrown. The
 * class also holds shared static settings.
 */
using System;
using System.Web;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Document = Microsoft.Office.Interop.Word.Document;
using System.Collections.Generic;
using System.Drawing;

namespace TorteDex
{
    public static class AppGlobals
    {
        /// <summary>
        /// Shared instance that both methods below use for property reads, note lookup, ribbon
        /// visibility and logging.
        /// </summary>
        public static OfficeGlobals officeGlobals = new OfficeGlobals();
        public static frmDataroomEditor ActiveAutomationTool { get; set; }
        public static Color MainColour = ColorTranslator.FromHtml("#D5E4F2");
        /// <summary>
        /// Nine zoom steps, 60 to 140 in steps of 10.
        /// </summary>
        public static List<int> ZoomValues = new List<int>() { 60, 70, 80, 90, 100, 110, 120, 130, 140 };

        public static void LoadDraftingNote(Document currDoc, bool checkforHideProperty = true)
        {
            var thispage = Globals.ThisAddIn;
            try
            {
                // A GalteniaID alone is enough to go on, while an EWSID also needs
                // CheckIsEWSDocument to accept the document.
                if ((!string.IsNullOrEmpty(officeGlobals.ExtractProperties("EWSID", currDoc)) && officeGlobals.CheckIsEWSDocument(currDoc)) ||
                    !string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)))
                {
                    // EWSID is read first even when only GalteniaID is set; an empty EWSID is
                    // taken as 0 rather than converted, so the later override can still
                    // apply.
                    var ewsidText = officeGlobals.ExtractProperties("EWSID", currDoc);
                    var GalteniaID = string.IsNullOrEmpty(ewsidText) ? 0 : Convert.ToInt32(ewsidText);
                    // GalteniaID replaces EWSID only when AdminCoGUID is also present; a
                    // GalteniaID on its own keeps the EWSID value, possibly 0.
                    if (!string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)) &&
                        !string.IsNullOrEmpty(officeGlobals.ExtractProperties("AdminCoGUID", currDoc)))
                    {
                        // Non-numeric property text makes Convert.ToInt32 throw, which lands in
                        // the catch below, so no pane opens.
                        GalteniaID = Convert.ToInt32(officeGlobals.ExtractProperties("GalteniaID", currDoc));
                    }
                    // Passing checkforHideProperty as false ignores DraftingNoteHide, so the note
                    // can be shown anyway.
                    if (string.IsNullOrEmpty(officeGlobals.ExtractProperties("DraftingNoteHide", currDoc)) || !checkforHideProperty)
                    {
                        CheckDraftingNote(GalteniaID, thispage);
                    }
                }
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Error LoadDraftingNote " + ex.Message, ex.StackTrace, "wordRibbon.LoadDraftingNote", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// The ID arrives as object and is unboxed straight to int, which holds because
        /// LoadDraftingNote passes an int.
        /// </summary>
        private static void CheckDraftingNote(object obj_EWSID, ThisAddIn thisAddin)
        {
            var ewsid = (int)obj_EWSID;
            SupportingDocumentInformation[] sdis = null;
            // If a pane is already open for the active document, nothing is fetched and the button
            // is left as it is.
            if (!TaskPaneController.TaskPaneOpen(thisAddin.Application.ActiveDocument))
            {
                var draftingNote = officeGlobals.GetDraftingNote(ewsid, out sdis);
                // A note of just "<p></p>" strips to empty, so with no supporting documents the
                // button is hidden.
                if (!string.IsNullOrWhiteSpace(draftingNote.Replace("<p>", "").Replace("</p>", "")) || sdis.Length > 0)
                {
                    // Decoding comes after the emptiness test, so encoded whitespace such as
                    // &nbsp; still counts as content.
                    draftingNote = HttpUtility.HtmlDecode(draftingNote);
                    try
                    {
                        TaskPaneController.OpenTaskPane(draftingNote, sdis, thisAddin, thisAddin.Application.ActiveDocument);
                    }
                    catch (Exception ex)
                    {
                        officeGlobals.Logger("Error OpenTaskPane : " + ex.Message, ex.StackTrace, "AppGlobals.CheckDraftingNote", false, true, false, OfficeGlobals.ErrorType.CriticalError);
                    }
                }
                else
                {
                    officeGlobals.SetVisible(Globals.Ribbons.wordRibbon.btnOpenDraftingNote, false);
                }
            }
        }
    }

    /// <summary>
    /// Holds a note's text together with its supporting document records.
    /// </summary>
    public class DraftingNotesObject
    {
        public string Contents;
        public SupportingDocumentInformation[] DocInfo;
    }
}
