/*
 * Files the open Office document into a GalteniaCTX data room record and reports success as a
 * bool. Settings come from the integration XML, and the file extension is normalised per
 * application. Then either the whole job is handed to OpenBlankSubmission, or a save dialog
 * collects classification and a copy is saved to the cache. In the second case the code builds the
 * field list, creates the record with AddNewClaim and uploads the cached file to get an ewsId. It
 * then stamps properties, re-saves, pushes the file bytes with UpdateEWSItem, and may open the
 * record page or start automation. The order matters: the ewsId from the upload feeds both the
 * property stamping and the final data update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Windows.Controls;
using System.Reflection;
using System.Dynamic;
using System.Linq;
using System.Net.Mail;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Linq;

using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Outlook = Microsoft.Office.Interop.Outlook;

using System.Xml.Xsl;

using SydeNia.GalteniaCTXDataService;


namespace SydeNia
{
    public partial class OfficeGlobals
    {

        /// <summary>
        /// Files the active Office document: gathers classification, saves a local copy, creates
        /// the record, uploads the file, stamps properties and may open the record page. Returns
        /// false on cancel or on a failed cache save, upload or data update; a failed record
        /// creation or any caught exception is logged and also returns false.
        /// </summary>
        public bool SubmitDocument(dynamic app, object ActiveDocument = null, bool IsClause = false)
        {
            // Callers may pass the document explicitly; otherwise the active one is resolved, so
            // every later helper works on the same object.
            if (ActiveDocument == null) ActiveDocument = GetActiveDocument();

            try
            {

                // The splash form lives for the whole submission, and the using block disposes it
                // on every path out, including the early returns inside it.
                using (var splashform = new frmSplash(this))
                {
                    // This XML drives the taxonomy settings below and also the BrowserWord and
                    // EnableInternalEditItem switches near the end.
                    System.Xml.XmlDocument xmlSubmitSettings = ExtractIntegrationXML(app);


                    Int32 TaxonomyID = 0;
                    Int32 CurrentTaxonomyEntry = 0;
                    Int32 EmailTaxonomyEntry = 0;
                    bool HasEmailTaxonomyField = false;
                    string EmailField = "";
                    bool onlyShowMatterOnEmail = false;
                    bool onlyShowRepeaterOnEmail = false;

                    // All seven values are out parameters, so the defaults above are replaced by
                    // whatever ExtractTaxonomySettings assigns; a TaxonomyID below 1 later skips
                    // the taxonomy field mapping.
                    ExtractTaxonomySettings(xmlSubmitSettings, out TaxonomyID, out CurrentTaxonomyEntry, out EmailTaxonomyEntry, out HasEmailTaxonomyField, out EmailField, out onlyShowMatterOnEmail, out onlyShowRepeaterOnEmail);

                    splashform.Show();
                    splashform.Refresh();

                    splashform.UpdateSplash("Getting document properties");
                    string filename = GetDocumentName(ActiveDocument);
                    string fileFullPath = "";
                    // Path.GetExtension returns an empty string when the name has no extension,
                    // and the per-application blocks below replace that with a default.
                    string extension = Path.GetExtension(filename);


                    bool isExcel = false;

                    // Legacy binary extensions map to their Open XML forms, so "Report.doc" yields
                    // ".docx" and the cached copy and later save use that; the comparison ignores
                    // case, so ".DOC" maps too.
                    if (OfficeApp == OfficeAppType.Word)
                    {
                        if (extension.ToStringOrNullToDefault("") == "")
                            extension = ".docx";

                        if (extension.Equals(".doc", StringComparison.CurrentCultureIgnoreCase))
                            extension = ".docx";

                    }

                    // Excel gets the same mapping and is also flagged, because the save-first
                    // check below applies to workbooks alone.
                    if (OfficeApp == OfficeAppType.Excel)
                    {
                        isExcel = true;

                        if (extension.ToStringOrNullToDefault("") == "")
                            extension = ".xlsx";

                        if (extension.Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                            extension = ".xlsx";
                    }

                    if (OfficeApp == OfficeAppType.Powerpoint)
                    {
                        if (extension.ToStringOrNullToDefault("") == "")
                            extension = ".pptx";

                        if (extension.Equals(".ppt", StringComparison.CurrentCultureIgnoreCase))
                            extension = ".pptx";
                    }

                    // Cleared later for Word template types, which are then saved in place instead
                    // of saved to the cached path.
                    bool isSaveAs = true;

                    // Set when the dialog returns SaveAndAutomate; it suppresses opening the
                    // record page and triggers AutomateDocument at the end.
                    bool automateOnClose = false;

                    // Both start empty; the save dialog fills them, and the skip-taxonomy branch
                    // returns before they are used.
                    Dictionary<string, List<string>> _filings = new Dictionary<string, List<string>>();
                    List<TaxonomyEntry> TaxonomiesExistingItems = new List<TaxonomyEntry>();
                    // For workbooks, when the document management helper is installed and either
                    // the full path lies in its temp folder or GetDocumentSaved reports true, the
                    // user is asked to save first and submission stops.
                    if (isExcel && OpenTextDMInstalled() && (GetDocumentFullName(ActiveDocument).ToString().ToLower().Contains("\\opentext\\dm\\temp\\") || GetDocumentSaved(ActiveDocument)))
                    {

                        MessageBox.Show("Your Document Management system requires you to save this file before submitting to GalteniaCTX!", "GalteniaCTX");


                        return false;
                    }

                    // The splash is hidden before any modal dialog and shown again once the dialog
                    // has closed.
                    splashform.Hide();
                    // The permission is read from app viewed as DataRoomInformation2 and is passed
                    // to the save dialog to control taxonomy management.
                    var AllowManageTaxonomy = (app as DataRoomInformation2).UserPermisions.Contains("AllowManageTaxonomy");

                    // When taxonomy submission is skipped, OpenBlankSubmission does all the work
                    // with an empty full path, and its result is returned directly.
                    if (SkipTaxonomySubmission)
                    {

                        // With the title override on in Word, a macro writes the title into a
                        // temporary custom property. That property is read, then deleted, and
                        // replaces the file name when it is non-empty.
                        if (OfficeApp == OfficeAppType.Word && app.OfficeTitleOverride)
                        {
                            try
                            {
                                RunMacro((OfficeApplicationObject as Word.Application).Application, new object[] { "SaveWorksiteTitleToProperty" });

                                var filenamesut = ExtractProperties("GalteniaWorksiteTitle", ActiveDocument);
                                DeleteDocumentCustomProperty("GalteniaWorksiteTitle", ActiveDocument);

                                if (filenamesut != null && filenamesut != "")
                                {
                                    filename = filenamesut;
                                }
                            }
                            catch (Exception UseTitleException)
                            {
                                // A failing macro is only logged; the original document name is
                                // kept and submission continues.
                                Logger("Suspect SaveWorksiteTitleToProperty macro not available.  " + UseTitleException.Message, UseTitleException.StackTrace, "AppGlobals.SubmitDocument", false, true, false, ErrorType.CriticalError);
                            }
                        }

                        string questionFieldName = "";
                        string answerFieldName = "";
                        // The clause question and answer field names for this data room are looked
                        // up and handed on to the blank submission.
                        GetDataRoomClauseField((app as DataRoomInformation2).DataID, out questionFieldName, out answerFieldName);

                        return OpenBlankSubmission(filename, extension, fileFullPath, ActiveDocument, IsClause, GalteniaCTX_DefaultCompanyID, app as DataRoomInformation2, questionFieldName, answerFieldName, DialogAction.Submit);


                    }
                    else
                    {
                        // The dialog is seeded with the taxonomy settings and the empty
                        // existing-items list; after ShowDialog the chosen items, filings and file
                        // name are read back from it.
                        using (var f1 = new frmSaveToCache(app, "Save", "Submit file to GalteniaCTX", AllowManageTaxonomy, this))
                        {
                            f1.TaxonomyID = TaxonomyID;
                            f1.ApplicationID = app.DataID;
                            f1.CurrentTaxonomyEntry = CurrentTaxonomyEntry;
                            f1.SelectedExistingItems = TaxonomiesExistingItems;
                            f1.DataRoomLists = DataRoomList;

                            f1.ShowDialog();


                            // Any other result, such as a cancel, ends the submission with false.
                            if (f1.ResultOfDialog == SubmissionResultType.Save || f1.ResultOfDialog == SubmissionResultType.SaveAndAutomate)
                            {

                                TaxonomiesExistingItems = f1.SelectedExistingItems;
                                _filings = f1.Filings;

                                // The user's chosen name loses its extension, so the extension
                                // normalised above is the one passed to SaveFileToCache.
                                filename = Path.GetFileNameWithoutExtension(f1.FileName);

                                string errmsg = "";
                                fileFullPath = SaveFileToCache(filename, ActiveDocument, IsClause, extension, out errmsg);
                                // SaveFileToCache reports failure through a non-empty errmsg
                                // rather than through its return value.
                                if (errmsg != "")
                                {
                                    Logger("Error Saving File To Cache :" + errmsg, "", "AppGlobals.SubmitDocument", true, true, false, ErrorType.CriticalError);
                                    return false;
                                }

                                if (f1.ResultOfDialog == SubmissionResultType.SaveAndAutomate)
                                {
                                    automateOnClose = true;
                                }

                            }
                            else
                            {
                                return false;
                            }

                        }


                    }



                    splashform.Show();

                    splashform.UpdateSplash("Saving document properties");
                    // The record name is taken from the cached path, so it matches the file that
                    // is actually stored.
                    filename = Path.GetFileNameWithoutExtension(fileFullPath);


                    List<FormFieldsKeyValuePairs> FieldsValues = new List<FormFieldsKeyValuePairs>();
                    // ItemName is always the first field sent to AddNewClaim.
                    FieldsValues.Add(new FormFieldsKeyValuePairs() { DatabaseField = "ItemName", value = filename });

                    // Taxonomy fields are mapped only when a taxonomy is configured and the dialog
                    // returned at least one item.
                    if (TaxonomyID >= 1)
                    {
                        if (TaxonomiesExistingItems != null && TaxonomiesExistingItems.Count >= 1)
                        {
                            // Snapshot refers to the same list object, so removing its first entry
                            // also removes it from TaxonomiesExistingItems.
                            List<TaxonomyEntry> Snapshot = TaxonomiesExistingItems;

                            if (Snapshot[0].PrimaryKVPS != null)
                            {
                                // With an email field configured and primary pairs present, those
                                // pairs join the record fields and the first entry is dropped,
                                // leaving only the rest for the repeater setup.
                                if (EmailField != "")
                                {
                                    if (Snapshot.Count >= 1 && Snapshot[0].PrimaryKVPS.Length >= 1)
                                    {

                                        FieldsValues.AddRange(Snapshot[0].PrimaryKVPS);

                                        Snapshot.Remove(Snapshot[0]);

                                    }
                                }


                            }

                            // Receives the remaining entries, the filings and the same
                            // FieldsValues list that is later sent to AddNewClaim.
                            SetupRepeaterFields(app, xmlSubmitSettings, TaxonomyID, EmailTaxonomyEntry, _filings, Snapshot, FieldsValues);
                        }
                    }

                    splashform.UpdateSplash("Submitting document Profile");
                    DataRoomItemInformation itemInfo = null;
                    string errorMessage = "";

                    // On success, itemInfo supplies the DataID used for the upload and the record
                    // page, and RunningMatters for the return link.
                    if (AddNewClaim(app.DataID, FieldsValues.ToArray(), out itemInfo, out errorMessage))
                    {
                        splashform.UpdateSplash("Saving Document Location");

                        int ewsId = 0;
                        // Uploads the cached file against the new record's DataID and returns the
                        // ewsId that the properties and UpdateEWSItem below depend on.
                        if (!UploadSupportingDocumentToListItemRetrievesDocument(false, new Byte[1], filename, fileFullPath, itemInfo.DataID, out errorMessage, out ewsId))
                        {
                            Logger("Error Processing Document (UploadSupportingDocumentToListItemRetrievesDocument) :" + errorMessage, "", "AppGlobals.SubmitDocument", true, true, false, ErrorType.CriticalError);

                            return false;
                        }

                        // Non-template documents get the ewsId, company GUID and company ID
                        // stamped as custom properties; templates skip this stamping and are saved
                        // in place instead.
                        if (!IsWordTemplateType(Path.GetExtension(GetDocumentFullName(ActiveDocument))))
                        {

                            splashform.UpdateSplash("Saving document properties");

                            UpdateDocumentCustomProperty("EWSID", ewsId.ToString(), ActiveDocument);

                            UpdateDocumentCustomProperty("AdminCoGUID", GalteniaCTX_CompanyGUID, ActiveDocument);

                            UpdateDocumentCustomProperty("CompanyID", GalteniaCTX_DefaultCompanyID.ToString(), ActiveDocument);
                        }
                        else
                        {
                            isSaveAs = false;
                        }

                        // Written only for clause submissions; bool.ToString stores the text
                        // "True".
                        if (IsClause)
                            UpdateDocumentCustomProperty("IsGalteniaClause", IsClause.ToString(), ActiveDocument);

                        // Marks the document as having unsaved changes before it is written out
                        // again below.
                        SetSavedState(ActiveDocument, false);




                        // Word saves through SaveAs2 in the format from GetSaveFormat, and
                        // PowerPoint saves as an Open XML presentation; other application types
                        // take no action in this branch.
                        if (isSaveAs)
                        {
                            object fileFullPathO = fileFullPath;
                            object plainText = GetSaveFormat(extension);
                            object missing = System.Type.Missing;
                            object state = false;

                            if (OfficeApp == OfficeAppType.Word)
                                (ActiveDocument as Word.Document).SaveAs2(ref fileFullPathO, ref plainText, ref missing, ref missing, ref state);

                            if (OfficeApp == OfficeAppType.Powerpoint)
                                (ActiveDocument as PowerPoint.Presentation).SaveAs(fileFullPath, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsOpenXMLPresentation, Microsoft.Office.Core.MsoTriState.msoTrue);

                        }
                        else
                        {
                            SaveDocument(ActiveDocument);
                        }


                        splashform.UpdateSplash("Submitting document data");
                        // FileShare.ReadWrite lets the file open even while the Office application
                        // still holds the document it just saved. The bytes, sized from FileInfo,
                        // become the content sent to the EWS item.
                        using (FileStream fs = new FileStream(fileFullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            byte[] fileData = new byte[new FileInfo(fileFullPath).Length];
                            fs.Read(fileData, 0, fileData.Length);

                            if (!UpdateEWSItem(fileData, ewsId, out errorMessage))
                            {
                                Logger("Error Processing Document (UploadEWSItem) :" + errorMessage, "", "AppGlobals.OpenBlankSubmission", true, true, false, ErrorType.CriticalError);

                                return false;
                            }
                        }


                        // The record page opens only when BrowserWord is exactly "True" and the
                        // user did not choose automation.
                        if (GetXmlSetting(xmlSubmitSettings, "BrowserWord", "False") == "True" && !automateOnClose)
                        {
                            splashform.UpdateSplash("Opening profile");


                            string returnIdText = "";

                            // When the new record has running matters, the first one's DataID
                            // becomes a return link, for example
                            // "&ReturnID=42&ListItemTransaction=true".
                            if (itemInfo.RunningMatters.Count() > 0)
                            {
                                returnIdText = string.Format("&ReturnID={0}&ListItemTransaction=true", itemInfo.RunningMatters[0].DataID);
                            }


                            // This setting chooses between the add-in's own browser, whose URL
                            // also gets ctxoformat=true, and the system default browser.
                            bool isInternalBrowser = GetXmlSetting(xmlSubmitSettings, "EnableInternalEditItem", "false").ToBooleanOrNullToDefault(false);


                            if (isInternalBrowser)
                            {
                                string url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, itemInfo.DataID, returnIdText);
                                CTXConnection(url, DialogAction.Default, null, new List<string>(), false, true, null, false);
                            }
                            else
                            {
                                string url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, itemInfo.DataID, returnIdText);
                                // Process.Start opens the URL through the shell, and any Process
                                // it returns is disposed at once.
                                using (System.Diagnostics.Process.Start(url))
                                {
                                }
                            }
                            
                        }
                        

                        // Automation runs last, after the record, the upload and the final save
                        // are all complete.
                        if (automateOnClose)
                            AutomateDocument(ActiveDocument as Word.Document, -1, 0);

                    }
                    else
                    {
                        // A failed record creation is logged and the method returns false.
                        Logger("Error Processing Document (AddNewClaim) :" + errorMessage, "", "AppGlobals.SubmitDocument", true, true, false, ErrorType.CriticalError);
                        return false;
                    }
                }


            }
            catch (Exception e)
            {
                // Any unexpected exception, including COM errors raised by Office, is logged with
                // its stack trace and turned into false.
                Logger("Error Processing Document (SubmitDocument Generic) :" + e.Message, e.StackTrace, "AppGlobals.SubmitDocument", true, true, false, ErrorType.CriticalError);
                return false;
            }
            return true;
        }
    }
}
