/*
 * Handles the add-in's Word ribbon commands. ImportDocument asks for a file and merges it into the
 * active document. It copies the file's top-level custom XML entries, shifts its numeric
 * content-control tags past the active document's control count, and appends a new section with
 * the same page setup, into which it inserts a saved copy. The other handlers read settings from
 * AppGlobals.officeGlobals and document properties to open web pages. One of them automates the
 * active document and then reloads the ribbon, the custom XML and the field pane for the returned
 * ID.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Web;
using Microsoft.Office.Tools.Ribbon;
using System.Reflection;
using SydeNia;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Office.Interop.Word;
using TorteDex;
using Microsoft.Office.Core;

namespace TorteDex
{
    public partial class wordRibbon : RibbonBase
    {
        /// <summary>
        /// Every exception from the steps below reaches the single outer catch, which shows one
        /// generic message; nothing already changed in either document is rolled back.
        /// </summary>
        public void ImportDocument()
        {
            try
            {

                // Ask for the document
                Microsoft.Office.Interop.Word.Document srcDoc = null;
                // Captured before Documents.Open, so it refers to the document that was active
                // when the command ran.
                Microsoft.Office.Interop.Word.Document destDoc = TorteDex.Globals.ThisAddIn.Application.ActiveDocument;
                string selectedPath = string.Empty;
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    var retVal = dlg.ShowDialog();
                    if (retVal == System.Windows.Forms.DialogResult.OK)
                    {
                        // Open takes the path as a ref object, and selectedPath keeps the string
                        // so its extension can be reused for the temporary copy.
                        object path = selectedPath = dlg.FileName;
                        srcDoc = TorteDex.Globals.ThisAddIn.Application.Documents.Open(ref path, ConfirmConversions: false, ReadOnly: false, AddToRecentFiles: true);
                    }
                    else
                    {
                        // User pressed escape
                        return;
                    }
                }

                if (srcDoc != null)
                {
                    CustomXMLPart srcCustomXml = TBGlobal.GetCustomXmlPart(srcDoc);
                    CustomXMLPart destCustomXml = TBGlobal.GetCustomXmlPart(destDoc);

                    CustomXMLNode srcRoot = srcCustomXml.SelectSingleNode("*");
                    CustomXMLNode destRoot = destCustomXml.SelectSingleNode("*");

                    // Each child is added under the destination root as an element with only its
                    // base name, namespace and text, so attributes and grandchildren are not
                    // carried over, and same-named entries end up side by side.
                    foreach (CustomXMLNode node in srcRoot.ChildNodes)
                    {
                        destCustomXml.AddNode(destRoot, node.BaseName, node.NamespaceURI, null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, node.Text);
                    }

                    // Gathers the content-control collections from every header and footer range
                    // in each section, then from the main body, so tags in all of these stories
                    // get renumbered.
                    List<ContentControls> contentControls = new List<ContentControls>();
                    foreach (Section section in srcDoc.Sections)
                    {
                        foreach (HeaderFooter header in section.Headers)
                        {
                            Range headerRange = header.Range;
                            contentControls.Add(headerRange.ContentControls);
                        }

                        foreach (HeaderFooter footer in section.Footers)
                        {
                            Range footerRange = footer.Range;
                            contentControls.Add(footerRange.ContentControls);
                        }
                    }

                    contentControls.Add(srcDoc.ContentControls);

                    // Offset taken before anything is inserted. For example, if the destination
                    // holds 4 controls, a source tag of "2" becomes "6".
                    int invID = destDoc.ContentControls.Count;
                    foreach (ContentControls cc in contentControls)
                    {
                        foreach (ContentControl i in cc)
                        {
                            int number = 0;
                            // Tags that are not integers, including null tags, fail TryParse and
                            // are left unchanged.
                            if (int.TryParse(i.Tag, out number))
                                i.Tag = (number + invID).ToString();
                        }
                    }

                    // A range over the last character of the destination's content, so the break
                    // and the new section are placed at the end of the document.
                    object start = destDoc.Content.End - 1;
                    object end = destDoc.Content.End;

                    Microsoft.Office.Interop.Word.Range wRange = destDoc.Range(ref start, ref end);
                    wRange.InsertAfter(string.Empty);

                    // add a page break
                    wRange.InsertBreak();

                    // Create a new section
                    var destHeaderFooter = wRange.Sections.Add();

                    // Copy all page setups
                    var propertyInfos = typeof(PageSetup).GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
                    // Only writable properties are copied, and each one sits in its own try, so a
                    // value Word refuses does not stop the remaining properties from being copied.
                    foreach (var propertyInfo in propertyInfos)
                    {

                        // Not interested if we cant write to this property
                        if (!propertyInfo.CanWrite)
                        {
                            continue;
                        }

                        try
                        {
                            // Get the value from our source doc
                            var sourceValue = propertyInfo.GetValue(srcDoc.PageSetup, null);

                            // Set the value on our destination doc
                            propertyInfo.SetValue(destHeaderFooter.PageSetup, sourceValue, null);
                        }
                        catch
                        {
                            // Something went wrong
                        }
                    }

                    // Retargets to the new section's range so that InsertFile places the source
                    // content there and not at the old document end.
                    wRange = destHeaderFooter.Range;
                    // The open srcDoc, with its renumbered tags, is written to a temporary copy that
                    // is inserted; the original file is left untouched and the copy removed afterwards.
                    string tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + System.IO.Path.GetExtension(selectedPath));
                    srcDoc.SaveAs2(tempPath, srcDoc.SaveFormat, AddToRecentFiles: false);
                    wRange.InsertFile(tempPath);

                    object docSaveAs = false;
                    // Closing with false discards the renumbered tags from the chosen file. The
                    // temporary copy is deleted only after it has been inserted and the source
                    // closed.
                    srcDoc.Close(ref docSaveAs);
                    System.IO.File.Delete(tempPath);
                }
            }
            catch
            {
                MessageBox.Show("Document merge failed. Please contact Galtenia for assistance", "Galtenia error");
            }
        }


        private void btnOpenCTX_Click(object sender, RibbonControlEventArgs e)
        {
            OpenCTX();
        }

        private void btnImport_Click(object sender, RibbonControlEventArgs e)
        {
            ImportDocument();
        }

        private void btnLanguage_Click(object sender, RibbonControlEventArgs e)
        {
            frmInsertLanguage frm = new TorteDex.frmInsertLanguage();
            frm.Show();
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            // The validation runs on a thread-pool thread through the delegate's BeginInvoke, so
            // this message box appears while it is still working.
            Action act = () => { TBGlobal.ValidateDocument(); };
            act.BeginInvoke(null, null);
            MessageBox.Show("Validating fields...", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnEditForm_Click(object sender, RibbonControlEventArgs e)
        {
            // Stays 0 when the property cannot be read or converted, because those exceptions are
            // swallowed.
            int applicationId = 0;
            try
            {
                applicationId = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActiveDocument));
            }
            catch { }

            // After the message and log entry, the handler still goes on to build and open the
            // URL.
            if (applicationId == 0)
            {
                MessageBox.Show("Error with Edit Form Click Unable to read EWSID", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AppGlobals.officeGlobals.Logger("Error with Edit Form Click Unable to read EWSID", "", "wordRibbon.btnEditForm_Click", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }


            try
            {
                // The query string comes from the shared settings: the default company ID and the
                // cached application ID.
                string url = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + @"/EditApplication.aspx?companyid=" + AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&applicationid=" + AppGlobals.officeGlobals.CachedTBApplicationID.ToString();


                // Process.Start opens the URL with the shell, and the using only releases the
                // returned Process handle; a null result is also fine inside using.
                using (Process p = Process.Start(url))
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error with Edit Form Click " + ex.Message, "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                AppGlobals.officeGlobals.Logger("Error with Edit Form Click " + ex.Message, ex.StackTrace, "wordRibbon.btnEditForm_Click", false, false, true, OfficeGlobals.ErrorType.MinorError);
            }

        }

        private void ddlAutomate_Click(object sender, RibbonControlEventArgs e)
        {
            int templateId = -1;
            int languageId = 0;
            // The gallery item's tag is read through dynamic and turned into a string to test its
            // form.
            string selectedTag = ((dynamic)(sender as RibbonGallery).SelectedItem.Tag).ToString();
            // A tag such as "T|3" yields languageId 3 and leaves templateId at -1. Replace removes
            // every "T|", and text that does not parse falls back to 0.
            if (selectedTag.StartsWith("T|"))
            {
                languageId = selectedTag.Replace("T|", "")
                    .ToIntOrNullToDefault(0);
            }
            else
            {
                // Any other tag is converted to int at runtime through dynamic, and languageId
                // stays 0.
                templateId = ((dynamic)(sender as RibbonGallery).SelectedItem.Tag);
            }
            // The returned ID is passed both to LoadTB and to TBGlobal.LoadXML, so both reload
            // state for the same automated document.
            int ID = AppGlobals.officeGlobals.AutomateDocument(Globals.ThisAddIn.Application.ActiveDocument, templateId, languageId);
            bool hasAutoSign = AppGlobals.officeGlobals.ExtractProperties("HasAutoSign", Globals.ThisAddIn.Application.ActiveDocument)
                .ToBooleanOrNullToDefault(false);

            this.LoadTB(AppGlobals.officeGlobals.IsAuthor, CachedEWSSetting.ToIntOrNullToDefault(0), hasAutoSign, ID, true);

            TBGlobal
             .LoadXML(ID);
            // The document is saved after the reload and before the field pane is refreshed by
            // calling its click handler with null arguments.
            Globals.ThisAddIn.Application.ActiveDocument.Save();

            btnAddFieldHome_Click(null, null);
        }

        private void btnQuestionnaire_Click(object sender, RibbonControlEventArgs e)
        {
            string url = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + @"/editclaimtabbed.aspx?companyid=" + AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + "&applicationid=" + AppGlobals.officeGlobals.CachedTBApplicationID.ToString();

            using (Process p = Process.Start(url))
            {
            }
        }

        private void btnConnection_Click(object sender, RibbonControlEventArgs e)
        {
            // Hides the not-enabled group first, then opens the options through that button's own
            // handler.
            AppGlobals.officeGlobals.SetVisible(grpNotEnabled, false);
            btnOptions_Click(null, null);
        }

        private void btnDocumentSettings_Click(object sender, RibbonControlEventArgs e)
        {
            // This read is outside any try, so a failed conversion leaves the handler with an
            // exception.
            int documentId = Convert.ToInt32(AppGlobals.officeGlobals.ExtractProperties("EWSID", Globals.ThisAddIn.Application.ActiveDocument));

            string url = AppGlobals.officeGlobals.GalteniaCTX_WebRoot + @"/DocumentManagement.aspx?DocumentID=" + documentId.ToString() + @"&companyid=" + AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID.ToString() + @"&ctxoformat=true";

            AppGlobals.officeGlobals
                .CTXConnection(url, default(DialogAction), null, new List<string>(), false, true, null, false);
        }
    }
}
