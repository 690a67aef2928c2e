#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using SydeNia;
using SydeNia.GalteniaCTXDataService;

namespace TorteDex {
    
    
    public partial class wordRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase {
        
        #region Events

        /// <summary>
        /// Handles the Click event of the ddlLinks control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonControlEventArgs" /> instance containing the event data.</param>
        public void ddlLinks_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                // The Tag is read dynamically, so a missing ItemID member or a sender that is not
                // a RibbonControl only fails at run time and lands in the catch below.
                dynamic selectedValue = (sender as Microsoft.Office.Tools.Ribbon.RibbonControl).Tag;

                //Get dataitem
                MatterInformation[] dataItems = AppGlobals.officeGlobals.GetRunningTransactions(selectedValue.ItemID);

                // Stays empty so the format placeholder adds nothing when no transaction is found,
                // e.g. "...&listitemid=42" instead of
                // "...&listitemid=42&ReturnID=7&ListItemTransaction=true".
                var returnID = "";

                // Only the first running transaction is used as the return target; with none, the
                // URL carries no ReturnID and the list item opens on its own.
                if (dataItems != null && dataItems.Count() > 0)
                    returnID = string.Format("&ReturnID={0}&ListItemTransaction=true", dataItems[0].DataID);

                // The built-in browser URL adds the ctxoformat and ctxomode flags; the external
                // browser URL omits them and is handed to the shell.
                if (defaultInternalBrowser)
                {
                    string selectedID =
                        string.Format(
                            "{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true&ctxomode=open",
                            AppGlobals.officeGlobals.GalteniaCTX_WebRoot,
                            AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID,
                            selectedValue.ItemID, returnID);

                    AppGlobals.officeGlobals.CTXConnection(selectedID, DialogAction.Default, null,
                        new List<string>(), false, true);
                }
                else
                {
                    string selectedID =
                        string.Format(
                            "{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}",
                            AppGlobals.officeGlobals.GalteniaCTX_WebRoot,
                            AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID,
                            selectedValue.ItemID, returnID);

                    // Process.Start with a URL opens the system's default browser; the handle is
                    // disposed at once because the browser process is not tracked.
                    using (var proc = System.Diagnostics.Process.Start(selectedID))
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or opening the link is logged instead of being thrown
                // back into the ribbon.
                AppGlobals.officeGlobals.Logger("List Error : " + ex.Message, ex.StackTrace, "wordRibbon.ddlLinks_Click",
                    true, true, false, OfficeGlobals.ErrorType.AccessError);
            }
        }

        private void btnSignRoute_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // An empty or null return URL is the only failure signal from the submission, so it
            // decides between opening the result and showing the error.
            var returnUrl = AppGlobals.officeGlobals.SubmitDocumentForSignatureRouting(UseAutoSign);
            if (!string.IsNullOrEmpty(returnUrl))
            {
                AppGlobals.officeGlobals.CTXConnection(returnUrl, DialogAction.Default, null,
                    new List<string>(), false, false);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("An error occurred submitting for signature",
                    "Error",
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the Click event of the btnCommentsHome control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonControlEventArgs" /> instance containing the event data.</param>
        private void btnCommentsHome_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // The review window is used only when the server is at least the checked version and
            // the user may review; otherwise the simpler comment dialog is the fallback.
            if (AppGlobals.officeGlobals.ServerVersionChecker("1.22.0215") &&
                AppGlobals.officeGlobals.CheckUserPermission("AllowReview"))
            {
                OpenReviewComments(CachedEWSSetting.ToIntOrNullToDefault());
            }
            else
            {
                var comment = "";
                var existing = "";

                // Without review permission the dialog opens with no existing comments, but the
                // user can still add one.
                if (AppGlobals.officeGlobals.CheckUserPermission("AllowReview"))
                    existing = AppGlobals.officeGlobals.GetComments(CachedEWSSetting.ToIntOrNullToDefault());

                // The new comment is saved only when the dialog reports confirmation through its
                // return value.
                if (AppGlobals.officeGlobals.Comments(out comment, existing))
                {
                    AppGlobals.officeGlobals.AddComment(CachedEWSSetting.ToIntOrNullToDefault(), comment);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCommentsTab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonControlEventArgs" /> instance containing the event data.</param>
        private void btnCommentsTab_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // Shares the Home tab behaviour; the sender and arguments are unused there, so passing
            // null is enough.
            btnCommentsHome_Click(null, null);
        }

        /// <summary>
        /// Handles the Click event of the btnValidateFields control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonControlEventArgs" /> instance containing the event data.</param>
        private void btnValidateFields_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            using (var dataForm = new frmFieldValidate())
            {
                //load tem data
                TBGlobal.LoadXML(AppGlobals.officeGlobals.CachedTBApplicationID);
                //set data
                dataForm.FormFieldsXml = TBGlobal.tbFormXML;

                dataForm.ShowDialog();
            }
        }

        /// <summary>
        /// Handles the Click event of the btnSaveExisting control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RibbonControlEventArgs" /> instance containing the event data.</param>
        private void btnSaveExisting_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            // The Tag is passed whole as the dialog's data item, and its DataID also selects the
            // matter for the search URL.
            dynamic selectedValue = (sender as Microsoft.Office.Tools.Ribbon.RibbonButton).Tag;
            AppGlobals.officeGlobals.CTXConnection(
                AppGlobals.officeGlobals.GetSearchURL(selectedValue.DataID, OfficeGlobals.SearchURLMode.Save),
                DialogAction.SearchSave, selectedValue,
                new List<string>(), false, true);
        }

        #endregion
    }
}

#pragma warning restore 1591
