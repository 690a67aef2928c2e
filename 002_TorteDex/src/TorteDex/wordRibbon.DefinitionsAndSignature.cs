/*
 * Ribbon click handlers for a Word add-in. One opens the user-signature web page for the default
 * company. One reads the term and content pairs that follow a paragraph containing "Definitions",
 * bookmarks each one and shows them in a form. One inserts the user's stored signature for the
 * company picked in a gallery.
 */
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using TorteDex;
using static TorteDex.AppGlobals;
using TorteDex.DefinitionForms;
using SydeNia;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorteDex
{
    public partial class wordRibbon : RibbonBase
    {
        private void btnEditSignature_Click(object sender, RibbonControlEventArgs e)
        {
            // The URL joins the web root with the default company ID. It opens with the Signature
            // action and an empty list, and is not shown as a dialog.
            var sURL = string.Format("{0}/usersignature.aspx?companyid={1}", officeGlobals.GalteniaCTX_WebRoot,                officeGlobals.GalteniaCTX_DefaultCompanyID); officeGlobals.CTXConnection(sURL, DialogAction.Signature, Globals.ThisAddIn.Application, new List<string>(), showAsDialog: false); }
        private void btnEditDefinitions_Click(object sender, RibbonControlEventArgs e)
        {
            Paragraph pDef = null;
            // Stops at the first paragraph whose text contains "Definitions" anywhere, not only as
            // a heading.
            foreach (Paragraph p in Globals.ThisAddIn.Application.ActiveDocument.Paragraphs)
            {
                if (p.Range.Find.Execute("Definitions"))
                {
                    pDef = p;
                    break;
                }
            }

            if (pDef == null)
            {
                MessageBox.Show("No definitions found"); return;
            }

            var lstDefinitions = new List<GalteniaDefinition>();
            var pCursor = pDef.Next();
            var i = 0;
            while (pCursor != null)
            {
                // "Seller: the party selling" gives Term "Seller" and Content " the party selling"
                // with the paragraph mark. A paragraph with no colon ends the scan.
                var arrTest = pCursor.Range.Text.Split(':');
                var sName = arrTest[0];
                if (arrTest.Length > 1)
                {
                    var sContent = arrTest[1];
                    // Bookmarks are numbered in scan order from zero, so the form can find each
                    // paragraph again as syserodef_0, syserodef_1 and so on.
                    var sBookmarkString = "syserodef_" + i++;
                    pCursor.Range.Bookmarks.Add(sBookmarkString);
                    lstDefinitions.Add(
                        new GalteniaDefinition { Term = sName, Content = sContent, BookMarkString = sBookmarkString }); pCursor = pCursor.Next();
                }
                else
                {
                    break;
                }
            }

            using (var frmDefinitions = new frmDefinitions())
            {
                frmDefinitions.Definitions = lstDefinitions;
                frmDefinitions.ShowDialog();
            }
        }

        private void ddlAddMySig_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    // The selected item's Tag holds the company ID and is converted to string at
                    // run time.
                    string sCompanyID = (dynamic)(sender as RibbonGallery).SelectedItem.Tag;
                    var sDocName = officeGlobals.GetDocumentName(Globals.ThisAddIn.Application.ActiveDocument);
                    var strBase64 = officeGlobals.GetUserSignatureBase64(sDocName, sCompanyID);
                    if (strBase64 != null && !string.IsNullOrWhiteSpace(strBase64))
                    {
                        officeGlobals.AddSignatureToDocument(strBase64, Globals.ThisAddIn.Application);
                    }
                    else
                    {
                        MessageBox.Show("No signature found", "Galtenia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception oE)
            {
                // Failures are logged with the stack trace, and the user sees only a generic
                // message.
                officeGlobals.Logger("Error inserting user signature in to document (2) " + oE.Message,
                    oE.StackTrace, "WordRibbon.btnSignAndSend_Click");
                MessageBox.Show("An error occurred. Please contact your administrator");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
