/*
 * Files an Outlook email into Galtenia, and fetches and inserts user signatures through the
 * Galtenia data web service. SubmitDataToGaltenia creates a claim from the form key-value pairs
 * and tags and saves the mail item. It then passes attachments to ManageAttachments, writes the
 * email to disk as a Unicode MSG, uploads it with an XML description as a second version, and
 * reindexes the parent. The signature methods and CheckLastEditingUser each open a short-lived web
 * service client at GalteniaCTX_DataWebserviceURL, and call it only when ServerVersionChecker
 * accepts a given version string. The nested EventArgs classes carry flags and identifiers as
 * event data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using SydeNia.GalteniaCTXDataService;
using WPFSharedLibrary;
using Exception = System.Exception;
using Range = Microsoft.Office.Interop.Word.Range;

namespace SydeNia
{
    public partial class OfficeGlobals
    {

        public static string PendingCategoryName = "Pending Galtenia File";
        /// <summary>
        /// Category added to the mail item once its claim is created; it is appended to any
        /// existing categories rather than replacing them.
        /// </summary>
        public static string FiledCategoryName = "Filed Galtenia File";
        public static string ListLoadingText = "Loading...";
        public static string ListErrorText = "Error";

        /// <summary>
        /// Event data with a single Allow flag set at construction; the field is public, so
        /// handlers can change it.
        /// </summary>
        public class ActivateWindowEventArgs : EventArgs
        {
            public Boolean Allow;

            public ActivateWindowEventArgs(Boolean allow)
            {
                Allow = allow;
            }
        }

        public class LoadDraftingNoteEventArgs : EventArgs
        {
            public Boolean CheckforHideProperty;
            public Microsoft.Office.Interop.Word.Document CurrDoc;

            public LoadDraftingNoteEventArgs(Microsoft.Office.Interop.Word.Document currDoc, Boolean checkforHideProperty)
            {
                CurrDoc = currDoc;
                CheckforHideProperty = checkforHideProperty;
            }
        }

        public class LoadTBEventArgs : EventArgs
        {
            public bool ContainsAutoSign;
            public int EWSID;
            public Boolean ForceFillApps;
            public int ApplicationID;
            public Boolean TBEnable;

            public LoadTBEventArgs(Boolean tbEnable, int ewsID, int applicationID, Boolean forceFillApps,
                bool containsAutoSign)
            {
                TBEnable = tbEnable;
                EWSID = ewsID;
                ApplicationID = applicationID;
                ForceFillApps = forceFillApps;
                ContainsAutoSign = containsAutoSign;
            }
        }

        public class ButtonVisibilityEventArgs : EventArgs
        {
            public string AdminCompanyGUID;
            public string DocumentID;
            public bool RefreshApplications;
            public string ExtractedSignStatus;
            public bool ContainsAutoSign;

            public ButtonVisibilityEventArgs(string documentID, string adminCompanyGUID, bool refreshApplications,
                string extractedSignStatus, bool containsAutoSign)
            {
                DocumentID = documentID;
                AdminCompanyGUID = adminCompanyGUID;
                RefreshApplications = refreshApplications;
                ExtractedSignStatus = extractedSignStatus;
                ContainsAutoSign = containsAutoSign;
            }
        }

        /// <summary>
        /// Returns true when the claim is created and either the service reported "Updated Email"
        /// or the MSG upload succeeded or was not requested. Returns false when AddNewClaim fails,
        /// ManageAttachments flags a system error, or the MSG upload fails. Err starts as
        /// AddNewClaim's message and can be overwritten by ManageAttachments and the upload. splash
        /// is only used when Silent is false.
        /// </summary>
        private bool SubmitDataToGaltenia(object app, MailItem ActiveDocument, bool throwExceptions, bool Silent,
            string categoriesOriginal, frmSplash splash, string FileName, string Filelocation, string FileExt,
            List<Attachment> attToSecure,
            List<FormFieldsKeyValuePairs> kvps,
            Dictionary<string, List<string>> filings, string AttachmentsMode, string AttachmentsFilter,
            out DataRoomItemInformation newClaim, out string Err)
        {
            if (!Silent)
            {
                splash.UpdateSplash("Submitting document Profile");
            }

            // app is read dynamically, so it needs a DataID member at run time; the claim is added
            // under that id, and the same id is reindexed at the end.
            if (AddNewClaim(((dynamic)app).DataID, kvps.ToArray(), out newClaim, out Err))
            {
                int ID = 0;
                if (!Silent)
                {
                    splash.UpdateSplash("Saving Document Location");
                }

                // Example: categoriesOriginal "Red" becomes "Red, Filed Galtenia File"; a null or
                // empty value yields just the filed category.
                if (string.IsNullOrEmpty(categoriesOriginal))
                {
                    ActiveDocument.Categories = FiledCategoryName;
                }
                else
                {
                    ActiveDocument.Categories = categoriesOriginal + ", " + FiledCategoryName;
                }

                try
                {

                    // A failed save is logged as a minor error and filing continues.
                    ActiveDocument.Save();
                }
                catch (Exception ex)
                {
                    Logger("Save MailItem Error : " + ex.Message, ex.StackTrace, "OfficeGlobal.SubmitDataToGaltenia",
                        false,
                        false, true, ErrorType.MinorError);
                }

                // This Err value from AddNewClaim ends filing early, so attachments, the MSG
                // export and upload, and reindexing are all skipped.
                if (Err == "Updated Email")
                {
                    return true;
                }
                else
                {
                    bool SysError;
                    // ManageAttachments' return value replaces Err, and its SysError output
                    // decides whether to stop before anything is written to disk.
                    Err = ManageAttachments(ActiveDocument, throwExceptions, Silent, splash, attToSecure, newClaim, Err,
                        AttachmentsMode,
                        AttachmentsFilter, out SysError);
                    if (SysError) return false;

                    try
                    {
                        // Saved again after ManageAttachments has run and before the export; a
                        // failure is only logged.
                        ActiveDocument.Save();
                    }
                    catch (Exception ex)
                    {
                        Logger("Save MailItem Error : " + ex.Message, ex.StackTrace,
                            "OfficeGlobal.SubmitDataToGaltenia",
                            false,
                            false,
                            true, ErrorType.MinorError);
                    }

                    object saveAsType = OlSaveAsType.olMSGUnicode;

                    try
                    {
                        // The path is lowercased before the check, so any casing of the cache
                        // folder name matches. An existing file there is removed first, and a
                        // failed delete is ignored.
                        if (Filelocation.ToLower().Contains("syseroctxcache"))
                        {
                            try
                            {
                                File.Delete(Filelocation);
                            }
                            catch
                            {
                            }
                        }

                        bool withError = false;
                        try
                        {
                            ((MailItem)ActiveDocument).SaveAs(Filelocation, saveAsType);
                        }
                        catch
                        {
                            withError = true;
                        }

                        // If SaveAs on the item itself throws, a copy made by CopyEmail is saved
                        // to the same path instead; an exception from that second attempt reaches
                        // the outer catch.
                        if (withError)
                        {
                            var tempEmail = CopyEmail(ActiveDocument);
                            tempEmail.SaveAs(Filelocation, saveAsType);
                            try
                            {
                                // Releasing the copy, then collecting twice around
                                // WaitForPendingFinalizers, frees the COM object's references;
                                // errors here are swallowed.
                                Marshal.ReleaseComObject(tempEmail);
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                                GC.Collect();
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception copyEx)
                    {
                        // The property is read only to add a read-only flag to the critical log
                        // entry. Execution then continues to the upload with whatever is at
                        // Filelocation.
                        bool isReadonly =
                            ActiveDocument.PropertyAccessor.GetProperty(
                                "http://schemas.microsoft.com/mapi/proptag/0x0FF70003") == 0;
                        Logger("Error Saving Email (" + Filelocation + ") : Readonly " + isReadonly + " :" +
                               copyEx.Message,
                            copyEx.StackTrace, "OfficeGlobals.SubmitDataToGaltenia", true,
                            true, false, ErrorType.CriticalError);
                    }

                    if (!Silent)
                    {
                        splash.UpdateSplash("Submitting document data");
                    }

                    // A random name in the temp folder, where CreateMessageXml writes the email
                    // description for upload as a version.
                    string tempPath = Path.GetTempPath() + Path.GetRandomFileName();
                    CreateMessageXml(ActiveDocument, tempPath);
                    // The MSG file is uploaded only when AttachmentsMode contains "msg". The
                    // upload sets ID; a failure logs a critical error and returns false before the
                    // cache file is removed.
                    if (AttachmentsMode.Contains("msg"))
                    {
                        if (
                            !UploadSupportingDocumentToListItemRetrievesDocument(true, GetFileBytes(Filelocation),
                                FileName, Filelocation,
                                newClaim.DataID, out Err, out ID))
                        {
                            Logger(
                                "Error Processing document:" + Err, "", "OfficeGlobals.SubmitDataToGaltenia",
                                true,
                                true, false, ErrorType.CriticalError);
                            return false;
                        }
                    }

                    // Second cleanup that removes the exported MSG from the cache folder after its
                    // bytes were read for upload.
                    if (Filelocation.ToLower().Contains("syseroctxcache"))
                    {
                        try
                        {
                            File.Delete(Filelocation);
                        }
                        catch
                        {
                        }
                    }

                    // ID stays 0 unless the MSG upload ran, so the XML version named FileName plus
                    // ".xml" is attached only in "msg" mode.
                    if (ID != 0)
                    {
                        UploadVersionToDocument(ID, FileName + ".xml",
                            GetFileBytes(tempPath));
                    }

                    // Reindexes the parent DataID with just the new claim's id.
                    ReindexAppList(((dynamic)app).DataID, new int[] {newClaim.DataID});
                    if (!Silent)
                    {
                        splash.UpdateSplash("Opening profile");
                    }

                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows at most one warning per ewsID while it stays in ConcurrentEditWarningsShown. The
        /// id is recorded only after a warning is shown, so a document not recently edited is
        /// checked again on later calls.
        /// </summary>
        public void CheckLastEditingUser(int ewsID)
        {

            // Check who last edited this file if they were within the last x minutes if so show warning.
            if (ServerVersionChecker("1.20.1028") && (ConcurrentEditWarningsShown.Contains(ewsID) == false))
            {
                using (galteniaCTXDataService webservice = new galteniaCTXDataService())
                {
                    webservice.Url = GalteniaCTX_DataWebserviceURL;

                    int minutesAgo;
                    string user;
                    // The service returns minutesAgo and user through out parameters, and they are
                    // used only when the call returns true.
                    if (webservice.DocumentRecentlyEdited(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ewsID,
                        GalteniaBPM_Email, out minutesAgo, out user))
                    {
                        MessageBox.Show(
                            $"This document was edited by {user} within the last {minutesAgo} minutes", "Galtenia warning",
                            MessageBoxButtons.OK);
                        ConcurrentEditWarningsShown.Add(ewsID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the server check fails. Otherwise it returns the service's
        /// string, which AddSignatureToDocument decodes from after its last comma.
        /// </summary>
        public string GetUserSignatureBase64(string documentTitle, string email)
        {
            if (ServerVersionChecker("1.21.318"))
            {
                using (galteniaCTXDataService webservice = new galteniaCTXDataService())
                {
                    webservice.Url = GalteniaCTX_DataWebserviceURL;

                    // An email other than the current user's requests a delegate signature and
                    // also passes GalteniaBPM_Email, but only on servers that pass the newer
                    // check. In every other case the plain call is made with the given email.
                    if (ServerVersionChecker("1.22.1115") && email != GalteniaBPM_Email)
                    {
                        return webservice.GetDelegateSignatureForDocument(GalteniaCTX_CompanyName,
                            GalteniaCTX_CompanyGUID,
                            email, GalteniaBPM_Email, new SignatureLogInformationWithDelegate()
                            {
                                DocumentTitle = documentTitle
                            });
                    }
                    else
                    {
                        return webservice.GetSignatureForDocument(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, email,
                            new SignatureLogInformation()
                            {
                                DocumentTitle = documentTitle
                            });
                    }
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns an empty list when the server check fails or the service returns no signees, so
        /// callers get a list in those cases too.
        /// </summary>
        public List<UserInformation> GetSignatureDelegations()
        {
            List<UserInformation> returnList = new List<UserInformation>();
            if (ServerVersionChecker("1.22.1104"))
            {
                using (galteniaCTXDataService webservice = new galteniaCTXDataService())
                {
                    webservice.Url = GalteniaCTX_DataWebserviceURL;
                    var signees = webservice.GetDelegatedSignees(GalteniaCTX_CompanyName,
                        GalteniaCTX_CompanyGUID,
                        GalteniaBPM_Email);
                    if (signees.Any())
                    {
                        returnList = signees.ToList();
                    }
                }
            }

            return returnList;
        }

        /// <summary>
        /// Inserts the decoded image at the current Word selection as a floating shape 200 points
        /// wide with its aspect ratio kept. Any error is logged and shown as a generic message box
        /// instead of being thrown.
        /// </summary>
        public void AddSignatureToDocument(string userSignature, Microsoft.Office.Interop.Word.Application wordApplication)
        {
            try
            {
                //We know that the returned signature has the mime type at the start followed by , and then the base64 code.
                //Get the last element in the base64 code as this is the actual string
                string[] signatureBase64 = userSignature.Split(',');
                // Example: "prefix,ABC" gives "ABC"; a string with no comma is used whole.
                userSignature = signatureBase64.Last();

                byte[] bytes = Convert.FromBase64String(userSignature);
                // GetTempFileName creates an empty file, WriteAllBytes overwrites it with the
                // image, and AddPicture then reads it by path.
                String fileName = System.IO.Path.GetTempFileName();
                System.IO.File.WriteAllBytes(fileName, bytes);

                //Add Image to current selection..
                Microsoft.Office.Interop.Word.Range rng = wordApplication.Selection.Range;
                Microsoft.Office.Interop.Word.InlineShapes shapes = rng.InlineShapes;
                var inlineShape = shapes.AddPicture(fileName, Type.Missing, Type.Missing, Type.Missing);
                // Converting the inline picture to a shape lets its width and height be set
                // separately.
                var shape = inlineShape.ConvertToShape();
                // Example: a 400 by 100 image has an aspect of 4 and becomes 200 by 50.
                var aspect = shape.Width / shape.Height;
                shape.Width = 200;
                shape.Height = 200 / aspect;
            }
            catch (Exception ex)
            {
                // The log source names the ribbon button handler rather than this method.
                Logger("Error inserting user signature in to document " + ex.Message, ex.StackTrace,
                    "WordRibbon.btnSignAndSend_Click",
                    true, true, false, ErrorType.MinorError);
                MessageBox.Show("An error occurred. Please contact your administrator");
            }
        }
    }
}
