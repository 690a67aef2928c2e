using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using SydeNia.GalteniaCTXDataService;
using Word = Microsoft.Office.Interop.Word;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// The folder under %TEMP% where documents are saved before they are uploaded or opened;
        /// a document whose path starts with it is already a cached copy.
        /// </summary>
        public string GetCacheFolderLocation()
        {
            return Path.Combine(Path.GetTempPath(), "CTXCache") + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// A new path in the cache for a document named FileName with the given extension. Each
        /// call gets its own sub folder, so the document keeps its name even when a copy of the
        /// same name is still open; clauses go under "Clauses".
        /// </summary>
        public string GetCacheLocation(string FileName, bool IsClause, string Extension)
        {
            string folder = Path.Combine(GetCacheFolderLocation(), IsClause ? "Clauses" : "Documents", Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            string name = RemoveIllegalFileChars(FileName);
            if (string.IsNullOrWhiteSpace(name)) name = "document1";
            if (!string.IsNullOrEmpty(Extension) && !Extension.StartsWith(".")) Extension = "." + Extension;
            return Path.Combine(folder, name + Extension);
        }

        /// <summary>
        /// Removes the characters Windows does not allow in a file name.
        /// </summary>
        public static string RemoveIllegalFileChars(string FileName)
        {
            if (FileName == null) return "";
            char[] illegal = Path.GetInvalidFileNameChars().Union(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }).ToArray();
            return new string(FileName.Where(c => !illegal.Contains(c)).ToArray());
        }

        public bool IsWordTemplateType(string Extension)
        {
            List<string> templateFormats = new List<string>() { ".dotx", ".dot", ".dotm" };

            return templateFormats.Contains(Extension.ToStringOrNullToDefault("").ToLower());
        }

        /// <summary>
        /// Runs a macro in the host application (Application.Run); the first argument is the macro
        /// name, the rest are its arguments.
        /// </summary>
        public object RunMacro(object Application, object[] RunArgs)
        {
            return Application.GetType().InvokeMember("Run", BindingFlags.Default | BindingFlags.InvokeMethod, null, Application, RunArgs);
        }

        /// <summary>
        /// The company name as it can stand in a Word bookmark name ("Sys_&lt;name&gt;_..."): every
        /// character other than a letter, digit or underscore is replaced with ReplaceWith.
        /// </summary>
        public string GetBookMarkName(string CompanyName, string ReplaceWith = "")
        {
            StringBuilder name = new StringBuilder();
            foreach (char c in CompanyName.ToStringOrNullToDefault(""))
            {
                if (char.IsLetterOrDigit(c) || c == '_') name.Append(c);
                else name.Append(ReplaceWith);
            }
            return name.ToString();
        }

        /// <summary>
        /// The user's Word templates folder (%APPDATA%\Microsoft\Templates), created when
        /// missing; "" when it cannot be made.
        /// </summary>
        public string getusertemplatespath()
        {
            try
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates");
                Directory.CreateDirectory(path);
                return path;
            }
            catch (Exception ex)
            {
                Logger("getusertemplatespath : " + ex.Message, ex.StackTrace, "OfficeGlobals.getusertemplatespath", false, false, false, ErrorType.MinorError);
                return "";
            }
        }

        /// <summary>
        /// The server's download page for a stored document.
        /// </summary>
        public string GetDocumentDownloadLink(int DocumentID)
        {
            return GalteniaMethods.CombineURLParts(GalteniaCTX_WebRoot, "downloaddocument.aspx?docid=" + DocumentID.ToString());
        }

        /// <summary>
        /// Downloads the document (its PDF rendering when IsPDF) into the cache and attaches it to
        /// the mail.
        /// </summary>
        public void AttachDocument(SupportingDocumentInformation docInfo, Outlook.MailItem Mail, bool IsPDF)
        {
            byte[] data;
            string extension = docInfo.Extension;
            if (IsPDF)
            {
                data = DownloadAssembledDocument(docInfo.DocumentID, true, out string title);
                extension = ".pdf";
            }
            else
            {
                if (!DownloadEWSItem(docInfo.DocumentID, out data, out string link, out string error))
                    throw new Exception("Unable to download document " + docInfo.DocumentName + ": " + error);
            }
            if (data == null) throw new Exception("No data returned for document " + docInfo.DocumentName);
            string location = GetCacheLocation(docInfo.DocumentName, false, extension);
            File.WriteAllBytes(location, data);
            Mail.Attachments.Add(location);
        }

        /// <summary>
        /// Inserts a stored document at the selection of the active Word document, bookmarked as
        /// Sys_&lt;company&gt;_&lt;document id&gt;_&lt;last edit date&gt; so that validation finds it; an
        /// automated document (one with a questionnaire) also brings its field data (custom XML).
        /// </summary>
        public void InsertDocumentWord(SupportingDocumentInformation docInfo)
        {
            try
            {
                if (!DownloadEWSItem(docInfo.DocumentID, out byte[] data, out string link, out string error) || data == null)
                {
                    Logger("Error downloading document to insert : " + error, "", "OfficeGlobals.InsertDocumentWord", true, true, false, ErrorType.CriticalError);
                    return;
                }
                string location = GetCacheLocation(docInfo.DocumentName, true, docInfo.Extension);
                File.WriteAllBytes(location, data);

                Word.Application application = OfficeApplicationObject as Word.Application;
                object missing = Type.Missing;
                object start = application.Selection.Start;
                application.Selection.InsertFile(location, ref missing, ref missing, ref missing, ref missing);
                object end = application.Selection.End;
                object inserted = application.ActiveDocument.Range(ref start, ref end);
                application.ActiveDocument.Bookmarks.Add("Sys_" + GetBookMarkName(GalteniaCTX_CompanyName, "") + "_" + docInfo.DocumentID.ToString() + "_" + docInfo.LastEditDate.ToString(ModifiedDateFormat), ref inserted);

                if (!string.IsNullOrEmpty(docInfo.QuestionnaireURL))
                {
                    ImportWordDocumentCustomXml(location, application.ActiveDocument);
                }
            }
            catch (Exception ex)
            {
                Logger("Error inserting document : " + ex.Message, ex.StackTrace, "OfficeGlobals.InsertDocumentWord", true, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Adds a link to the mail open in the active inspector: an anchor at the end of an HTML
        /// body, otherwise the text followed by the address.
        /// </summary>
        public void InsertHyperlinkOutlook(string URL, string HyperlinkText)
        {
            try
            {
                Outlook.MailItem mail = (OfficeApplicationObject as Outlook.Application).ActiveInspector()?.CurrentItem as Outlook.MailItem;
                if (mail == null)
                {
                    InsertHyperlinkClipBoard(URL, HyperlinkText);
                    return;
                }
                if (mail.BodyFormat == Outlook.OlBodyFormat.olFormatHTML)
                {
                    string anchor = string.Format("<a href=\"{0}\">{1}</a>", System.Web.HttpUtility.HtmlAttributeEncode(URL), System.Web.HttpUtility.HtmlEncode(HyperlinkText));
                    string body = mail.HTMLBody ?? "";
                    int end = body.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
                    mail.HTMLBody = end >= 0 ? body.Insert(end, anchor) : body + anchor;
                }
                else
                {
                    mail.Body = (mail.Body ?? "") + HyperlinkText + " <" + URL + ">";
                }
            }
            catch (Exception ex)
            {
                Logger("Error inserting hyperlink : " + ex.Message, ex.StackTrace, "OfficeGlobals.InsertHyperlinkOutlook", true, false, false, ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Adds the Word document (its EWSID property) to the business process of its data room.
        /// An ApplicationID below 1 means the data room stored in the document; on success the data
        /// room the server returns is stored in it (ApplicationWordPropertyName).
        /// </summary>
        public int AutomateDocument(Word.Document ActiveDocument, int ApplicationID, int AutomationTemplate)
        {
            int NewEWSID = 0;
            try
            {
                int EWSID = ExtractProperties("EWSID", ActiveDocument).ToIntOrNullToDefault(0);
                if (ApplicationID < 1) ApplicationID = ExtractProperties(ApplicationWordPropertyName, ActiveDocument).ToIntOrNullToDefault(0);
                int AutomatedApplicationID = AutomateDocument(EWSID, ApplicationID, AutomationTemplate, out NewEWSID);
                if (AutomatedApplicationID > 0) UpdateDocumentCustomProperty(ApplicationWordPropertyName, AutomatedApplicationID.ToString(), ActiveDocument);
                return AutomatedApplicationID;
            }
            catch (Exception ex)
            {
                Logger("Error automating document : " + ex.Message, ex.StackTrace, "OfficeGlobals.AutomateDocument", true, true, false, ErrorType.CriticalError);
                return 0;
            }
        }

        /// <summary>
        /// Adds the item's field values for a submission: the key/value pairs of each chosen
        /// taxonomy entry (or its repeater path and stored value), and, when the data room names an
        /// EmailField, one value per filed email address (a bare domain when no address was filed).
        /// </summary>
        public void SetupRepeaterFields(object DataRoom, XmlDocument IntegrationXML, int TaxonomyID, int EmailTaxonomyEntry, Dictionary<string, List<string>> Filings, List<TaxonomyEntry> TaxonomyEntries, List<FormFieldsKeyValuePairs> FieldValues)
        {
            if (TaxonomyEntries != null)
            {
                foreach (TaxonomyEntry entry in TaxonomyEntries)
                {
                    if (entry.PrimaryKVPS != null && entry.PrimaryKVPS.Length > 0)
                        FieldValues.AddRange(entry.PrimaryKVPS);
                    else if (!string.IsNullOrEmpty(entry.RepeaterPath))
                        FieldValues.Add(new FormFieldsKeyValuePairs() { DatabaseField = entry.RepeaterPath, value = entry.StoredValue });
                }
            }

            string emailField = GetXmlSetting(IntegrationXML, "EmailField", "");
            if (Filings != null && emailField != "")
            {
                foreach (KeyValuePair<string, List<string>> filing in Filings)
                {
                    if (filing.Value == null || filing.Value.Count == 0)
                        FieldValues.Add(new FormFieldsKeyValuePairs() { DatabaseField = emailField, value = filing.Key });
                    else
                        foreach (string email in filing.Value)
                            FieldValues.Add(new FormFieldsKeyValuePairs() { DatabaseField = emailField, value = email });
                }
            }
        }

        /// <summary>
        /// Deletes the repeater start and end bookmarks (names ending RepeaterTagStartSuffix or
        /// RepeaterTagEndSuffix) left in the document by an earlier submission.
        /// </summary>
        public void RemoveOldRepeaterBookmarks(Word.Document ActiveDocument)
        {
            if (ActiveDocument == null) return;
            try
            {
                List<Word.Bookmark> old = new List<Word.Bookmark>();
                foreach (Word.Bookmark bookmark in ActiveDocument.Bookmarks)
                {
                    if (bookmark.Name.EndsWith(RepeaterTagStartSuffix) || bookmark.Name.EndsWith(RepeaterTagEndSuffix)) old.Add(bookmark);
                }
                foreach (Word.Bookmark bookmark in old) bookmark.Delete();
            }
            catch (Exception ex)
            {
                Logger("RemoveOldRepeaterBookmarks : " + ex.Message, ex.StackTrace, "OfficeGlobals.RemoveOldRepeaterBookmarks", false, false, false, ErrorType.MinorError);
            }
        }
    }
}
