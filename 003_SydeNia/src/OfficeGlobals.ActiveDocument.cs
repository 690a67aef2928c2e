/*
 * Wraps the Office interop object models so callers can treat a Word document, an Excel workbook
 * or a PowerPoint presentation, and for saving an Outlook mail item, through one set of methods.
 * Each method branches either on the runtime type of the document or on OfficeApp. Custom document
 * properties are read, created, updated and deleted through the shared Office Core
 * DocumentProperties collection, and each change marks the document unsaved through SetSavedState.
 * SaveFileToCache writes a copy of the open document to a path from GetCacheLocation. OpenDocument
 * downloads a stored document through DownloadEWSItem3, then hands a URL or temp file to the shell
 * or opens it in Word, reads its custom properties and raises SetButtonVisibilities and LoadTB
 * with them.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Excel = Microsoft.Office.Interop.Excel;
using PPt = Microsoft.Office.Interop.PowerPoint;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Runtime.InteropServices;
using System.Windows.Automation;
using Microsoft.Office.Core;
using System.IO;
using SydeNia.GalteniaCTXDataService;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        #region Document Manipulation

        /// <summary>
        /// Extract document property
        /// </summary>
        /// <param name="strIndex">Property name</param>
        /// <param name="doc">Document to extract value from</param>
        /// <returns>Property value if found, otherwise NULL</returns>
        public string ExtractProperties(string strIndex, object doc)
        {
            // Stays null when doc is none of the three supported types; the second try block then
            // throws on it, so the method logs and returns null through that block's catch.
            Microsoft.Office.Core.DocumentProperties DocumentProperties = null;

            try
            {
                // CustomDocumentProperties comes back as a late-bound object, so it is cast to the
                // Office Core collection type that all three hosts share.
                if (doc is Word.Document)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Word.Document).CustomDocumentProperties);

                if (doc is Excel.Workbook)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Excel.Workbook).CustomDocumentProperties);

                if (doc is PPt.Presentation)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as PPt.Presentation).CustomDocumentProperties);
            }
            catch
            {
                // A failure while fetching the collection returns null without logging, unlike a
                // failure while reading the value below.
                return null;
            }

            try
            {
                // The collection is scanned for an exact, case-sensitive name match, so a missing
                // property yields null instead of reaching the indexer.
                if (DocumentProperties.Cast<DocumentProperty>().Where(c => c.Name == strIndex).Count() == 0)
                    return null;
                else
                {
                    // Value is an object, and ToString gives its text form, so a numeric property
                    // holding 42 comes back as "42".
                    return DocumentProperties[strIndex].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any read error, including a null value or a null collection, is logged as
                // critical, and the caller gets null just as for a missing property.
                Logger("Error Reading Property " + strIndex + ": " + ex.Message, ex.StackTrace, "AppGlobals.ExtractFieldfromWordDocument", false, true, false, ErrorType.CriticalError);
                return null;
            }
        }

        /// <summary>
        /// Delete custom Property
        /// </summary>
        /// <param name="strIndex">Property Name</param>
        /// <param name="doc">Document to remove Property from</param>
        /// <returns>True on success, false on exception</returns>
        public bool DeleteDocumentCustomProperty(string strIndex, object doc)
        {
            // Collection lookup and deletion share one try block, so an unsupported document type
            // or any COM failure makes the method return false.
            try
            {
                Microsoft.Office.Core.DocumentProperties DocumentProperties = null;

                if (doc is Word.Document)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Word.Document).CustomDocumentProperties);

                if (doc is Excel.Workbook)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Excel.Workbook).CustomDocumentProperties);

                if (doc is PPt.Presentation)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as PPt.Presentation).CustomDocumentProperties);

                // Deleting a name that is not present is not an error: the check skips Delete and
                // the method still returns true.
                if (DocumentProperties.Cast<DocumentProperty>().Where(c => c.Name == strIndex).Count() != 0)
                    DocumentProperties[strIndex].Delete();

                // The document is flagged unsaved even when nothing was deleted, so the host
                // treats it as changed.
                SetSavedState(doc, false);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Update custom document property, or create new if it does not exist
        /// </summary>
        /// <param name="strIndex">Property Name</param>
        /// <param name="strValue">Property Value</param>
        /// <param name="doc">Document to update Property on</param>
        /// <returns>True on success, false on exception</returns>
        public bool UpdateDocumentCustomProperty(string strIndex, string strValue, object doc)
        {
            // Uses the same type dispatch as the other property methods; an unsupported type
            // leaves the collection null and the method returns false through the catch.
            try
            {
                Microsoft.Office.Core.DocumentProperties DocumentProperties = null;

                if (doc is Word.Document)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Word.Document).CustomDocumentProperties);

                if (doc is Excel.Workbook)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as Excel.Workbook).CustomDocumentProperties);

                if (doc is PPt.Presentation)
                    DocumentProperties = (Microsoft.Office.Core.DocumentProperties)((doc as PPt.Presentation).CustomDocumentProperties);

                // A new property is added as a string and not linked to content (the false
                // argument); an existing one has its Value replaced in place.
                if (DocumentProperties.Cast<DocumentProperty>().Where(c => c.Name == strIndex).Count() == 0)
                    DocumentProperties.Add(strIndex, false, MsoDocProperties.msoPropertyTypeString, strValue);
                else
                    DocumentProperties[strIndex].Value = strValue;

                // Marking the document unsaved makes the property change count as an edit that the
                // host will offer to save.
                SetSavedState(doc, false);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wrapper to handle the Saved method, which is not common to the object type
        /// </summary>
        /// <param name="doc">Any office document type</param>
        /// <param name="saved">True or False</param>
        public void SetSavedState(object doc, bool saved)
        {
            // Word and Excel expose Saved as a bool while PowerPoint uses MsoTriState, so each
            // host is set separately; an object of any other type is left untouched.
            if (saved)
            {
                if (doc is Word.Document)
                    (doc as Word.Document).Saved = true;

                if (doc is Excel.Workbook)
                    (doc as Excel.Workbook).Saved = true;

                if (doc is PPt.Presentation)
                    (doc as PPt.Presentation).Saved = MsoTriState.msoTrue;
            }
            else
            {
                if (doc is Word.Document)
                    (doc as Word.Document).Saved = false;

                if (doc is Excel.Workbook)
                    (doc as Excel.Workbook).Saved = false;

                if (doc is PPt.Presentation)
                    (doc as PPt.Presentation).Saved = MsoTriState.msoFalse;
            }
        }

        #endregion

        /// <summary>
        /// Reports whether a specific Excel add-in is registered for the current user with a
        /// LoadBehavior of 3, the value for an add-in loaded at startup.
        /// </summary>
        public bool OpenTextDMInstalled()
        {
            try
            {
                // Both keys are disposed by the using blocks; a missing subkey means the add-in is
                // not registered, so the method returns false.
                using (RegistryKey regCurUser = Registry.CurrentUser)
                using (RegistryKey child = regCurUser.OpenSubKey(@"SOFTWARE\Microsoft\Office\Excel\Addins\DMExcel2010"))
                {
                    if (child == null) return false;
                    else
                    {
                        // LoadBehavior defaults to "0" when absent, and any value other than 3,
                        // for example a stored 2, falls through to the final return false.
                        int intLoadbehavior = child.GetValue("LoadBehavior", "0").ToIntOrNullToDefault(0);
                        if (intLoadbehavior == 3) return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Registry access errors are logged and treated the same as the add-in not being
                // installed.
                Logger("OpenTextDMInstalled : " + ex.Message, ex.StackTrace, "AppGlobals.OpenTextDMInstalled", false, true, false, ErrorType.CriticalError);
            }

            return false;
        }

        /// <summary>
        /// Returns the host's active document object, or null when OfficeApp is Outlook or another
        /// value; callers cast it back using the same OfficeApp.
        /// </summary>
        public object GetActiveDocument()
        {
            object activeDocument = null;
            if (this.OfficeApp == OfficeAppType.Word)
                activeDocument = (this.OfficeApplicationObject as Word.Application).ActiveDocument;
            if (this.OfficeApp == OfficeAppType.Powerpoint)
                activeDocument = (this.OfficeApplicationObject as PPt.Application).ActivePresentation;
            if (this.OfficeApp == OfficeAppType.Excel)
                activeDocument = (this.OfficeApplicationObject as Excel.Application).ActiveWorkbook;

            return activeDocument;
        }

        /// <summary>
        /// Dispatches on OfficeApp, not on the object's type, so the argument must match the
        /// running host; a mismatched or null document makes the cast yield null and the property
        /// access throw.
        /// </summary>
        public string GetDocumentFullName(object activeDocument)
        {
            if (this.OfficeApp == OfficeAppType.Word)
                return (activeDocument as Word.Document).FullName.ToStringOrNullToDefault("");
            else if (this.OfficeApp == OfficeAppType.Powerpoint)
                return (activeDocument as PPt.Presentation).FullName.ToStringOrNullToDefault("");
            else if (this.OfficeApp == OfficeAppType.Excel)
                return (activeDocument as Excel.Workbook).FullName.ToStringOrNullToDefault("");
            else
                return "";
        }

        /// <summary>
        /// Shortcut that combines GetActiveDocument and GetDocumentFullName for the current host.
        /// </summary>
        public string GetActiveDocumentFullName()
        {
            return GetDocumentFullName(GetActiveDocument());
        }

        public string GetActiveDocumentName()
        {
            return GetDocumentName(GetActiveDocument());
        }


        /// <summary>
        /// Name is the file name without its folder, e.g. "Report.docx" for a document whose
        /// FullName is C:\Docs\Report.docx; other hosts get "".
        /// </summary>
        public string GetDocumentName(object activeDocument)
        {
            if (this.OfficeApp == OfficeAppType.Word)
                return (activeDocument as Word.Document).Name.ToStringOrNullToDefault("");
            else if (this.OfficeApp == OfficeAppType.Powerpoint)
                return (activeDocument as PPt.Presentation).Name.ToStringOrNullToDefault("");
            else if (this.OfficeApp == OfficeAppType.Excel)
                return (activeDocument as Excel.Workbook).Name.ToStringOrNullToDefault("");
            else
                return "";
        }

        /// <summary>
        /// Return true or false depending on whether the open document has been saved
        /// </summary>
        /// <param name="activeDocument"></param>
        /// <returns></returns>
        public bool GetDocumentSaved(object activeDocument)
        {
            // PowerPoint's tri-state is compared to msoTrue, so both false and mixed read as
            // unsaved; hosts other than the three return false.
            if (this.OfficeApp == OfficeAppType.Word)
                return (activeDocument as Word.Document).Saved;
            else if (this.OfficeApp == OfficeAppType.Powerpoint)
                return (activeDocument as PPt.Presentation).Saved == MsoTriState.msoTrue;
            else if (this.OfficeApp == OfficeAppType.Excel)
                return (activeDocument as Excel.Workbook).Saved;
            else
                return false;
        }

        /// <summary>
        /// Repeats the save option available on any open Office document
        /// </summary>
        /// <param name="activeDocument"></param>
        public void SaveDocument(object activeDocument)
        {
            // Saves in place to the document's current path; for any other host it does nothing.
            if (this.OfficeApp == OfficeAppType.Word)
                (activeDocument as Word.Document).Save();
            if (this.OfficeApp == OfficeAppType.Powerpoint)
                (activeDocument as PPt.Presentation).Save();
            if (this.OfficeApp == OfficeAppType.Excel)
                (activeDocument as Excel.Workbook).Save();
        }

        public bool GetDocumentReadOnly(object activeDocument)
        {

            // Falls back to true for hosts other than Word, PowerPoint and Excel, so callers treat
            // an unknown document as not editable.
            if (this.OfficeApp == OfficeAppType.Word)
                return (activeDocument as Word.Document).ReadOnly;
            else if (this.OfficeApp == OfficeAppType.Powerpoint)
                return (activeDocument as PPt.Presentation).ReadOnly == MsoTriState.msoTrue;
            else if (this.OfficeApp == OfficeAppType.Excel)
                return (activeDocument as Excel.Workbook).ReadOnly;
            else
                return true;
        }


        /// <summary>
        /// Creates a copy of the open document and saves to WSC Cache, copy is saved in native application format.
        /// Legacy file formats (doc,ppt,xls) are saved in current native format. (docx,pptx,xlsx)
        /// </summary>
        /// <param name="FileName">FileName to save document as, this is the display name in the doc panel</param>
        /// <returns>Full pathname of cache file</returns>
        public string SaveFileToCache(string FileName, object doc, bool clause, string extension, out string errorMessage)
        {
            // Declared before the try block so the catch can report the path that was being
            // written.
            string cachePathName = "";
            errorMessage = "";

            try
            {
                // The default extension follows the running host; an Outlook mail item defaults to
                // .msg.
                string defaultExtension = "";
                if (OfficeApp == OfficeAppType.Word) defaultExtension = ".docx";
                if (OfficeApp == OfficeAppType.Powerpoint) defaultExtension = ".pptx";
                if (OfficeApp == OfficeAppType.Excel) defaultExtension = ".xlsx";
                if (OfficeApp == OfficeAppType.Outlook) defaultExtension = ".msg";

                // A caller-supplied extension wins over the host default; an empty one from Excel
                // becomes ".xlsx".
                extension = string.IsNullOrEmpty(extension) ? defaultExtension : extension;

                // Illegal characters are stripped before the name reaches GetCacheLocation, which
                // also receives clause and the final extension.
                FileName = RemoveIllegalFileChars(FileName);

                cachePathName = GetCacheLocation(FileName, clause, extension);

                //FilePathName parameters
                object vFileName = cachePathName;

                // The host format set just below is only a starting point: extension is non-empty
                // whenever the host is one of the four listed, so GetSaveFormat normally replaces
                // it.
                object vFileFormat = null;

                if (OfficeApp == OfficeAppType.Word) vFileFormat = Word.WdSaveFormat.wdFormatXMLDocument;
                if (OfficeApp == OfficeAppType.Powerpoint) vFileFormat = PPt.PpSaveAsFileType.ppSaveAsOpenXMLPresentation;
                if (OfficeApp == OfficeAppType.Excel) vFileFormat = Excel.XlFileFormat.xlOpenXMLWorkbook;
                if (OfficeApp == OfficeAppType.Outlook) vFileFormat = Outlook.OlSaveAsType.olMSGUnicode;

                if (extension != "")
                {
                    vFileFormat = GetSaveFormat(extension);
                }

                // Type.Missing fills the optional COM arguments that are left at the host's
                // defaults.
                object vMissing = Type.Missing;
                object vFalse = false;
                object vTrue = true;
                object vCompatibilityMode = Word.WdCompatibilityMode.wdCurrent;

                // The path is captured before any SaveAs, because SaveAs points the open document
                // at the new file, and FullName would then report the cache path.
                string initialDocFullName = GetDocumentFullName(doc);

                //Actual Save
                if (OfficeApp == OfficeAppType.Word)
                {
                    Word.Document wDoc = doc as Word.Document;
                    // SaveAs2 writes in the chosen format with compatibility mode wdCurrent, so a
                    // legacy .doc is stored as a current-format document; the fifth argument,
                    // false, keeps the copy out of recent files.
                    wDoc.SaveAs2(ref vFileName, ref vFileFormat, ref vMissing, ref vMissing, ref vFalse, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vCompatibilityMode);
                }
                // PowerPoint always saves as an OpenXML presentation whatever vFileFormat holds;
                // the third argument, EmbedTrueTypeFonts, is passed as msoTriStateMixed.
                if (OfficeApp == OfficeAppType.Powerpoint)
                    (doc as PPt.Presentation).SaveAs(cachePathName, Microsoft.Office.Interop.PowerPoint.PpSaveAsFileType.ppSaveAsOpenXMLPresentation, MsoTriState.msoTriStateMixed);
                // Excel saves in vFileFormat with ReadOnlyRecommended false and access mode
                // xlNoChange.
                if (OfficeApp == OfficeAppType.Excel)
                    (doc as Excel.Workbook).SaveAs(vFileName, vFileFormat, vMissing, vMissing, vFalse, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // A mail item is saved and the path is returned at once, skipping the reopen step
                // below, which only the three document hosts reach.
                if (OfficeApp == OfficeAppType.Outlook)
                {
                    Microsoft.Office.Interop.Outlook.MailItem email = doc as Microsoft.Office.Interop.Outlook.MailItem;
                    email.SaveAs(cachePathName, vFileFormat);
                    return cachePathName;
                }

                //This is a tempory fix for opentext DM getting its grimey fingers into documents
                //on their way out of the normal storage location
                //Currently opentext only applies itself to excel but saving here catches it for all its products
                if (initialDocFullName.ToString().ToLower().Contains(@"\nrportbl\") ||
                    initialDocFullName.ToString().ToLower().Contains(@"\opentext\dm\temp\"))
                {
                    // The original file is reopened from its pre-save path and closed straight
                    // away with Saved set to true, so closing writes nothing back and raises no
                    // prompt.
                    object vSourceFile = initialDocFullName;

                    if (OfficeApp == OfficeAppType.Word)
                    {
                        // Documents.Open is called with ConfirmConversions, ReadOnly and
                        // AddToRecentFiles all false, and Visible true as the twelfth argument.
                        Word.Document wDoc = (this.OfficeApplicationObject as Word.Application).Documents.Open(ref vSourceFile, ref vFalse, ref vFalse, ref vFalse, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vMissing, ref vTrue, ref vMissing, ref vMissing, ref vMissing, ref vMissing);
                        wDoc.Saved = true;
                        wDoc.Close(ref vMissing, ref vMissing, ref vMissing);
                    }

                    if (OfficeApp == OfficeAppType.Powerpoint)
                    {
                        PPt.Presentation vDoc;
                        // Presentations.Open is called with ReadOnly false, Untitled false and
                        // WithWindow true.
                        vDoc = (PPt.Presentation)(this.OfficeApplicationObject as PPt.Application).Presentations.Open(initialDocFullName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                        vDoc.Saved = MsoTriState.msoTrue;
                        vDoc.Close();
                    }

                    if (OfficeApp == OfficeAppType.Excel)
                    {
                        object vvFalse = false;
                        object vvTrue = true;

                        // The workbook is opened from its original path with ReadOnly false; the
                        // remaining arguments are mostly left missing.
                        Excel.Workbook wBook = (this.OfficeApplicationObject as Excel.Application).Workbooks.Open((string)initialDocFullName, vMissing, vvFalse, vMissing, vMissing, vMissing, vMissing, vMissing, vMissing, vMissing, vMissing, vvTrue, Type.Missing, Type.Missing, Type.Missing);

                        // Marked saved before Close, so the reopened copy is discarded without a
                        // save prompt.
                        wBook.Saved = true;
                        wBook.Close(vMissing, vMissing, vMissing);

                        // Microsoft mandatory security update restricts reading document properties  from documents linked with openText DM
                        // https://docs.microsoft.com/en-us/deployoffice/security/office-365-port-change-excel  requires additional change to registry  for Excel 2016
                        // HKEY_CURRENT_USER\Software\Microsoft\Office\Excel\Security\Workbook_DocProperties = DWORD  value set to 1
                        var filePath = cachePathName.ToString().Replace(Guid.NewGuid().ToString(), "");
                        try
                        {
                            if (System.IO.File.Exists(filePath))
                                System.IO.File.Delete(filePath);
                        }
                        catch { }

                        (doc as Excel.Workbook).SaveAs(cachePathName.ToString().Replace(Guid.NewGuid().ToString(), ""), vFileFormat, vMissing, vMissing, vFalse, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        try
                        {
                            if (System.IO.File.Exists(cachePathName.ToString()))
                            {
                                System.IO.File.Delete(cachePathName.ToString());
                            }
                        }
                        catch { }

                        cachePathName = cachePathName.Replace(Guid.NewGuid().ToString(), "");
                    }
                }

                // Returns the path written above; on failure the catch also returns the path, with
                // errorMessage set.
                return cachePathName;
            }
            catch (Exception ex)
            {
                // Callers detect failure through errorMessage, since the path is returned either
                // way and may name a file that was never written.
                errorMessage = "Error saving to cache " + cachePathName + " " + ex.Message;
                return cachePathName;
            }
        }

        /// <summary>
        /// Opens a stored document described by docInfo and returns false only when the download,
        /// the Word open or the property steps fail.
        /// </summary>
        public bool OpenDocument(SupportingDocumentInformation docInfo, out string error, bool OpenAsReadOnly, bool usePendingFirst = false)
        {
            error = "";

            // A read-only request for a template is handled entirely here and returns true;
            // outside Word nothing else happens.
            if ((docInfo.Extension == ".dotx" || docInfo.Extension == ".dot" || docInfo.Extension == ".dotm") && OpenAsReadOnly)
            {
                if (OfficeApp == OfficeAppType.Word)
                {
                    DownloadAndOpenWordTemplate(docInfo, usePendingFirst);

                }
                return true;
            }



            byte[] bytes = null;

            string wsCompanyName = GalteniaCTX_CompanyName;
            // The company GUID is stamped into templates that are opened for editing further down.
            string wsCompanyGUID = GalteniaCTX_CompanyGUID;

            string fileLocation = "";

            bool OpenSuccessful = false;
            bool indexingMode = false;


            // DownloadEWSItem3 supplies either bytes or a fileLocation, together with error and
            // indexingMode; its result decides between the open path and the logged failure at the
            // end.
            OpenSuccessful = DownloadEWSItem3(usePendingFirst, false, docInfo.DocumentID, out bytes, out fileLocation, out error, out indexingMode);

            if (OpenSuccessful)
            {
                // A returned location is made absolute against GalteniaCTX_WebRoot unless it
                // already contains the root or starts with http or iwl; e.g. "docs/a.xlsx" becomes
                // the root plus "/docs/a.xlsx".
                if (!string.IsNullOrEmpty(fileLocation))
                {
                    if (!fileLocation.ToLower().Contains(GalteniaCTX_WebRoot.ToLower()))
                    {
                        if (!fileLocation.ToLower().StartsWith("http") && !fileLocation.ToLower().StartsWith("iwl"))
                        {
                            fileLocation = GalteniaCTX_WebRoot + "/" + fileLocation;
                        }
                    }

                    // Any document with a location other than .doc or .docx is handed to the
                    // shell, which opens the URL or file with its default handler.
                    if (docInfo.Extension.ToLower() != ".docx" && docInfo.Extension.ToLower() != ".doc")
                    {
                        // Process.Start can return null when the shell reuses an existing process;
                        // using accepts null, and the empty block only disposes the handle.
                        using (Process p = Process.Start(fileLocation))
                        {
                        }
                        return true;
                    }
                }



                try
                {
                    // Files not treated as Word types are written from the downloaded bytes to the
                    // temp folder under the document's name and extension, replacing any earlier
                    // file of that name, then opened by the shell.
                    if (!IsWordDocType(docInfo.Extension))
                    {
                        string pathName = Path.GetTempPath() + docInfo.DocumentName + docInfo.Extension;
                        File.WriteAllBytes(pathName, bytes);

                        using (Process p = Process.Start(pathName))
                        {
                        }
                    }
                    else
                    {
                        string pathName = "";

                        // A Word document that came with a location is opened straight from it;
                        // otherwise its bytes are written to a temp file first.
                        if (!string.IsNullOrEmpty(fileLocation))
                        {
                            pathName = fileLocation;
                        }
                        else
                        {
                            pathName = Path.GetTempPath() + docInfo.DocumentName + docInfo.Extension;
                            // For read-only opens, a temp path already open in Word gets a new
                            // GUID subfolder, compared case-insensitively; e.g. an open
                            // %TEMP%\Contract.docx leads to %TEMP%\<guid>\Contract.docx, leaving
                            // the open copy alone.
                            if (OpenAsReadOnly)
                            {
                                try
                                {
                                    foreach (Word.Document d in (OfficeApplicationObject as Word.Application).Documents)
                                    {
                                        if (d.FullName.ToLower() == pathName.ToLower())
                                        {
                                            // existing open document with same filename, we wont bin this one
                                            Guid newGuid = Guid.NewGuid();
                                            pathName = Path.GetTempPath() + newGuid.ToString() + "\\" + docInfo.DocumentName + docInfo.Extension;
                                            Directory.CreateDirectory(Path.GetTempPath() + newGuid.ToString());

                                            break;
                                        }
                                    }
                                }
                                catch
                                {
                                    // If enumerating Word's documents fails, the plain temp path
                                    // is used again.
                                    pathName = Path.GetTempPath() + docInfo.DocumentName + docInfo.Extension;
                                }
                            }
                            // Writing over a temp file that Word still holds open fails and ends
                            // in the in-use handling of the catch below.
                            File.WriteAllBytes(pathName, bytes);
                        }



                        object missing = Type.Missing;
                        object vFileName = pathName;
                        // ReadOnly follows OpenAsReadOnly; AddToRecentFiles is true here, unlike
                        // the reopen calls in SaveFileToCache.
                        object ReadOnly = false;
                        if (OpenAsReadOnly)
                            ReadOnly = true;
                        object AddToRecentFiles = true;
                        Word.Documents wc = (OfficeApplicationObject as Word.Application).Documents;
                        Word.Document doc = wc.Open(ref vFileName, ref missing, ref ReadOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref AddToRecentFiles, ref missing, ref missing, ref missing, ref missing);
                        // Activate brings the opened document to the front so it becomes Word's
                        // active document.
                        doc.Activate();

                        string DocumentID = "";
                        string AdminCoGUID = "";
                        string allsigned = "";

                        // AdminCoGUID is read from the document first and then replaced for
                        // templates by the current company GUID.
                        AdminCoGUID = ExtractProperties("AdminCoGUID", doc);

                        // Templates reaching here were opened for editing; their ID comes from
                        // docInfo and is stamped into EWSID and AdminCoGUID, marking them unsaved,
                        // while other documents supply their own EWSID and GalteniaAllSigned
                        // values.
                        if (docInfo.Extension == ".dotx" || docInfo.Extension == ".dot" || docInfo.Extension == ".dotm")
                        {
                            DocumentID = docInfo.DocumentID.ToString();
                            UpdateDocumentCustomProperty("EWSID", DocumentID, doc);
                            UpdateDocumentCustomProperty("AdminCoGUID", wsCompanyGUID, doc);
                            AdminCoGUID = wsCompanyGUID;
                        }
                        else
                        {
                            DocumentID = ExtractProperties("EWSID", doc);
                            allsigned = ExtractProperties("GalteniaAllSigned", doc);
                        }

                        // hostID is parsed from the property named by ApplicationWordPropertyName,
                        // defaulting to 0 when the property is absent.
                        int hostID = ExtractProperties(ApplicationWordPropertyName, doc).ToIntOrNullToDefault(0);
                        // In indexing mode the user is treated as author, and hostID is added to
                        // EnabledAutomationApplications only if it is not already there.
                        if (indexingMode)
                        {
                            IsAuthor = true;
                            if (!EnabledAutomationApplications.Contains(hostID))
                            {
                                EnabledAutomationApplications.Add(hostID);
                            }
                        }

                        // CachedTBApplicationID is set whether or not indexing mode is on.
                        CachedTBApplicationID = hostID;

                        // HasAutoSign defaults to false when the property is absent.
                        bool HasAutoSign = ExtractProperties("HasAutoSign", doc).ToBooleanOrNullToDefault(false);

                        // Both events carry the values just read; LoadTB receives DocumentID as an
                        // int, which is 0 when it is empty or null.
                        SetButtonVisibilities(this, new ButtonVisibilityEventArgs(DocumentID, AdminCoGUID, false, allsigned, HasAutoSign));
                        LoadTB(this, new LoadTBEventArgs(IsAuthor, DocumentID.ToIntOrNullToDefault(0), hostID, true, HasAutoSign));

                        // When a read-only open is configured with a command name, that ribbon
                        // command is executed through ExecuteMso after loading.
                        if (OpenAsReadOnly && DisplayValues.ExecuteCommandWordOpen != "")
                        {
                            (OfficeApplicationObject as Word.Application).CommandBars.ExecuteMso(DisplayValues.ExecuteCommandWordOpen);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // A file-in-use error shows a message box instead of going to Logger; every
                    // other error is logged, and both cases return false.
                    if (ex.Message.Contains("used by another process"))
                        System.Windows.Forms.MessageBox.Show("Unable to open document, file is already in use");
                    else
                        Logger("Unable to Open Document : " + ex.Message, ex.StackTrace, "AppGlobals.OpenDocument", true, true, false, ErrorType.CriticalError);
                    return false;
                }
            }
            else
            {
                // A failed download is logged with the error text from DownloadEWSItem3 and no
                // stack trace.
                Logger("Unable to Open Document : " + error, "", "AppGlobals.OpenDocument", true, true, false, ErrorType.CriticalError);
                return false;
            }
            return true;
        }
    }
}
