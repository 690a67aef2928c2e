/*
 * Manages the add-in's custom task panes in the PowerPoint host collection. The drafting note pane
 * is opened only when no visible one is already shown on the presentation's window; a failed
 * opening is queued on the ribbon for ThisAddIn_Startup to replay. The browse pane is created on
 * the first request and afterwards toggled, re-pointed to another data room or renavigated,
 * through the caller's ref argument. Events from the note pane go back to the ribbon's tree view,
 * to the document profile dialog or to pane removal, and the shared OfficeGlobals does all logging
 * and server work.
 */
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CynoFen
{
    /// <summary>
    /// The add-in's task panes: the browse pane (tree view) kept per presentation and the drafting
    /// note pane. Written from its parallel in the Excel add-in.
    /// </summary>
    class TaskPaneController
    {

        /// <summary>
        /// Holds no state. An instance is only needed to call OpenTreeViewPane, the one member that
        /// is not static.
        /// </summary>
        public TaskPaneController()
        {
        }

        /// <summary>
        /// Filters Globals.ThisAddIn.CustomTaskPanes by control type, visibility and window. When
        /// doc is null the window test is skipped, so any visible note pane anywhere in PowerPoint
        /// counts.
        /// </summary>
        public static bool TaskPaneOpen(Microsoft.Office.Interop.PowerPoint.Presentation doc)
        {
            // Any exception while walking the panes or doc's windows is reported as no pane open,
            // which lets the caller go on to create one.
            try
            {
                // A pane counts as open only if it holds a DraftingNote, is visible and belongs to
                // a window of doc. A hidden DraftingNote pane still returns false, so OpenTaskPane
                // can add a second one.
                int TaskPanes = Globals.ThisAddIn.CustomTaskPanes.Where(cTP => cTP.Control.GetType() == typeof(DraftingNote) && cTP.Visible
                    && (doc == null || doc.Windows.Cast<Microsoft.Office.Interop.PowerPoint.DocumentWindow>().Any(w => (object)w == cTP.Window))).Count();
                return (TaskPanes > 0);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Open a Task Pane for the Drafting Note Control
        /// </summary>
        public static void OpenTaskPane(string Contents, SupportingDocumentInformation[] draftingDocuments, ThisAddIn thisAddin, Microsoft.Office.Interop.PowerPoint.Presentation doc)
        {
            //Only open the task pane if it doesn't already exist.

            if (!TaskPaneOpen(doc))
            {
                // The note itself is built in CreateDraftingNoteControl; the two log lines bracket
                // that step at MinorError level.
                try
                {
                    AppGlobals.officeGlobals.Logger("Loading task pane", "", "OpenTaskPane", false, false, false, OfficeGlobals.ErrorType.MinorError);
                    CreateDraftingNoteControl(Contents, draftingDocuments, thisAddin);
                    AppGlobals.officeGlobals.Logger("End load task pane", "", "OpenTaskPane", false, false, false, OfficeGlobals.ErrorType.MinorError);
                }
                catch (Exception ex)
                {
                    // A note that fails to build is kept, with its text and supporting documents,
                    // in the ribbon's FailedNotesToOpen. ThisAddIn_Startup rebuilds each queued
                    // note and then clears the list.
                    Globals.Ribbons.CynoFenRibbon.FailedNotesToOpen.Add(new DraftingNotesObject { Contents = Contents, DocInfo = draftingDocuments });
                    AppGlobals.officeGlobals.Logger("Error creating task pane:" + ex.Message, ex.StackTrace, "OpenTaskPane", false, false, false, OfficeGlobals.ErrorType.MinorError);
                }
            }

        }

        /// <summary>
        /// Opens or updates the browse pane held in oTaskPane; a newly created pane is written back
        /// to the caller through the ref. IsTreeViewV2 picks the control: TreeView navigates to
        /// FolderID itself, while TreeView2 hosts a browser and is first checked for a dead page.
        /// </summary>
        public void OpenTreeViewPane(ref Microsoft.Office.Tools.CustomTaskPane oTaskPane, ThisAddIn thisAddin, DataRoomInformation2 dataRoomInfo, int FolderID)
        {
            if (!AppGlobals.officeGlobals.IsTreeViewV2)
            {
                if (oTaskPane == null)
                {
                    // First request: a TreeView is bound to the chosen data room and the ribbon's
                    // data room list, with the author and open-document flags read from
                    // OfficeGlobals at this moment.
                    TreeView ctxTreeView = new TreeView(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.CynoFenRibbon.DataRoomList)
                    {
                        Action = DialogAction.TreeView,
                        IsAuthor = AppGlobals.officeGlobals.IsAuthor,
                        DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen(),
                    };
                    // The four tree view events go straight to OfficeGlobals handlers; this class
                    // adds no logic of its own to them.
                    ctxTreeView.OpenDocumentEvent += new SydeNia.OpenDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent);
                    ctxTreeView.InsertDocumentEvent += new SydeNia.InsertDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent);
                    ctxTreeView.InsertHyperlinkEvent += new SydeNia.InsertHyperlinkEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent);
                    ctxTreeView.EasyCompleteEvent += new SydeNia.EasyCompleteEventHandler(AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent);

                    // Navigation to FolderID starts before the control is placed in a pane.
                    ctxTreeView.Navigate(FolderID);
                    // The pane title is the label of the ribbon's Browse button and its width is
                    // 400 pixels; Select gives the new control the focus.
                    oTaskPane = thisAddin.CustomTaskPanes.Add(ctxTreeView, Globals.Ribbons.CynoFenRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;

                    oTaskPane.Visible = true;
                    oTaskPane.Control.Select();
                }
                else
                {
                    // A later request toggles the pane unless a folder is named. For example, a
                    // visible pane with FolderID 0 is hidden, a visible pane with FolderID 7 stays
                    // shown, and a hidden pane is always shown.
                    oTaskPane.Visible = !oTaskPane.Visible || FolderID != 0;

                    // When the pane's data room is not dataRoomInfo, the control is re-pointed:
                    // the data room list is refreshed, failedOnce is reset, and TaxonomyID is read
                    // from the room's integration XML setting DefaultTaxonomy, giving 0 when the
                    // setting is absent or not a number.
                    if ((oTaskPane.Control as TreeView).application != dataRoomInfo)
                    {
                        (oTaskPane.Control as TreeView).DataRoomLists = Globals.Ribbons.CynoFenRibbon.DataRoomList;
                        //Treeview Data room Changed
                        (oTaskPane.Control as TreeView).application = dataRoomInfo;
                        (oTaskPane.Control as TreeView).failedOnce = false;
                        (oTaskPane.Control as TreeView).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
                    }
                    (oTaskPane.Control as TreeView).Navigate(FolderID);

                }
            }
            else
            {
             
                // Before reuse, a TreeView2 pane whose browser has no WebView, whose WebView is
                // not ready, or whose page is not a tree view URL causes the ribbon to close every
                // tree view pane. Any exception thrown during this check is swallowed.
                try
                {
                        //Check if hidden webpage has crashed/timed out.
                        //If Crashed close panes.
                        if (oTaskPane != null)
                        {
                            // When chromeBrowser is null the check does nothing and the pane is
                            // left as it is.
                            if ((oTaskPane.Control as TreeView2).chromeBrowser != null)
                            {
                                if ((oTaskPane.Control as TreeView2).chromeBrowser.WebView == null)
                                {
                                    Globals.Ribbons.CynoFenRibbon.CloseAllTreeViewPanels(true);
                                }
                                else if (!(oTaskPane.Control as TreeView2).chromeBrowser.WebView.IsReady)
                                {
                                    Globals.Ribbons.CynoFenRibbon.CloseAllTreeViewPanels(true);
                                }
                                else if (!(oTaskPane.Control as TreeView2).IsTreeViewURL((oTaskPane.Control as TreeView2).chromeBrowser.WebView.Url))
                                {
                                    Globals.Ribbons.CynoFenRibbon.CloseAllTreeViewPanels(true);
                                }
                            }
                        }
                }
                catch
                {
                    //Ignore
                }

                if (oTaskPane == null)
                {
                    // Same set-up as the first kind of tree view, except that no Navigate call is
                    // made before the pane is added.
                    TreeView2 ctxTreeView = new TreeView2(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.CynoFenRibbon.DataRoomList)
                    {
                        Action = DialogAction.TreeView,
                        IsAuthor = AppGlobals.officeGlobals.IsAuthor,
                        DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen(),
                    };

                    ctxTreeView.OpenDocumentEvent += new SydeNia.OpenDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent);
                    ctxTreeView.InsertDocumentEvent += new SydeNia.InsertDocumentEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent);
                    ctxTreeView.InsertHyperlinkEvent += new SydeNia.InsertHyperlinkEventHandler(AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent);
                    ctxTreeView.EasyCompleteEvent += new SydeNia.EasyCompleteEventHandler(AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent);

                   
                    oTaskPane = thisAddin.CustomTaskPanes.Add(ctxTreeView, Globals.Ribbons.CynoFenRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;

                    oTaskPane.Visible = true;
                    oTaskPane.Control.Select();

                 
                }
                else
                {
                    // Same toggle rule as the first kind of tree view. FolderID is not passed to
                    // the control here; an existing TreeView2 reloads only through NavigateReady,
                    // and only after a change of data room.
                    oTaskPane.Visible = !oTaskPane.Visible || FolderID != 0;

                    if ((oTaskPane.Control as TreeView2).application != dataRoomInfo)
                    {
                        (oTaskPane.Control as TreeView2).DataRoomLists = Globals.Ribbons.CynoFenRibbon.DataRoomList;
                        //Treeview Data room Changed
                        (oTaskPane.Control as TreeView2).application = dataRoomInfo;
                        (oTaskPane.Control as TreeView2).failedOnce = false;
                        (oTaskPane.Control as TreeView2).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault(0);
                        (oTaskPane.Control as TreeView2).NavigateReady();

                    }

                }
            }
        }



        /// <summary>
        /// Creates the Drafting Note Control
        /// </summary>
        public static void CreateDraftingNoteControl(string Contents, SupportingDocumentInformation[] draftingDocuments, ThisAddIn thisAddin)
        {
            // Builds a new DraftingNote pane on every call without looking for an existing one;
            // OpenTaskPane does that check before calling it.
            DraftingNote dashboardCtrl = new DraftingNote(AppGlobals.officeGlobals);

            // Close, open-profile and open-tree-view requests raised by the note go to the static
            // handlers below.
            dashboardCtrl.CloseNoteEvent += new DraftingNote.CloseNoteEventHandler(draftingNoteCtrl_CloseNoteEvent);
            dashboardCtrl.OpenNoteEvent += new DraftingNote.OpenNoteEventHandler(draftingNoteCtrl_OpenNoteEvent);
            dashboardCtrl.OpenTreeView += new DraftingNote.OpenTreeViewEventHandler(draftingNoteCtrl_OpenTreeView);

            dashboardCtrl.Name = "TestNote";
            // The pane is added without a window argument, so it attaches to PowerPoint's active
            // window. TaskPaneOpen later matches it to a presentation by that window.
            Microsoft.Office.Tools.CustomTaskPane tp1 = thisAddin.CustomTaskPanes.Add(dashboardCtrl, "Drafting Information");
            tp1.Width = 400;
            tp1.Visible = true;
            tp1.Control.Select();

            // Populate the contents of the task pane.
            dashboardCtrl.DisplayDraftingItems(Contents, draftingDocuments);
            // The ribbon's drafting note button is shown only for non-empty text. A note with
            // supporting documents but empty text leaves the button as it was.
            if (Contents.Length>0) AppGlobals.officeGlobals.SetVisible(Globals.Ribbons.CynoFenRibbon.btnOpenDraftingNote, true);
        }



        /// <summary>
        /// Event saying to open up the treeview
        /// </summary>
        private static void draftingNoteCtrl_OpenTreeView(object sender, DraftingNote.OpenTreeViewEventArgs e)
        {
            // Forwards the data room and folder chosen in the note to the ribbon's OpenTreeView.
            Globals.Ribbons.CynoFenRibbon.OpenTreeView(e.ApplicationID, e.FolderID);
        }

        /// <summary>
        /// Event saying to open up the drafting note for a presentation
        /// </summary>
        private static void draftingNoteCtrl_OpenNoteEvent(object sender, DraftingNote.OpenNoteEventArgs e)
        {
            // The profile shown is that of the EWSID of the presentation active at this moment.
            // OpenDocumentProfile turns that ID into a profile URL, which CTXConnection then opens
            // in Profile mode.
            int EWSDocID = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActivePresentation));
            string docurl = AppGlobals.officeGlobals.OpenDocumentProfile(EWSDocID);
            AppGlobals.officeGlobals.CTXConnection(docurl, DialogAction.Profile, null, new List<string>(), false, true, null, false);
        }

        /// <summary>
        /// Event saying to close the drafting note
        /// </summary>
        private static void draftingNoteCtrl_CloseNoteEvent(object sender, DraftingNote.CloseNoteEventArgs e)
        {
            if (e.StopOpening)
            {
                // Setting this presentation property is meant to suppress automatic reopening of the
                // note. It is only written when the user asks to stop opening; a plain close
                // leaves it unset.
                AppGlobals.officeGlobals.UpdateDocumentCustomProperty("DraftingNoteHide", "true", Globals.ThisAddIn.Application.ActivePresentation);
            }
            // The pane is removed both for a plain close and for a stop-opening request.
            CloseTaskPane();
        }

        /// <summary>
        /// Close the Drafting task pane
        /// </summary>
        public static void CloseTaskPane()
        {
            try
            {
                // Takes the first DraftingNote pane in the collection, whichever window it belongs
                // to. First throws when there is none, and the catch logs that as a minor error.
                CustomTaskPane DNTaskPane = Globals.ThisAddIn.CustomTaskPanes.Where(cTP => cTP.Control.GetType() == typeof(DraftingNote)).First();
                if (DNTaskPane != null)
                {
                    bool isvisible = DNTaskPane.Visible;
                    // A removed pane is not reused; a later note is built anew by
                    // CreateDraftingNoteControl.
                    Globals.ThisAddIn.CustomTaskPanes.Remove(DNTaskPane);
                }
            }
            catch (Exception ex) {
                AppGlobals.officeGlobals.Logger("Error Closing Task Panes:" + ex.Message, ex.StackTrace, "CloseTaskPane", false, false, false, OfficeGlobals.ErrorType.MinorError);
            }
        }
    }
}
