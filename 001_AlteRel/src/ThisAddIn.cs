using System;
using SydeNia;
using Excel = Microsoft.Office.Interop.Excel;

namespace AlteRel
{
    /// <summary>
    /// The Excel add-in. Startup signs in through SydeNia (AddinLoad) and then loads the ribbon
    /// (FullRibbonLoad); activating a workbook reloads its buttons and drafting note, closing one
    /// closes its panes, and Shutdown closes the add-in in SydeNia.
    /// </summary>
    public sealed partial class ThisAddIn
    {
        /// <summary>
        /// A static gate checked at the top of ThisAddIn_WorkbookActivate; SydeNia turns it off
        /// through SetActivateWindow while its own windows open workbooks.
        /// </summary>
        public static bool AllowActivateWindow = true;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            AppGlobals.officeGlobals.Logger("ThisAddin_Startup", "", "ThisAddin.ThisAddin_Startup", false, false, false, OfficeGlobals.ErrorType.MinorError);
            try
            {
                // With no workbook open the ribbon loads in no-sheet mode, with saving disabled.
                StartUpProcedure(Application.ActiveWorkbook == null);

                // Drafting notes that failed to open before the ribbon was ready are opened now,
                // and the list is cleared so they are not opened a second time.
                if (Globals.Ribbons.AlteRelRibbon.FailedNotesToOpen.Count > 0)
                {
                    foreach (DraftingNotesObject drafting in Globals.Ribbons.AlteRelRibbon.FailedNotesToOpen)
                    {
                        TaskPaneController.CreateDraftingNoteControl(drafting.Contents, drafting.DocInfo, this);
                    }
                    Globals.Ribbons.AlteRelRibbon.FailedNotesToOpen.Clear();
                }
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("ThisAddin_Startup : " + er.Message, er.StackTrace, "ThisAddin.ThisAddIn_Startup", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Signs in through SydeNia, which keeps Excel's Application for its document calls, then
        /// starts the ribbon's full load. Errors are logged and not rethrown.
        /// </summary>
        private void StartUpProcedure(bool noSheetMode)
        {
            try
            {
                AppGlobals.officeGlobals.AddinLoad(OfficeGlobals.OfficeAppType.Excel, Application);
                Globals.Ribbons.AlteRelRibbon.FullRibbonLoad(Environment.StackTrace, true, "", "", noSheetMode);
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("StartupProcedure : " + er.Message, er.StackTrace, "ThisAddin.StartUpProcedure", false, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            // Exceptions are swallowed so Excel's shutdown is never interrupted.
            try
            {
                AppGlobals.officeGlobals.CloseAddin();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the workbook's site and document IDs and loads the ribbon buttons for them, then
        /// its drafting note. Does nothing while AllowActivateWindow is false.
        /// </summary>
        private void ThisAddIn_WorkbookActivate(Excel.Workbook Wb)
        {
            if (!AllowActivateWindow)
            {
                return;
            }
            try
            {
                string existingCompanyID = AppGlobals.officeGlobals.ExtractProperties("CompanyID", Wb);
                string docIDSetting = AppGlobals.officeGlobals.ExtractProperties("EWSID", Wb);
                string extractedAdmincoGuid = AppGlobals.officeGlobals.ExtractProperties("AdminCoGUID", Wb);

                Globals.Ribbons.AlteRelRibbon.LoadRibbonButtons(Environment.StackTrace, existingCompanyID, docIDSetting, extractedAdmincoGuid);
                AppGlobals.LoadDraftingNote(Wb, this);
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error WorkbookActivate : " + er.Message, er.StackTrace, "ThisAddIn.ThisAddIn_WorkbookActivate", false, false, false, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Hides the tree panes, forgets the closing workbook's pane, and with the last workbook
        /// closing turns off saving and the profile.
        /// </summary>
        private void ThisAddIn_WorkbookBeforeClose(Excel.Workbook Wb, ref bool Cancel)
        {
            try
            {
                Globals.Ribbons.AlteRelRibbon.CloseAllTreeViewPanels(false);

                string workbookName = Wb.FullName;
                if (Globals.Ribbons.AlteRelRibbon.TreeViewPanels.ContainsKey(workbookName))
                {
                    Globals.Ribbons.AlteRelRibbon.TreeViewPanels.Remove(workbookName);
                }

                // The count still includes the workbook being closed.
                if (!(Application.Workbooks.Count > 1))
                {
                    Globals.Ribbons.AlteRelRibbon.DisableSave();
                    Globals.Ribbons.AlteRelRibbon.DisableProfile();
                }
            }
            catch (Exception er)
            {
                AppGlobals.officeGlobals.Logger("Error WorkbookBeforeClose : " + er.Message, er.StackTrace, "ThisAddIn.ThisAddIn_WorkbookBeforeClose", false, false, false, OfficeGlobals.ErrorType.MinorError);
            }
        }

        #region VSTO generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
            this.Application.WorkbookActivate += new Excel.AppEvents_WorkbookActivateEventHandler(ThisAddIn_WorkbookActivate);
            this.Application.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(ThisAddIn_WorkbookBeforeClose);
        }

        #endregion
    }
}
