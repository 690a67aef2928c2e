/*
 * Uploads the active Office document to a claim or overwrites an existing server item, submits a
 * document for signature routing, and downloads assembled or supporting documents to open them
 * locally. The upload paths share one pattern: show a splash form, write the document to a cache
 * file through SaveFileToCache, read that file whole into a byte array, and send it through a
 * service call. Some paths then open a claim edit page, either through CTXConnection or in the
 * default browser, depending on settings in the integration XML. Downloads either open the bytes
 * in the Word host through OpenDocumentWord or write them to a cache or temp path and hand that
 * path to the shell. The OfficeApp host type chooses the branch at almost every step.
 */
using SydeNia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using SydeNia.GalteniaCTXDataService;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Web.Services.Protocols;
using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using MessageBox = System.Windows.Forms.MessageBox;
using SortDirection = SydeNia.GalteniaCTXDataService.SortDirection;

namespace SydeNia {
    public partial class OfficeGlobals {

        /// <summary>
        /// Creates a server item for the document under the claim and returns true when every step
        /// succeeds. It normalises the extension for the host and saves a cache copy. It creates
        /// the item to obtain an EWSID, then stamps EWSID, AdminCoGUID and CompanyID as custom
        /// properties. It saves again so the cache file carries those properties, then uploads the
        /// final bytes with UpdateEWSItem. Any failing step is logged and returns false.
        /// </summary>
        public bool SubmitDocumentToClaim(SydeNia.GalteniaCTXDataService.DataRoomItemInformation claim, object ActiveDocument, string DocumentName, bool OpenProfile) {
            int EWSID = 0;
            string clientGuid = GalteniaCTX_CompanyGUID;
            int companyId = GalteniaCTX_DefaultCompanyID;

            string Filename = GetDocumentName(ActiveDocument);
            string TempLocation = "";
            string Extension = System.IO.Path.GetExtension(Filename);

            bool XLSX = false;


            // For Word, an empty extension or the legacy ".doc" becomes ".docx", so "Report.doc"
            // is cached as "Report.docx". Extension is later handed to GetSaveFormat, so the saved
            // cache copy uses the newer format. Excel and PowerPoint follow the same rule below
            // with .xlsx and .pptx.
            if (OfficeApp == OfficeAppType.Word) {
                if (Extension.ToStringOrNullToDefault("") == "")
                    Extension = ".docx";

                if (Extension.Equals(".doc", StringComparison.CurrentCultureIgnoreCase))
                    Extension = ".docx";
            }
            // XLSX is set only in Excel and is read only by the OpenText check inside the splash
            // block.
            if (OfficeApp == OfficeAppType.Excel) {
                XLSX = true;
                if (Extension.ToStringOrNullToDefault("") == "")
                    Extension = ".xlsx";

                if (Extension.Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                    Extension = ".xlsx";
            }
            if (OfficeApp == OfficeAppType.Powerpoint) {
                if (Extension.ToStringOrNullToDefault("") == "")
                    Extension = ".pptx";

                if (Extension.Equals(".ppt", StringComparison.CurrentCultureIgnoreCase))
                    Extension = ".pptx";
            }



            using (frmSplash frm = new frmSplash(this)) {
                frm.Show();
                frm.Refresh();

                // In Excel with OpenText DM installed, submission stops with a message when the
                // workbook's full name lies under the OpenText temp folder or GetDocumentSaved
                // returns true. Returning from inside the using block still disposes the splash
                // form.
                if (XLSX && OpenTextDMInstalled() && (GetDocumentFullName(ActiveDocument).ToString().ToLower().Contains(@"\opentext\dm\temp\") || GetDocumentSaved(ActiveDocument))) {
                    MessageBox.Show("Your Document Management system requires you to save this file before submitting to GalteniaCTX!", "GalteniaCTX");
                    return false;
                }

                bool noNeedToSave = true;
                // Filename is replaced with the caller's DocumentName without its extension. The
                // earlier value only supplied Extension.
                Filename = System.IO.Path.GetFileNameWithoutExtension(DocumentName);
                string ErrorMessage = "";

                TempLocation = SaveFileToCache(Filename, ActiveDocument, false, Extension, out ErrorMessage);

                if (ErrorMessage != "") {
                    Logger("Error Saving File To Cache :" + ErrorMessage, "", "AppGlobals.SubmitDocumentToClaim", true, true, false, ErrorType.CriticalError);
                    return false;
                }

                // Creates the item on the server from the cache file at TempLocation. The EWSID it
                // returns is needed both for the property stamping and for UpdateEWSItem below.
                if (!UploadSupportingDocumentToListItemRetrievesDocument(false, new byte[1], Filename, TempLocation, claim.DataID, out ErrorMessage, out EWSID)) {
                    Logger("Error Processing Document (UploadSupportingDocumentToListItemRetrievesDocument) :" + ErrorMessage, "", "AppGlobals.SubmitDocumentToClaim", true, true, false, ErrorType.CriticalError);
                    return false;
                }

                // Template types, judged by the extension of the document's current full name, get
                // no properties. They are saved with SaveDocument instead of SaveAs to the cache
                // path.
                if (!IsWordTemplateType(System.IO.Path.GetExtension(GetDocumentFullName(ActiveDocument)))) {
                    frm.UpdateSplash("Saving document properties");
                    UpdateDocumentCustomProperty("EWSID", EWSID.ToString(), ActiveDocument);
                    UpdateDocumentCustomProperty("AdminCoGUID", clientGuid, ActiveDocument);
                    UpdateDocumentCustomProperty("CompanyID", companyId.ToString(), ActiveDocument);
                }
                else
                {
                    noNeedToSave = false;
                }

                // Marks the document as changed before the save below, so the save is not skipped
                // as a no-op.
                SetSavedState(ActiveDocument, false);


                // SaveAs to TempLocation overwrites the cache copy with the stamped document. Only
                // Word and PowerPoint are handled here, so in Excel the file uploaded below is the
                // copy SaveFileToCache wrote before the properties were stamped.
                if(noNeedToSave) {
                    object SaveName = TempLocation;
                    object FileFormat = GetSaveFormat(Extension);
                    object LockComments = Type.Missing;
                    object AddToRecentFiles = false;


                    if (OfficeApp == OfficeAppType.Word) {
                        Microsoft.Office.Interop.Word.Document doc = ActiveDocument as Microsoft.Office.Interop.Word.Document;

                        // Only FileName, FileFormat and AddToRecentFiles (false) are set. The
                        // Type.Missing held in LockComments fills every other optional parameter.
                        doc.SaveAs2(ref SaveName, ref FileFormat, ref LockComments, ref LockComments, ref AddToRecentFiles, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments, ref LockComments);
                    }

                    if (OfficeApp == OfficeAppType.Powerpoint) {
                        var doc = ActiveDocument as Microsoft.Office.Interop.PowerPoint.Presentation;
                        // The third argument of Presentation.SaveAs is EmbedTrueTypeFonts, so
                        // fonts are embedded in the cache copy.
                        doc.SaveAs(SaveName.ToString(), PowerPoint.PpSaveAsFileType.ppSaveAsDefault, Microsoft.Office.Core.MsoTriState.msoTrue);
                    }
                }
                else {
                    SaveDocument(ActiveDocument);
                }

                frm.UpdateSplash("Submitting document data");
                // FileShare.ReadWrite lets the read succeed while the host may still hold the
                // just-saved file open. The buffer is sized from FileInfo.Length and filled by a
                // single Read call.
                using (FileStream stream = new FileStream(TempLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    byte[] binFile = new byte[new FileInfo(TempLocation).Length];
                    stream.Read(binFile, 0, binFile.Length);
                    if (!UpdateEWSItem(binFile, EWSID, out ErrorMessage)) {
                        Logger("Error Processing Document (UpdateEWSItem) :" + ErrorMessage, "", "AppGlobals.SubmitDocumentToClaim", true, true, false, ErrorType.CriticalError);
                        return false;
                    }
                }
                var integrationXML = new XmlDocument();
                // The parent room's OfficeIntegrationXML decides whether a profile page is opened.
                // LoadXml throws on null or malformed text, and nothing in this method catches
                // that.
                integrationXML.LoadXml(claim.ParentRoomInformation.OfficeIntegrationXML);

                // The setting must read exactly "True". The default "False" keeps the profile
                // closed. The single & evaluates both operands.
                if (GetXmlSetting(integrationXML, "BrowserWord", "False") == "True" & OpenProfile) {
                    frm.UpdateSplash("Opening profile");

                    string RunningMatterID = "";
                    if (claim.RunningMatters.Count() > 0) {
                        // Only the first running matter is used. For example, a DataID of 42
                        // appends "&ReturnID=42&ListItemTransaction=true" to the link.
                        RunningMatterID = string.Format("&ReturnID={0}&ListItemTransaction=true", claim.RunningMatters[0].DataID);
                    }

                    var internalSetting = GetXmlSetting(integrationXML, "EnableInternalEditItem", "false").ToBooleanOrNullToDefault(false);

                    // With EnableInternalEditItem true, the page opens through CTXConnection with
                    // ctxoformat=true appended. Otherwise the URL is handed to the shell and opens
                    // in the default browser, and the using block disposes the returned Process.
                    if (internalSetting) {
                        string ClaimLink = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true", GalteniaCTX_WebRoot, companyId, claim.DataID, RunningMatterID);
                        CTXConnection(ClaimLink, DialogAction.Default, null, new List<string>(), false);
                    }
                    else {
                        string NewClaimLink = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, companyId, claim.DataID, RunningMatterID);
                        using (Process.Start(NewClaimLink)) { }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Caches the active document, reads its bytes and submits them for signature routing.
        /// Returns the routing URL, or "" when anything throws; such errors are logged with their
        /// stack trace. The assembly override comes from the GalteniaAssembledApplicationID custom
        /// property. Convert.ToInt32 turns a null string into 0, while an empty or non-numeric
        /// value throws and lands in the catch.
        /// </summary>
        public string SubmitDocumentForSignatureRouting(bool UseAutoSign) {
            try {
                var assemblyOverride = Convert.ToInt32(ExtractProperties("GalteniaAssembledApplicationID", GetActiveDocument()));

                using (frmSplash frm = new frmSplash(this)) {
                    frm.Show();
                    frm.Refresh();

                    frm.UpdateSplash("Submitting document");
                    string ErrorMessage;
                    // Despite its name, this variable holds the full document name. Only
                    // Path.GetExtension of it is passed on.
                    string Extension = GetActiveDocumentFullName();
                    string filename = Path.GetFileNameWithoutExtension(GetActiveDocumentName());

                    string fileLocation = SaveFileToCache(filename, GetActiveDocument(), false, Path.GetExtension(Extension), out ErrorMessage);

                    using (FileStream stream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                        byte[] binFile = new byte[new FileInfo(fileLocation).Length];
                        stream.Read(binFile, 0, binFile.Length);

                        string url;
                        // The auto-sign path returns the service URL unchanged. The template path
                        // may append a mailfrom parameter and always appends ctxoformat=true.
                        if (UseAutoSign) {
                            if (!SubmitAutoSignTemplate(binFile, GetActiveDocumentName(), out ErrorMessage, out url))
                                throw new Exception("Failed to submit template for routing " + ErrorMessage);
                            return url;
                        }

                        if (!SubmitSignatureRoutingTemplateFromClient(binFile, GetActiveDocumentName(), assemblyOverride, CurrentAssemblyClaimID, out ErrorMessage, out url))
                            throw new Exception("Failed to submit template for routing " + ErrorMessage);

                        // The check is case-insensitive because of ToLower. For example,
                        // "route.aspx?id=5" becomes "route.aspx?id=5&mailfrom=" plus
                        // GalteniaBPM_Email, then gets "&ctxoformat=true" added.
                        if (!url.ToLower().Contains("mailfrom")) {
                            url = url + "&mailfrom=" + GalteniaBPM_Email;
                        }
                        
                        return url + "&ctxoformat=true";
                    }
                }
            }
            catch (Exception e) {
                Logger("Error Processing Document for signature routing :" + e.Message, e.StackTrace, "Appglobals.SubmitDocumentForSignatureRouting", true, true, false, ErrorType.CriticalError);
            }
            return "";
        }


        /// <summary>
        /// Overwrites the server item identified by EWSID with the current document. It reads
        /// IsGalteniaClause and stamps GalteniaID. In Word it also removes old repeater bookmarks
        /// and pre-saves. It checks that the server copy exists with the same extension, and runs
        /// the pending and comment prompts. It then saves to cache and uploads the bytes with the
        /// comments. Optionally it writes taxonomy repeater data and opens the transaction form.
        /// Early returns, logged exceptions and the outer bare catch all yield false.
        /// </summary>
        public bool SubmitUpdate(object ActiveDocument, int EWSID, List<TaxonomyEntry> newFilings = null, bool blockBrowser = false) {
            if (EWSID == 0) // User may pass in EWSID alternatively
                EWSID = Convert.ToInt32(ExtractProperties("EWSID", ActiveDocument));
         
            string Error = "";
            
            try {
                using (frmSplash frm = new frmSplash(this)) {
                    frm.Show();
                    frm.Refresh();

                    try {
                        frm.UpdateSplash("Getting properties");
                        string IsGalteniaClauseProperty = ExtractProperties("IsGalteniaClause", ActiveDocument);
                        bool IsGalteniaClause = false;

                        // A missing or empty property leaves false. Text that Convert.ToBoolean
                        // cannot parse throws, and the inner catch logs it and returns false.
                        if (!String.IsNullOrEmpty(IsGalteniaClauseProperty))
                            IsGalteniaClause = Convert.ToBoolean(IsGalteniaClauseProperty);


                        frm.UpdateSplash("Updating document properties");

                        // GalteniaID is stamped before any save, so every cache copy written below
                        // carries it.
                        UpdateDocumentCustomProperty("GalteniaID", EWSID.ToString(), ActiveDocument);

                        if (OfficeApp == OfficeAppType.Word) {
                            RemoveOldRepeaterBookmarks(ActiveDocument as Word.Document);
                        }

                        string DocPath = GetDocumentFullName(ActiveDocument);

                        if (OfficeApp == OfficeAppType.Word) {
                            frm.UpdateSplash("Saving Document");

                            SetSavedState(ActiveDocument, false);

                            // The document is copied to cache when it is neither a template nor
                            // already under the cache folder, or when it is read-only. For
                            // example, a writable "C:\Docs\A.docx" gets a cache copy and DocPath
                            // points at it. A template, or a writable file already in the cache,
                            // is saved in place instead.
                            if ((!IsWordTemplateType(Path.GetExtension(DocPath)) && !DocPath.StartsWith(GetCacheFolderLocation(), StringComparison.CurrentCultureIgnoreCase)) || GetDocumentReadOnly(ActiveDocument)) {

                                DocPath = SaveFileToCache(Path.GetFileNameWithoutExtension(DocPath), ActiveDocument, IsGalteniaClause, Path.GetExtension(DocPath), out Error);

                                if (Error != "") {
                                    Logger("Error Saving File To Cache :" + Error, "", "OfficeGlobals.SubmitUpdate",
                                        true, true, false, ErrorType.CriticalError);
                                    return false;
                                }
                            }
                            else {
                                SaveDocument(ActiveDocument);
                                SetSavedState(ActiveDocument, true);
                            }
                        }

                        // For non-Word hosts DocPath is still the document's own full name, so its
                        // extension is what gets compared with the server copy.
                        string DocExtension = Path.GetExtension(DocPath);

                        frm.UpdateSplash("Connecting to Application");

                        #region Get Document and Prompt Details
                        frm.UpdateSplash("Accessing Document");
                        bool PromptComments;
                        bool SubmitPending;
                        bool CancelUpdate;
                        string CancelDescription;
                        string Comments;
                        try {
                            var currentDoc = GetDocumentDetails(EWSID);
                            // A DocumentID of 0 is treated as "not found". Exceptions from the
                            // lookup are shown to the user rather than logged.
                            if (currentDoc.DocumentID == 0) {
                                MessageBox.Show("Unable to access information: Document not found");
                                return false;
                            }

                            // The comparison ignores case. For example, a server ".docx" against a
                            // local ".doc" blocks the update and shows both extensions.
                            if (!currentDoc.Extension.Equals(DocExtension, StringComparison.CurrentCultureIgnoreCase)) {
                                MessageBox.Show("You cannot overwrite this document as it is of a different file type! Please resave as the correct file type and resubmit." + Environment.NewLine + "Online Version: " + currentDoc.Extension + " Local Version: " + DocExtension);
                                return false;
                            }
                        }
                        catch (Exception ex) {
                            MessageBox.Show("Unable to access information: " + ex.Message);
                            return false;
                        }

                        GetDocumentPrompts(EWSID, out PromptComments, out SubmitPending, out CancelDescription, out CancelUpdate);

                        #region Check Pending / Cancel
                        // When a submission is already pending, CancelUpdate shows an OK-only
                        // message and always aborts. Otherwise the user gets Yes/No, and only No
                        // aborts.
                        if (SubmitPending) {
                            MessageBoxButtons MB_button = (CancelUpdate ? MessageBoxButtons.OK : MessageBoxButtons.YesNo);
                            if (CancelUpdate) {
                                CancelDescription = "Unable to update document as there is already a pending document" + Environment.NewLine + CancelDescription;
                            }
                            else {
                                CancelDescription = "There is already a document submitted pending approval. Do you wish to continue submitting the document update?" + Environment.NewLine + CancelDescription;
                            }

                            DialogResult Dr_Result = MessageBox.Show(CancelDescription, "GalteniaCTXO", MB_button);

                            if (CancelUpdate || Dr_Result == DialogResult.No) {
                                return false;
                            }
                        }
                        #endregion

                        Comments = "";
                        // A false result from the Comments prompt aborts the update before
                        // anything is uploaded.
                        if (PromptComments) {
                            if (!this.Comments(out Comments)) {
                                return false;
                            }
                        }
                        #endregion done with all pre-submit prompting

                        #region Save
                        frm.UpdateSplash("Saving Document");

                        // This second save always goes through SaveFileToCache, whichever branch
                        // ran earlier, so the uploaded bytes always come from a cache file.
                        SetSavedState(ActiveDocument, false);
                        DocPath = GetDocumentFullName(ActiveDocument);
                        DocPath = SaveFileToCache(Path.GetFileNameWithoutExtension(DocPath), ActiveDocument, IsGalteniaClause,
                            Path.GetExtension(DocPath), out Error);

                        #endregion

                        using (FileStream stream = new FileStream(DocPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                            byte[] binFile = new byte[new FileInfo(DocPath).Length];
                            stream.Read(binFile, 0, binFile.Length);

                            frm.UpdateSplash("Submitting Document");
                            string ErrorMessage;

                            DataRoomInformation OutClaimDetails;
                            DataRoomItemInformation NewClaimInformation;

                            // The upload returns both the updated item and its room details.
                            // OutClaimDetails supplies the integration XML used below.
                            if (!UploadSupportingDocumentToListItemByEWSID_CommentGetsData(binFile, EWSID, Comments, out ErrorMessage,
                                out NewClaimInformation, out OutClaimDetails)) {
                                Logger("Error Processing Document :" + ErrorMessage, "", "OfficeGlobals.SubmitUpdate",
                                    true, true, false, ErrorType.CriticalError);
                                return false;
                            }

                            XmlDocument IntegrationXML = ExtractIntegrationXML(OutClaimDetails);

                            #region Galtenia Excel
                            frm.UpdateSplash("Opening document metadata");

                            int TemplatesFolderID;
                            int MergeRepeaterID;
                            int RunningMatterID;
                            bool IncludeMatterTitle;
                            string RepeaterFieldAndFolderName;
                            bool BypassValidation = false;
                            bool OverwriteProperty = false;

                            // Of these outputs, only TemplatesFolderID and RunningMatterID are
                            // used in this method.
                            ExtractTaxonomySettings(IntegrationXML, out TemplatesFolderID, out MergeRepeaterID, out RunningMatterID, out IncludeMatterTitle, out RepeaterFieldAndFolderName, out BypassValidation, out OverwriteProperty);


                            // A null newFilings skips the repeater update. When filings are given,
                            // SetupRepeaterFields fills data, and a successful
                            // UpdateClaimMergeRepeaterData replaces NewClaimInformation, so the
                            // link below uses the refreshed item.
                            if (newFilings != null) {
                                var data = new List<FormFieldsKeyValuePairs>();

                                SetupRepeaterFields(OutClaimDetails, IntegrationXML, TemplatesFolderID, RunningMatterID, new Dictionary<string, List<string>>(), newFilings, data);

                                if (!UpdateClaimMergeRepeaterData(NewClaimInformation.DataID, data.ToArray(),
                                    out NewClaimInformation, out ErrorMessage)) {
                                    Logger("Error Processing Folders :" + ErrorMessage, "", "OfficeGlobals.SubmitUpdate",
                                        true, true, false, ErrorType.CriticalError);
                                    return false;
                                }
                            }

                            #endregion

                            frm.UpdateSplash("Opening transaction form");
                            // The form opens only when BlockBrowserOpen is not "1", blockBrowser
                            // is false, and BrowserWord and BrowserUpdate are both true.
                            // Convert.ToBoolean throws on text other than true or false in any
                            // case, and the inner catch then returns false even though the upload
                            // already succeeded.
                            if (ExtractProperties("BlockBrowserOpen", ActiveDocument) != "1" && !blockBrowser) {
                                if (Convert.ToBoolean(GetXmlSetting(IntegrationXML, "BrowserWord", "false"))) {
                                    if (Convert.ToBoolean(GetXmlSetting(IntegrationXML, "BrowserUpdate", "false"))) {
                                        string RunningMatterID2 = "";
                                        if (NewClaimInformation.RunningMatters.Count() > 0) {
                                            RunningMatterID2 = string.Format("&ReturnID={0}&ListItemTransaction=true", NewClaimInformation.RunningMatters[0].DataID);
                                        }

                                        var internalSetting = GetXmlSetting(IntegrationXML, "EnableInternalEditItem", "false").ToBooleanOrNullToDefault(false);
                                        if (internalSetting) {
                                            string ClaimLink = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}&ctxoformat=true", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, NewClaimInformation.DataID, RunningMatterID2);
                                            CTXConnection(ClaimLink, DialogAction.Default, null, new List<string>(), false);
                                        }
                                        else {
                                            string NewClaimLink = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}{3}", GalteniaCTX_WebRoot, GalteniaCTX_DefaultCompanyID, NewClaimInformation.DataID, RunningMatterID2);
                                            using (Process.Start(NewClaimLink)) { }
                                        }
                                    }
                                }
                            }
                        }

                        // The splash is closed explicitly here and in each catch, before the using
                        // block disposes it.
                        frm.Close();

                    }
                    catch (OutOfMemoryException ex) {
                        frm.Close();
                        Logger("Memory Error: " + ex.Message, ex.StackTrace, "OfficeGlobals.SubmitUpdate",
                            true, true, false, ErrorType.CriticalError);
                        return false;
                    }
                    catch (Exception ex) {
                        frm.Close();
                        Logger("Error Saving document: " + ex.Message, ex.StackTrace, "OfficeGlobals.SubmitUpdate",
                            true, true, false, ErrorType.CriticalError);
                        return false;
                    }
                }
            }
            catch {
                return false;
                
            }
            // Exceptions and the early returns report false.
            return true;
        }

        /// <summary>
        /// Downloads the assembled document for a template and claim. In Word the bytes open inside
        /// the host through OpenDocumentWord, whose result is returned. Other hosts write them to a
        /// cache path and open that path through the shell. Null bytes set a message and return
        /// false.
        /// </summary>
        public bool DownloadAndOpenDocumentByTemplateID(int TemplateID, int ClaimID, bool IsPdf, out string Error) {
            try {
                Error = "";
                string Filename;
                byte[] binFile = DownloadAssembledDocumentByEwsID(TemplateID, ClaimID, IsPdf, out Filename);

                // The server-supplied name is passed through RemoveIllegalFileChars because it
                // becomes a cache file name below.
                Filename = RemoveIllegalFileChars(Filename);

                if (binFile != null) {
                    if (OfficeApp == OfficeAppType.Word) {
                        return OpenDocumentWord(binFile, Filename, IsPdf, false, out Error);
                    }
                    // In non-Word hosts, content that is not PDF is always written with a .docx
                    // extension, whatever its actual format.
                    string name;

                    if (IsPdf)
                        name = GetCacheLocation(Filename, false, ".pdf");
                    else
                        name = GetCacheLocation(Filename, false, ".docx");


                    File.WriteAllBytes(name, binFile);
                    using (Process.Start(name)) { }
                    return true;
                }
                else {
                    Error = "Failed to retrieve template.";
                    return false;
                }
            }
            catch (Exception ex) {
                // On any exception SetActivateWindow is raised with true, and the exception
                // message becomes Error.
                SetActivateWindow(this, new ActivateWindowEventArgs(true));
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Works like DownloadAndOpenDocumentByTemplateID but looks the document up by its
        /// assembled ID. The server file name is used as returned, without RemoveIllegalFileChars.
        /// </summary>
        public bool DownloadAndOpenDocument(int AssembledDocumentID, bool IsPdf, out string ErrorMessage) {
            ErrorMessage = "";

            try {
                string Filename;
                byte[] binFile = DownloadAssembledDocument(AssembledDocumentID, IsPdf, out Filename);

                if (binFile != null) {
                    if (OfficeApp == OfficeAppType.Word) {
                        return OpenDocumentWord(binFile, Filename, IsPdf, false, out ErrorMessage);
                    }
                    string name;

                    if (IsPdf)
                        name = GetCacheLocation(Filename, false, ".pdf");
                    else
                        name = GetCacheLocation(Filename, false, ".docx");


                    File.WriteAllBytes(name, binFile);
                    using (Process.Start(name)) { }
                    return true;
                }
                else {
                    ErrorMessage = "Failed to download document";
                    return false;
                }
            }
            catch (Exception ex) {
                SetActivateWindow(this, new ActivateWindowEventArgs(true));
                ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Looks up the claim and logs an error if it cannot be found. Otherwise it resolves the
        /// active document when none is passed and turns off Word revision tracking. It then
        /// submits the document with OpenProfile false. The submit result is not checked, so Word
        /// automation and the author field window run either way.
        /// </summary>
        public void UploadDocument(string FileName, int ClaimID, bool AutomateAfter, int AutomationTemplateID, object ActiveDocument = null) {

            string Error = "";
            DataRoomItemInformation claimInformation = null;
            if (!GetDataRoomItemByID(ClaimID, out claimInformation, out Error)) {
                Logger("Error Uploading Document!", Error, "OfficeGLobals.UploadDocument",
                   true, true, false, ErrorType.CriticalError);
            }
            else {
                if (ActiveDocument == null)
                    ActiveDocument = GetActiveDocument();

                if (OfficeApp == OfficeAppType.Word)
                    (ActiveDocument as Word.Document).TrackRevisions = false;


                SubmitDocumentToClaim(claimInformation, ActiveDocument, FileName, false);


                // Automate document if required and is word document
                if (OfficeApp == OfficeAppType.Word && AutomateAfter) {
                    AutomateDocument(ActiveDocument as Word.Document, -1, AutomationTemplateID);

                    // Open window for fields etc
                    if (IsAuthor) {
                        OpenTBFields(this, new EventArgs());
                    }
                }
            }

        }

        /// <summary>
        /// Downloads a supporting document by DocumentID and opens it the way its extension and the
        /// current host call for.
        /// </summary>
        public void OpenDocumentCommon(SupportingDocumentInformation docInfo) {
            // Outlook item types are handled on their own and return early; every other type falls
            // through to the PowerPoint or Excel branch in its own host, else the generic one below.
            if (IsOutlookDocType(docInfo.Extension)) {

                byte[] binFile;
                string Path;
                string ErrorMessage;
                // DownloadEWSItem gives either a ready file path, which the shell opens directly,
                // or raw bytes that must first be written to a temp file.
                if (DownloadEWSItem(docInfo.DocumentID, out binFile, out Path, out ErrorMessage)) {
                    if (!string.IsNullOrEmpty(Path)) {
                        using (Process.Start(Path)) { }
                    }
                    else {
                        string path2 = GetTempDocumentPath(docInfo.DocumentName, docInfo.Extension);
                        System.IO.File.WriteAllBytes(path2, binFile);

                        string itemPath = path2;

                        // The temp file is opened as a shared Outlook item, copied, and the copy
                        // is displayed, so the shown item does not rely on the temp file. A
                        // non-mail item casts to null and is not displayed, but the temp file is
                        // still deleted.
                        var email = (OfficeApplicationObject as Outlook.Application).Session.OpenSharedItem(itemPath) as Outlook.MailItem;

                        if (email != null) {
                            var copy = CopyEmail(email);
                            copy.Display(false);
                        }

                        if (email != null)
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(email);

                        System.GC.Collect(); // needed to unlock filename
                        System.GC.WaitForPendingFinalizers();
                        System.GC.Collect();
                       
                        // The delete can only succeed once the COM release and the garbage
                        // collection above have dropped the lock on the file.
                        System.IO.File.Delete(path2);
                    }

                }
                return;
            }

            // In PowerPoint or Excel hosts, matching formats go to dedicated helpers. The
            // PowerPoint helper's error message is ignored.
            if (OfficeApp == OfficeAppType.Powerpoint && IsPowerpointFormat(docInfo.Extension)) {
                string errorMessage;
                DownloadAndOpenPresentation(docInfo, out errorMessage);
            }
            else if (OfficeApp == OfficeAppType.Excel && IsExcelDocument(docInfo.Extension)) {
                DownloadAndOpenSheet(docInfo);
            }
            else {
                byte[] binFile;
                string OutPath;
                string ErrorMessage;
                if (DownloadEWSItem(docInfo.DocumentID, out binFile, out OutPath, out ErrorMessage)) {
                    if (!string.IsNullOrEmpty(OutPath)) {
                        using (Process.Start(OutPath)) { }
                    }
                    else {
                        // Generic types are written to the temp folder and opened by the shell.
                        // The file is not deleted afterwards, since another application opens it.
                        // An existing locked file of the same name produces the "already in use"
                        // message.
                        try {
                            string path2 = GetTempDocumentPath(docInfo.DocumentName, docInfo.Extension);
                            System.IO.File.WriteAllBytes(path2, binFile);

                            using (Process.Start(path2)) { }
                        }
                        catch (Exception ex) {
                            if (ex.Message.Contains("used by another process")) MessageBox.Show("Unable to open document, file is already in use");
                            else MessageBox.Show("Unable to open document: " + ex.Message);
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Builds a path in the user's temp folder from name plus extension. GetFileName drops any
        /// directory part, so "sub\Report" with ".pdf" becomes "Report.pdf" directly under the temp
        /// folder.
        /// </summary>
        private static string GetTempDocumentPath(string documentName, string extension) {
            string baseFolder = System.IO.Path.GetFullPath(System.IO.Path.GetTempPath());
            string fileName = System.IO.Path.GetFileName(documentName + extension);
            string fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseFolder, fileName));
            // The result must lie under the temp folder and be longer than it. Anything else,
            // including an empty combined name, throws IOException.
            if (string.IsNullOrEmpty(fileName) || !fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase) || fullPath.Length <= baseFolder.Length)
                throw new IOException("Invalid document name: " + documentName + extension);
            return fullPath;
        }

        /// <summary>
        /// Fetches the listed documents for the claim in a single call and opens each one under a
        /// progress splash. In Word each opens through OpenSingleDocumentWord, and failures are
        /// appended to ErrorMessage while the loop continues. The method still returns true in that
        /// case, so callers must check ErrorMessage. Other hosts write each document to cache as
        /// .docx and open it through the shell.
        /// </summary>
        public bool DownloadAndOpenMultipleDocuments(int ClaimID, List<int> DocumentIDList, out string ErrorMessage) {
            ErrorMessage = "";

            try {
                var documents = GetAssembledDocumentsForClaim(ClaimID, DocumentIDList, true);


                using (frmSplash frm = new frmSplash(this)) {
                    frm.Show();
                    frm.Refresh();

                    frm.UpdateSplash("Assembling documents for download");

                    for (int i = 0; i < documents.Count; i++) {
                        frm.UpdateSplash("Retrieving document " + (i + 1).ToString() + " of " + documents.Count.ToString());
                        // Brings the splash back in front of windows opened by earlier iterations.
                        frm.BringToFront();

                        // An entry with DocumentID of 0 or less, or with null data, stops the
                        // loop. ErrorMessage is overwritten and false is returned, while documents
                        // already opened stay open.
                        if (documents[i].DocumentID > 0 && documents[i].DocumentData != null) {
                            if (OfficeApp == OfficeAppType.Word) {
                                if (!OpenSingleDocumentWord(documents[i].DocumentName, documents[i].DocumentData, false, false)) {
                                    ErrorMessage += "Failed to download document id " + documents[i].DocumentID.ToString() + Environment.NewLine;
                                }
                            }
                            else {
                                string name = "";
                                name = GetCacheLocation(documents[i].DocumentName, false, ".docx");
                                File.WriteAllBytes(name, documents[i].DocumentData);
                                using (Process.Start(name)) { }
                            }
                        }
                        else {
                            ErrorMessage = "Failed to download document";
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex) {
                SetActivateWindow(this, new ActivateWindowEventArgs(true));
                // The exception text is appended to any per-document failures gathered so far and
                // then logged.
                ErrorMessage = ErrorMessage + ex.Message;
                Logger(ErrorMessage, "", "OfficeGlobals.DownloadAndOpenMultipleDocuments", false, false, false, ErrorType.CriticalError);
                return false;

            }
        }
    }
}
