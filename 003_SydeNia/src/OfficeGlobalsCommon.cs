/*
 * Connects the add-in's shared globals to Word and Outlook through COM interop. For Word, it
 * writes document bytes to the cache and opens them, sending PDFs to their default viewer and
 * other files to Word. For Word documents it then reads custom properties and raises the window,
 * button, browser and drafting-note events in a fixed order. It also merges Galtenia custom XML
 * from a clause file into an open document. For Outlook, it clones mail items with their
 * attachments, manages two named categories, groups participant addresses by domain, and writes
 * shortcut HTML and message summary XML files to disk. CopyEmail and ImportWordDocumentCustomXml
 * log failures as CriticalError instead of throwing, while GetCustomXmlPart wraps its error and
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;


namespace SydeNia
{
    public partial class OfficeGlobals
    {
        #region Word

        /// <summary>
        /// Saves a single document to the cache and opens it; PDFs in their default viewer, other files in Word.
        /// </summary>
        bool OpenSingleDocumentWord(string Title, byte[] DocData, bool IsPdf, bool AllowAutomate)
        {
            String filename = "";

            // A blank or whitespace title falls back to document1, so the cache path still gets a
            // usable file name.
            if (String.IsNullOrWhiteSpace(Title))
                Title = "document1";

            if (IsPdf)
            {
                // For PDFs save and open only
                filename = GetCacheLocation(Title, false, ".pdf");
                
                File.WriteAllBytes(filename, DocData);
                // Process.Start opens the file with its associated application; the using block
                // only disposes the returned Process handle and neither waits for nor closes the
                // viewer.
                using (Process.Start(filename)) { }
            }
            else
            {
                // For other files save and then open in office
                filename = GetCacheLocation(Title, false, ".docx");
                
                // Word opens the saved cache copy rather than the bytes, so the file must be
                // written before Documents.Open.
                File.WriteAllBytes(filename, DocData);

                // Word's Open takes every argument by ref as object, so the values are boxed into
                // locals; Type.Missing leaves an argument at Word's default.
                object nothing = Type.Missing;
                object f = false;
                object t = true;
                object reference = filename;
                object title = Path.GetFileName(filename);

                // Sends an inactive-window signal before opening, paired with the true signal sent
                // once all events for the document have been raised.
                SetActivateWindow(this, new ActivateWindowEventArgs(false));

                // Positional arguments are FileName, then ConfirmConversions, ReadOnly and
                // AddToRecentFiles set to false, and the twelfth, Visible, set to true; the rest
                // stay default. The cast assumes the host application is Word.
                Microsoft.Office.Interop.Word.Document doc = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Open(
                    ref reference, ref f, ref f, ref f, ref nothing, ref nothing, ref nothing, ref nothing, ref nothing,
                    ref nothing, ref nothing, ref t, ref nothing, ref nothing, ref nothing, ref nothing);
                
                // Bring it to focus
                doc.Activate();
                
                // Custom document properties are read as strings and converted only where an event
                // needs a number or a flag.
                var FilingRequestID = ExtractProperties("EWSID", doc);
                var AdminCoGuid = ExtractProperties("AdminCoGUID", doc);
                var AllSigned = ExtractProperties("GalteniaAllSigned", doc);
                // The application id is converted with a default of 0 and HasAutoSign with a
                // default of false, so the later events always receive a value.
                var CloudTBAppID = GalteniaExtensions.ToIntOrNullToDefault(ExtractProperties(ApplicationWordPropertyName, doc), 0);
                var HasAutoSign = GalteniaExtensions.ToBooleanOrNullToDefault(ExtractProperties("HasAutoSign", doc), false);

                // Is the current user the author?
                if (AllowAutomate)
                {
                    // This method sets IsAuthor but does not clear it, so a call with
                    // AllowAutomate false keeps whatever value was there before.
                    IsAuthor = true;
                    // The Contains check keeps each application id in the list once, even when the
                    // same document is opened repeatedly.
                    if (!EnabledAutomationApplications.Contains(CloudTBAppID))
                    {
                        EnabledAutomationApplications.Add(CloudTBAppID);
                    }
                }
                // Recorded on every Word open, whether or not automation was allowed.
                CachedTBApplicationID = CloudTBAppID;

                // Figure out the visibility of the buttons
                var buttonVisibilityEventArgs = new ButtonVisibilityEventArgs(FilingRequestID, AdminCoGuid, false, AllSigned, HasAutoSign);
                SetButtonVisibilities(this, buttonVisibilityEventArgs);

                // Inform the browser to activate itself
                LoadTBEventArgs loadTBEventArgs = new LoadTBEventArgs(
                    IsAuthor,
                    GalteniaExtensions.ToIntOrNullToDefault(FilingRequestID, 0), CloudTBAppID, true, HasAutoSign);
                // The filing request id is parsed to an int with default 0 here, while the button
                // event received the raw string.
                LoadTB(this, loadTBEventArgs);

                // Populate the tags if present
                LoadDraftingNote(this, new LoadDraftingNoteEventArgs(doc, true));

                // The window is released for activation only after the browser and drafting notes
                // have been loaded.
                SetActivateWindow(this, new ActivateWindowEventArgs(true));
            }
            // Both branches return true; failures surface as exceptions from the file or Word
            // calls, not as a false result.
            return true;
        }

        /// <summary>
        /// This method is used for importing the CustomXml created by the automated clauses when inserting them
        /// </summary>
        void ImportWordDocumentCustomXml(string documentLocation, Microsoft.Office.Interop.Word.Document destinationDoc)
        {
            // Get the documents collection of the destination's Word application.
            Microsoft.Office.Interop.Word.Documents _docs = destinationDoc.Application.Documents;
            // Despite its name, this holds the source file opened from documentLocation;
            // destinationDoc is the document receiving the XML.
            Microsoft.Office.Interop.Word.Document _destinationDoc;

            // Open the file (doc or docx) that contains the CustomXMLParts.
            _destinationDoc = _docs.Open(documentLocation);

            // The try covers everything after the open, so the finally closes the source file even
            // when the merge fails.
            try
            {
                // GetCustomXmlPart adds an empty Galtenia part to a document that has none in the
                // namespace, so both parts are normally non-null.
                Microsoft.Office.Core.CustomXMLPart customXmlPart1 = GetCustomXmlPart(_destinationDoc);
                Microsoft.Office.Core.CustomXMLPart customXmlPart2 = GetCustomXmlPart(destinationDoc);

                if (customXmlPart1 != null && customXmlPart2 != null)
                {
                    // The * path selects the root element of each part.
                    Microsoft.Office.Core.CustomXMLNode customXmlNode1 = customXmlPart1.SelectSingleNode("*");
                    Microsoft.Office.Core.CustomXMLNode customXmlNode2 = customXmlPart2.SelectSingleNode("*");
                    if (customXmlNode1 != null && customXmlNode2 != null)
                    {
                        // Takes the children of the first element whose name starts with Galtenia
                        // in the source; these are the clause fields to carry across.
                        Microsoft.Office.Core.CustomXMLNodes customXmlNodes1 = customXmlNode1.SelectNodes("//*[starts-with(name(),'Galtenia')]/*");
                        // The search starts from the destination root and takes the first element
                        // whose name begins with Galtenia; its children are the merge target.
                        Microsoft.Office.Core.CustomXMLNode customXmlNodes2 = customXmlNode2.SelectSingleNode("//*[starts-with(name(),'Galtenia')]");
                        // The destination may lack a Galtenia element; the GalteniaFields match is
                        // tried next, and only when neither exists is a new element appended and
                        // then picked up as the root's last child.
                        if (customXmlNodes2 == null)
                        {
                            customXmlNodes2 = customXmlNode2.SelectSingleNode("//*[starts-with(name(),'GalteniaFields')]");

                            if (customXmlNodes2 == null)
                            {
                                // Create an element called Galtenia and attach it to the root node
                                customXmlNode2.AppendChildNode("Galtenia", "http://www.docsystem.example", Microsoft.Office.Core.MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
                                customXmlNodes2 = customXmlNode2.LastChild;
                            }
                        }

                        foreach (Microsoft.Office.Core.CustomXMLNode node1 in customXmlNodes1)
                        {
                            // Duplicates are found by a plain substring match of the child's
                            // serialized XML against the whole destination tree, so importing the
                            // same clause twice adds its fields only once.
                            if (!customXmlNode2.XML.Contains(node1.XML))
                                customXmlNodes2.AppendChildSubtree(node1.XML);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller carries on as if the import
                // had finished.
                Logger("Error imported custom xml for automated clause: " + ex.Message, ex.StackTrace, "ImportWordDocumentCustomXml", true, true, false, ErrorType.CriticalError);
            }
            finally
            {
                // Only the source document is closed; destinationDoc stays open with the merged
                // nodes.
                _destinationDoc.Close();
            }
        }


        /// <summary>
        /// Returns the first custom XML part in the namespace or creates one, so callers always get
        /// a part unless an exception is thrown.
        /// </summary>
        public Microsoft.Office.Core.CustomXMLPart GetCustomXmlPart(Microsoft.Office.Interop.Word.Document ActiveDocument)
        {
            // Locate or create the relevant custom xml part
            Microsoft.Office.Core.CustomXMLPart XMLDoc = null;
            Microsoft.Office.Core.CustomXMLParts CustomXMLParts = null;
            bool foundV = false;
            // Only parts in this namespace are considered; other custom XML in the document is
            // ignored.
            CustomXMLParts = ActiveDocument.CustomXMLParts.SelectByNamespace("http://www.docsystem.example");
            // XMLDoc is still null here, so the branch depends only on whether the namespace
            // already has a part; with none, a new empty Galtenia root part is added and returned.
            if (XMLDoc == null && CustomXMLParts.Count != 0)
            {
                try
                {
                    // Office collections are 1-based, so index 1 is the first part; the loop exits
                    // on its first pass.
                    for (int i = 0; i < CustomXMLParts.Count; i++)
                    {
                        XMLDoc = CustomXMLParts[1];
                        break;
                    }

                    return XMLDoc;

                }
                catch (Exception err)
                {
                    // A lookup failure is rethrown wrapped, with the original as the inner
                    // exception.
                    throw new Exception("Error finding field XML. " + err.Message, err);
                }
            }
            else
            {
                // The new part has an empty root element in the same namespace, so a later call on
                // this document finds it instead of adding another.
                return ActiveDocument.CustomXMLParts.Add("<Galtenia:Galtenia xmlns:Galtenia=\"http://www.docsystem.example\"></Galtenia:Galtenia>");
            }
        }

        #endregion

        #region Outlook

        /// <summary>
        /// Copies a full email from the active email to a new email
        /// </summary>
        MailItem CopyEmail(MailItem aDoc)
        {
            // Builds a new, unsent mail from the source's format, subject, importance, recipients,
            // attachments and body; on any failure it logs and returns null, so callers must check
            // for null.
            try
            {
                string strBody = "";
                object rtfBody = null;
                OlBodyFormat oFormat = aDoc.BodyFormat;
                // The body is captured from the property matching its format: HTML and plain text
                // go to strBody, rich text goes to rtfBody, and an unspecified format copies no
                // body.
                switch (oFormat)
                {
                    case OlBodyFormat.olFormatHTML:
                        strBody = aDoc.HTMLBody;
                        break;
                    case OlBodyFormat.olFormatPlain:
                        strBody = aDoc.Body;
                        break;
                    case OlBodyFormat.olFormatRichText:
                        rtfBody = aDoc.RTFBody;
                        break;
                    case OlBodyFormat.olFormatUnspecified:
                        break;
                }
                string strSubject = aDoc.Subject;
                OlImportance oImportance = aDoc.Importance;
                string strTo = aDoc.To;
                string strCC = aDoc.CC;
                string strBCC = aDoc.BCC;
                Attachments oAttachments = aDoc.Attachments;
                // The cast assumes the host application is Outlook; the new item is created here
                // but not saved or displayed.
                MailItem oNewMail = (MailItem)(OfficeApplicationObject as Application).CreateItem(OlItemType.olMailItem);
                // The format is set first, so the later body assignment matches the source's
                // format.
                oNewMail.BodyFormat = oFormat;
                oNewMail.Subject = strSubject;
                oNewMail.Importance = oImportance;
                oNewMail.To = strTo;
                oNewMail.CC = strCC;
                oNewMail.BCC = strBCC;

                // Attachments are added from files, so each one is saved to the temp folder,
                // re-added and then deleted.
                foreach (Attachment var in oAttachments)
                {

                    // Only the file-name part is kept, so the path stays inside the temp folder;
                    // attachments with the same name reuse the same path one after another.
                    string strLoc = Path.Combine(Path.GetTempPath(), Path.GetFileName(var.FileName));
                    string pid = null;
                    try
                    {
                        // Read so it can be copied onto the new attachment, giving both the same
                        // content id.
                        pid = var.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E") as string;
                    }
                    catch
                    {
                        // Attachments without a content id do not carry the property.
                    }
                    var.SaveAsFile(strLoc);
                    // The attachment type and display name are carried over, and Type.Missing
                    // leaves the position argument at its default.
                    var _a = oNewMail.Attachments.Add(strLoc, var.Type, Type.Missing, var.DisplayName);
                    if (!string.IsNullOrEmpty(pid))
                        _a.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E", pid);
                    File.Delete(strLoc);
                }
                // The body is written after the attachments are in place, from whichever variable
                // the first switch filled.
                switch (oFormat)
                {
                    case OlBodyFormat.olFormatHTML:
                        oNewMail.HTMLBody = strBody;
                        break;
                    case OlBodyFormat.olFormatPlain:
                        oNewMail.Body = strBody;
                        break;
                    case OlBodyFormat.olFormatRichText:
                        oNewMail.RTFBody = rtfBody;
                        break;
                    case OlBodyFormat.olFormatUnspecified:
                        break;
                }
                return oNewMail;
            }
            catch (Exception err)
            {
                // Logged as critical, with null returned instead of an exception.
                Logger("Copy Error " + err.Message, err.StackTrace, "AppGlobals.CopyEmail", true, true, false, ErrorType.CriticalError);
                return null;
            }
        }

        bool CategoryExists(string categoryName)
        {
            try
            {
                // Looks the name up through the session's category indexer; a missing name may
                // come back as null or as an exception, and both give false.
                Category existing = (OfficeApplicationObject as Application).Session.Categories[categoryName];

                if (existing != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        void SetCategoryPending(MailItem ActiveDocument)
        {
            // With no categories the name is set on its own; otherwise it is appended with a
            // comma-space separator, e.g. "Work" becomes "Work, " followed by the pending name.
            if (string.IsNullOrEmpty(ActiveDocument.Categories))
            {
                ActiveDocument.Categories = PendingCategoryName;
            }
            else
            {
                ActiveDocument.Categories = ActiveDocument.Categories + ", " + PendingCategoryName;
            }
        }

        void CreateCategories()
        {
            // Each category is created only when CategoryExists reports it missing, so repeated
            // calls add nothing new.
            if (!CategoryExists(PendingCategoryName))
            {
                // Category needs creating
                (OfficeApplicationObject as Application).Session.Categories.Add(
                    PendingCategoryName,
                    OlCategoryColor.olCategoryColorDarkOrange,
                    OlCategoryShortcutKey.olCategoryShortcutKeyCtrlF8
                    );
            }
            if (!CategoryExists(FiledCategoryName))
            {
                // Category needs creating
                (OfficeApplicationObject as Application).Session.Categories.Add(
                    FiledCategoryName,
                    OlCategoryColor.olCategoryColorBlue,
                    OlCategoryShortcutKey.olCategoryShortcutKeyCtrlF9
                    );
            }
        }

        void AddEmailToFilings(Dictionary<string, List<string>> filings, string Email)
        {
            // Strings without an @ are ignored, which also drops the empty string passed for a
            // user without an address.
            if (Email.Contains("@"))
            {
                string domain = "@" + Email.Split('@')[1].ToLower();

                if (filings.ContainsKey(domain) == false)
                {
                    filings.Add(domain.ToLower(), new List<string>());
                }

                if (!filings[domain].Contains(Email))
                    filings[domain].Add(Email);
            }
        }

        void RemoveExistingCategory(MailItem ActiveDocument, string PendingCategoryName)
        {
            if (ActiveDocument.Categories != null)
            {
                // Remove any existing instance
                if (ActiveDocument.Categories.Contains(PendingCategoryName))
                {
                    // The comma form is removed first, so a trailing entry leaves no separator
                    // behind, e.g. "Work, Pending" becomes "Work".
                    ActiveDocument.Categories = ActiveDocument.Categories.Replace(", " + PendingCategoryName, "");
                    ActiveDocument.Categories = ActiveDocument.Categories.Replace(PendingCategoryName, "");
                }
            }
            else
            {
                // A null category string is normalised to an empty one.
                ActiveDocument.Categories = "";
            }
        }

        /// <summary>
        /// Collects the addresses of recipients, sender and current user, grouped by lowercased
        /// domain through AddEmailToFilings.
        /// </summary>
        Dictionary<string, List<string>> CreateAutoFilings(MailItem ActiveDocument)
        {
            Dictionary<string, List<string>> filings = new Dictionary<string, List<string>>();

            foreach (Recipient var in ActiveDocument.Recipients)
            {
                try
                {
                    PropertyAccessor accessor = var.PropertyAccessor;
                    // Reads the recipient's address from a MAPI property first; any failure here,
                    // including a null property value, drops into the catch.
                    string accessorStr = accessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x39FE001E").ToString();
                    AddEmailToFilings(filings, accessorStr);
                }
                catch
                {
                    // This will be false for people outside the organisation
                    // Fall back to simpler obtaining
                    if(var.Address.Contains("@"))
                    {
                        AddEmailToFilings(filings, var.Address);
                    }
                }
            }

            // Get direct sender too
            if (ActiveDocument.Sender != null)
                AddEmailToFilings(filings, ActiveDocument.Sender.Address);

            // Get current user manually since if we are sending the email we may not BE the sender
            AddressEntry currentEntry = (OfficeApplicationObject as Application).Session.CurrentUser.AddressEntry;
            // GetExchangeUser returns null for non-Exchange entries; the entry's plain address is
            // then used, or an empty string, which AddEmailToFilings ignores.
            ExchangeUser exchangeUser = currentEntry.GetExchangeUser();
            AddEmailToFilings(filings, exchangeUser != null ? exchangeUser.PrimarySmtpAddress : (currentEntry.Address ?? ""));
            return filings;
        }

        /// <summary>
        /// Writes a temp HTML file that redirects to Link and returns its path, e.g. report.pdf
        /// gives Download report [pdf].html.
        /// </summary>
        string BuildHTMLShortcut(Attachment attachment, string Link)
        {
            string FileName = String.Format("Download {0} [{1}].html", Path.GetFileNameWithoutExtension(attachment.FileName),
                Path.GetExtension(attachment.FileName).TrimStart('.'));

            // GetTempPath ends with a separator, so plain concatenation gives a valid path; a file
            // of the same name is overwritten.
            string location = Path.GetTempPath() + FileName;
            // Placeholder 0 is the link, used both by the zero-second meta refresh and by the
            // fallback anchor; placeholder 1 is the file name, used as the page title.
            string txt = String.Format(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">
                                        <html xmlns=""http://www.w3.org/1999/xhtml"">

                                        <head>
                                        <meta content=""text/html; charset=utf-8"" http-equiv=""Content-Type"" />
                                        <meta http-equiv=""refresh"" content=""0; url={0}"" />
                                        <title>{1}</title>
                                        </head>

                                        <body>
                                        <p style=""color: #003263; font-weight: bold; font-size: 20px;"">
                                            If the secure download page does not open in 5 seconds, <a href=""{0}"">click here</a>
                                        </p>
                                        </body>

                                        </html>", Link, FileName);

            File.WriteAllText(location, txt);
            return location;
        }

        /// <summary>
        /// Writes a summary of the message as an Email root with To, CC, BCC, From, Attachments and
        /// Body children, saved to xmlFileLoc.
        /// </summary>
        void CreateMessageXml(MailItem ActiveDocument, string xmlFileLoc)
        {
            // XML
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            System.Xml.XmlNode root = xDoc.CreateElement("Email");

            System.Xml.XmlNode toElement = xDoc.CreateElement("To");
            // Each value is wrapped in single spaces; a null property formats as empty, leaving
            // one space on each side.
            toElement.InnerText = String.Format(" {0} ", ActiveDocument.To);
            root.AppendChild(toElement);

            System.Xml.XmlNode ccElement = xDoc.CreateElement("CC");
            ccElement.InnerText = String.Format(" {0} ", ActiveDocument.CC);
            root.AppendChild(ccElement);

            System.Xml.XmlNode bccElement = xDoc.CreateElement("BCC");
            bccElement.InnerText = String.Format(" {0} ", ActiveDocument.BCC);
            root.AppendChild(bccElement);

            System.Xml.XmlNode FromElement = xDoc.CreateElement("From");
            FromElement.InnerText = String.Format(" {0} ", ActiveDocument.SenderEmailAddress);
            root.AppendChild(FromElement);

            System.Xml.XmlNode attachElement = xDoc.CreateElement("Attachments");

            string AttachNames = "";
            foreach (Attachment var in ActiveDocument.Attachments)
            {
                // Names are joined with a leading space each, so a.pdf and b.doc give " a.pdf
                // b.doc " once the trailing space is added.
                AttachNames += " " + var.DisplayName;
            }
            attachElement.InnerText = String.Format("{0} ", AttachNames);
            root.AppendChild(attachElement);
            
            System.Xml.XmlNode body = xDoc.CreateElement("Body");
            // The plain-text body is HTML-encoded before being set as InnerText, which escapes it
            // again, so an ampersand is stored as &amp;amp;.
            body.InnerText = String.Format(" {0} ", System.Web.HttpUtility.HtmlEncode(ActiveDocument.Body));
            root.AppendChild(body);
            
            xDoc.AppendChild(root);

            // Save overwrites any existing file at the path.
            xDoc.Save(xmlFileLoc);
        }
        #endregion
    }
}
