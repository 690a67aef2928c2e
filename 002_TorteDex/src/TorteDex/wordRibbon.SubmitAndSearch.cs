/*
 * Handles two Word ribbon buttons: submitting content and opening a search. Submit reads the
 * clicked button's Tag; for a normal text selection it passes the Tag to a selected-text dialog,
 * otherwise to SubmitDocument, and refreshes the ribbon and lists only when that step succeeds.
 * Search checks the Tag and its DataID before opening the search explorer, logging a critical
 * error otherwise.
 */
using System;
using Office = Microsoft.Office.Core;
using Word = Microsoft.Office.Interop.Word;
using SydeNia;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Office.Tools.Ribbon;


namespace TorteDex {
    public partial class wordRibbon : RibbonBase {
        private void btnSubmit_Click(object sender, RibbonControlEventArgs e) {
            dynamic theTag = (sender as RibbonButton).Tag;
            // Any other selection type, such as an insertion point, goes to SubmitDocument instead
            // of the dialog.
            if (Globals.ThisAddIn.Application.Selection.Type == Word.WdSelectionType.wdSelectionNormal) {
                using (frmSelectedText _frmSelectedText = new frmSelectedText()) {
                    _frmSelectedText.Application = theTag;
                    // Any result other than OK, including cancel, returns before the refresh.
                    if (_frmSelectedText.ShowDialog() != DialogResult.OK) {
                        return;
                    }
                }
            }
            else {
                if(!AppGlobals.officeGlobals.SubmitDocument(theTag)) {
                    return;
                }
            }
            // Reached only after the dialog returned OK or SubmitDocument returned true.
            ForceRefresh();
            RefreshLists(true);
        }

        private void btnSearch_Click(object sender, RibbonControlEventArgs e) {
            try {
                if (((RibbonButton)sender).Tag != null) {
                    dynamic theTag = ((RibbonButton)sender).Tag;
                    // A DataID of zero is logged as an error rather than opened.
                    if (theTag.DataID != 0) {
                        OpenSearchExplorer(theTag, DataRoomList);
                    }
                    else {
                        AppGlobals.officeGlobals.Logger("RibbonButton Tag is 0", "", "wordRibbon.btnSearch_Click", true, false, true, OfficeGlobals.ErrorType.CriticalError);
                    }
                }
                else {
                    AppGlobals.officeGlobals.Logger("RibbonButton Tag is NULL", "", "wordRibbon.btnSearch_Click", true, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            }
            catch (System.Exception ex) {
                // Any exception from the checks or from opening the explorer is logged here
                // instead of leaving the click handler.
                AppGlobals.officeGlobals.Logger("Error Opening Search : " + ex.Message, ex.StackTrace, "wordRibbon.btnSearch_Click", true, false, true, OfficeGlobals.ErrorType.CriticalError);
            }
        }
    }
}
