using System;
using System.Web;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;

namespace CynoFen
{
    /// <summary>
    /// The add-in's one OfficeGlobals (settings, sign-in, server calls) and the drafting note that
    /// opens beside a presentation saved on the server.
    /// </summary>
    public static class AppGlobals
    {
        public static OfficeGlobals officeGlobals = new OfficeGlobals();

        /// <summary>
        /// Opens the drafting note pane for a presentation that carries an EWSID (or a GalteniaID
        /// with an AdminCoGUID), unless the presentation asks to hide it (DraftingNoteHide) and
        /// checkforHideProperty is true.
        /// </summary>
        public static void LoadDraftingNote(Presentation currDoc, bool checkforHideProperty = true)
        {
            var thispage = Globals.ThisAddIn;
            try
            {
                if (currDoc == null) return;
                if ((!string.IsNullOrEmpty(officeGlobals.ExtractProperties("EWSID", currDoc)) && officeGlobals.CheckIsEWSDocument(currDoc)) ||
                    !string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)))
                {
                    var ewsidText = officeGlobals.ExtractProperties("EWSID", currDoc);
                    var GalteniaID = string.IsNullOrEmpty(ewsidText) ? 0 : Convert.ToInt32(ewsidText);
                    // A GalteniaID counts only together with an AdminCoGUID.
                    if (!string.IsNullOrEmpty(officeGlobals.ExtractProperties("GalteniaID", currDoc)) &&
                        !string.IsNullOrEmpty(officeGlobals.ExtractProperties("AdminCoGUID", currDoc)))
                    {
                        GalteniaID = Convert.ToInt32(officeGlobals.ExtractProperties("GalteniaID", currDoc));
                    }
                    if (string.IsNullOrEmpty(officeGlobals.ExtractProperties("DraftingNoteHide", currDoc)) || !checkforHideProperty)
                    {
                        CheckDraftingNote(GalteniaID, thispage, currDoc);
                    }
                }
            }
            catch (Exception ex)
            {
                officeGlobals.Logger("Error LoadDraftingNote " + ex.Message, ex.StackTrace, "AppGlobals.LoadDraftingNote", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private static void CheckDraftingNote(int ewsid, ThisAddIn thisAddin, Presentation currDoc)
        {
            SupportingDocumentInformation[] sdis = null;
            // Nothing is fetched while a note pane is already open.
            if (!TaskPaneController.TaskPaneOpen(currDoc))
            {
                var draftingNote = officeGlobals.GetDraftingNote(ewsid, out sdis) ?? "";
                // A note of empty paragraphs and no supporting documents counts as no note.
                if (!string.IsNullOrWhiteSpace(draftingNote.Replace("<p>", "").Replace("</p>", "")) || (sdis != null && sdis.Length > 0))
                {
                    draftingNote = HttpUtility.HtmlDecode(draftingNote);
                    try
                    {
                        TaskPaneController.OpenTaskPane(draftingNote, sdis, thisAddin, currDoc);
                    }
                    catch (Exception ex)
                    {
                        officeGlobals.Logger("Error OpenTaskPane : " + ex.Message, ex.StackTrace, "AppGlobals.CheckDraftingNote", false, true, false, OfficeGlobals.ErrorType.CriticalError);
                    }
                }
                else
                {
                    officeGlobals.SetVisible(Globals.Ribbons.CynoFenRibbon.btnOpenDraftingNote, false);
                }
            }
        }
    }

    /// <summary>
    /// A drafting note (text and supporting documents) whose pane could not be opened yet; the
    /// add-in opens it once it has started.
    /// </summary>
    public class DraftingNotesObject
    {
        public string Contents;
        public SupportingDocumentInformation[] DocInfo;
    }
}
