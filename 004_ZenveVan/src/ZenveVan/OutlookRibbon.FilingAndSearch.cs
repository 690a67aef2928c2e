/*
 * Handles the add-in's Outlook ribbon actions for filing, search and login. Filing controls take a
 * data-room object from a control's Tag and pass it to SubmitFiling. SubmitFiling collects the
 * mail items selected in the active explorer and passes them, with that object, to an
 * frmEmailProcessor form. Search controls pass their Tag to OpenSearchExplorer, which reads that
 * object's integration XML and then either opens the search through CTXConnection or launches an
 * index-search URL. CopyEmail builds a new mail item from an existing one, carrying over its
 * headers, its attachments (through temporary files) and its body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using Microsoft.Office.Interop.Outlook;
using SydeNia;
using System.IO;
using static SydeNia.OfficeGlobals;

namespace ZenveVan
{
    public partial class OutlookRibbon
    {
        /// <summary>
        /// Creates a new unsent mail item through the Outlook application and fills it from aDoc.
        /// The body is captured first and assigned last, after the attachments have been added. If
        /// any step throws, the error is logged and null is returned, so callers must check for
        /// null.
        /// </summary>
        private static MailItem CopyEmail(MailItem aDoc)
        {
            try
            {
                string emailBody = "";
                object rtfBody = null;

                // The format chooses which one of three body properties is read here and written
                // back at the end. For olFormatUnspecified or any other value, neither emailBody
                // nor rtfBody is set, so the copy gets no body.
                OlBodyFormat YourBodyFormat = aDoc.BodyFormat;
                switch (YourBodyFormat)
                {
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML:
                        emailBody = aDoc.HTMLBody;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain:
                        emailBody = aDoc.Body;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText:
                        rtfBody = aDoc.RTFBody;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatUnspecified:
                        break;
                    default:
                        break;
                }

                string emailSubject = aDoc.Subject;
                OlImportance emailImportance = aDoc.Importance;
                string emailTo = aDoc.To;
                string emailCC = aDoc.CC;
                string emailBCC = aDoc.BCC;
                Attachments emailAttachments = aDoc.Attachments;

                MailItem copy = (MailItem)Globals.ThisAddIn.Application.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                copy.BodyFormat = YourBodyFormat;
                copy.Subject = emailSubject;
                copy.Importance = emailImportance;
                copy.To = emailTo;
                copy.CC = emailCC;
                copy.BCC = emailBCC;

                // Each attachment is saved to the temp folder under its own file name, re-added to
                // the copy with its original type and display name, and then deleted from disk.
                foreach (Attachment attachment in emailAttachments)
                {
                    string tempFolder = System.IO.Path.GetFullPath(System.IO.Path.GetTempPath());
                    // GetFileName drops any directory part of attachment.FileName, so "..\\a.txt"
                    // becomes "a.txt". The check below compares the resulting directory with the
                    // temp folder, ignoring case and a trailing backslash. A mismatch throws, and
                    // the outer catch then returns null for the whole copy.
                    string savedAttachmentPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(tempFolder, System.IO.Path.GetFileName(attachment.FileName)));
                    if (!string.Equals(System.IO.Path.GetDirectoryName(savedAttachmentPath).TrimEnd('\\'), tempFolder.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Invalid attachment file name: " + attachment.FileName);
                    }
                    // cid stays an empty string when reading the property throws. In that case no
                    // property is set on the new attachment.
                    dynamic cid = "";
                    try
                    {
                        cid = attachment.PropertyAccessor.GetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E");
                    }
                    catch { }

                    attachment.SaveAsFile(savedAttachmentPath);

                    // Type.Missing leaves the Position argument of Attachments.Add unset.
                    Attachment attach = copy.Attachments.Add(savedAttachmentPath, attachment.Type, Type.Missing, attachment.DisplayName);

                    if (cid != "")
                    {
                        attach.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x3712001E", cid);
                    }

                    // The temp file is removed only after Add returns. If SaveAsFile or Add
                    // throws, control jumps to the outer catch and the file stays in the temp
                    // folder.
                    System.IO.File.Delete(savedAttachmentPath);
                }

                switch (YourBodyFormat)
                {
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML:
                        copy.HTMLBody = emailBody;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain:
                        copy.Body = emailBody;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText:
                        copy.RTFBody = rtfBody;
                        break;
                    case Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatUnspecified:
                        break;
                }

                return copy;
            }
            catch (System.Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Copy Error " + ex.Message, ex.StackTrace, "OutlookRibbon.CopyEmail", true, true, false, ErrorType.CriticalError);
                return null;
            }
        }

        /// <summary>
        /// The gallery's own Tag only chooses which type the selected item's Tag is cast to. If the
        /// selected item's Tag is not that type, "as" yields null and SubmitFiling receives null.
        /// </summary>
        private void ddlSubmit_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                object application = ((sender as RibbonGallery).Tag);
                if (application is SydeNia.GalteniaCTXDataService.DataRoomInformation)
                {
                    SydeNia.GalteniaCTXDataService.DataRoomInformation drInfo = (sender as RibbonGallery).SelectedItem.Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation;
                    SubmitFiling(drInfo);
                }
                else
                {
                    SydeNia.GalteniaCTXDataService.DataRoomInformation2 drInfo = (sender as RibbonGallery).SelectedItem.Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2;
                    SubmitFiling(drInfo);
                }
               
            }
            catch (System.Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Submit Click : " + ex.Message, ex.StackTrace, "OutlookRibbon.ddlSubmit_Click", false, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Only MailItem entries in the current selection are collected; other item kinds are
        /// skipped. The form is shown modelessly, so this method returns while the form is still
        /// open.
        /// </summary>
        private static void SubmitFiling(object application)
        {
            try
            {
                Microsoft.Office.Interop.Outlook.Explorer explorer = Globals.ThisAddIn.Application.ActiveExplorer();
                List<MailItem> emails = new List<MailItem>();

                if (explorer.Selection.Count > 0)
                {
                    foreach (var item in explorer.Selection)
                    {
                        if (item is MailItem)
                        {
                            emails.Add(((MailItem)item));
                        }
                    }
                }

                if (emails.Count > 0)
                {
                    frmEmailProcessor epForm = new frmEmailProcessor();
                    epForm.EmailsToProcess = emails;
                    epForm.application = application;
                    epForm.Show();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please Select at least 1 email.");
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Please Select at least 1 email.");
            }
        }

        /// <summary>
        /// The selected item's Tag is passed on unchanged. Errors are logged here rather than shown
        /// to the user.
        /// </summary>
        private void ddlSearches_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                object appID = ((sender as RibbonGallery).SelectedItem.Tag);
                OpenSearchExplorer(appID);

            }
            catch(System.Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Searches Click : " + ex.Message, ex.StackTrace, "OutlookRibbon.ddlSearches_Click", false, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Because appID is dynamic, appID.DataID is resolved at run time. Any Tag object with a
        /// DataID member works; other objects throw, and the outer catch shows a message box and
        /// logs the error.
        /// </summary>
        private static void OpenSearchExplorer(dynamic appID)
        {
            try
            {
                System.Xml.XmlDocument appDoc = AppGlobals.officeGlobals.ExtractIntegrationXML(appID);
                int topRow = 0, columns = 0;
                int intExplorerTimeOutSecs = 0;
                string strURLMode1WaitTimeAfterPageLoadMilliSecs = null;
                bool blnURLMode1_UseJQuery = false;
                bool blnExplorerMasterTabVisible = false, blnRemoveTopicSelection = false;
                AppGlobals.officeGlobals.ExtractTaxonomySettings(appDoc, out topRow, out columns, out intExplorerTimeOutSecs, out blnURLMode1_UseJQuery, out strURLMode1WaitTimeAfterPageLoadMilliSecs, out blnExplorerMasterTabVisible, out blnRemoveTopicSelection);

                bool blnEnableExplorer;
                // The setting defaults to "false". bool.TryParse accepts only "true" or "false",
                // ignoring case and surrounding whitespace. Any other text, such as "1" or "yes",
                // leaves blnEnableExplorer false, which selects the URL branch.
                string strEnableExplorer = AppGlobals.officeGlobals.GetXmlSetting(appDoc, "EnableExplorer", "false");
                if(!bool.TryParse(strEnableExplorer,out blnEnableExplorer))
                {
                    blnEnableExplorer = false;
                }

                if (blnEnableExplorer)
                {
                    string strURL = AppGlobals.officeGlobals.GetSearchURL(appID.DataID, OfficeGlobals.SearchURLMode.Open);

                    // A failure in CTXConnection is only logged here. It does not reach the outer
                    // catch, so no message box appears.
                    try
                    {                        
                        AppGlobals.officeGlobals.CTXConnection(strURL, DialogAction.SearchOpen, appID, new List<String>(), false, true, null, true);
                    }
                    catch(System.Exception ex)
                    {
                        AppGlobals.officeGlobals.Logger("Error OpenSearchExplorer CTX Connection " + ex.Message, ex.StackTrace, "OutlookRibbon.OpenSearchExplorer", true, true, false, ErrorType.CriticalError);
                    }
                }
                else
                {
                    // For DataID 42 the URL ends in "indexsearch.aspx?companyid=<default
                    // id>&showarchived=false&application=42&k=", where k is left empty.
                    string OpenSearch_URL = string.Format("{0}/indexsearch.aspx?companyid={1}&showarchived=false&application={2}&k=", AppGlobals.officeGlobals.GalteniaCTX_WebRoot, AppGlobals.officeGlobals.GalteniaCTX_DefaultCompanyID, appID.DataID);

                    // Process.Start opens the URL through the shell and can return null when no
                    // new process is started. Reading ExitCode before the process has exited
                    // throws InvalidOperationException, which the empty catch discards.
                    using (Process proc = Process.Start(OpenSearch_URL))
                    {
                        try
                        {
                            if (proc != null)
                            {
                                AppGlobals.officeGlobals.Logger(proc.ExitCode.ToStringOrNullToDefault(""), "", "OutlookRibbon.OpenSearchExplorer", false, false, false, ErrorType.CriticalError);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(String.Concat("Error Opening Search Explorer : ", ex.Message));
                AppGlobals.officeGlobals.Logger("Error OpenSearchExplorer " + ex.Message, ex.StackTrace, "OutlookRibbon.OpenSearchExplorer", false, false, true, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// The button's Tag must be one of the two data-room types and have a nonzero DataID. A Tag
        /// of any other type leaves intID at 0 and shows the "Tag is 0" message, not the null
        /// message.
        /// </summary>
        private void btnSearchSingle_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (((RibbonButton)(sender as RibbonButton)).Tag != null)
                {
                    object appID = ((RibbonButton)(sender as RibbonButton)).Tag;
                    int intID = 0;
                    if (appID is SydeNia.GalteniaCTXDataService.DataRoomInformation) intID = (appID as SydeNia.GalteniaCTXDataService.DataRoomInformation).DataID;
                    if (appID is SydeNia.GalteniaCTXDataService.DataRoomInformation2) intID = (appID as SydeNia.GalteniaCTXDataService.DataRoomInformation2).DataID;

                    if (intID != 0)
                    {
                        OpenSearchExplorer(appID);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("RibbonButton Tag is 0");
                        AppGlobals.officeGlobals.Logger("RibbonButton Tag is 0", "", "OutlookRibbon.btnSearchSingle_Click", true, false, true, ErrorType.CriticalError);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("RibbonButton Tag is NULL");
                    AppGlobals.officeGlobals.Logger("RibbonButton Tag is NULL", "", "OutlookRibbon.btnSearchSingle_Click", true, false, true, ErrorType.CriticalError);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(String.Concat("Error Opening Search : ", ex.Message));
                AppGlobals.officeGlobals.Logger("Error Opening Search : " + ex.Message, ex.StackTrace, "OutlookRibbon.btnSearchSingle_Click", true, false, true, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Follows the same casting pattern as ddlSubmit_Click, but uses the button's own Tag. A
        /// Tag of any other type passes null to SubmitFiling.
        /// </summary>
        private void btnFileSingle_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                if (((RibbonButton)(sender as RibbonButton)).Tag is SydeNia.GalteniaCTXDataService.DataRoomInformation)
                {
                    SubmitFiling(((RibbonButton)(sender as RibbonButton)).Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation);
                }
                else
                {
                    SubmitFiling(((RibbonButton)(sender as RibbonButton)).Tag as SydeNia.GalteniaCTXDataService.DataRoomInformation2);
                }
            }
            catch (System.Exception ex)
            {
                AppGlobals.officeGlobals.Logger("File single click : " + ex.Message, ex.StackTrace, "OutRibbon.btnFileSingle_Click", false, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// The login form is loaded first and AuthenticationTried is cleared next, so RibbonSetup
        /// sees the flag as false when it rebuilds the ribbon.
        /// </summary>
        private void btnLogin_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                AppGlobals.officeGlobals.LoadLoginForm("",false,"");
                AppGlobals.officeGlobals.AuthenticationTried = false;
                RibbonSetup();
            }
            catch (System.Exception ex)
            {
                AppGlobals.officeGlobals.Logger(ex.Message, ex.StackTrace, "OutlookRibbon.btnlogin_Click", false, true, false, ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// The handler has no body, so nothing changes when the menu's items load.
        /// </summary>
        private void mnuLists_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            
        }
    }
}
