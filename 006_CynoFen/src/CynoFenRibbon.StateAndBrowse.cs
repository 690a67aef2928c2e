/*
 * Handles this ribbon's click events: opening a list item in the web application, editing
 * comments, showing tree view task panes and starting save-to-existing searches. Browse and save
 * handlers take a DataRoomInformation2 from the button's Tag or the gallery's selected item Tag
 * and pass it on to OpenTreeView or CTXConnection. Tree view panes live in TreeViewPanels, one per
 * presentation, keyed by its full name or by "nodoc" when no presentation can be read.
 * CloseAllTreeViewPanels hides them and can also dispose and forget them, so the next OpenTreeView
 * builds new panes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;
using System.Windows.Forms;
using SydeNia;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Office.Tools;
using System.Linq;

namespace CynoFen
{
    public partial class CynoFenRibbon:RibbonBase
    {
        private object thisLock = new object();
        private object thisLockWeb = new object();
        private object thisLockAll = new object();
        private bool InProgressLoad = false;
        public bool defaultInternalBrowser = false;
        public bool enableCommentsButton = false;
        public List<DraftingNotesObject> FailedNotesToOpen = new List<DraftingNotesObject>();
        public int EnabledRooms = 0;
        public int EnabledSearches = 0;
        public int EnabledTrees = 0;
        public int EnabledAddExisting = 0;
        private System.ComponentModel.IContainer components = null;

        public CynoFenRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        public void ddlLinks_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Tag is dynamic, so ItemID is resolved at run time and a Tag without it throws
                // into the catch below.
                dynamic Tag = (sender as RibbonControl).Tag;

                MatterInformation[] matterinfo = AppGlobals.officeGlobals.GetRunningTransactions(Tag.ItemID);
                string url = "";

                // Only the first running transaction is used; for a DataID of 42 the suffix is
                // "&ReturnID=42&ListItemTransaction=true", and with none the suffix stays empty.
                if (matterinfo != null && matterinfo.Count() > 0)
                {
                    url = string.Format("&ReturnID={0}&ListItemTransaction=true", matterinfo[0].DataID);
                }
                
                // The internal route adds ctxoformat and ctxomode to the same page URL and hands
                // it to CTXConnection instead of the system browser.
                if (defaultInternalBrowser)
                {
                    //Open in the internal browser
                    string OpenUrlInLinkedObjects = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true&ctxomode=open", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, Tag.ItemID, url);
                    AppGlobals.officeGlobals.CTXConnection(OpenUrlInLinkedObjects, DialogAction.Default, null, new List<string>());
                }
                else
                {
                    //Normal Open in Browser
                    string UrlToOpen = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, Tag.ItemID, url);

                    // Process.Start hands the URL to the default handler; the using block only
                    // disposes the returned Process object.
                    using (System.Diagnostics.Process.Start(UrlToOpen))
                    {
                    }
                }
            }
            catch (Exception x)
            {
                // Any failure in building or opening the URL is logged as a critical error rather
                // than thrown back to the ribbon.
                AppGlobals.officeGlobals.Logger("List Error : " + x.Message, x.StackTrace, "CynoFenRibbon.ddlLinks_Click", true, true, isSilentCrash: false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void btnCommentsHome_Click(object sender, RibbonControlEventArgs e)
        {
            string comments = "";
            // The same setting-derived ID is used both to read the old comments here and to store
            // the new ones below.
            string oldcomments = AppGlobals.officeGlobals.GetComments((int)CachedEWSSetting.ToIntOrNullToDefault(0));

            // The new text is stored only when Comments returns true; otherwise the old comments
            // are left as they were.
            if (AppGlobals.officeGlobals.Comments(out comments, oldcomments))
            {
                AppGlobals.officeGlobals.AddComment((int)CachedEWSSetting.ToIntOrNullToDefault(0), comments);
            }
        }
        private void btnCommentsTab_Click(object sender, RibbonControlEventArgs e)
        {
            // Sender and event args are passed as null, which works because the home handler reads
            // neither.
            btnCommentsHome_Click(null, null);
        }

        /// <summary>
        /// Every pane is hidden; with dispose set, each is also disposed and the dictionary emptied
        /// so no disposed pane is reused.
        /// </summary>
        public void CloseAllTreeViewPanels(bool dispose = false)
        {
            try
            {
                TaskPaneController tpc = new TaskPaneController();
                
                foreach (CustomTaskPane ctp in TreeViewPanels.Values)
                {
                    ctp.Visible = false;

                    if (dispose)
                    {
                        ctp.Dispose();
                    }
                }

                if (dispose)
                    TreeViewPanels.Clear();
            }
            catch (Exception x)
            {
                AppGlobals.officeGlobals.Logger("Error closing all tree paens:" + x.Message, x.StackTrace, "CloseAllTreeViewPanels", false, false, false, SydeNia.OfficeGlobals.ErrorType.CriticalError);
            }
        }
        public void OpenTreeView(int ApplicationID,int FolderID)
        {
            // Despite the variable name this is a filter: the tree opens only when exactly one
            // data room has this ID, and zero or duplicate matches do nothing.
            var FirstOrDefault = (DataRoomList as List<DataRoomInformation2>).Where(x => x.DataID == ApplicationID);
            
            if (FirstOrDefault != null &&  FirstOrDefault.Count() == 1)
            {
                OpenTreeView(FirstOrDefault.First(), FolderID);
            }
        }

        /// <summary>
        /// Values can briefly be null between the placeholder Add and the assignment after
        /// OpenTreeViewPane.
        /// </summary>
        public Dictionary<string, CustomTaskPane> TreeViewPanels = new Dictionary<string, CustomTaskPane>();

        private void OpenTreeView(DataRoomInformation2 dataRoomInfo, int FolderID = 0)
        {
            
            TaskPaneController tpc = new TaskPaneController();
            CustomTaskPane ctp = null;
            string key = "nodoc";
            try
            {
                // Reading ActivePresentation can throw when no presentation is open; the empty
                // catch keeps the key at "nodoc".
                if (Globals.ThisAddIn.Application.ActivePresentation != null)
                    key = Globals.ThisAddIn.Application.ActivePresentation.FullName;

                // A pane made while no presentation was open is removed from the add-in and the
                // dictionary; if there is still no presentation, the method returns without
                // opening a new pane.
                if (TreeViewPanels.ContainsKey("nodoc"))
                {
                    //Task pane made before Doc opened
                    Globals.ThisAddIn.CustomTaskPanes.Remove(TreeViewPanels["nodoc"]);
                    TreeViewPanels.Remove("nodoc");
                    
                    if (key == "nodoc")
                        return;
                }
            }
            catch { 
                
            };

            if (TreeViewPanels.ContainsKey(key))
            {
                ctp = TreeViewPanels[key];
            }
            else
            {
                // A null placeholder is added so OpenTreeViewPane creates the pane through the ref
                // argument.
                TreeViewPanels.Add(key, ctp);
            }

            tpc.OpenTreeViewPane(ref ctp, Globals.ThisAddIn, dataRoomInfo, FolderID);
            // Stores whatever pane OpenTreeViewPane left in ctp, replacing the placeholder or the
            // earlier pane for this key.
            TreeViewPanels[key] = ctp;
        }

        private void btnHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            DataRoomInformation2 dr = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(dr);
            
        }

        private void btnTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            DataRoomInformation2 dr = (sender as RibbonButton).Tag as DataRoomInformation2;
            OpenTreeView(dr);
            
        }

        private void ddlTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            // The data room comes from the gallery's selected item, not from the gallery control
            // itself.
            DataRoomInformation2 dr = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(dr);
            
        }

        private void ddlHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            DataRoomInformation2 dr = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            OpenTreeView(dr);
            
        }

        /// <summary>
        /// Hides all four browse entry points, both the buttons and the galleries on the Home and
        /// custom tabs.
        /// </summary>
        public void DisableBrowse()
        {
            AppGlobals.officeGlobals.SetVisible(btnHomeBrowse, false);
            AppGlobals.officeGlobals.SetVisible(btnTabBrowse, false);
            AppGlobals.officeGlobals.SetVisible(ddlHomeBrowse, false);
            AppGlobals.officeGlobals.SetVisible(ddlTabBrowse, false);
        }

        private void btnSaveExisting_Click(object sender, RibbonControlEventArgs e)
        {
            DataRoomInformation2 dr = (sender as RibbonButton).Tag as DataRoomInformation2;
            // Builds the search URL for this data room in Save mode and opens it with the
            // SearchSave action, passing the data room along with it.
            AppGlobals.officeGlobals.CTXConnection(AppGlobals.officeGlobals.GetSearchURL(dr.DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, dr, new List<string>());
        }

        private void ddlSaveExisting_Click(object sender, RibbonControlEventArgs e)
        {
            DataRoomInformation2 dr = (sender as RibbonGallery).SelectedItem.Tag as DataRoomInformation2;
            AppGlobals.officeGlobals.CTXConnection(AppGlobals.officeGlobals.GetSearchURL(dr.DataID, OfficeGlobals.SearchURLMode.Save), DialogAction.SearchSave, dr, new List<string>());
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base class then handles the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
