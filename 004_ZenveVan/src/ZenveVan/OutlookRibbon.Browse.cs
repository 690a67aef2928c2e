/*
 * Handles the ribbon's browse actions: it reloads lists on a background thread, opens a list
 * item's edit page, and shows or hides the task pane that holds a data room tree view. Browse
 * buttons and galleries read a DataRoomInformation2 from a control's Tag and pass it to the
 * private OpenTreeView. The oTaskPane field goes to TaskPaneController by ref, so the controller
 * can set the pane that CloseAllTreeViewPanels later hides or disposes. Exceptions are caught and
 * logged rather than passed to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Office.Tools.Ribbon;
using SydeNia;
using System.Collections.Concurrent;
using System.Threading;

namespace ZenveVan
{
    public partial class OutlookRibbon : RibbonBase
    {
        /// <summary>
        /// When true, ddlLinks_Click opens the item through CTXConnection with ctxoformat=true;
        /// otherwise it hands the URL to Process.Start.
        /// </summary>
        public bool defaultInternalBrowser = false;
        public int EnabledTrees = 0;
        object thisLockAll = new Object();

        /// <summary>
        /// Starts null and is only assigned through the ref argument in OpenTreeView.
        /// </summary>
        Microsoft.Office.Tools.CustomTaskPane oTaskPane = null;

        private System.ComponentModel.IContainer components = null;

        public OutlookRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void RefreshLists()
        {
            // LoadLists runs on its own thread so the ribbon is not blocked. The try/catch sits
            // inside the lambda because an unhandled exception on a worker thread ends the
            // process.
            Thread myThread = new Thread(() =>
            {
                try
                {
                    LoadLists(false);
                }
                catch (Exception ex)
                {
                    AppGlobals.officeGlobals.Logger("Error RefreshLists " + ex.Message, ex.StackTrace, "OutlookRibbon.RefreshLists", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            });

            // The apartment state must be set before Start, or SetApartmentState throws.
            myThread.SetApartmentState(ApartmentState.STA);
            myThread.Start();
        }

        private void btnConnection_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Hides the not-enabled group, then shows the options dialog through its handler
                // with null arguments.
                AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
                this.btnOptions_Click(null, null);     
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger(ex.Message, ex.StackTrace, "OutlookRibbon.btnConnection_Click", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public void ddlLinks_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Tag is dynamic, so ItemID is bound at run time; if the Tag lacks that member,
                // the binder throws and the catch below logs it.
                dynamic itemid = (sender as RibbonControl).Tag;
          
                SydeNia.GalteniaCTXDataService.MatterInformation[] validTransactions = AppGlobals.officeGlobals.GetRunningTransactions(itemid.ItemID);
                string returnID = "";
                // Only the first running transaction is used. For example, DataID 42 gives
                // "&ReturnID=42&ListItemTransaction=true". With no transactions, returnID stays
                // empty.
                if (validTransactions != null && validTransactions.Count() > 0)
                {
                    returnID = String.Format("&ReturnID={0}&ListItemTransaction=true", validTransactions[0].DataID);
                }

                if (defaultInternalBrowser)
                {
                    string strPath = String.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, itemid.ItemID, returnID);
                    AppGlobals.officeGlobals.CTXConnection(strPath, default(DialogAction), null, new List<string>(), false, true, null, false);
                }
                else
                {
                    string strPath = String.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, itemid.ItemID, returnID);
                    // Disposing the Process object only releases its handle; the started program
                    // keeps running.
                    using (Process proc = Process.Start(strPath))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("List Error : " + ex.Message, ex.StackTrace, "OutlookRibbon.ddlLinks_Click", true, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public void OpenTreeView(int ApplicationID, int FolderID)
        {
            // Opens the pane only when exactly one data room has this DataID; no match or a
            // duplicate ID does nothing.
            var current = (DataRoomList as List<SydeNia.GalteniaCTXDataService.DataRoomInformation2>).Where(x => x.DataID == ApplicationID);
            if (current != null && current.Count() == 1)
            {
                OpenTreeView(current.First(), FolderID);
            }
        }

        private void OpenTreeView(SydeNia.GalteniaCTXDataService.DataRoomInformation2 dataRoomInfo, int FolderID = 0)
        {
            try
            {
                TaskPaneController c = new TaskPaneController();
                // Button and gallery handlers leave FolderID at its default of 0.
                c.OpenTreeViewPane(ref oTaskPane, Globals.ThisAddIn, dataRoomInfo, FolderID, true);              
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("OpenTreeView Error " + ex.Message, ex.StackTrace, "OutlookRibbon.OpenTreeView", true, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        public void CloseAllTreeViewPanels(bool dispose = false)
        {
            try
            {
                TaskPaneController c = new TaskPaneController();
                // The TaskPaneController created above is not used here; this method only hides
                // the pane and may dispose it.
                oTaskPane.Visible = false;

                if (dispose)
                    oTaskPane.Dispose();
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error closing all tree panes: " + ex.Message, ex.StackTrace, "OutlookRibbon.CloseAllTreeViewPanels", false, false, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void btnHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            // The as cast gives null if the Tag is not a DataRoomInformation2. That null is still
            // passed on, and any exception it causes in OpenTreeView is logged there.
            var current = (sender as RibbonButton).Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2;
            OpenTreeView(current);
        }

        private void btnTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var current = (sender as RibbonButton).Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2;
            OpenTreeView(current);
        }

        private void ddlTabBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            // Gallery handlers take the data room from the selected item's Tag, not from the
            // gallery's own Tag.
            var current = (sender as RibbonGallery).SelectedItem.Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2;
            OpenTreeView(current);
        }

        private void ddlHomeBrowse_Click(object sender, RibbonControlEventArgs e)
        {
            var current = (sender as RibbonGallery).SelectedItem.Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2;
            OpenTreeView(current);
        }
    }
}
