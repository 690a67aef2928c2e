/*
 * Handles ribbon clicks that open a list item's page, edit comments, browse a data room in a task
 * pane and save to an existing item through a search dialog. Pages open either through the
 * add-in's own connection dialog or in the shell's default browser, depending on
 * defaultInternalBrowser. Browse panes live in TreeViewPanels, keyed by the active workbook's full
 * name, or "nodoc" when no workbook is active. Browse and save handlers take their
 * DataRoomInformation2 from the Tag of the clicked button or of the gallery's selected item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using System.Diagnostics;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Tools.Ribbon;
using System.Web;

namespace AlteRel
{
    public partial class AlteRelRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private object thisLock = new object();
        private object thisLockWeb = new object();
        private object thisLockAll = new object();
        private bool InProgressLoad = false;
        public bool defaultInternalBrowser = false;
        public bool enableCommentsButton = false;
        public List<DraftingNotesObject> FailedNotesToOpen = new List<DraftingNotesObject>();

        private int EnabledRooms = 0;
        private int EnabledSearches = 0;

        public int EnabledTrees = 0;
        public int EnabledAddExisting = 0;
        /// <summary>
        /// Maps a workbook full name, or the placeholder "nodoc", to the task pane opened for it,
        /// so each workbook reuses its own pane.
        /// </summary>
        public Dictionary<string, Microsoft.Office.Tools.CustomTaskPane> TreeViewPanels = new Dictionary<string, Microsoft.Office.Tools.CustomTaskPane>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public void ddlLinks_Click(object sender, RibbonControlEventArgs e)
        {

            try
            {

                // Tag is read as dynamic, so ItemID is resolved only at run time and a tag without
                // it throws into the catch below.
                dynamic CachedDataID = ((sender as RibbonControl) as RibbonComponent).Tag;
                MatterInformation[] GetCTXRunningTransactions = AppGlobals.officeGlobals.GetRunningTransactions(CachedDataID.ItemID); 
                string Itemre = "";
                // Only the first running transaction is used. With web root R, company 5, item 12
                // and transaction DataID 40, the external branch builds
                // R/editclaimtabbed.aspx?companyid=5&listitemid=12&ReturnID=40&ListItemTransaction=true.
                if (GetCTXRunningTransactions != null && GetCTXRunningTransactions.Count() > 0)
                {
                    Itemre = string.Format("&ReturnID={0}&ListItemTransaction=true", GetCTXRunningTransactions[0].DataID);
                }
                if (defaultInternalBrowser == true)
                {
                    // The internal path adds ctxoformat=true&ctxomode=open and routes the page
                    // through CTXConnection instead of the shell.
                    string url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true&ctxomode=open", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, CachedDataID.ItemID, Itemre);
                    AppGlobals.officeGlobals.CTXConnection(url, DialogAction.Default, null, new List<string>());
                }
                else
                {
                    string url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, CachedDataID.ItemID, Itemre);
                    // Starting a URL hands it to the shell's default browser; the using block only
                    // releases the returned process handle and does not wait for the browser.
                    using (Process proc = Process.Start(url))
                    {

                    }
                }



               
            }
            catch (Exception ex)
            {
                // Any failure, including a bad tag, is logged as a critical error and not
                // rethrown.
                AppGlobals.officeGlobals.Logger("List Error : " + ex.Message, ex.StackTrace, "AlteRelRibbon.ddlLinks_Click", true, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void btnCommentsHome_Click(object sender, RibbonControlEventArgs e)
        {
            string DraftingNotesCallBack = "";
            // The comment key is CachedEWSSetting converted to int, falling back to 0, and the
            // same key is used when saving below.
            string Comments = AppGlobals.officeGlobals.GetComments(CachedEWSSetting.ToIntOrNullToDefault(0));
            
            // Comments shows the current text and reports whether to save; only on true is the
            // edited text stored with AddComment.
            if (AppGlobals.officeGlobals.Comments(out DraftingNotesCallBack, Comments))
            {                
                AppGlobals.officeGlobals.AddComment(CachedEWSSetting.ToIntOrNullToDefault(0), DraftingNotesCallBack);
            }

            
        }

        private void btnCommentsTab_Click(object sender, RibbonControlEventArgs e)
        {
            // Passing nulls is fine here because the Home handler reads neither argument.
            btnCommentsHome_Click(null, null);
        }


        public void CloseAllTreeViewPanels(bool dispose = false)
        {
            try
            {
                TaskPaneController tpc = new TaskPaneController();
                foreach (Microsoft.Office.Tools.CustomTaskPane ctp in this.TreeViewPanels.Values)
                {
                    ctp.Visible = false;
                    // Without dispose, panes are only hidden and stay in the dictionary for reuse;
                    // with dispose they are released and the dictionary is cleared, so later opens
                    // build new panes.
                    if (dispose == true)
                    {
                        ctp.Dispose();
                    }
                }

                if (dispose == true) this.TreeViewPanels.Clear();
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so panes after the failing one keep their state.
                AppGlobals.officeGlobals.Logger("Error closing all tree panes: " + ex.Message, ex.StackTrace, "CloseAllTreeViewPanels", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
            
        }

        public void OpenTreeView(int ApplicationID, int FolderID)
        {
            var workroom = (DataRoomList as List<DataRoomInformation2>).Where(x => x.DataID == ApplicationID);
            // The pane opens only when exactly one data room matches the id; no match or duplicate
            // ids do nothing.
            if (workroom != null && workroom.Count() == 1)
            {
                OpenTreeView(workroom.First(), FolderID);
            }
        }


        private void OpenTreeView(DataRoomInformation2 dataRoomInfo, int FolderID = 0)
        {
            TaskPaneController tpc = new TaskPaneController();
            Microsoft.Office.Tools.CustomTaskPane myCustomTaskPane = null;

            ///
            /// REMOVE A BLANK TAB if it has one so its only shows on the right doc
            /// notdoc name is set in the case that the current workbook isnt found, which is quite common
            
            string currentWorkbookName = "nodoc";

            try
            {
                if (Globals.ThisAddIn.Application.ActiveWorkbook != null) currentWorkbookName = Globals.ThisAddIn.Application.ActiveWorkbook.FullName;
                // A pane opened while no workbook was active is dropped from Excel and from the
                // dictionary, so it does not appear on a workbook opened later.
                if(TreeViewPanels.ContainsKey("nodoc") == true)
                {
                    Globals.ThisAddIn.CustomTaskPanes.Remove(TreeViewPanels["nodoc"]);
                    TreeViewPanels.Remove("nodoc");
                    // With still no active workbook, the call only removes the old "nodoc" pane
                    // and opens nothing.
                    if (currentWorkbookName == "nodoc") return;
                }
                
            }
            catch { }

            if (TreeViewPanels.ContainsKey(currentWorkbookName))
            {
                myCustomTaskPane = TreeViewPanels[currentWorkbookName];
            }
            else
            {
                // A null entry reserves the key; OpenTreeViewPane receives the pane by ref, and
                // whatever it returns is stored under the same key on the next step after the
                // call.
                TreeViewPanels.Add(currentWorkbookName, myCustomTaskPane);
            }

            tpc.OpenTreeViewPane(ref myCustomTaskPane, Globals.ThisAddIn, dataRoomInfo, FolderID); 
            TreeViewPanels[currentWorkbookName] = myCustomTaskPane;
        }

        private void btnHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            // A Tag that is not a DataRoomInformation2 becomes null and is passed on unchanged.
            var dataRoomInfo = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);

        }

        private void btnTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var dataRoomInfo = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);
        }

        private void ddlTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            // The data room comes from the selected gallery item, not from the gallery itself.
            var dataRoomInfo = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);
        }


        private void ddlHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var dataRoomInfo = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(dataRoomInfo);
        }

        
        public void DisableBrowse()
        {

            // Hides both the single-button and the gallery form of browse on both the Home and the
            // add-in tab.
            AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, false);
            AppGlobals.officeGlobals.SetVisible(btnTabBrowse, false);       
            AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, false);
            AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, false);
         }

        
        private void btnSaveExisting_Click(object sender, RibbonControlEventArgs e)
        {
            var dataRoomInfo = (sender as RibbonButton).Tag as DataRoomInformation2;
            // Builds the data room's search URL in Save mode and opens it with the SearchSave
            // action so the dialog knows which data room it serves.
            AppGlobals.officeGlobals.CTXConnection(AppGlobals.officeGlobals.GetSearchURL(dataRoomInfo.DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, dataRoomInfo, new List<string>());
        }

        private void ddlSaveExisting_Click(object sender, RibbonControlEventArgs e)
        {
            var dataRoomInfo = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            AppGlobals.officeGlobals.CTXConnection(AppGlobals.officeGlobals.GetSearchURL(dataRoomInfo.DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, dataRoomInfo, new List<string>());
        }

        private void btnHomeLoading_Click(object sender, RibbonControlEventArgs e)
        {
            

        }

        public AlteRelRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            // Builds the ribbon controls that the handlers in this class reference.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
