/*
 * Opens or toggles the Outlook custom task pane that hosts the data room tree view, and removes
 * the drafting note pane. OpenTreeViewPane chooses between the older TreeView control and
 * TreeView2 from the IsTreeViewV2 setting on AppGlobals.officeGlobals. The pane is passed by ref,
 * so a newly created pane is written back into the caller's variable for later calls to reuse. On
 * first open the method builds the control, wires its events to officeGlobals handlers, adds it to
 * the add-in's CustomTaskPanes at 400 wide and shows it. On later calls it flips visibility and,
 * when a different data room is passed, repoints the existing control. CloseTaskPane is static and
 * does not use any instance state.
 */
using Microsoft.Office.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ZenveVan
{
    /// <summary>
    /// Controller class containing all code specific to the closing or opening of task panes within Outlook
    /// </summary>
    class TaskPaneController
    {
        /// <summary>
        /// Holds no state; all panes live in the caller's ref variable or in the add-in's
        /// CustomTaskPanes.
        /// </summary>
        public TaskPaneController()
        { }

        /// <summary>
        /// Opens the tree view task pane, or toggles it and points it at the given data room when it already exists
        /// </summary>
        public void OpenTreeViewPane(ref CustomTaskPane oTaskPane, ThisAddIn thisAddin, DataRoomInformation2 dataRoomInfo, int FolderID, bool attachMode)
        {
            //if the oTaskPane value is null, we have to initialize the treeview control (which is on the task pane) and set its values before making it visible
            if (AppGlobals.officeGlobals.IsTreeViewV2 == false)
            {
                #region Old Code
                // A null pane means first use. Otherwise the existing pane is reused: a visible
                // pane with FolderID 0 is hidden, while a nonzero FolderID such as 5 keeps it
                // visible and navigates there.
                if (oTaskPane == null)
                {
                    TreeView ourTreeView = new TreeView(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.OutlookRibbon.DataRoomList)
                    {
                        Action = DialogAction.TreeView,
                        IsAuthor = AppGlobals.officeGlobals.IsAuthor,
                        DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen()
                    };

                    // Handlers are subscribed only when the control is created; the reuse branch
                    // keeps the same control, so they are not added twice.
                    ourTreeView.OpenDocumentEvent += AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent;
                    ourTreeView.InsertDocumentEvent += AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent;
                    ourTreeView.InsertHyperlinkEvent += AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent;
                    ourTreeView.EasyCompleteEvent += AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent;
                    ourTreeView.attachMode = attachMode;

                    // Navigates before the control is put in the pane, so it opens on the
                    // requested folder.
                    ourTreeView.Navigate(FolderID);

                    // The pane title comes from the ribbon's browse button label.
                    oTaskPane = thisAddin.CustomTaskPanes.Add(ourTreeView, Globals.Ribbons.OutlookRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;
                    oTaskPane.Visible = true;

                    // Gives the new control focus.
                    oTaskPane.Control.Select();
                }
                else
                {
                    //Visible
                    oTaskPane.Visible = !oTaskPane.Visible || FolderID != 0;

                    // Reference comparison. When the data room changes, the control gets fresh
                    // lists, failedOnce is cleared, and DefaultTaxonomy is read from the
                    // integration XML with "0" as its fallback; a value that does not parse as an
                    // int also becomes 0.
                    if (((TreeView) oTaskPane.Control).application != dataRoomInfo)
                    {
                        ((TreeView) oTaskPane.Control).DataRoomLists = Globals.Ribbons.OutlookRibbon.DataRoomList;

                        ((TreeView)oTaskPane.Control).application = dataRoomInfo;
                        ((TreeView)oTaskPane.Control).failedOnce = false;

                        ((TreeView)oTaskPane.Control).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault();
                    }

                    ((TreeView)oTaskPane.Control).Navigate(FolderID);
                }
                #endregion
            }
            else
            {
                // Before reuse, all tree view panels are closed when the embedded browser's
                // WebView is missing, not ready, or showing a URL that is not a tree view URL. Any
                // exception during this check is swallowed.
                try
                {
                    if (oTaskPane != null)
                        if ((oTaskPane.Control as TreeView2).chromeBrowser != null)
                            if ((oTaskPane.Control as TreeView2).chromeBrowser.WebView == null)
                                Globals.Ribbons.OutlookRibbon.CloseAllTreeViewPanels(true);
                          else if (!(oTaskPane.Control as TreeView2).chromeBrowser.WebView.IsReady)
                                Globals.Ribbons.OutlookRibbon.CloseAllTreeViewPanels(true);
                            else if(!(oTaskPane.Control as TreeView2).IsTreeViewURL((oTaskPane.Control as TreeView2).chromeBrowser.WebView.Url))
                              Globals.Ribbons.OutlookRibbon.CloseAllTreeViewPanels(true);
                }
                catch (Exception e)
                { }

                //if the oTaskPance value is null, we have to initialize the treeview control (which is on the task pane) and set its values before making it visible
                if (oTaskPane == null)
                {
                    // Built the same way as the old control, but it also wires AttachDocumentEvent
                    // and gets no Navigate or attachMode here.
                    TreeView2 ourTreeView = new TreeView2(AppGlobals.officeGlobals, dataRoomInfo, Globals.Ribbons.OutlookRibbon.DataRoomList)
                    {
                        Action = DialogAction.TreeView,
                        IsAuthor = AppGlobals.officeGlobals.IsAuthor,
                        DocumentOpen = AppGlobals.officeGlobals.IsDocumentOpen()
                    };

                    ourTreeView.OpenDocumentEvent += AppGlobals.officeGlobals.ConnectionControl_OpenDocumentEvent;
                    ourTreeView.InsertDocumentEvent += AppGlobals.officeGlobals.ConnectionControl_InsertDocumentEvent;
                    ourTreeView.InsertHyperlinkEvent += AppGlobals.officeGlobals.ConnectionControl_InsertHyperlinkEvent;
                    ourTreeView.EasyCompleteEvent += AppGlobals.officeGlobals.ConnectionControl_EasyCompleteEvent;
                    ourTreeView.AttachDocumentEvent += AppGlobals.officeGlobals.ConnectionControl_AttachDocumentEvent;

                    oTaskPane = thisAddin.CustomTaskPanes.Add(ourTreeView, Globals.Ribbons.OutlookRibbon.btnHomeBrowse.Label);
                    oTaskPane.Width = 400;
                    oTaskPane.Visible = true;

                    oTaskPane.Control.Select();
                }
                else
                {
                    //Visible
                    oTaskPane.Visible = !oTaskPane.Visible;
                    // On this path visibility toggles whatever FolderID is. A changed data room
                    // triggers NavigateReady instead of Navigate.
                    if (((TreeView2)oTaskPane.Control).application != dataRoomInfo)
                    {
                        ((TreeView2)oTaskPane.Control).DataRoomLists = Globals.Ribbons.OutlookRibbon.DataRoomList;

                        ((TreeView2)oTaskPane.Control).application = dataRoomInfo;
                        ((TreeView2)oTaskPane.Control).failedOnce = false;

                        ((TreeView2)oTaskPane.Control).TaxonomyID = AppGlobals.officeGlobals.GetXmlSetting(AppGlobals.officeGlobals.ExtractIntegrationXML(dataRoomInfo), "DefaultTaxonomy", "0").ToIntOrNullToDefault();
                        ((TreeView2)oTaskPane.Control).NavigateReady();
                    }
                }
            }
        }

        public static void CloseTaskPane()
        {
            try
            {
                // First throws InvalidOperationException when no pane hosts a DraftingNote
                // control; that case goes to the catch below and is logged.
                CustomTaskPane draftingNotePane = Globals.ThisAddIn.CustomTaskPanes.Where(cTP => cTP.Control.GetType() == typeof(DraftingNote)).First();

                if (draftingNotePane != null)
                {
                    bool xTest = draftingNotePane.Visible;
                    // Removing the pane from the collection takes it out of Outlook's window.
                    Globals.ThisAddIn.CustomTaskPanes.Remove(draftingNotePane);
                }
            }
            catch (Exception ex)
            {
                // The error is logged with its stack trace and this method's name, as a
                // CriticalError.
                AppGlobals.officeGlobals.Logger("Error Closing Task Panes:" + ex.Message, ex.StackTrace, "TaskPaneController.CloseTaskPane", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }
    }
}
