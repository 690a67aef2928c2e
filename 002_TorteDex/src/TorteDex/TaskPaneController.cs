/*
 * Manages the add-in's Word custom task panes: drafting-note panes tied to one document, a
 * data-room tree view pane and a review-comments pane. A drafting-note pane is found by scanning
 * Globals.ThisAddIn.CustomTaskPanes for a DraftingNote control whose AttachedDocument matches the
 * given document. OpenTaskPane checks TaskPaneOpen first and only creates a pane when none exists.
 * CreateDraftingNoteControl wires the note's events to the static handlers below and hooks
 * VisibleChanged so that hiding the pane removes it through CloseTaskPane. The tree view and
 * review panes are held by the caller through a ref parameter: null means create the pane,
 * otherwise its visibility is toggled and its control is re-pointed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SydeNia;
using System.Threading.Tasks;
using Microsoft.Office.Tools;
using Word = Microsoft.Office.Interop.Word;
using GalteniaCTXDataService = SydeNia.GalteniaCTXDataService;

namespace TorteDex
{
    /// <summary>
    /// Stateless apart from the panes collection on Globals.ThisAddIn, which every method reads or
    /// changes directly.
    /// </summary>
    internal class TaskPaneController
    {
        public TaskPaneController()
        {
            
        }

        /// <summary>
        /// Removes the drafting-note pane attached to doc, if there is one; any exception is logged
        /// and not rethrown.
        /// </summary>
        public static void CloseTaskPane(Word.Document doc)
        {
            try
            {
                // The exact GetType comparison matches only DraftingNote itself, not a subclass;
                // the query is lazy and runs each time it is enumerated.
                var oTaskPaneSearch = from cTP in Globals.ThisAddIn.CustomTaskPanes
                                      where cTP.Control.GetType() == typeof(DraftingNote) && (cTP.Control as DraftingNote).AttachedDocument == doc
                                      select cTP;

                // Only the first matching pane is removed; if several are attached to the same
                // document, the rest stay open.
                if (oTaskPaneSearch.FirstOrDefault() != null)
                {
                    Globals.ThisAddIn.CustomTaskPanes.Remove(oTaskPaneSearch.First());
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error Closing Task Panes:" + ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true when at least one DraftingNote pane is attached to doc; any exception
        /// during the scan falls through to false.
        /// </summary>
        public static bool TaskPaneOpen(Word.Document doc)
        {
            int Count;
            bool returnValue = false;

            try
            {
                var oTaskPaneSearch = from cTP in Globals.ThisAddIn.CustomTaskPanes
                                      where cTP.Control.GetType() == typeof(DraftingNote) && (cTP.Control as DraftingNote).AttachedDocument == doc
                                      select cTP;

                // Count() walks the whole pane collection, so panes for every open document are
                // inspected.
                Count = oTaskPaneSearch.Count();

                returnValue = Count > 0;

            }
            catch
            {

            }

            return returnValue;
        }

        /// <summary>
        /// doc is used only for the existence check, while the new control attaches itself to the
        /// application's ActiveDocument, so the two should be the same document.
        /// </summary>
        public static void OpenTaskPane(string Contents, GalteniaCTXDataService.SupportingDocumentInformation[] draftingDocuments, ThisAddIn thisAddin, Word.Document doc)
        {
            if (!TaskPaneOpen(doc))
            {
                try
                {
                    AppGlobals.officeGlobals.Logger("Loading task pane");

                    // If creation throws, the catch stores Contents and draftingDocuments on the
                    // ribbon's FailedNotesToOpen list so the note data is kept rather than
                    // dropped.
                    CreateDraftingNoteControl(Contents, draftingDocuments, thisAddin);

                    AppGlobals.officeGlobals.Logger("End load task pane");
                }
                catch (Exception ex)
                {
                    // failed, marked for later
                    Globals.Ribbons.wordRibbon.FailedNotesToOpen.Add(new DraftingNotesObject()
                    {
                        Contents = Contents,
                        DocInfo = draftingDocuments
                    });

                    AppGlobals.officeGlobals.Logger("Error creating task pane:" + ex.Message, ex.StackTrace);
                }
            }
        }

        private void RefreshClick(object sender, EventArgs args)
        {

        }

        #region "Task Pane Drafting Notes"

        /// <summary>
        /// Open the customer's data room in the Project Drafting Office version.
        /// </summary>
        /// <param name="FolderID">This is the folder id.
        /// 0 = Datarom folder,
        /// -1 = Projects,
        /// Any other number is the folder to view.</param>
        public void OpenTreeViewPane(ref Microsoft.Office.Tools.CustomTaskPane oTaskPane, ThisAddIn thisAddin, GalteniaCTXDataService.DataRoomInformation2 dataRoomInfo, int FolderID)
        {
            // Chooses between the TreeView control and the browser-based TreeView2 control. In the
            // TreeView path, an existing pane gets visibility !Visible || FolderID != 0: a hidden
            // pane is shown, and a visible pane hides only for FolderID 0. For example, FolderID
            // 12 keeps it open and navigates there.
            if (!AppGlobals.officeGlobals.IsTreeViewV2)
            {
                if (oTaskPane == null)
                {
                    // The control's events are routed to officeGlobals handlers, and it navigates
                    // to FolderID before being added to a pane.
                    TreeView draftingNoteCtrl = new TreeView(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.wordRibbon.DataRoomList);
                    draftingNoteCtrl.Action = DialogAction.TreeView;
                    draftingNoteCtrl.IsAuthor = AppGlobals.officeGlobals.IsAuthor;
                    draftingNoteCtrl.DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen();
                    draftingNoteCtrl.OpenDocumentEvent += new OpenDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent);
                    draftingNoteCtrl.InsertDocumentEvent += new InsertDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent);
                    draftingNoteCtrl.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent);
                    draftingNoteCtrl.EasyCompleteEvent += new EasyCompleteEventHandler(AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent);
                    //Set to data room
                    draftingNoteCtrl.Navigate(FolderID);

                    // The pane title is taken from the browse button's label, so it follows any
                    // change to that label.
                    oTaskPane = thisAddin.CustomTaskPanes.Add(draftingNoteCtrl, Globals.Ribbons.wordRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;
                    oTaskPane.Visible = true;
                    oTaskPane.Control.Select();
                }
                else
                {
                    // If we have opened the document tree view by clicking browse, we should hide it again
                    // however if we are clicking open in data room, we should just go to the file in the data room
                    // so that we don't close the panel.
                    oTaskPane.Visible = !oTaskPane.Visible || FolderID != 0;

                    // Must call this otherwise it does not work after settings.
                    if (
                        (oTaskPane.Control as TreeView).application != dataRoomInfo)
                    {
                        (oTaskPane.Control as TreeView).DataRoomLists = Globals.Ribbons.wordRibbon.DataRoomList;
                        (oTaskPane.Control as TreeView).application = dataRoomInfo;
                        (oTaskPane.Control as TreeView).failedOnce = false;
                        (oTaskPane.Control as TreeView).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
                    }

                    (oTaskPane.Control as TreeView).Navigate(FolderID);
                }
            }
            else
            {
                // Health check on an existing TreeView2: a null WebView, a WebView that is not
                // ready, or a URL that is not the tree view page all trigger
                // CloseAllTreeViewPanels(true). No check is made when chromeBrowser is null, and
                // any exception skips straight to the normal refresh below.
                try
                {
                    if (oTaskPane != null)
                    {
                        if ((oTaskPane.Control as TreeView2).chromeBrowser != null)
                        {
                            if ((oTaskPane.Control as TreeView2).chromeBrowser.WebView == null)
                            {
                                // Failed to get webview, let's close and it will restart
                                Globals.Ribbons.wordRibbon.CloseAllTreeViewPanels(true);
                            }
                            else
                            {

                                if (!((oTaskPane.Control as TreeView2).chromeBrowser.WebView.IsReady))
                                {
                                    // Failed to get loader ready, let's close and it will restart
                                    Globals.Ribbons.wordRibbon.CloseAllTreeViewPanels(true);
                                }
                                else
                                {

                                    if (!(oTaskPane.Control as TreeView2).IsTreeViewURL((oTaskPane.Control as TreeView2).chromeBrowser.WebView.Url))
                                    {
                                        // Failed to get the tree view page, let's close and it will restart
                                        Globals.Ribbons.wordRibbon.CloseAllTreeViewPanels(true);

                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // if we error, we just refresh the taskpane as usual.

                }

                // Creation mirrors the TreeView path, but with no Navigate call; FolderID is not
                // used anywhere in this branch.
                if (oTaskPane == null)
                {
                    TreeView2 draftingNoteCtrl = new TreeView2(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.wordRibbon.DataRoomList);
                    draftingNoteCtrl.Action = DialogAction.TreeView;
                    draftingNoteCtrl.IsAuthor = AppGlobals.officeGlobals.IsAuthor;
                    draftingNoteCtrl.DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen();
                    draftingNoteCtrl.OpenDocumentEvent += new OpenDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent);
                    draftingNoteCtrl.InsertDocumentEvent += new InsertDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent);
                    draftingNoteCtrl.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent);
                    draftingNoteCtrl.EasyCompleteEvent += new EasyCompleteEventHandler(AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent);

                    oTaskPane = thisAddin.CustomTaskPanes.Add(draftingNoteCtrl, Globals.Ribbons.wordRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;
                    oTaskPane.Visible = true;
                    oTaskPane.Control.Select();
                }
                else
                {
                    // Unlike the TreeView path, this is a plain toggle, so asking for a folder
                    // while the pane is visible hides it.
                    oTaskPane.Visible = !oTaskPane.Visible;

                    // Must call this otherwise it does not work after settings.
                    if ((oTaskPane.Control as TreeView2).application != dataRoomInfo)
                    {
                        (oTaskPane.Control as TreeView2).DataRoomLists = Globals.Ribbons.wordRibbon.DataRoomList;
                        (oTaskPane.Control as TreeView2).application = dataRoomInfo;
                        (oTaskPane.Control as TreeView2).failedOnce = false;
                        (oTaskPane.Control as TreeView2).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);

                        // Navigate() would call back to itself; NavigateReady() does the same
                        // without causing a callback.
                        (oTaskPane.Control as TreeView2).NavigateReady();
                        
                    }


                }
            }
        }

        /// <summary>
        /// Same create-or-toggle pattern as the tree view pane, 410 wide, with its title from the
        /// comments button label. On the toggle path Navigate(ewsID) runs even when the pane is
        /// being hidden.
        /// </summary>
        public void OpenReviewCommentsPane(ref Microsoft.Office.Tools.CustomTaskPane oTaskPane, ThisAddIn thisAddin, int ewsID)
        {
            if (oTaskPane == null)
            {
                ReviewComments reviewCtrl = new ReviewComments(AppGlobals.officeGlobals);
                reviewCtrl.Navigate(ewsID);

                oTaskPane = thisAddin.CustomTaskPanes.Add(reviewCtrl, Globals.Ribbons.wordRibbon.btnCommentsHome.Label);
                oTaskPane.Width = 410;
                oTaskPane.Visible = true;
                oTaskPane.Control.Select();
            }
            else
            {
                oTaskPane.Visible = !oTaskPane.Visible;
                (oTaskPane.Control as ReviewComments).Navigate(ewsID);
            }
        }

        /// <summary>
        /// Does not check for an existing pane, so calling it directly can stack several notes on
        /// one document; OpenTaskPane is the guarded entry point.
        /// </summary>
        public static void CreateDraftingNoteControl(string Contents, GalteniaCTXDataService.SupportingDocumentInformation[] draftingDocuments, ThisAddIn thisAddin)
        {
            DraftingNote draftingNoteCtrl = new DraftingNote(AppGlobals.officeGlobals);
            draftingNoteCtrl.CloseNoteEvent += new DraftingNote.CloseNoteEventHandler(draftingNoteCtrl_CloseNoteEvent);
            draftingNoteCtrl.OpenNoteEvent += new DraftingNote.OpenNoteEventHandler(draftingNoteCtrl_OpenNoteEvent);
            draftingNoteCtrl.OpenTreeView += new DraftingNote.OpenTreeViewEventHandler(draftingNoteCtrl_OpenTreeView);
            draftingNoteCtrl.Name = "TestNote";

            // This is the value TaskPaneOpen and CloseTaskPane compare against, so the note
            // belongs to whichever document is active at creation time.
            draftingNoteCtrl.AttachedDocument = thisAddin.Application.ActiveDocument;

            var oTaskPane = thisAddin.CustomTaskPanes.Add(draftingNoteCtrl, "Drafting Information");
            
            // Hiding the pane, for example with its close button, removes it outright, so the next
            // OpenTaskPane builds a fresh control instead of reshowing this one.
            oTaskPane.VisibleChanged +=
                delegate (object o, EventArgs e)
                {
                    if (!oTaskPane.Visible)
                    {
                        CloseTaskPane((Word.Document)draftingNoteCtrl.AttachedDocument);
                    }
                };
            
            // Visible is set only after the VisibleChanged handler is attached; the handler acts
            // only when Visible is false, so showing the pane does not close it.
            oTaskPane.Width = 400;
            oTaskPane.Visible = true;
            oTaskPane.Control.Select();

            // Items are filled in after the pane is shown.
            draftingNoteCtrl.DisplayDraftingItems(Contents, draftingDocuments);

            // A non-empty Contents makes the ribbon's open-note button visible; empty Contents
            // leaves the button as it was.
            if (Contents.Length > 0)
                AppGlobals.officeGlobals.SetVisible(Globals.Ribbons.wordRibbon.btnOpenDraftingNote, true);
        }

        /// <summary>
        /// Forwards the application and folder chosen in the note to the ribbon, which opens the
        /// tree view there.
        /// </summary>
        static void draftingNoteCtrl_OpenTreeView(object sender, DraftingNote.OpenTreeViewEventArgs e)
        {
            Globals.Ribbons.wordRibbon.OpenTreeView(e.ApplicationID, e.FolderID);
        }

        /// <summary>
        /// Reads the document's EWSID custom property from the active document; Convert.ToInt32
        /// turns null into 0 and throws FormatException on non-numeric text.
        /// </summary>
        static void draftingNoteCtrl_OpenNoteEvent(object sender, DraftingNote.OpenNoteEventArgs e)
        {
            // Projects drafting note
            // EWSID of the active document
            int EWSID = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActiveDocument));
            // The returned download string is passed straight to CTXConnection with the Profile
            // action and an empty list.
            string download = AppGlobals.officeGlobals.OpenDocumentProfile(EWSID);

            AppGlobals.officeGlobals.CTXConnection(download, DialogAction.Profile, null, new List<string>()); 
        }

        /// <summary>
        /// Acts on the active document rather than the note's AttachedDocument, so this assumes the
        /// note belongs to the document currently in focus.
        /// </summary>
        static void draftingNoteCtrl_CloseNoteEvent(object sender, DraftingNote.CloseNoteEventArgs e)
        {
            // When StopOpening is true, the DraftingNoteHide property is written before the pane
            // is closed.
            if (e.StopOpening)
            {
                // Will not open the Drafting Note when you load the document
                AppGlobals.officeGlobals.UpdateDocumentCustomProperty("DraftingNoteHide", "true", Globals.ThisAddIn.Application.ActiveDocument);
            }
            CloseTaskPane(Globals.ThisAddIn.Application.ActiveDocument);
        } 

        #endregion

        
    }
}
