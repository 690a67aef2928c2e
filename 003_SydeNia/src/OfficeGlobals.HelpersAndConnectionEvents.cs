/*
 * Part of OfficeGlobals that opens a blank submission through a modal web dialog, handles the
 * events that dialog raises, and supplies small string, URL, file and ribbon helpers.
 * OpenBlankSubmission builds an editclaimtabbed.aspx URL and passes it to CTXConnectionUpload,
 * which creates a CTXConnectionControl or CTXConnectionControl2 depending on
 * IsConnectionControlV2, wires the ConnectionControl_* handlers and blocks on ShowDialog. While
 * the dialog is open, those handlers carry out the Office-side work for the chosen host in
 * OfficeApp, and several of them close and dispose the dialog themselves. When the dialog returns,
 * its upload title, list item ID and automation settings come back as out values and decide
 * whether UploadDocument runs. CurrentAssemblyClaimID and PreserveBrowserSubmission are shared
 * state that these methods read or set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.CSharp;
using Microsoft.Office;
using Microsoft.Office.Interop;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Web;
using System.IO;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SydeNia.GalteniaCTXDataService;
using System.Threading;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// Opens the web form for a new item and, once the dialog returns with a title and a
        /// positive list item ID, uploads the active document to that item. It returns false only
        /// on the cache-error branch and true otherwise, even if the dialog was cancelled or
        /// nothing was uploaded.
        /// </summary>
        public bool OpenBlankSubmission(string FileName, string FileExtension, string FileLocation,object ActiveDocument, bool IsClause, int CompanyID, DataRoomInformation2 ApplicationInfo,string TypeField,string ClauseTypeValue, DialogAction action)
        {
            string FileLocationTmp = "";
            // Extension fallback order: the given extension, then the one on FileName, then the
            // host default. Outlook has no default, so the extension can stay empty and then no
            // automation flag is added.
            if (string.IsNullOrWhiteSpace(FileExtension))
            {
                FileExtension = Path.GetExtension(FileName);
                if (string.IsNullOrWhiteSpace(FileExtension))
                {
                    if (OfficeApp == OfficeAppType.Word) FileExtension = ".docx";
                    if (OfficeApp == OfficeAppType.Excel) FileExtension = ".xlsx";
                    if (OfficeApp == OfficeAppType.Powerpoint) FileExtension = ".pptx";
                }

            }

            // The item name sent to the server is the bare file name, so "Report.docx" becomes
            // ItemName=Report.
            FileName = Path.GetFileNameWithoutExtension(FileName);
            
            if (FileLocationTmp != "")
            {
                Logger("Error Saving File To Cache :" + FileLocationTmp, "", "AppGlobals.OpenBlankSubmission", true, true, false, ErrorType.CriticalError);
                return false;
            }
            else
            {
                // Base URL for a plain submission. It is replaced whole below when the application
                // has linked business processes.
                var url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&applicationid={2}&ItemName={3}", this.GalteniaCTX_WebRoot, CompanyID, ApplicationInfo.DataID, HttpUtility.UrlEncode(FileName));
                var businessProcessesLinked = ApplicationInfo.LinkedBusinessProcesses;
                // The first linked process flagged RunAutomatically supplies runtemplatepackid. If
                // none is flagged, the id stays 0 but the longer URL with listitemtransaction=true
                // is still used. For example, processes with IDs 7 (not automatic) and 9
                // (automatic) give runtemplatepackid=9.
                if (businessProcessesLinked != null && businessProcessesLinked.Count() > 0)
                {
                    int runTemplatePack = 0;
                    foreach (BusinessProcessInformation2 bpi in businessProcessesLinked)
                    {
                        if (bpi.RunAutomatically)
                        {
                            runTemplatePack = bpi.DataID;
                            break;
                        }
                    }
                    url = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&runtemplatepackid={2}&applicationid={3}&ItemName={4}&listitemtransaction=true", this.GalteniaCTX_WebRoot, CompanyID, runTemplatePack, ApplicationInfo.DataID, HttpUtility.UrlEncode(FileName));
                }
                url += "&ctxoformat=true&uploadafter=true";
                // Only Word's .docx, compared without regard to case, tells the server the upload
                // can be automated. .docm and other formats do not.
                if (FileExtension.Equals(".docx", StringComparison.CurrentCultureIgnoreCase))
                {
                    url +=  "&uploadcanautomate=true";
                }
                if (IsClause)
                {
                    // TypeField is used as the query parameter name and ClauseTypeValue as its
                    // value, both as given.
                    url += string.Format("&{0}={1}",TypeField, ClauseTypeValue);
                }
                string DocumentTitle;
                bool automateAfterUpload;
                int automateTemplateID;
                int listItemID;
                // Blocks until the dialog closes. The out values stay empty or zero when the
                // dialog was cancelled or failed before they were read.
                var result = CTXConnectionUpload(url, action, null, out DocumentTitle, out automateAfterUpload, out automateTemplateID, out listItemID);
                if(IsConnectionControlV2 == false){
                    // In the first dialog version, an upload happens only when the browser is not
                    // keeping the submission itself and the dialog reported both a title and a
                    // positive list item ID.
                    if (PreserveBrowserSubmission == false && string.IsNullOrWhiteSpace(DocumentTitle) == false && listItemID > 0)
                    {
                        if (IsClause)
                        {
                            // Marks the document as a clause through a custom property before
                            // upload, so the uploaded file carries the mark.
                            UpdateDocumentCustomProperty("IsGalteniaClause", IsClause.ToString(), ActiveDocument);
                        }
                        UploadDocument(DocumentTitle, listItemID, automateAfterUpload, automateTemplateID, ActiveDocument);
                        
                    }
                }
                else
                {
                    // The second dialog version ignores PreserveBrowserSubmission. After
                    // uploading, it reopens the connection on the new list item's page.
                    if (string.IsNullOrWhiteSpace(DocumentTitle) == false && listItemID > 0)
                    {
                        if (IsClause) UpdateDocumentCustomProperty("IsGalteniaClause", IsClause.ToString(), ActiveDocument);
                        UploadDocument(DocumentTitle, listItemID, automateAfterUpload, automateTemplateID, ActiveDocument);
                        var newurl = string.Format("{0}/editclaimtabbed.aspx?companyid={1}&listitemid={2}", GalteniaCTX_WebRoot, CompanyID, listItemID);
                        CTXConnection(newurl, DialogAction.Default, null, new List<string>(), false, true, null, false);
                    }
                        
                    
                }
                return true;
            }
        }

        /// <summary>
        /// Fallback for hosts other than Word and Outlook. Only the URL is copied and HyperlinkText
        /// is not used. Any failure while setting the clipboard or showing the message is
        /// swallowed.
        /// </summary>
        public void InsertHyperlinkClipBoard(string URL, string HyperlinkText)
        {
            try
            {
                System.Windows.Forms.Clipboard.SetText(URL);
                System.Windows.Forms.MessageBox.Show("URL has been copied to the clipboard.");
            }
            catch { }
        }


        private static void SetReadOnly(string FileLocation)
        {
            // SetAttributes replaces the whole attribute set, so other attributes such as Hidden
            // are cleared. Errors such as a missing file are ignored.
            try { System.IO.File.SetAttributes(FileLocation, System.IO.FileAttributes.ReadOnly); }
            catch { }
        }

        /// <summary>
        /// A document belongs to the signed-in company when its AdminCoGUID custom property equals
        /// GalteniaCTX_CompanyGUID exactly, with case-sensitive ordinal string equality.
        /// </summary>
        public bool CheckIsEWSDocument(object currDoc)
        {
            string AdminCoGUID = ExtractProperties("AdminCoGUID", currDoc);
            return AdminCoGUID == GalteniaCTX_CompanyGUID;
        }

        public byte[] GetFileBytes(string Filelocation)
        {
            // FileShare.ReadWrite lets the file be read while Office still holds it open for
            // writing.
            using (FileStream fs = new FileStream(Filelocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The buffer is sized from the file length on disk when the method is called.
                byte[] bytes = new byte[(new System.IO.FileInfo(Filelocation)).Length];
                fs.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }

        /// <summary>
        /// Determines whether the specified file is locked.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>
        ///   <c>true</c> if the specified file is locked; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFileLocked(string filename)
        {
            // Any exception counts as locked, not only a sharing violation, so a denied path or a
            // missing directory also returns true.
            bool locked = false;
            try
            {
                // FileMode.OpenOrCreate means a path that does not exist is created as an empty
                // file and reported as not locked.
                FileStream fs =
                    File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite,
                    FileShare.None);
                fs.Close();
            }
            catch (Exception)
            {
                locked = true;
            }
            return locked;
        }

        public static string StripTagsRegex(string source)
        {
            // The non-greedy pattern removes from each '<' to the nearest '>', so "<b>Hi</b>"
            // becomes "Hi". Because '.' does not match a newline, a tag split across lines is left
            // in place.
            return Regex.Replace(source, "<.*?>", String.Empty);
        }

        /// <summary>
        /// Shortens plain text to fit MaxLength characters including a "..." suffix, cutting at the
        /// last space where possible. Text whose length equals MaxLength is still cut. A MaxLength
        /// below 3 makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public string MaxString(string Text, int MaxLength)
        {
            // strip any html tags
            Text = StripTagsRegex(Text);


            // Worked example: "hello world again" with MaxLength 10 is 17 long and contains a
            // space, so tmp is "hello w", the last space is at index 5, and the result is
            // "hello...".
            if (Text.Length < MaxLength) return Text;
            // A single long word is cut mid-word, so "abcdefghijkl" with MaxLength 8 gives
            // "abcde...".
            if (Text.Contains(' ') == false) return Text.Substring(0, MaxLength - 3) + "...";
            var tmp = Text.Substring(0, MaxLength - 3);
            // If the only spaces come after the cut point, the cut text is kept whole.
            var lastSpace = tmp.LastIndexOf(' ');
            return (lastSpace < 0 ? tmp : tmp.Substring(0, lastSpace)) + "...";
        }

        public string DomainToCompanyName(string p)
        {
            string[] removeList = { ".com", ".co.uk", ".net", ".org", ".gov.org", ".gov.uk" };
            bool replacePerformed = false;
            foreach (string tmp in removeList)
            {
                if (p.Contains(tmp))
                {
                    p = p.Replace(tmp, "");
                    replacePerformed = true;
                }
            }

            // The last-dot rule applies only when no listed suffix matched. "mail.example.io"
            // becomes "mail.example" and then "Mail Example".
            if (!replacePerformed)
            {
                if (p.Contains("."))
                {
                    p = p.Substring(0, p.LastIndexOf('.')).TrimEnd('.');
                }
            }

            p = p.Replace(".", " ").Replace("@","");

            // en-GB title casing capitalises the first letter of each word and lowers the rest,
            // except that words already all in capitals are left unchanged.
            TextInfo ti = new CultureInfo("en-GB", false).TextInfo;

            return (ti.ToTitleCase(p));
        }

        public string EmailNameToReadable(string p)
        {
            p = p.Split('@')[0];
            TextInfo ti = new CultureInfo("en-GB", false).TextInfo;
            return (ti.ToTitleCase(p.Replace("_", " ").Replace(".", " ")));

        }

        public string GetVersion()
        {
            // Four-part assembly version of this add-in, formatted as major.minor.build.revision.
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Retries SetItemTip up to 10 times and stops at the first success. Attempt 0 runs at
        /// once. Attempts 1-2 wait RibbonTimeout ms. Attempts 3-7 wait RibbonTimeout plus Next(1,
        /// 10), which is 1 to 9 ms more. Attempts 8-9 wait RibbonTimeout plus twice that value.
        /// </summary>
        public void SetSuperTip(object rdd, string labelText)
        {
            string errorString = "";
            for (int j = 0; j < 10; j++)
            {
                if (j >= 1 && j <= 2) System.Threading.Thread.Sleep(RibbonTimeout);
                if (j >= 3 && j <= 7) System.Threading.Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10));
                if (j >= 8 && j <= 9) System.Threading.Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2);
                try
                {
                    SetItemTip(rdd, labelText);
                    return;
                }
                catch (Exception ex)
                {
                    errorString = ex.StackTrace.ToString();
                    // Each failed attempt is logged with its stack trace. If all ten fail, one
                    // more summary entry is written after the loop.
                    Logger("SetSuperTip : " + errorString, "", "OfficeGlobals.SetSuperTip", false, false, false, ErrorType.CriticalError);
                }
            }

            Logger("SetSuperTip", errorString, "OfficeGlobals.SetSuperTip", false, false, true, ErrorType.MinorError);
        }

        /// <summary>
        /// Same ten-attempt retry and wait pattern as SetSuperTip, applied to SetVisibleConv.
        /// </summary>
        public void SetVisible(object rdd, bool visible)
        {
            string errorString = "";
            for (int j = 0; j < 10; j++)
            {
                if (j >= 1 && j <= 2) System.Threading.Thread.Sleep(RibbonTimeout);
                if (j >= 3 && j <= 7) System.Threading.Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10));
                if (j >= 8 && j <= 9) System.Threading.Thread.Sleep(RibbonTimeout + new Random(100).Next(1, 10) * 2);
                try
                {
                    SetVisibleConv(rdd, visible);
                    return;
                }
                catch (Exception ex)
                {
                    errorString = ex.StackTrace.ToString();
                    Logger("SetVisible : " + errorString, "", "OfficeGlobals.SetVisible", false, false, false, ErrorType.CriticalError);
                }
            }

            Logger("SetVisible", errorString, "OfficeGlobals.SetVisible", false, false, true, ErrorType.MinorError);
        }

        /// <summary>
        /// Clears only the identity fields and the authentication flag. Other session state, such
        /// as CurrentAssemblyClaimID and DataRoomList, is left as it is.
        /// </summary>
        public void LogOut()
        {
            GalteniaBPM_Email = "";
            GalteniaCTX_CompanyGUID = "";
            GalteniaCTX_DefaultCompanyID = 0;
            GalteniaCTX_CompanyName = "";
            AuthenticationPassed = false;

        }

        /// <summary>
        /// Maps a file extension, matched without regard to case, to the host's save-format enum,
        /// returned as dynamic so one method can serve Outlook, Word and Excel. Legacy ".dot" maps
        /// to the XML template format. An unknown extension gives an Excel workbook under Excel and
        /// a Word document under every other host, including PowerPoint. A null extension throws at
        /// ToLower.
        /// </summary>
        private dynamic GetSaveFormat(string extension)
        {
            extension = extension.ToLower();
            switch (extension)
            {
                case ".msg": return Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSGUnicode;
                case ".docx": return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument;
                case ".dotx": return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLTemplate;
                case ".dot": return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLTemplate;
                case ".dotm": return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLTemplateMacroEnabled;
                case ".docm": return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocumentMacroEnabled;
                case ".xlsx": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook;
                case ".xlsm": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                case ".xltx": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLTemplate;
                case ".xltm": return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLTemplateMacroEnabled;
                default:
                    if (OfficeApp == OfficeAppType.Excel) return Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook;
                    else return Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatXMLDocument;

            }

        }

        /// <summary>
        /// True when the current host has at least one open document, presentation or workbook.
        /// Outlook always gives false. Any exception gives false, including a null
        /// OfficeApplicationObject or a wrong host type, where the 'as' cast yields null.
        /// </summary>
        public bool IsDocumentOpen()
        {
            try
            {
                if (OfficeApp == OfficeAppType.Word)
                    if ((OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Count >= 1) return true;
                if (OfficeApp == OfficeAppType.Powerpoint)
                    if ((OfficeApplicationObject as Microsoft.Office.Interop.PowerPoint.Application).Presentations.Count >= 1) return true;
                if (OfficeApp == OfficeAppType.Excel)
                    if ((OfficeApplicationObject as Microsoft.Office.Interop.Excel.Application).Workbooks.Count >= 1) return true;
            }catch{}

            return false;
        }

        public bool IsWhiteListed(string URL)
        {
            // file: URLs are rejected before the list is checked, whatever the list contains.
            if (URL.StartsWith("file", StringComparison.CurrentCultureIgnoreCase)) return false;
            
            // NewWindowWhiteList is comma-separated, and entries are matched as case-insensitive
            // prefixes. Blank entries are skipped, but a matching entry is compared as written,
            // without trimming.
            string[] tmp = NewWindowWhiteList.Split(',');
            foreach (string tmp2 in tmp)
            {
                
                if (tmp2.Trim() != "" && URL.ToLower().StartsWith(tmp2.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsValidProtocol(string URL)
        {
            // Only URLs starting with http, https or the galtenia scheme pass. "about:blank" is
            // rejected explicitly.
            if (URL.Equals("about:blank", StringComparison.CurrentCultureIgnoreCase) || string.IsNullOrEmpty(URL))
                return false;
            
            //used to restrict the user to upload files from the WebRoot or from other whitelisted protocols 
            string[] WhitelistProtocols = { "http", "https", "galtenia" };
            foreach (string tmp in WhitelistProtocols)
            {
                if (URL.StartsWith(tmp, StringComparison.CurrentCultureIgnoreCase)) return true;
            }
            return false;
        }

        public bool IsExternalURL(string URL)
        {
            // URLs on the custom galtenia scheme, under the web root, or under any configured
            // domain alias count as internal; anything else is external.
            if (URL.StartsWith("galtenia://", StringComparison.CurrentCultureIgnoreCase)) return false;
            // The web root and each alias are prefix matches, compared without regard to case.
            if (URL.StartsWith(GalteniaCTX_WebRoot, StringComparison.CurrentCultureIgnoreCase)) return false;
            if (DisplayValues.DomainAliases != "")
            {
                foreach (string tmp in DisplayValues.DomainAliases.Split(','))
                {
                    if (URL.StartsWith(tmp, StringComparison.CurrentCultureIgnoreCase)) return false;
                }
            }
                
            return true;

        }



        /// <summary>
        /// Opens several documents for one claim. The claim becomes the current assembly claim only
        /// on success, and only when the event does not say it was already set. Whatever the
        /// outcome, the dialog is closed and disposed when the event asks for it.
        /// </summary>
        public void ConnectionControl_DownloadDocumentMultipleEvent(object sender, DownloadDocumentMultipleEventArgs e)
        {
            string error = "";
            if (!DownloadAndOpenMultipleDocuments(e.ClaimID, e.DocumentIDS, out error))
            {
                System.Windows.Forms.MessageBox.Show("Could not open document: " + error);
            }
            else
            {
                if (e.SetAssembledClaimID == false)
                {
                    CurrentAssemblyClaimID = e.ClaimID;
                }
            }
            if (e.CloseForm && !(sender as CTXConnectionControl).IsDisposed)
            {
                (sender as CTXConnectionControl).Close();
                (sender as CTXConnectionControl).Dispose();
            }
        }

        public void ConnectionControl_DownloadDocumentEvent(object sender, DownloadDocumentEventArgs e)
        {
            string error = "";
            // A positive EwsID means a template is assembled for the claim. In that case
            // CurrentAssemblyClaimID is set before the attempt, so it changes even if opening the
            // template fails.
            if (e.EwsID > 0)
            {
                CurrentAssemblyClaimID = e.ClaimID;
                if (!DownloadAndOpenDocumentByTemplateID(e.EwsID, e.ClaimID, e.IsPDF, out error))
                {
                    System.Windows.Forms.MessageBox.Show("Failed to open template: " + error);
                }
            }
            else
            {
                // Otherwise a stored document is opened by ID, and the claim is recorded only
                // after a successful open.
                if (!DownloadAndOpenDocument(e.DocumentID, e.IsPDF, out error))
                {
                    System.Windows.Forms.MessageBox.Show("Could not open document: " + error);
                }
                else
                {
                    if (e.SetAssembledClaimID == false)
                    {
                        CurrentAssemblyClaimID = e.ClaimID;
                    }
                }
            }
                // The dialog is closed and disposed only when the event asks for it, and this
                // happens after either branch.
                if (e.CloseForm && !(sender as CTXConnectionControl).IsDisposed)
                {
                    (sender as CTXConnectionControl).Close();
                    (sender as CTXConnectionControl).Dispose();
                }
            
            
        }

        public void ConnectionControl_RefreshLists(object sender)
        {
            RefreshLists(this, new EventArgs());
        }

        /// <summary>
        /// Word and Outlook insert a real hyperlink, and every other host falls back to the
        /// clipboard. The dialog is then closed and disposed when it is a CTXConnectionControl.
        /// </summary>
        public void ConnectionControl_InsertHyperlinkEvent(object sender, InsertHyperlinkEventArgs e)
        {
                 
            if (OfficeApp == OfficeAppType.Word)
            {
                InsertHyperLinkWord(e.URL, e.HyperlinkText);
            }
            else if (OfficeApp == OfficeAppType.Outlook)
            {
                InsertHyperlinkOutlook(e.URL, e.HyperlinkText);
            }
            else
            {
                InsertHyperlinkClipBoard(e.URL, e.HyperlinkText);
            }
            if (sender is CTXConnectionControl && !(sender as CTXConnectionControl).IsDisposed)
            {
                (sender as CTXConnectionControl).Close();
                (sender as CTXConnectionControl).Dispose();
            }
        }


        /// <summary>
        /// Only Outlook handles attachments, and other hosts ignore the event. The document goes
        /// into the mail open in the active inspector or, when none is open or the current item is
        /// not a mail, into a new mail. Display(false) shows the mail without blocking. Interop
        /// failures are logged rather than thrown.
        /// </summary>
        public void ConnectionControl_AttachDocumentEvent(object sender, AttachDocumentEventArgs e)
        {
            if (OfficeApp == OfficeAppType.Outlook)
            {
                            
                try
                {
                    if ((this.OfficeApplicationObject as Microsoft.Office.Interop.Outlook.Application).ActiveInspector() != null && (this.OfficeApplicationObject as Microsoft.Office.Interop.Outlook.Application).ActiveInspector().CurrentItem is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        var Mail = (Microsoft.Office.Interop.Outlook.MailItem)(this.OfficeApplicationObject as Microsoft.Office.Interop.Outlook.Application).ActiveInspector().CurrentItem;
                        AttachDocument(e.DocInfo, Mail, e.IsPDF);
                        Mail.Display(false);
                    }
                    else
                    {
                        var Mail = (Microsoft.Office.Interop.Outlook.MailItem)(this.OfficeApplicationObject as Microsoft.Office.Interop.Outlook.Application).CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                        AttachDocument(e.DocInfo, Mail, e.IsPDF);
                        Mail.Display(false);
                    }
                }
                catch (Exception ite)
                {
                    Logger("Error Attaching Document:" + ite.Message, ite.StackTrace, "AppGlobals.ConnectionControl_AttachDocumentEvent", true, true, false, ErrorType.CriticalError);
                }
            }
        }

        /// <summary>
        /// Closes the current dialog before opening a fresh connection on the URL from the event.
        /// </summary>
        public void ConnectionControl_EasyCompleteEvent(object sender, EasyCompleteEventArgs e)
        {
            if(sender is CTXConnectionControl) (sender as CTXConnectionControl).Close();
            CTXConnection(e.URL, DialogAction.Default, null, new List<string>(), false, true, null, false);
        }

        public void ConnectionControl_SubmitUpdateEvent(object sender, SubmitUpdateEventArgs e)
        {
            if (OfficeApp == OfficeAppType.Outlook)
            {
                System.Windows.Forms.MessageBox.Show("Method not implemented for Outlook");
                return;
            }
            else
            {
                // A failed update closes the dialog with DialogResult.Abort, which
                // CTXConnectionUpload reports as BrowserClosed. On success the dialog stays open.
                if (!SubmitUpdate(GetActiveDocument(), e.DocumentID, null, false) && !(sender as CTXConnectionControl).IsDisposed)
                {
                    (sender as CTXConnectionControl).DialogResult = System.Windows.Forms.DialogResult.Abort;
                    (sender as CTXConnectionControl).Close();
                    (sender as CTXConnectionControl).Dispose();
                }
            }
        }

        public void ConnectionControl_SubmitDocumentToClaimEvent(object sender, SubmitDocumentToClaimEventArgs e)
        {
            if (OfficeApp == OfficeAppType.Outlook)
            {
                System.Windows.Forms.MessageBox.Show("Method not implemented for Outlook");
                return;
            }
            else
            {
                // Same failure handling as SubmitUpdate. The lists are then refreshed through
                // ForceRefresh whether or not the submit succeeded.
                if (!SubmitDocumentToClaim(e.ItemInfo, GetActiveDocument(), e.FileName, true) && !(sender as CTXConnectionControl).IsDisposed)
                {
                    (sender as CTXConnectionControl).DialogResult = System.Windows.Forms.DialogResult.Abort;
                    (sender as CTXConnectionControl).Close();
                    (sender as CTXConnectionControl).Dispose();
                }
                this.ForceRefresh(this, new EventArgs());
            }
        }
        
        /// <summary>
        /// Only Word inserts the document and closes the dialog. The other hosts show a message and
        /// leave the dialog open.
        /// </summary>
        public void ConnectionControl_InsertDocumentEvent(object sender, InsertDocumentEventArgs e)
        {
            if (OfficeApp == OfficeAppType.Word)
            {
                InsertDocumentWord(e.DocInfo);
                if (sender is CTXConnectionControl && !(sender as CTXConnectionControl).IsDisposed)
                {
                    (sender as CTXConnectionControl).Close();
                    (sender as CTXConnectionControl).Dispose();
                }
            }
            if (OfficeApp == OfficeAppType.Excel)
            {
                System.Windows.Forms.MessageBox.Show("Method not implemented for Excel");
            }
            if (OfficeApp == OfficeAppType.Powerpoint)
            {
                System.Windows.Forms.MessageBox.Show("Method not implemented for Powerpoint");
            }
            if (OfficeApp == OfficeAppType.Outlook)
            {
                System.Windows.Forms.MessageBox.Show("Method not implemented for Outlook");
            }
        }

        /// <summary>
        /// Word opens the document with the read-only and pending-first options from the event,
        /// then closes and disposes the dialog. Other hosts use OpenDocumentCommon and only close
        /// the dialog. The error text from OpenDocument is not shown.
        /// </summary>
        public void ConnectionControl_OpenDocumentEvent(object sender, OpenDocumentEventArgs e)
        {
            string error = "";
            if (OfficeApp == OfficeAppType.Word)
            {
                OpenDocument(e.DocInfo, out error,e.OpenAsReadOnly,e.UsePendingFirst);
                if (sender is CTXConnectionControl && !(sender as CTXConnectionControl).IsDisposed)
                {
                    (sender as CTXConnectionControl).Close();
                    (sender as CTXConnectionControl).Dispose();
                }
            }
            else
            {
                OpenDocumentCommon(e.DocInfo);
                if (sender is CTXConnectionControl) (sender as CTXConnectionControl).Close();
            }
        }

        public void ConnectionControl_UploadDocumentEvent(object sender, UploadDocumentEventArgs e)
        {
            if (OfficeApp == OfficeAppType.Outlook) return;
            // A null active document is passed, so UploadDocument gets no document object from
            // this handler.
            UploadDocument(e.FileName, e.ClaimID,e.Automate,e.AutoTemplateID, null);
        }

        public void ConnectionControl_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lists are refreshed whenever a connection dialog closes, however it closed.
            RefreshLists(this, new EventArgs());
        }

        
        /// <summary>
        /// Shows the connection dialog modally for url and reports what it uploaded through the out
        /// values. Cancel or Abort gives BrowserClosed, and otherwise the dialog's own
        /// BrowserResult is returned. The out values are set first, so they are defined even when
        /// an exception stops the method early.
        /// </summary>
        public BrowserResult CTXConnectionUpload(string url, DialogAction dialogAction, dynamic Application, out string DocumentTitle, out bool AutomateAfterUpload, out int AutoTemplateID, out int UploadingListItemID)
        {
            if (IsConnectionControlV2 == false)
            {
                DocumentTitle = "";
                UploadingListItemID = 0;
                AutomateAfterUpload = false;
                AutoTemplateID = 0;
                CTXConnectionControl c = null;

                try
                {

                    c = new CTXConnectionControl(this);
                    // Neither branch wires the EasyComplete or AttachDocument events.
                    c.DownloadDocumentEvent += new DownloadDocumentEventHandler(this.ConnectionControl_DownloadDocumentEvent);
                    c.DownloadDocumentMultipleEvent += new DownloadDocumentMultipleEventHandler(this.ConnectionControl_DownloadDocumentMultipleEvent);
                    c.RefreshLists += new RefreshListsEventHandler(this.ConnectionControl_RefreshLists);
                    c.InsertDocumentEvent += new InsertDocumentEventHandler(this.ConnectionControl_InsertDocumentEvent);
                    c.SubmitDocumentToClaimEvent += new SubmitDocumentToClaimEventHandler(this.ConnectionControl_SubmitDocumentToClaimEvent);
                    c.SubmitUpdateEvent += new SubmitUpdateEventHandler(this.ConnectionControl_SubmitUpdateEvent);
                    c.OpenDocumentEvent += new OpenDocumentEventHandler(this.ConnectionControl_OpenDocumentEvent);
                    c.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(this.ConnectionControl_InsertHyperlinkEvent);
                    c.DocumentOpen = IsDocumentOpen();
                    c.FormClosed += new FormClosedEventHandler(this.ConnectionControl_FormClosed);
                    c.UploadDocumentEvent += new UploadDocumentEventHandler(this.ConnectionControl_UploadDocumentEvent);

                    if (c.DocumentOpen)
                    {
                        c.ActiveDocumentName = GetActiveDocumentName();
                    }
                    c.officeGlobals = this;
                    c.DataRoomLists = DataRoomList;
                    // The first dialog version receives Default in place of each of these nine
                    // actions, so only the remaining actions reach it unchanged.
                    if (dialogAction == DialogAction.Submit) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.FormsEditor) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Automation) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Authentication) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Comments) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Preview) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Signature) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.DraftingNote) dialogAction = DialogAction.Default;
                    if (dialogAction == DialogAction.Profile) dialogAction = DialogAction.Default;
                    c.Action = dialogAction;
                    c.IsAuthor = IsAuthor;
                    c.PreserveOnSubmit = PreserveBrowserSubmission;
                    c.LoadPage(url);
                    // ShowDialog blocks, and event handlers may close or dispose the dialog before
                    // it returns. The upload values are read from the form afterwards.
                    c.ShowDialog();
                    DocumentTitle = c.UploadingDocumentTitle;
                    UploadingListItemID = c.UploadingDocumentListItemID;
                    AutomateAfterUpload = c.AutomateAfterUpload;
                    AutoTemplateID = c.AutoTemplateID;
                    // On Cancel or Abort the method returns before disposing the dialog.
                    if (c.DialogResult == System.Windows.Forms.DialogResult.Cancel || c.DialogResult == System.Windows.Forms.DialogResult.Abort)
                    {
                        return BrowserResult.BrowserClosed;
                    }
                    if (!c.IsDisposed)
                    {
                        c.Dispose();
                    }

                }
                catch (Exception ex)
                {
                    // After a logged exception, a dialog that was already created still supplies
                    // its BrowserResult. BrowserClosed is returned only when construction itself
                    // failed.
                    Logger("Error opening CTX Connection " + ex.Message, ex.StackTrace, "AppGlobals.CTXConnectionUpload", true, true, false, ErrorType.CriticalError);
                }
                if (c != null)
                {
                    return c.BrowserResult;
                }
                return BrowserResult.BrowserClosed;
            }
            else
            {

                DocumentTitle = "";
                UploadingListItemID = 0;
                AutomateAfterUpload = false;
                AutoTemplateID = 0;
                CTXConnectionControl2 c = null;

                try
                {

                    // The second dialog version takes the action unchanged, along with the
                    // Application object, in its constructor and again through the Action
                    // property.
                    c = new CTXConnectionControl2(this, dialogAction,Application);
                    c.DownloadDocumentEvent += new DownloadDocumentEventHandler(this.ConnectionControl_DownloadDocumentEvent);
                    c.DownloadDocumentMultipleEvent += new DownloadDocumentMultipleEventHandler(this.ConnectionControl_DownloadDocumentMultipleEvent);
                    c.RefreshLists += new RefreshListsEventHandler(this.ConnectionControl_RefreshLists);
                    c.InsertDocumentEvent += new InsertDocumentEventHandler(this.ConnectionControl_InsertDocumentEvent);
                    c.SubmitDocumentToClaimEvent += new SubmitDocumentToClaimEventHandler(this.ConnectionControl_SubmitDocumentToClaimEvent);
                    c.SubmitUpdateEvent += new SubmitUpdateEventHandler(this.ConnectionControl_SubmitUpdateEvent);
                    c.OpenDocumentEvent += new OpenDocumentEventHandler(this.ConnectionControl_OpenDocumentEvent);
                    c.InsertHyperlinkEvent += new InsertHyperlinkEventHandler(this.ConnectionControl_InsertHyperlinkEvent);
                    c.DocumentOpen = IsDocumentOpen();
                    c.FormClosed += new FormClosedEventHandler(this.ConnectionControl_FormClosed);
                    c.UploadDocumentEvent += new UploadDocumentEventHandler(this.ConnectionControl_UploadDocumentEvent);

                    if (c.DocumentOpen)
                    {
                        c.ActiveDocumentName = GetActiveDocumentName();
                    }
                    c.officeGlobals = this;
                    c.DataRoomLists = DataRoomList;
                    c.Action = dialogAction;
                    c.IsAuthor = IsAuthor;
                    c.PreserveOnSubmit = PreserveBrowserSubmission;
                    c.LoadPage(url);
                    c.ShowDialog();
                    DocumentTitle = c.UploadingDocumentTitle;
                    UploadingListItemID = c.UploadingDocumentListItemID;
                    AutomateAfterUpload = c.AutomateAfterUpload;
                    AutoTemplateID = c.AutoTemplateID;
                    if (c.DialogResult == System.Windows.Forms.DialogResult.Cancel || c.DialogResult == System.Windows.Forms.DialogResult.Abort)
                    {
                        return BrowserResult.BrowserClosed;
                    }
                    if (!c.IsDisposed)
                    {
                        c.Dispose();
                    }

                }
                catch (Exception ex)
                {
                    Logger("Error opening CTX Connection " + ex.Message, ex.StackTrace, "AppGlobals.CTXConnectionUpload", true, true, false, ErrorType.CriticalError);
                }
                if (c != null)
                {
                    return c.BrowserResult;
                }
                return BrowserResult.BrowserClosed;
            }
        }
    }
}
