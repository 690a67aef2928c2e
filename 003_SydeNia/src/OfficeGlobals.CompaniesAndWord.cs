/*
 * Wraps calls to the add-in's data web service and moves the results into the ribbon, Word or temp
 * files. Almost every method creates a service proxy, points it at GalteniaCTX_DataWebserviceURL,
 * passes the stored company name, company GUID and user email, and returns or stores the reply.
 * LoadCompanies sets GalteniaCTX_DefaultCompanyID and companyList. LoadDataRooms2,
 * GetAutomationTemplates, UpdateClaimMergeRepeaterData and SubmitAutoSignTemplate later send that
 * id to the server, so companies should be loaded first. Errors reach the server through
 * WriteToExceptionEventLog on a background thread, with a shared counter capping how many are
 * sent.
 */
using Microsoft.Office.Tools.Ribbon;
using SydeNia.GalteniaCTXDataService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace SydeNia
{
    public partial class OfficeGlobals
    {

        /// <summary>
        /// Sends one error to the server log on a new thread, so the caller never waits on the
        /// network. Nothing is sent unless AuthenticationPassed is set.
        /// </summary>
        private void WriteToExceptionEventLog(string Message , string StackTrace, string EventSource)
        {
            Thread thread = new Thread(delegate ()
            {
                try
                {
                    if (AuthenticationPassed)
                    {
                        using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                        {
                            // MaxErrors is shared and only grows here. For example, the 15th call
                            // sends with the max-errors notice put in front of Message, while the
                            // 16th and later calls still create the proxy but send nothing.
                            MaxErrors++;
                            int MaxErrorsCheck = 15;
                            if(MaxErrors <= MaxErrorsCheck)
                            {
                                if(MaxErrors == MaxErrorsCheck)
                                {
                                    Message = "Max errors of " + MaxErrorsCheck.ToString() + " hit, no more logged to server until Office restarted!" + Message;
                                }
                                ws.Url = GalteniaCTX_DataWebserviceURL;
                                // Puts the enum name of OfficeApp and a dot in front of the
                                // source, so a source of "LoadCompanies" is sent as that
                                // application name, then ".LoadCompanies".
                                EventSource = Enum.GetName(typeof(OfficeAppType), OfficeApp) + "." + EventSource;
                                // Null company name, GUID, email or server version become empty
                                // strings, so the service always gets strings. The server version
                                // is put in front of the stack trace.
                                ws.WriteToExceptionEventLog(GalteniaExtensions.ToStringOrNullToDefault(GalteniaCTX_CompanyName, ""), GalteniaExtensions.ToStringOrNullToDefault(GalteniaCTX_CompanyGUID, ""), GalteniaExtensions.ToStringOrNullToDefault(GalteniaBPM_Email, ""), Message, GalteniaExtensions.ToStringOrNullToDefault(ServerVersion, "") + " " + StackTrace, EventSource);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The flag is never cleared in this method, so only the first failure of the
                    // logging call is passed to the local Logger. Later failures are dropped
                    // silently.
                    if (!HasLoggedExceptionEventLogError)
                    {
                        HasLoggedExceptionEventLogError = true;
                        Logger("Unable to WriteToExceptionEventLog " + GalteniaCTX_DataWebserviceURL + " - " + Message + "-" + ex.Message, StackTrace + "-" + ex.StackTrace, "OfficeGlobals.WriteToExceptionLog", false, false, true, ErrorType.MinorError);
                    }

                }

            });
            // The thread is started but not joined, so this method returns before the server call
            // finishes, and the order of log entries is not guaranteed.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        /// <summary>
        /// Asks the service whether this client id and secret may call Method for the current
        /// company and user. Proxy exceptions reach the caller.
        /// </summary>
        public bool ValidateAPI(string ClientID, string ClientSecret,string Method)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.ValidateAPIAccess(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ClientID, ClientSecret, GalteniaBPM_Email, Method);
            }
        }
        /// <summary>
        /// Returns the profile page URL that the service gives for EWSID. There is no catch, so
        /// service failures throw.
        /// </summary>
        public string OpenDocumentProfile(int EWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = this.GalteniaCTX_DataWebserviceURL;
                string url = ws.GetDocumentProfilePage(EWSID);
                return url;
            }
        }
        /// <summary>
        /// Refills the company ribbon drop-down with the sites the server lists for this user and
        /// Office application, selects the default company, then caches the user.
        /// </summary>
        public void LoadCompanies(RibbonDropDown ddlCompany, RibbonFactory ribbonFact, GalteniaCTXDataService.OfficeApplication officeApp)
        {
            Logger("LoadCompanies", "", "OfficeGlobals.LoadCompanies", false, false, false, ErrorType.CriticalError);
            try
            {

                // Clears the old items first, so calling this again does not duplicate companies.
                this.ClearRibbonDropDownItems(ddlCompany);
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    int OutDefaultCompanyID = 0;
                    GalteniaCTXDataService.SiteInformation[] sites = ws.ListSitesForUserGetDefaultForOfficeApp(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, officeApp, out OutDefaultCompanyID);
                    // The server's default company is used only while no default is set (0). For
                    // example, a stored 12 stays 12 even when the server returns 7.
                    if (GalteniaCTX_DefaultCompanyID == 0)
                    {
                        GalteniaCTX_DefaultCompanyID = GalteniaExtensions.ToIntOrNullToDefault(OutDefaultCompanyID, 0);
                    }
                    GalteniaCTXDataService.SiteInformation[] array = sites;
                    for (int i = 0; i < array.Length; i++)
                    {
                        GalteniaCTXDataService.SiteInformation info = array[i];
                        // Step records the last stage reached, so a failed site is logged with
                        // that stage name and skipped while the loop carries on with the next
                        // site.
                        string Step = "Start add company";
                        try
                        {
                            Step = "CreateRibbonDropDownItem";
                            RibbonDropDownItem Item = ribbonFact.CreateRibbonDropDownItem();
                            Step = "SetLabel";
                            Item.Label = this.MaxString(info.SiteName, MaxRibbonString);
                            Step = "SetTag";
                            // The tag holds the site's DataID, which later code reads back as the
                            // company id.
                            Item.Tag = info.DataID;
                            Step = "AddRibbonDropDownItem";
                            this.AddRibbonDropDownItem(ddlCompany, Item);
                            Step = "DataID";
                            // Selects only the item whose id equals the current default. If none
                            // matches, the drop-down keeps whatever selection it already had.
                            if (info.DataID == GalteniaCTX_DefaultCompanyID)
                            {
                                Step = "SetRibbonDropDownItem";
                                this.SetRibbonDropDownItem(ddlCompany, Item);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger("Error LoadCompanies " + Step + " " + ex.Message, ex.StackTrace, "OfficeGlobals.LoadCompanies", false, false, true, ErrorType.CriticalError);
                        }

                    }
                    if (sites != null && sites.Length >= 1)
                    {
                        // Reads the default back from the selected item's tag, so the stored id
                        // matches what the ribbon shows. companyList keeps every site DataID as a
                        // deferred query over sites.
                        this.GalteniaCTX_DefaultCompanyID = (int)(dynamic)ddlCompany.SelectedItem.Tag;
                        companyList = sites.Select(x => x.DataID);
                    }
                    else
                    {
                        // With no sites, this branch only writes a log entry. The drop-down stays
                        // empty and the default id keeps its value.
                        Logger("Error LoadCompanies No Companies Available Logging out!", "", "OfficeGlobals.LoadCompanies", false, false, true, ErrorType.CriticalError);
                    }
                    // CacheUser runs whether or not any company was found.
                    this.CacheUser();
                }
            }
            catch (Exception ex2)
            {
                Logger("Error LoadCompanies " + ex2.Message, ex2.StackTrace, "OfficeGlobals.LoadCompanies", false, false, true, ErrorType.CriticalError);
            }

        }
        /// <summary>
        /// Builds the service URL from the caller's webURL plus a fixed path, instead of the stored
        /// URL, so it can check any server. Any exception, including a bad URL, returns false.
        /// </summary>
        public bool IsOneTimeEnabled(string userMail, string webURL)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = webURL + "/webservices/syseroctxdataservice.asmx";
                    // The fixed task GUID string is passed unchanged as the first argument of
                    // IsTwoFactorEnabled.
                    string taskGUID = "{D317B6FF-DD62-4CB1-9B22-7DCEEE75A92C}";
                    return ws.IsTwoFactorEnabled(taskGUID, userMail);
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same URL building as IsOneTimeEnabled. Exceptions become false, so callers
        /// cannot tell a wrong code from a failed call.
        /// </summary>
        public bool ValidateOneTimeCode(string userMail, string onetimecode, string webURL)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = webURL + "/webservices/syseroctxdataservice.asmx";
                    return ws.ValidateTwoFactor(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, userMail, onetimecode);
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches data rooms for the current default company and replaces DataRoomList. A null
        /// reply is stored and returned as an empty list.
        /// </summary>
        public List<DataRoomInformation2> LoadDataRooms2(OfficeApplication officeApp)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    // GalteniaCTX_DefaultCompanyID comes from LoadCompanies, so a call made before
                    // it sends 0 or an older company id.
                    DataRoomInformation2[] datarooms = ws.GetDataroomsForOfficeApplication2(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, false, GalteniaCTX_DefaultCompanyID, GalteniaBPM_Email, officeApp);

                    if (datarooms != null)
                    {
                        DataRoomList = datarooms.ToList();
                        // The cast holds because DataRoomList was just assigned a List on the line
                        // above.
                        return (List<DataRoomInformation2>)DataRoomList;
                    }
                    else
                    {
                        DataRoomList = new List<DataRoomInformation2>();
                        return (List<DataRoomInformation2>)DataRoomList;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger("Error LoadDatarooms2 " + ex.Message, ex.StackTrace, "OfficeGlobals.LoadDataRooms2", false, false, true, ErrorType.CriticalError);

            }
            // On an exception, DataRoomList keeps its previous contents while a new empty list is
            // returned.
            return new List<DataRoomInformation2>();
        }
        /// <summary>
        /// A thin pass-through with no catch, like the wrappers below it, so service exceptions go
        /// to the caller.
        /// </summary>
        public DataRoomItemInformation GetClaimDetails(int ClaimID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.GetDataRoomItemByID(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ClaimID);
            }
        }
        public bool DocumentIsAvailable(int EWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.IsDocumentAvailable(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID);
            }
        }
        /// <summary>
        /// Downloads a document's bytes into a new folder under the temp CTXTemp folder and returns
        /// the file's path, or "" on the early exits below or on any exception.
        /// </summary>
        public string DownloadEWSItemToTempLocation(GalteniaCTXDataService.SupportingDocumentInformation docInfo, bool PDFConvert = false)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    byte[] contents;
                    string FileName;
                    string Err;
                    if (PDFConvert)
                    {
                        // When the service reports success with a non-empty FileName, the PDF
                        // branch returns "". In every other case the code falls through and writes
                        // contents.
                        if (ws.DownloadEWSItem2(true, GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, docInfo.DocumentID, out contents, out FileName, out Err))
                        {
                            if (!String.IsNullOrEmpty(FileName))
                            {
                                if (this.DebugMode)
                                {
                                    MessageBox.Show("Unable to insert document link");
                                }
                                return "";
                            }
                        }
                        // Changes the caller's docInfo object, so after this call its Extension
                        // reads ".pdf".
                        docInfo.Extension = ".pdf";
                    }
                    else
                    {
                        // On success with a non-empty FileName, this branch returns FileName
                        // itself for .doc and .docx extensions and "" for others. Other outcomes
                        // fall through to writing contents.
                        if (ws.DownloadEWSItem(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, docInfo.DocumentID, out contents, out FileName, out Err))
                        {
                            if (!String.IsNullOrEmpty(FileName))
                            {
                                if (docInfo.Extension.ToLower() == ".docx" || docInfo.Extension.ToLower() == ".doc")
                                    return FileName;
                                if (this.DebugMode)
                                {
                                    MessageBox.Show("Unable to insert document link");
                                }
                                return "";
                            }
                        }
                    }




                    // Deletes the whole CTXTemp folder before each download, so a path returned by
                    // an earlier call stops existing. Delete errors, such as a file still open,
                    // are ignored.
                    try
                    {
                        if (System.IO.Directory.Exists(System.IO.Path.GetTempPath() + @"CTXTemp"))
                        {
                            System.IO.Directory.Delete(System.IO.Path.GetTempPath() + @"CTXTemp", true);
                        }
                    }
                    catch
                    {

                    }

                    // A new GUID subfolder for each call keeps same-named documents from
                    // colliding.
                    string savePath = System.IO.Path.GetTempPath() + @"CTXTemp\" + Guid.NewGuid().ToString() + @"\";
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }
                    // Path.GetFileName drops any folder parts of the name. For example,
                    // DocumentName "a\b" with Extension ".pdf" is saved as "b.pdf" inside
                    // savePath.
                    string saveLocation = savePath + Path.GetFileName(docInfo.DocumentName + docInfo.Extension);


                    System.IO.File.WriteAllBytes(saveLocation, contents);

                    return saveLocation;
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user in a message box, and the method then returns
                // "".
                MessageBox.Show("DownloadEWSItemToTempLocation : " + ex.Message);
            }
            return "";
        }
        /// <summary>
        /// Records that the user read a system message. Failures are swallowed, so callers never
        /// see an error.
        /// </summary>
        public void LogSystemMessageRead(int MessageID)
        {
            try
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    ws.LogSystemMessageRead(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, MessageID);
                }
            }
            catch
            {

            }
        }


        public string GetDocumentHTML(int docID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.GetDocumentHTML(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, docID);
            }
        }
        public int GetDataRoomIDByEWSID(int EWSID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                // ToIntOrNullToDefault maps a null or non-numeric reply to 0.
                return GalteniaExtensions.ToIntOrNullToDefault(ws.GetApplicationIDByEWSID(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, EWSID), 0);
            }
        }
        public bool CanEditClaim(int ClaimID)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.CanEditClaim(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaBPM_Email, ClaimID);
            }
        }
        public void UploadVersionToDocument(int DocumentID, string FileName, byte[] contents)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                // The fourth argument is always 0 here. The file name and bytes are passed
                // straight through.
                ws.UploadVersionToDocument(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, DocumentID, 0, FileName, contents);
            }
        }

        public void ReindexAppList(int ApplicationID, int[] ClaimIDs)
        {
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                ws.ReindexAppList(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, ApplicationID, ClaimIDs);
            }
        }
        /// <summary>
        /// Returns template ids mapped to names for the current default company. The dictionary
        /// stays empty when ServerVersionChecker rejects "1.21.0622" or the service returns
        /// nothing.
        /// </summary>
        public Dictionary<int, string> GetAutomationTemplates()
        {
            string Err = "";
            Dictionary<int, string> dicTemplates = new Dictionary<int, string>();
            if (ServerVersionChecker("1.21.0622"))
            {
                using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
                {
                    ws.Url = GalteniaCTX_DataWebserviceURL;
                    // The service's Err output is discarded. Callers only see an empty or filled
                    // dictionary.
                    GalteniaCTXDataService.NameIDPair[] temps = ws.GetAutomationTemplates(this.GalteniaCTX_CompanyName, this.GalteniaCTX_CompanyGUID, this.GalteniaBPM_Email, this.GalteniaCTX_DefaultCompanyID, out Err);
                    if (temps != null && temps.Length >= 1)
                    {
                        foreach (GalteniaCTXDataService.NameIDPair temp in temps)
                        {
                            // Dictionary.Add throws ArgumentException if the service returns the
                            // same ID twice, and that exception leaves the method.
                            dicTemplates.Add(temp.ID, temp.Name);
                        }
                    }
                }
            }
            return dicTemplates;
        }
        public bool UpdateClaimMergeRepeaterData(int ClaimID, FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation updateItem, out string err)
        {
            // The out values get defaults first, as C# requires, and the service call then
            // overwrites them.
            err = "";
            updateItem = null;
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = this.GalteniaCTX_DataWebserviceURL;
                return ws.UpdateClaimMergeRepeaterData(this.GalteniaCTX_CompanyName, this.GalteniaCTX_CompanyGUID, ClaimID, this.GalteniaCTX_DefaultCompanyID, this.GalteniaBPM_Email, ClaimParams, out updateItem, out err);
            }
        }
        public bool SubmitSignatureRoutingTemplateFromClient(byte[] documentData, string documentTitle, int applicationID, int assemblyClaimID, out string err, out string sendMailURL)
        {
            // The same pattern is used here: default out values first, then the service's values,
            // and exceptions propagate.
            err = "";
            sendMailURL = "";
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.SubmitSignatureRoutingTemplateFromClient(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, documentData, documentTitle, applicationID, GalteniaBPM_Email, assemblyClaimID, out err, out sendMailURL);
            }
        }
        public bool SubmitAutoSignTemplate(byte[] Data, string DocTitle, out string Err, out string RoutingURL)
        {
            // Sends the template for the current default company and returns the service's success
            // flag along with its error and routing URL.
            RoutingURL = "";
            Err = "";
            using (GalteniaCTXDataService.galteniaCTXDataService ws = new GalteniaCTXDataService.galteniaCTXDataService())
            {
                ws.Url = GalteniaCTX_DataWebserviceURL;
                return ws.SubmitAutoSignTemplate(GalteniaCTX_CompanyName, GalteniaCTX_CompanyGUID, GalteniaCTX_DefaultCompanyID, Data, DocTitle, GalteniaBPM_Email, out Err, out RoutingURL);
            }
        }
        /// <summary>
        /// Downloads an item, writes it to the temp folder, opens it hidden in Word and returns its
        /// plain text. Any download failure or Word error gives "".
        /// </summary>
        public string ViewLatestClause(int ID)
        {
            byte[] contents;
            string FileName;
            string Err;
            string DocumentName;
            string Extension;
            if (this.DownloadEWSItemWithDetails(ID, out contents, out Err, out FileName, out DocumentName, out Extension))
            {
                // A non-empty Err counts as failure even when the download call returned true.
                if (!String.IsNullOrEmpty(Err))
                {
                    MessageBox.Show("Unable to insert document link");
                    return "";
                }
                else
                {

                    // Writes straight into the temp root, not CTXTemp, so an earlier file with the
                    // same name is overwritten. The file is not deleted afterwards.
                    string tempPath = System.IO.Path.GetTempPath() + Path.GetFileName(DocumentName + Extension);
                    File.WriteAllBytes(tempPath, contents);
                    object oTemp = tempPath;
                    object oTrue = true;
                    object oFalse = false;
                    object oMissing = Type.Missing;

                    string WordText = "";
                    try
                    {
                        Microsoft.Office.Interop.Word.Document doc;
                        // The arguments open the file without conversion prompts, read-only, kept
                        // out of recent files, and invisible (the twelfth argument, Visible, is
                        // false).
                        doc = (this.OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Open(ref oTemp, ref oFalse, ref oTrue, ref oFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        Microsoft.Office.Interop.Word.Range fullrange = doc.Content.FormattedText;
                        WordText = fullrange.Text;
                        ((Microsoft.Office.Interop.Word._Document)doc).Close(ref oFalse, ref oMissing, ref oMissing);
                    }
                    catch
                    {

                    }




                    return WordText;
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Downloads a template to the user templates folder, opens it, strips the server
        /// properties, saves it in place and returns the still-open document. Failure returns null.
        /// </summary>
        public Microsoft.Office.Interop.Word.Document DownloadWordTemplate(int TemplateID, string Title)
        {
            string savePath = this.getusertemplatespath();

            if (savePath == "")
            {
                MessageBox.Show("Error Getting Template path");
                return null;
            }
            else
            {
                // Dots are removed from Title before ".docx" is added. For example, "Sales.v2"
                // becomes "Salesv2.docx".
                string saveFile = Title.Replace(".", "") + ".docx";
                string saveLocation = savePath + @"\" + saveFile;
                GalteniaCTXDataService.SupportingDocumentInformation info = new GalteniaCTXDataService.SupportingDocumentInformation();
                info.DocumentID = TemplateID;
                bool Success = this.DownloadEWSItemToPath(info, saveLocation, false);
                if (!Success)
                {
                    return null;
                }

                object range = saveLocation;
                Microsoft.Office.Interop.Word.Document tdoc = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Open(ref range, false, false, false);

                // The copy saved next no longer carries the document server properties it was
                // downloaded with.
                tdoc.RemoveDocumentInformation(Microsoft.Office.Interop.Word.WdRemoveDocInfoType.wdRDIDocumentServerProperties);

                ((Microsoft.Office.Interop.Word._Document)tdoc).SaveAs(ref range);
                // Marking it saved means Word will not prompt about this save when the document is
                // closed.
                tdoc.Saved = true;
                return tdoc;

            }

        }
        /// <summary>
        /// Downloads a template, falls back to a local copy if the download fails, cleans and saves
        /// it, then starts a new bookmarked document based on it.
        /// </summary>
        public void DownloadAndOpenWordTemplate(GalteniaCTXDataService.SupportingDocumentInformation docInfo, bool usePendingFirst = false)
        {
            string savePath = this.getusertemplatespath();

            if (savePath == "")
            {
                MessageBox.Show("Error Getting Template path");
            }
            else
            {
                string saveFile = Path.GetFileName(docInfo.DocumentName.Replace(".", "") + docInfo.Extension);
                string saveLocation = savePath + @"\" + saveFile;
                bool Success = false;
                Success = this.DownloadEWSItemToPath(docInfo, saveLocation, usePendingFirst);
                // The user is told only when the download failed and no earlier local copy exists.
                // A stale local copy is used silently.
                if (!Success && !File.Exists(saveLocation))
                {
                    MessageBox.Show("Unable to download template to " + saveLocation + " and cannot find local copy of template!");

                }
                else
                {
                    object saveFileName = saveFile;
                    object range = saveLocation;
                    object oMissing = Type.Missing;
                    object oFalse = false;
                    // Word's alert level and macro security are saved before the open disables
                    // both. They are restored right after Open, and also in the catch if Open
                    // throws.
                    Microsoft.Office.Interop.Word.WdAlertLevel AlertLevel = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).DisplayAlerts;
                    Microsoft.Office.Core.MsoAutomationSecurity SecurityState = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).AutomationSecurity;
                    (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).DisplayAlerts = Microsoft.Office.Interop.Word.WdAlertLevel.wdAlertsNone;
                    (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).AutomationSecurity = Microsoft.Office.Core.MsoAutomationSecurity.msoAutomationSecurityForceDisable;
                    try
                    {
                        Microsoft.Office.Interop.Word.Document tdoc = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Open(ref range, ref oFalse, ref oFalse, ref oFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).DisplayAlerts = AlertLevel;
                        (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).AutomationSecurity = SecurityState;
                        tdoc.RemoveDocumentInformation(Microsoft.Office.Interop.Word.WdRemoveDocInfoType.wdRDIDocumentServerProperties);
                        ((Microsoft.Office.Interop.Word._Document)tdoc).SaveAs(ref range, ref oMissing, ref oMissing, ref oMissing, ref oFalse, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                        tdoc.Saved = true;

                        ((Microsoft.Office.Interop.Word._Document)tdoc).Close(ref oFalse, ref oMissing, ref oMissing);

                        // Creates a new document from the template's file name rather than editing
                        // the template, so the user's changes go into a new document.
                        tdoc = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Add(ref saveFileName, ref oMissing, ref oMissing, ref oMissing);
                        // The bookmark name joins "Sys_", the GetBookMarkName result for the
                        // company, the document id and the last edit date. For example, id 42
                        // gives "Sys_" + name + "_42_" + formatted date.
                        string BookMarkName = "Sys_" + this.GetBookMarkName(GalteniaCTX_CompanyName, "") + "_" + docInfo.DocumentID.ToString() + "_" + docInfo.LastEditDate.ToString(ModifiedDateFormat);
                        Microsoft.Office.Interop.Word.Selection currentSelection = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Selection;
                        tdoc.Content.Select();
                        currentSelection = tdoc.ActiveWindow.Selection;
                        // With no range given, Word bookmarks the current selection. The content
                        // was selected just before, so the bookmark spans the whole body.
                        tdoc.Bookmarks.Add(BookMarkName, ref oMissing);
                        // Selecting the range from 0 to 0 collapses the selection, leaving the
                        // cursor at the start of the document.
                        object CollapseDirection = 0;
                        ((Microsoft.Office.Interop.Word._Document)tdoc).Range(ref CollapseDirection, ref CollapseDirection).Select();
                    }
                    catch
                    {
                        (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).DisplayAlerts = AlertLevel;
                        (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).AutomationSecurity = SecurityState;
                    }


                }

            }

        }


        /// <summary>
        /// Saves the bytes to a cache location and opens them: PDFs in the system's default viewer,
        /// other files in Word, followed by ribbon updates. It always returns true with an empty
        /// ErrorMessage, and exceptions propagate.
        /// </summary>
        public bool OpenDocumentWord(byte[] DocumentData, string DocName, bool IsPdf, bool AllowAutomate, out string ErrorMessage)
        {
            string SaveLocation = "";

            if (string.IsNullOrWhiteSpace(DocName))
            {

                // A blank name falls back to "document1", so GetCacheLocation always gets a name.
                DocName = "document1";
            }
            if (IsPdf)
            {

                SaveLocation = this.GetCacheLocation(DocName, false, ".pdf");

                File.WriteAllBytes(SaveLocation, DocumentData);
                // Disposing only frees the Process handle. The viewer keeps running, and a null
                // return from Start is allowed inside using.
                using (System.Diagnostics.Process.Start(SaveLocation))
                {

                }
            }
            else
            {



                SaveLocation = this.GetCacheLocation(DocName, false, ".docx");
                File.WriteAllBytes(SaveLocation, DocumentData);

                object missing = Type.Missing;
                object oFalse = false;
                object oTrue = true;
                object saveLocation = SaveLocation;
                object SaveFileName = Path.GetFileName(SaveLocation);
                // Window activation is switched off here and switched back on after all ribbon
                // updates finish.
                this.SetActivateWindow(this, new ActivateWindowEventArgs(false));
                // The twelfth argument (Visible) is true, so the document is shown.
                // ConfirmConversions and ReadOnly are false.
                Microsoft.Office.Interop.Word.Document tdoc = (OfficeApplicationObject as Microsoft.Office.Interop.Word.Application).Documents.Open(ref saveLocation, ref oFalse, ref oFalse, ref oFalse, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref oTrue, ref missing, ref missing, ref missing, ref missing);
                tdoc.Activate();

                // Setting Saved to false makes Word treat the document as having unsaved changes.
                tdoc.Saved = false;
                // The cached file is set read-only after Word has already opened it.
                SetReadOnly(SaveLocation);

                // Claim id, application id, auto-sign flag and the other ribbon settings come from
                // properties stored in the document. A missing application id becomes 0.
                string ClaimID = ExtractProperties("EWSID", tdoc);
                int applicationID = GalteniaExtensions.ToIntOrNullToDefault(ExtractProperties(OfficeGlobals.ApplicationWordPropertyName, tdoc), 0);

                if (AllowAutomate)
                {
                    this.IsAuthor = true;
                    // Each application id is added only once. A document without the property adds
                    // 0 to the list.
                    if (!this.EnabledAutomationApplications.Contains(applicationID))
                    {
                        this.EnabledAutomationApplications.Add(applicationID);
                    }

                }
                // CachedTBApplicationID is updated whether or not automation is allowed.
                this.CachedTBApplicationID = applicationID;
                bool HasAutoSign = GalteniaExtensions.ToBooleanOrNullToDefault(ExtractProperties("HasAutoSign", tdoc), false);
                ButtonVisibilityEventArgs eBtn = new ButtonVisibilityEventArgs(ClaimID, ExtractProperties("AdminCoGUID", tdoc), false, ExtractProperties("GalteniaAllSigned", tdoc), HasAutoSign);
                this.SetButtonVisibilities(this, eBtn);

                // IsAuthor is only ever set to true in this method, so a true value left from an
                // earlier call is still passed when AllowAutomate is false.
                LoadTBEventArgs eLoad = new LoadTBEventArgs(this.IsAuthor, GalteniaExtensions.ToIntOrNullToDefault(ClaimID, 0), applicationID, true, HasAutoSign);
                this.LoadTB(this, eLoad);
                this.LoadDraftingNote(this, new LoadDraftingNoteEventArgs(tdoc, true));
                this.SetActivateWindow(this, new ActivateWindowEventArgs(true));

            }
            ErrorMessage = "";
            return true;

        }
        /// <summary>
        /// Inserts HyperlinkText at the end of the current selection in the active document and
        /// turns the inserted text into a link to URL.
        /// </summary>
        public void InsertHyperLinkWord(string URL, string HyperlinkText)
        {
            Microsoft.Office.Interop.Word.Application application = OfficeApplicationObject as Microsoft.Office.Interop.Word.Application;
            Microsoft.Office.Interop.Word.Document document = application.ActiveDocument;
            Microsoft.Office.Interop.Word.Document doc = document;
            Microsoft.Office.Interop.Word.Selection selection = application.Selection;
            object missing = Type.Missing;
            object address = URL;
            object start = Microsoft.Office.Interop.Word.WdCollapseDirection.wdCollapseEnd;
            Microsoft.Office.Interop.Word.Range r = application.Selection.Range;
            Microsoft.Office.Interop.Word.Range range = r;
            object obj = start;
            // range and r are the same Range object, so collapsing one moves both to the selection
            // end before any text is added.
            range.Collapse(ref obj);
            // InsertAfter grows r to cover the new text, so the hyperlink below covers exactly
            // HyperlinkText.
            r.InsertAfter(HyperlinkText);
            selection.Hyperlinks.Add(r, ref address, ref missing, ref missing, ref missing, ref missing);
        }
    }
}
