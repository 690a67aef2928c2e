/*
 * Wraps operations of a remote data web service for OfficeGlobals, covering taxonomy, data rooms,
 * claims, document upload and download, comments, pending versions, automation and system
 * messages. Each call creates a new galteniaCTXDataService proxy in a using block and points its
 * Url at GalteniaCTX_DataWebserviceURL. It then passes the shared identity fields
 * (GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, and often GalteniaBPM_Email and
 * GalteniaCTX_DefaultCompanyID) along with the caller's arguments. Failure handling differs from
 * method to method: some return false with the exception message in an out string, some log
 * through Logger and return null, 0, "" or an empty object, some swallow errors silently, and some
 * let exceptions reach the caller. Several methods use ServerVersionChecker to choose between two
 * service operations. The last lookup reads encrypted per-site entries from the current user's
 * registry to find the site URL whose stored company GUID matches a given one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Web;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using WPFSharedLibrary;

namespace SydeNia
{
    public partial class OfficeGlobals
    {
        /// <summary>
        /// Returns the child entries of a taxonomy level for the current user, and through out
        /// parameters the parent items, the root folders and the taxonomy name. On any failure it
        /// logs a critical error and returns null, so callers must test the result for null before
        /// using the out values.
        /// </summary>
        public GalteniaCTXDataService.TaxonomyEntry[] GetTaxonomyLevelWithRootInfoForUser(int CurrentTaxonomyEntry, int TaxonomyID, out GalteniaCTXDataService.TaxonomyEntry[] parentItems, out GalteniaCTXDataService.TaxonomyEntry[] RootFolders, out string TaxonomyName)
        {
            // The out parameters get defaults before the try because C# requires them to be
            // assigned on every return path, including the catch that returns null.
            RootFolders = null;
            parentItems = null;
            TaxonomyName = "";

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    //Get the object structure for the parent set of files for this taxonomy entry
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    // The service fills all three out parameters directly, and the array it
                    // returns is passed back unchanged.
                    var tTedata = da.GetTaxonomyLevelWithRootInfoForUser(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, CurrentTaxonomyEntry, TaxonomyID, GalteniaBPM_Email,GalteniaCTX_DefaultCompanyID, out parentItems, out RootFolders, out TaxonomyName);
                    return tTedata;
                }
            }
            catch (Exception ex)
            {
                Logger("GetTaxonomyLevelWithRootInfoForUser : " + ex.Message, ex.StackTrace, "OfficeGlobals.GetTaxonomyLevelWithRootInfoForUser", false, true, false, OfficeGlobals.ErrorType.CriticalError);
                return null;
            }
        }

        /// <summary>
        /// Returns the template pack IDs the service lists for the application. There is no try
        /// here, so a network or service exception reaches the caller.
        /// </summary>
        public int[] GetTemplatePacksForDataRoom(int ApplicationID)
        {

            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                int[] TemplatePackIDs = da.GetTemplatePacksForApplication(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ApplicationID);
                return TemplatePackIDs;
            }
        }

        /// <summary>
        /// Uploads a supporting document to a claim and returns true only when the chosen service
        /// operation reports success. DocumentID stays 0 and Err holds the reason when it does not.
        /// </summary>
        public bool UploadSupportingDocumentToListItemRetrievesDocument(bool NoIndex, byte[] fileData, string FileName, string Filelocation, int ClaimID, out string Err, out int DocumentID)
        {

            Err = "";
            DocumentID = 0;

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    string p3 = GalteniaBPM_Email;
                    int p5 = GalteniaCTX_DefaultCompanyID;

                    // Appends the extension of Filelocation to FileName. For example, FileName
                    // "Report" with Filelocation "C:\docs\draft.docx" becomes "Report.docx". A
                    // location without an extension adds "" and leaves the name as it is.
                    if (Filelocation != "")
                    {
                        FileName = FileName + Path.GetExtension(Filelocation);
                    }

                    // NoIndex only picks which service operation is called. Both receive the same
                    // arguments in the same order.
                    if (NoIndex)
                    {
                        if (!da.UploadSupportingDocumentToListItemRetrievesDocumentNoIndex(p1, p2, p3, fileData, FileName, ClaimID, p5, out Err, out DocumentID))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!da.UploadSupportingDocumentToListItemRetrievesDocument(p1, p2, p3, fileData, FileName, ClaimID, p5, out Err, out DocumentID))
                        {
                            return false;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception, including one raised while building the proxy, becomes a false
                // result with its message in Err. DocumentID keeps its default of 0.
                Err = ex.Message;
                return false;

            }

            return true;

        }

        /// <summary>
        /// Uploads new data for an existing item identified by EWSID, with a comment. On success it
        /// returns the item and data-room information the service supplies. Both out objects start
        /// as null and stay null if the call throws.
        /// </summary>
        public bool UploadSupportingDocumentToListItemByEWSID_CommentGetsData(byte[] fileData, int EWSID, string Comment, out string Err, out GalteniaCTXDataService.DataRoomItemInformation dataRoomItemInfo, out GalteniaCTXDataService.DataRoomInformation dataRoomInfo)
        {
            Err = "";

            dataRoomItemInfo = null;
            dataRoomInfo = null;

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    string p3 = GalteniaBPM_Email;
                    int p5 = GalteniaCTX_DefaultCompanyID;

                    // The argument order differs from the claim upload: the default company ID
                    // comes after EWSID and before Comment.
                    if (!da.UploadSupportingDocumentToListItemByEWSID_CommentGetsData(p1, p2, p3, fileData, EWSID, p5, Comment, out Err, out dataRoomItemInfo, out dataRoomInfo))
                    {
                        return false;
                    }


                }

            }
            catch (Exception ex)
            {
                Err = ex.Message;
                return false;

            }

            return true;

        }

        /// <summary>
        /// Creates a claim in the given application from the key/value form fields and returns the
        /// new claim's data. Err is "" on success and carries the service's or the exception's
        /// message on failure.
        /// </summary>
        public bool AddNewClaim(int ApplicationID, GalteniaCTXDataService.FormFieldsKeyValuePairs[] ClaimParams, out GalteniaCTXDataService.DataRoomItemInformation ClaimData, out string Err)
        {
            Err = "";
            ClaimData = null;

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    string p4 = GalteniaBPM_Email;
                    int p5 = GalteniaCTX_DefaultCompanyID;

                    // This operation takes the default company ID before the user email (p5 then
                    // p4), unlike the upload calls, which pass the email first.
                    if (!da.AddNewClaim(p1, p2, p5, p4, ApplicationID, ClaimParams, out ClaimData, out Err))
                    {
                        return false;
                    }


                }

            }
            catch (Exception ex)
            {
                Err = ex.Message;
                return false;

            }

            return true;

        }

        /// <summary>
        /// Sends replacement bytes for the item with DocumentID. The result is true only when the
        /// service reports success and no exception occurs.
        /// </summary>
        public bool UpdateEWSItem(byte[] ItemData, int DocumentID, out string Err)
        {
            Err = "";

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    string p3 = GalteniaBPM_Email;
                    int p5 = GalteniaCTX_DefaultCompanyID;

                    if (!da.UpdateEWSItem(p1, p2, p3, ItemData, DocumentID, p5, out Err))
                    {
                        return false;
                    }


                }

            }
            catch (Exception ex)
            {
                Err = ex.Message;
                return false;

            }

            return true;
        }

        /// <summary>
        /// Asks the service for the last-updated date of the document. With no try and the proxy's
        /// default timeout, failures propagate to the caller.
        /// </summary>
        public DateTime GetModifiedDate(int EWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                return da.GetDocumentLastUpdatedDate(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID);
            }
        }

        /// <summary>
        /// Fetches a data room item by claim ID under a 5000 ms limit. On failure it returns false
        /// and a newly constructed, empty DataRoomItemInformation instead of null, so callers that
        /// ignore the result still get an object.
        /// </summary>
        public bool GetDataRoomItemByID(int ClaimID, out GalteniaCTXDataService.DataRoomItemInformation dataInfo, out string error)
        {
            error = "";
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Timeout = 5000; //5 second timeout
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    dataInfo = da.GetDataRoomItemByID(p1, p2, ClaimID);
                    return true;
                }

            }
            catch (Exception ex)
            {
                error = ex.Message;
                dataInfo = new GalteniaCTXDataService.DataRoomItemInformation();
                return false;
            }
        }

        /// <summary>
        /// Returns the data room for an application. Errors are logged and answered with an empty
        /// DataRoomInformation2 rather than null, so a failure can't be told apart by a null check.
        /// </summary>
        public GalteniaCTXDataService.DataRoomInformation2 GetDataRoom(int ApplicationID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Timeout = 5000; //5 second timeout
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;

                    return da.GetDataroom(p1,p2,false,GalteniaCTX_DefaultCompanyID,GalteniaBPM_Email,ApplicationID);
                }

            }
            catch (Exception ex)
            {
                Logger("Error getting data room " + ex.Message, ex.StackTrace, "OfficeGlobals.GetDataRoom", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                return new GalteniaCTXDataService.DataRoomInformation2();
            }
        }

        /// <summary>
        /// Returns 0 without calling the service when AuthenticationPassed is false, and 0 on any
        /// error. Callers therefore treat 0 as "no template application known".
        /// </summary>
        public int GetTemplateApplicationID(int EWSID)
        {
            if (!this.AuthenticationPassed) return 0;

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Timeout = 5000; //5 second timeout
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    return da.GetTemplateApplicationIDByEWSID(p1, p2, EWSID);
                }

            }
            catch (Exception ex)
            {
                Logger("Error getting apps ID " + ex.Message, ex.StackTrace, "OfficeGlobals.GetTemplateApplicationID", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                return 0;
            }
        }

        /// <summary>
        /// Same pattern as GetTemplateApplicationID, but it asks for the application ID of the
        /// item. Both the authentication guard and errors give 0.
        /// </summary>
        public int GetApplicationID(int EWSID)
        {
            if (!this.AuthenticationPassed) return 0;
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Timeout = 5000; //5 second timeout
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    return da.GetApplicationIDByEWSID(p1, p2, EWSID);
                }

            }
            catch (Exception ex)
            {
                Logger("Error getting apps ID " + ex.Message, ex.StackTrace, "OfficeGlobals.GetApplicationID", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                return 0;
            }
        }

        /// <summary>
        /// Adds a comment to an item in the name of the current user. A zero EWSID or an empty
        /// comment returns before any service call. A null comment passes this check and is sent
        /// on.
        /// </summary>
        public void AddComment(int EWSID, string comment)
        {
            if (EWSID == 0 || comment == "") return;

            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    da.AddComment(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID,EWSID,comment,GalteniaBPM_Email);
                }
            }
            catch (Exception ex)
            {
                Logger("AddComment : " + ex.Message, ex.StackTrace, "OfficeGlobals.AddComment", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
        }

        /// <summary>
        /// Returns the item's comments as one string. It gives "" for EWSID 0 and, after logging,
        /// for any failure.
        /// </summary>
        public string GetComments(int EWSID)
        {
            if (EWSID==0) return "";
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    return da.GetComments(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID);
                }
            }
            catch (Exception ex)
            {
                Logger("GetComments : " + ex.Message, ex.StackTrace, "OfficeGlobals.GetComments", false, true, false, OfficeGlobals.ErrorType.CriticalError);
            }
            return "";
        }

        /// <summary>
        /// Returns the application's clause field and, through out parameters, its type field and
        /// clause value. All three are "" when the call fails.
        /// </summary>
        public string GetDataRoomClauseField(int ApplicationID, out string TypeField, out string ClauseValue)
        {
            TypeField = "";
            ClauseValue = "";
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Timeout = 5000; //5 second timeout
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    return da.GetApplicationClauseField(p1, p2, ApplicationID, out TypeField, out ClauseValue);
                }

            }
            catch (Exception ex)
            {
                Logger("Error GetApplicationClauseField " + ex.Message, ex.StackTrace, "OfficeGlobals.GetDataRoomClauseField", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                return "";
            }
        }

        /// <summary>
        /// Builds a single-use login link to login2.aspx that carries the one-time GUID and the
        /// URL-encoded return address. If fetching the GUID fails, the link is still built with an
        /// empty SingleUseGUID. The failure is logged only when DebugMode is on.
        /// </summary>
        public string GenerateOneTimeLoginURL(string ReturnURL)
        {

            // The proxy is created outside the try, so only the service call itself is guarded. An
            // exception from the constructor reaches the caller.
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                string p1 = GalteniaCTX_CompanyName;
                string p2 = GalteniaCTX_CompanyGUID;
                string p3 = GalteniaBPM_Email;

                string UserGuid = "";
                try
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    UserGuid = da.GetOneTimeUserGuid(p1, p2, p3);
                }
                catch (Exception exce)
                {
                    if (DebugMode)
                    {
                        Logger("Error obtaining one time user guid: " + exce.Message, exce.StackTrace, "OfficeGlobals.GenerateOneTimeLoginURL", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                    }
                }

                // Only ReturnURL is encoded by HttpUtility.UrlEncode. For instance, "/docs/a b"
                // becomes "%2fdocs%2fa+b". The GUID is inserted as received.
                return GalteniaCTX_WebRoot + "/login2.aspx?SingleUseGUID=" + UserGuid + "&ReturnUrl=" + HttpUtility.UrlEncode(ReturnURL);

            }
        }

        /// <summary>
        /// Creates one taxonomy entry and returns it. CompanyKey is sent twice: once converted by
        /// DomainToCompanyName and once as given. There is no try, so service errors propagate.
        /// </summary>
        public GalteniaCTXDataService.TaxonomyEntry SubmitSingleNewTaxonomyEntryReturnsEntry(int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string CompanyKey)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                string p1 = GalteniaCTX_CompanyName;
                string p2 = GalteniaCTX_CompanyGUID;

                return da.SubmitSingleNewTaxonomyEntryReturnsEntry(p1, p2, ApplicationID, TaxonomyID, ParentTaxonomyID, DomainToCompanyName(CompanyKey), CompanyKey);
            }
        }

        /// <summary>
        /// Submits several taxonomy entries and appends the InnerXml of the returned XML node to
        /// the XML passed in. For example, "&lt;r/&gt;" followed by a returned inner "&lt;e/&gt;"
        /// gives "&lt;r/&gt;&lt;e/&gt;". No exception handling is done here.
        /// </summary>
        public string SubmitNewTaxonomyEntries(string XML, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, GalteniaCTXDataService.TaxonomyEntry[] TaxonomyEntryValues)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                string p1 = GalteniaCTX_CompanyName;
                string p2 = GalteniaCTX_CompanyGUID;
                XML += da.SubmitNewTaxonomyEntries(p1, p2, ApplicationID, TaxonomyID, ParentTaxonomyID, TaxonomyEntryValues).InnerXml;
            }
            return XML;
        }

        /// <summary>
        /// Asks the service to promote the item's pending version. A false result is logged as a
        /// minor error with the service's Err text as detail. Exceptions are logged the same way
        /// and not rethrown, so callers never see a failure.
        /// </summary>
        public void PromotePending(int EWSID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string Err = "";
                    bool OK = da.PromotePendingDocument(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, GalteniaCTX_DefaultCompanyID, EWSID, out Err);
                    if (!OK)
                    {
                        Logger("Promote Pending Error", Err, "OfficeGlobals.PromotePending", true, false, true, OfficeGlobals.ErrorType.MinorError);
                    }

                }

            }
            catch (Exception ex)
            {
                //Error, continue
                Logger("Promote Pending Error : " + ex.Message, ex.StackTrace, "OfficeGlobal.PromotePending", true, false, true, OfficeGlobals.ErrorType.MinorError);
            }
        }

        /// <summary>
        /// Reports whether the item has a pending version. Any exception is swallowed and gives
        /// false, the same answer as "no pending version".
        /// </summary>
        public bool HasPendingVersion(int EWSID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    return da.HasPendingVersion(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID);
                }
            }
            catch { };
            return false;
        }

        /// <summary>
        /// Asks the service whether the promote-pending button should be enabled for the item.
        /// Errors give false, so on failure the button is treated as disabled.
        /// </summary>
        public bool EnabledPromotePendingButton(int EWSID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    return da.EnabledPromotePendingButton(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID);
                }
            }
            catch { };
            return false;
        }

        /// <summary>
        /// Downloads a document through DownloadEWSItem3 without PDF conversion and writes its
        /// bytes to the file at Path. It returns false on a service failure, on a non-empty error
        /// text, or on any exception, including a null docInfo. Inside this method the parameter
        /// Path hides the System.IO.Path class.
        /// </summary>
        public bool DownloadEWSItemToPath(GalteniaCTXDataService.SupportingDocumentInformation docInfo, string Path, bool usePendingFirst=false)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    byte[] documentData;
                    string error;
                    string documentLink;

                    if (da.DownloadEWSItem3(usePendingFirst,false,GalteniaCTX_CompanyName,GalteniaCTX_CompanyGUID,GalteniaBPM_Email,docInfo.DocumentID,out documentData, out error, out documentLink))
                    {
                        // When the service reports success but still returns error text, the user
                        // sees a message box and nothing is written.
                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show("Unable to insert document link");
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                    // WriteAllBytes creates the file or overwrites an existing one. A null
                    // documentData throws, and the outer catch turns that into false.
                    System.IO.File.WriteAllBytes(Path, documentData);
                    return true;
                }
            }
            catch { }
            return false;

        }

        /// <summary>
        /// Downloads the current version of a document with its link. Exceptions are logged as
        /// critical errors and their message is copied into error before false is returned.
        /// </summary>
        public bool DownloadEWSItem(int DocumentID, out byte[] documentData, out string documentLink, out string error)
        {
            documentData = null;
            error = "";
            documentLink = "";
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    if (!da.DownloadEWSItem(p1, p2, GalteniaBPM_Email, DocumentID, out documentData, out documentLink, out error))
                    {
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                Logger("Error downloading document : " + ex.Message, ex.StackTrace, "", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                error = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Downloads a document, optionally preferring the pending version and converting to PDF.
        /// AllowAutomate is filled only by the DownloadEWSItemAutomateCheck operation, chosen when
        /// ServerVersionChecker accepts "1.20.0607". On the other path AllowAutomate stays false.
        /// </summary>
        public bool DownloadEWSItem3(bool usePendingFirst, bool PDFConvert, int DocumentID, out byte[] documentData, out string documentLink, out string error, out bool AllowAutomate)
        {
            documentData = null;
            error = "";
            documentLink = "";
            AllowAutomate = false;
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;

                    if (ServerVersionChecker("1.20.0607"))
                    {
                        if (!da.DownloadEWSItemAutomateCheck(usePendingFirst, PDFConvert, p1, p2, GalteniaBPM_Email, DocumentID, out documentData, out documentLink, out error, out AllowAutomate))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!da.DownloadEWSItem3(usePendingFirst, PDFConvert, p1, p2, GalteniaBPM_Email, DocumentID, out documentData, out documentLink, out error))
                        {
                            return false;
                        }
                    }



                }

            }
            catch (Exception ex)
            {
                Logger("Error downloading document : " + ex.Message, ex.StackTrace, "", true, true, false, OfficeGlobals.ErrorType.CriticalError);
                error = ex.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the clause data bytes for a claim. The service's error text is received and then
        /// discarded, and exceptions are not caught here.
        /// </summary>
        public byte[] GetClaimClauseData(int ClaimID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                string error;
                return da.GetClaimClauseData(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ClaimID, out error);
            }
        }

        /// <summary>
        /// Returns the assembled document for an item within a claim, as PDF or not, and the
        /// service logs the download under the user's email. On failure it logs the error, sets
        /// Title to "" and returns null.
        /// </summary>
        public byte[] DownloadAssembledDocumentByEwsID(int EwsID, int ClaimID, bool IsPdf, out string Title)
        {
            try
            {
                Title = "";
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;
                    return da.GetAssembledDocumentByEwsIDLogDownload(p1, p2, EwsID, ClaimID, IsPdf, GalteniaBPM_Email, out Title);
                }
            }
            catch (Exception ex)
            {
                Logger(ex.Message, ex.StackTrace, "OficeGlobals.DownloadAssembledDocumentByEwsID", false, true, false, OfficeGlobals.ErrorType.CriticalError);
                Title = "";
                return null;
            }
        }

        /// <summary>
        /// Returns an assembled document by number. Because LogDownloads is set to true, IsPdf
        /// alone chooses between the PDF and non-PDF operations that log the download and receive
        /// the user's email.
        /// </summary>
        public byte[] DownloadAssembledDocument(int DocumentNumber, bool IsPdf, out string Title)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;

                    bool LogDownloads = true;
                    if (IsPdf)
                    {
                        if (LogDownloads)
                        {
                            return da.GetAssembledDocumentPdfLogDownload(p1, p2, DocumentNumber, GalteniaBPM_Email, out Title);
                        }
                        else
                        {
                            return da.GetAssembledDocumentPdf(p1, p2, DocumentNumber, out Title);    
                        }
                    }
                    else
                    {
                        if (LogDownloads)
                        {
                            return da.GetAssembledDocumentLogDownload(p1, p2, DocumentNumber, GalteniaBPM_Email, out Title);
                        }
                        else
                        {
                            return da.GetAssembledDocument(p1, p2, DocumentNumber, out Title);    
                        }
                    }

                    

                }
            }
            catch (Exception ex)
            {
                Logger(ex.Message, ex.StackTrace, "OfficeGlobals.DownloadAssembledDocument", false, true, false, OfficeGlobals.ErrorType.CriticalError);
                Title = "";
                return null;
            }
        }

        /// <summary>
        /// Adds the item to a business process in the application and returns the service's integer
        /// result, with the new item ID in NewEWSID. The 20000 ms timeout replaces the 5000 ms used
        /// by the lookups. The template-aware operation, which also receives AutomationTemplate, is
        /// used when ServerVersionChecker accepts "1.21.0622". There is no try, so exceptions reach
        /// the caller.
        /// </summary>
        public int AutomateDocument(int EWSID, int ApplicationID,int AutomationTemplate,out int NewEWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                da.Timeout = 20000; //20 second timeout (because documents can be big and take time
                
                string p1 = GalteniaCTX_CompanyName;
                string p2 = GalteniaCTX_CompanyGUID;
                string p4 = GalteniaBPM_Email;


                if (ServerVersionChecker("1.21.0622"))
                {
                    return da.AddDocumentToBusinessProcessAT(p1, p2, ApplicationID, EWSID, p4, GalteniaCTX_DefaultCompanyID, AutomationTemplate, out NewEWSID);
                }
                else
                {
                    return da.AddDocumentToBusinessProcess(p1, p2, ApplicationID, EWSID, p4, GalteniaCTX_DefaultCompanyID, out NewEWSID);    
                }
                

            }
        }

        /// <summary>
        /// Returns the supporting-document information for an item straight from the service,
        /// letting exceptions propagate.
        /// </summary>
        public GalteniaCTXDataService.SupportingDocumentInformation GetDocumentDetails(int EWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                return da.GetSupportingDocumentInformation(GalteniaCTX_CompanyName,GalteniaCTX_CompanyGUID,EWSID);
            }
        }

        /// <summary>
        /// Returns the service's prompt code for an item and the flags that describe which prompts
        /// to show. This operation is called with only EWSID and the user email, without the
        /// company name or GUID. The out values are preset so they are defined before the call.
        /// </summary>
        public int GetDocumentPrompts(int EWSID, out bool NeedsToLeaveComment, out bool ShowPendingWarning, out string PendingMessage, out bool PendingOverrideLocked)
        {
            NeedsToLeaveComment = false;
            ShowPendingWarning = false;
            PendingMessage = "";
            PendingOverrideLocked = false;
            using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                da.Url = GalteniaCTX_DataWebserviceURL;
                return da.GetDocumentPrompts(EWSID, GalteniaBPM_Email, out NeedsToLeaveComment, out ShowPendingWarning, out PendingMessage, out PendingOverrideLocked);
            }
        }

        /// <summary>
        /// Lists the templates to assemble for a claim. When ServerVersionChecker accepts
        /// "1.20.1207", the language-aware operation is used and the user email is passed as well.
        /// Any failure, including a null array reaching ToList, gives an empty list.
        /// </summary>
        public List<GalteniaCTXDataService.AssemblyTemplate> GetTemplatesToAssembleForClaim(int ClaimID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;

                    if (ServerVersionChecker("1.20.1207"))
                    {
                        return da.GetClaimTemplatePackDocumentsWithLanguage(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ClaimID, GalteniaBPM_Email).ToList();
                    }

                    return da.GetClaimTemplatePackDocuments(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ClaimID).ToList();
                }
            }
            catch
            {
                return new List<GalteniaCTXDataService.AssemblyTemplate>();
            }
        }

        /// <summary>
        /// With ActuallyAssembled true, it downloads the claim's assembled documents filtered to
        /// DocumentIDList. Otherwise it lists the assembled documents without filtering, and
        /// DocumentIDList is not read. Errors, such as a null list in the filtered case, give an
        /// empty list.
        /// </summary>
        public List<GalteniaCTXDataService.AssembledDocument> GetAssembledDocumentsForClaim(int claimID, List<int> DocumentIDList, bool ActuallyAssembled)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    if (ActuallyAssembled)
                    {
                        return da.DownloadAllClaimDocumentsAssembledFiltered(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, claimID, DocumentIDList.ToArray()).ToList();
                    }
                    return da.GetAssembledDocumentsForClaim(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, claimID).ToList();
                }
            }
            catch
            {
                return new List<GalteniaCTXDataService.AssembledDocument>();
            }
        }

        /// <summary>
        /// Runs only when AuthenticationPassed is true. When the service reports a pending message
        /// for this user, the content is HTML-decoded, so "&amp;lt;b&amp;gt;" becomes "&lt;b&gt;".
        /// It is then shown in a modal frmSystemMessages dialog that blocks until closed. The
        /// message ID and this instance are handed to the form.
        /// </summary>
        public void CheckForSystemMessages()
        {
            if (AuthenticationPassed)
            {
                try
                {
                    using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                    {
                        da.Url = GalteniaCTX_DataWebserviceURL;
                        string Content;
                        int MessageID;
                        if (da.CheckOfficeSystemToUserMessages(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, GalteniaCTX_DefaultCompanyID, out Content, out MessageID))
                        {
                            Content = System.Web.HttpUtility.HtmlDecode(Content);
                            frmSystemMessages frm = new frmSystemMessages(Content, MessageID, this);
                            frm.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger("Error CheckForSystemMessages " + ex.Message, ex.StackTrace, "OfficeGlobals.CheckForSystemMessages", false, false, true, OfficeGlobals.ErrorType.CriticalError);
                }
            }
        }

        /// <summary>
        /// Returns the service's answer on whether the claim has reached its document limit. An
        /// error is logged and gives false, so a failed check does not block adding documents.
        /// </summary>
        public bool HasClaimReachedMaxDocuments(int ClaimID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService da = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    da.Url = GalteniaCTX_DataWebserviceURL;
                    string p1 = GalteniaCTX_CompanyName;
                    string p2 = GalteniaCTX_CompanyGUID;

                    return da.MaxDocumentsReached(p1, p2, ClaimID);
                }
            }
            catch (Exception ex)
            {
                Logger("Error getting document size " + ex.Message, ex.StackTrace, "OfficeGlobals.HasClaimReachedMaxDocuments", false, false, false, OfficeGlobals.ErrorType.CriticalError);
                return false;
            }
        }

        /// <summary>
        /// Returns the URL of the site in GalteniaCTX_SiteList whose stored credentials hold a company GUID
        /// equal to AdminGUID, compared case-insensitively. Returns "" when the list is empty, no
        /// entry matches, or anything fails while reading.
        /// </summary>
        public string LookupURLByAdminGUID(string AdminGUID)
        {
            try
            {
                // The registry is only opened when ToStringOrNullToDefault applied to the site
                // list does not give "".
                if (GalteniaCTX_SiteList.ToStringOrNullToDefault("") != "")
                {
                    using (RegistryKey Hive = Registry.CurrentUser)
                    {
                        using (RegistryKey Key = Hive.OpenSubKey("SOFTWARE\\Galtenia\\tortedex"))
                        {
                            // Each comma-separated site's URL (the part before any "|name")
                            // maps to a registry value "GalteniaCTX_SiteAuth_<url>". A missing
                            // key or value leaves Out empty, and that site is skipped.
                            foreach (string of in GalteniaCTX_SiteList.Split(new[] { ',' }).Select(site => site.Split('|')[0]))
                            {
                                string Out = "";
                                if (Key != null)
                                {
                                    // For a site list "s1|First,s2", the values read are
                                    // "GalteniaCTX_SiteAuth_s1" and then
                                    // "GalteniaCTX_SiteAuth_s2". Split does not trim, so a space
                                    // after a comma becomes part of the URL and the value name.
                                    Out = Key.GetValue("GalteniaCTX_SiteAuth_" + of, "").ToString();
                                }

                                if (Out != "")
                                {
                                    try
                                    {
                                        // The stored value is decrypted with EncString, and the
                                        // result is read as Base64 text of a serialized string
                                        // array.
                                        Out = SecurityFactory.DecryptString(Out, this.EncString);

                                        // The deserialized array replaces this placeholder. Only
                                        // element 1 is read, so an array with fewer than two
                                        // elements throws, and the inner catch skips that site.
                                        string[] PA = new string[6];

                                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(Out)))
                                        {
                                            // The binder limits which types the formatter may
                                            // resolve to string[] and string.
                                            PA = (string[])new BinaryFormatter { Binder = new StringArrayBinder() }.Deserialize(ms);
                                        }

                                        // Element 1 of the stored array is decrypted into the
                                        // company GUID that is compared.
                                        var TryGuid = SecurityFactory.DecryptCompanyGUID(PA[1]);

                                        // Both GUIDs are lowercased before comparing. A null
                                        // AdminGUID throws here, the inner catch handles it, and
                                        // in the end "" is returned.
                                        if (TryGuid.ToLower() == AdminGUID.ToLower())
                                        {
                                            // The first site in list order whose GUID matches
                                            // wins, and later sites are not read.
                                            return of;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Resolves serialized type names for the site-data deserializer. Only the full names of
        /// string[] and string map to types, and assemblyName is ignored. Any other name throws a
        /// SerializationException, which the inner catch in LookupURLByAdminGUID absorbs by
        /// skipping that site.
        /// </summary>
        private sealed class StringArrayBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // typeof(string[]).FullName is "System.String[]" and typeof(string).FullName is
                // "System.String", so the stream's type names must match these exactly.
                if (typeName == typeof(string[]).FullName)
                {
                    return typeof(string[]);
                }
                if (typeName == typeof(string).FullName)
                {
                    return typeof(string);
                }
                throw new SerializationException("Unexpected type in stored site data: " + typeName);
            }
        }
    }
}
