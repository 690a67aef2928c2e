using System;
using System.Web;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;

namespace AlteRel
{
    /// <summary>
    /// What the ribbon, the task panes and the add-in share: SydeNia's OfficeGlobals and the
    /// drafting note loader.
    /// </summary>
    public static class AppGlobals
    {
        public static OfficeGlobals officeGlobals = new OfficeGlobals();

        /// <summary>
        /// Opens the drafting note pane for a workbook saved to the server (EWSID, or GalteniaID
        /// with AdminCoGUID), unless the workbook carries DraftingNoteHide.
        /// </summary>
        public static void LoadDraftingNote(Workbook currDoc, ThisAddIn thisAddin)
        {
            try
            {
                if (currDoc == null) return;
                if ((!string.IsNullOrEmpty(officeGlobals.ExtractProperties("EWSID", currDoc)) && officeGlobals.CheckIsEWSDocument(currDoc)) ||
                    !string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)))
                {
                    var ewsidText = officeGlobals.ExtractProperties("EWSID", currDoc);
                    var GalteniaID = string.IsNullOrEmpty(ewsidText) ? 0 : Convert.ToInt32(ewsidText);
                    if (!string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)) &&
                        !string.IsNullOrEmpty(officeGlobals.ExtractProperties("AdminCoGUID", currDoc)))
                    {
                        GalteniaID = Convert.ToInt32(officeGlobals.ExtractProperties("GalteniaID", currDoc));
                    }
                    if (string.IsNullOrEmpty(officeGlobals.ExtractProperties("DraftingNoteHide", currDoc)))
                    {
                        CheckDraftingNote(GalteniaID, thisAddin, currDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Error LoadDraftingNote " + ex.Message, ex.StackTrace, "AppGlobals.LoadDraftingNote", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Fetches the note and its documents and shows them in a pane; with neither, the ribbon's
        /// drafting note button is hidden.
        /// </summary>
        private static void CheckDraftingNote(int ewsid, ThisAddIn thisAddin, Workbook currDoc)
        {
            SupportingDocumentInformation[] sdis = null;
            if (!TaskPaneController.TaskPaneOpen(currDoc))
            {
                var draftingNote = officeGlobals.GetDraftingNote(ewsid, out sdis) ?? "";
                if (!string.IsNullOrWhiteSpace(draftingNote.Replace("<p>", "").Replace("</p>", "")) || (sdis != null && sdis.Length > 0))
                {
                    draftingNote = HttpUtility.HtmlDecode(draftingNote);
                    TaskPaneController.OpenTaskPane(draftingNote, sdis, thisAddin, currDoc);
                }
                else
                {
                    officeGlobals.SetVisible(Globals.Ribbons.AlteRelRibbon.btnOpenDraftingNote, false);
                }
            }
        }
    }

    /// <summary>
    /// A drafting note kept for later: its text and its supporting documents.
    /// </summary>
    public class DraftingNotesObject
    {
        public string Contents;
        public SupportingDocumentInformation[] DocInfo;
    }
}
