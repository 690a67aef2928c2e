/*
 * Calls a remote SOAP service for claims, comments, assembled documents, drafting notes and login
 * checks, each operation in a blocking form and two Async forms. The blocking form packs the
 * request parameters, in declaration order, into an object array for Invoke and unpacks the reply
 * array: index 0 is the return value and later indices are the out parameters in signature order.
 * The Async forms start the same request through InvokeAsync with a completion callback created
 * once per operation and then reused. When the reply arrives, that callback raises the matching
 * Completed event with the results, error, cancel flag and the caller's userState.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddNewClaim", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewClaim(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation ClaimData, out string Errormessage) {
            // Only the six in-parameters are sent; ClaimData and Errormessage are not part of the
            // request and come back in the reply array. The string must equal this method's name,
            // because Invoke looks the method up by that name to read its SOAP attributes. With
            // wrapped literal style each parameter name becomes an element name on the wire, so
            // renaming a parameter or the method breaks the call.
            object[] results = this.Invoke("AddNewClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams});
            // Reply layout is [0] the bool result, [1] ClaimData, [2] Errormessage. A SOAP fault
            // makes Invoke throw SoapException, so these lines run only on a normal reply.
            ClaimData = ((DataRoomItemInformation)(results[1]));
            Errormessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewClaimAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams) {
            // Passing a null userState means the Completed event carries no state to tell this
            // call apart from other pending AddNewClaim calls.
            this.AddNewClaimAsync(CompanyName, CompanyGUID, siteID, UserEmail, ApplicationID, ClaimParams, null);
        }
        
        /// <remarks/>
        public void AddNewClaimAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams, object userState) {
            // The callback delegate is built on the first async call and reused on later ones.
            // InvokeAsync posts it to the synchronization context current when the call started,
            // so in a WinForms host a call begun on the UI thread completes on the UI thread and
            // handlers may touch controls.
            if ((this.AddNewClaimOperationCompleted == null)) {
                this.AddNewClaimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewClaimOperationCompleted);
            }
            this.InvokeAsync("AddNewClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams}, this.AddNewClaimOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the async call ends, whether it succeeded, failed or was cancelled; arg is the
        /// InvokeCompletedEventArgs that InvokeAsync built. With no subscriber the reply and any
        /// error are dropped with no sign.
        /// </summary>
        private void OnAddNewClaimOperationCompleted(object arg) {
            if ((this.AddNewClaimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results has the same layout as the blocking reply ([0] bool, [1]
                // claim data, [2] message), and the event args wrap it together with Error, so a
                // failed call raises the event too.
                this.AddNewClaimCompleted(this, new AddNewClaimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddComment", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddComment(string CompanyName, string CompanyGUID, int EWSID, string comment, string UserEmail) {
            // The reply array is ignored because AddComment returns nothing; success shows only as
            // the absence of an exception from Invoke.
            this.Invoke("AddComment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        comment,
                        UserEmail});
        }
        
        /// <remarks/>
        public void AddCommentAsync(string CompanyName, string CompanyGUID, int EWSID, string comment, string UserEmail) {
            this.AddCommentAsync(CompanyName, CompanyGUID, EWSID, comment, UserEmail, null);
        }
        
        /// <remarks/>
        public void AddCommentAsync(string CompanyName, string CompanyGUID, int EWSID, string comment, string UserEmail, object userState) {
            // The same once-only callback setup as every other operation here; the delegate is
            // kept for all later AddCommentAsync calls.
            if ((this.AddCommentOperationCompleted == null)) {
                this.AddCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCommentOperationCompleted);
            }
            this.InvokeAsync("AddComment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        comment,
                        UserEmail}, this.AddCommentOperationCompleted, userState);
        }
        
        private void OnAddCommentOperationCompleted(object arg) {
            if ((this.AddCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddComment is the only operation here whose completion uses plain
                // AsyncCompletedEventArgs: with no Results array to wrap, subscribers get only
                // Error, Cancelled and UserState.
                this.AddCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetComments", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetComments(string CompanyName, string CompanyGUID, int EWSID) {
            // The request holds the company name and GUID plus EWSID as an int; the reply holds a
            // single string at [0].
            object[] results = this.Invoke("GetComments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCommentsAsync(string CompanyName, string CompanyGUID, int EWSID) {
            this.GetCommentsAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <remarks/>
        public void GetCommentsAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            if ((this.GetCommentsOperationCompleted == null)) {
                this.GetCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommentsOperationCompleted);
            }
            // Same request as GetComments; the string reaches the subscriber inside
            // GetCommentsCompletedEventArgs instead of as a return value.
            this.InvokeAsync("GetComments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetCommentsOperationCompleted, userState);
        }
        
        private void OnGetCommentsOperationCompleted(object arg) {
            if ((this.GetCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommentsCompleted(this, new GetCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentPdf", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocumentPdf(string CompanyName, string CompanyGUID, int DocumentId, out string Title) {
            // The return value is marked base64Binary, so the PDF bytes travel as base64 text in
            // the SOAP body, about a third larger than the raw bytes, and XmlSerializer decodes
            // them back into the byte array at [0]; Title comes at [1]. The whole document is held
            // in memory at once.
            object[] results = this.Invoke("GetAssembledDocumentPdf", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId});
            // The out parameter is filled before the return, but both come from the one reply
            // array, so their order here has no effect.
            Title = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentPdfAsync(string CompanyName, string CompanyGUID, int DocumentId) {
            this.GetAssembledDocumentPdfAsync(CompanyName, CompanyGUID, DocumentId, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentPdfAsync(string CompanyName, string CompanyGUID, int DocumentId, object userState) {
            if ((this.GetAssembledDocumentPdfOperationCompleted == null)) {
                this.GetAssembledDocumentPdfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentPdfOperationCompleted);
            }
            // Completion delivers both the bytes and the title through the Results array of
            // GetAssembledDocumentPdfCompletedEventArgs.
            this.InvokeAsync("GetAssembledDocumentPdf", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId}, this.GetAssembledDocumentPdfOperationCompleted, userState);
        }
        
        private void OnGetAssembledDocumentPdfOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentPdfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAssembledDocumentPdfCompleted(this, new GetAssembledDocumentPdfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentPdfLogDownload", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocumentPdfLogDownload(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail, out string Title) {
            // Same reply layout as GetAssembledDocumentPdf ([0] bytes, [1] Title), with UserEmail
            // sent as a fourth request element after DocumentId.
            object[] results = this.Invoke("GetAssembledDocumentPdfLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId,
                        UserEmail});
            Title = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentPdfLogDownloadAsync(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail) {
            this.GetAssembledDocumentPdfLogDownloadAsync(CompanyName, CompanyGUID, DocumentId, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentPdfLogDownloadAsync(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail, object userState) {
            if ((this.GetAssembledDocumentPdfLogDownloadOperationCompleted == null)) {
                this.GetAssembledDocumentPdfLogDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentPdfLogDownloadOperationCompleted);
            }
            // The four request values must stay in this order, matching the parameter order of the
            // blocking method whose name is passed.
            this.InvokeAsync("GetAssembledDocumentPdfLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId,
                        UserEmail}, this.GetAssembledDocumentPdfLogDownloadOperationCompleted, userState);
        }
        
        private void OnGetAssembledDocumentPdfLogDownloadOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentPdfLogDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the PDF bytes and title through
                // GetAssembledDocumentPdfLogDownloadCompletedEventArgs; on failure Error is set
                // instead.
                this.GetAssembledDocumentPdfLogDownloadCompleted(this, new GetAssembledDocumentPdfLogDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDocumentHTML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDocumentHTML(string CompanyName, string CompanyGUID, int docID) {
            // This operation names its int docID where neighbouring operations use EWSID or
            // DocumentId; the service reads the parameter name as the element name, so each must
            // stay spelled as it is.
            object[] results = this.Invoke("GetDocumentHTML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        docID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentHTMLAsync(string CompanyName, string CompanyGUID, int docID) {
            this.GetDocumentHTMLAsync(CompanyName, CompanyGUID, docID, null);
        }
        
        /// <remarks/>
        public void GetDocumentHTMLAsync(string CompanyName, string CompanyGUID, int docID, object userState) {
            if ((this.GetDocumentHTMLOperationCompleted == null)) {
                this.GetDocumentHTMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentHTMLOperationCompleted);
            }
            // Like every Async form here, this returns as soon as the request is started; the HTML
            // string arrives later only through GetDocumentHTMLCompleted.
            this.InvokeAsync("GetDocumentHTML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        docID}, this.GetDocumentHTMLOperationCompleted, userState);
        }
        
        private void OnGetDocumentHTMLOperationCompleted(object arg) {
            if ((this.GetDocumentHTMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentHTMLCompleted(this, new GetDocumentHTMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDocumentLastUpdatedDate", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetDocumentLastUpdatedDate(string CompanyName, string CompanyGUID, int EWSID) {
            // XmlSerializer turns the dateTime element of the reply into a DateTime, which is
            // unboxed from [0].
            object[] results = this.Invoke("GetDocumentLastUpdatedDate", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentLastUpdatedDateAsync(string CompanyName, string CompanyGUID, int EWSID) {
            this.GetDocumentLastUpdatedDateAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <remarks/>
        public void GetDocumentLastUpdatedDateAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            if ((this.GetDocumentLastUpdatedDateOperationCompleted == null)) {
                this.GetDocumentLastUpdatedDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentLastUpdatedDateOperationCompleted);
            }
            // The DateTime result reaches subscribers through
            // GetDocumentLastUpdatedDateCompletedEventArgs once the reply has been read.
            this.InvokeAsync("GetDocumentLastUpdatedDate", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetDocumentLastUpdatedDateOperationCompleted, userState);
        }
        
        private void OnGetDocumentLastUpdatedDateOperationCompleted(object arg) {
            if ((this.GetDocumentLastUpdatedDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentLastUpdatedDateCompleted(this, new GetDocumentLastUpdatedDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDraftingNoteForDoc", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDraftingNoteForDoc(string CompanyName, string CompanyGUID, int EWSID, int CompanyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out SupportingDocumentInformation[] draftingDocuments) {
            // Returns the note text at [0] and the drafting documents at [1]; the pair matches
            // DraftingNote.DisplayDraftingItems(string, SupportingDocumentInformation[]), which
            // also accepts a null array. CompanyID goes out as an int alongside the CompanyName
            // and CompanyGUID strings.
            object[] results = this.Invoke("GetDraftingNoteForDoc", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        CompanyID});
            // The IsNullable=false item setting on this out array tells XmlSerializer that the
            // array's entries carry no nil markers.
            draftingDocuments = ((SupportingDocumentInformation[])(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDraftingNoteForDocAsync(string CompanyName, string CompanyGUID, int EWSID, int CompanyID) {
            this.GetDraftingNoteForDocAsync(CompanyName, CompanyGUID, EWSID, CompanyID, null);
        }
        
        /// <remarks/>
        public void GetDraftingNoteForDocAsync(string CompanyName, string CompanyGUID, int EWSID, int CompanyID, object userState) {
            if ((this.GetDraftingNoteForDocOperationCompleted == null)) {
                this.GetDraftingNoteForDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDraftingNoteForDocOperationCompleted);
            }
            // CompanyID is the fourth request value here as in the blocking form, so both send the
            // same element sequence.
            this.InvokeAsync("GetDraftingNoteForDoc", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        CompanyID}, this.GetDraftingNoteForDocOperationCompleted, userState);
        }
        
        private void OnGetDraftingNoteForDocOperationCompleted(object arg) {
            if ((this.GetDraftingNoteForDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDraftingNoteForDocCompleted(this, new GetDraftingNoteForDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSupportingDocumentInformation", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SupportingDocumentInformation GetSupportingDocumentInformation(string CompanyName, string CompanyGUID, int EWSID) {
            // The reply holds one SupportingDocumentInformation object at [0], built by
            // XmlSerializer from the reply XML.
            object[] results = this.Invoke("GetSupportingDocumentInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            return ((SupportingDocumentInformation)(results[0]));
        }
        
        /// <remarks/>
        public void GetSupportingDocumentInformationAsync(string CompanyName, string CompanyGUID, int EWSID) {
            this.GetSupportingDocumentInformationAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <remarks/>
        public void GetSupportingDocumentInformationAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            if ((this.GetSupportingDocumentInformationOperationCompleted == null)) {
                this.GetSupportingDocumentInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSupportingDocumentInformationOperationCompleted);
            }
            // The result object later reaches subscribers through
            // GetSupportingDocumentInformationCompletedEventArgs.
            this.InvokeAsync("GetSupportingDocumentInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetSupportingDocumentInformationOperationCompleted, userState);
        }
        
        private void OnGetSupportingDocumentInformationOperationCompleted(object arg) {
            if ((this.GetSupportingDocumentInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSupportingDocumentInformationCompleted(this, new GetSupportingDocumentInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/IsDocumentAvailable", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsDocumentAvailable(string CompanyName, string CompanyGUID, int EWSID) {
            // Unboxed from [0]; faults throw from Invoke, so a false return is an answer from the
            // service, not a failed call.
            object[] results = this.Invoke("IsDocumentAvailable", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsDocumentAvailableAsync(string CompanyName, string CompanyGUID, int EWSID) {
            this.IsDocumentAvailableAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <remarks/>
        public void IsDocumentAvailableAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            // The userState passed here can also be given to CancelAsync to stop this call, and
            // the Completed event then reports Cancelled.
            if ((this.IsDocumentAvailableOperationCompleted == null)) {
                this.IsDocumentAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDocumentAvailableOperationCompleted);
            }
            this.InvokeAsync("IsDocumentAvailable", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.IsDocumentAvailableOperationCompleted, userState);
        }
        
        private void OnIsDocumentAvailableOperationCompleted(object arg) {
            if ((this.IsDocumentAvailableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsDocumentAvailableCompleted(this, new IsDocumentAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/IsTwoFactorEnabled", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsTwoFactorEnabled(string taskGUID, string UserEmail) {
            // One of three operations here that send no CompanyName and CompanyGUID pair; the
            // request holds just taskGUID and UserEmail.
            object[] results = this.Invoke("IsTwoFactorEnabled", new object[] {
                        taskGUID,
                        UserEmail});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsTwoFactorEnabledAsync(string taskGUID, string UserEmail) {
            this.IsTwoFactorEnabledAsync(taskGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void IsTwoFactorEnabledAsync(string taskGUID, string UserEmail, object userState) {
            if ((this.IsTwoFactorEnabledOperationCompleted == null)) {
                this.IsTwoFactorEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsTwoFactorEnabledOperationCompleted);
            }
            this.InvokeAsync("IsTwoFactorEnabled", new object[] {
                        taskGUID,
                        UserEmail}, this.IsTwoFactorEnabledOperationCompleted, userState);
        }
        
        private void OnIsTwoFactorEnabledOperationCompleted(object arg) {
            if ((this.IsTwoFactorEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsTwoFactorEnabledCompleted(this, new IsTwoFactorEnabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/RetrieveLDAP", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetrieveLDAP(string appGUID) {
            // Sends only appGUID and returns one string at [0].
            object[] results = this.Invoke("RetrieveLDAP", new object[] {
                        appGUID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RetrieveLDAPAsync(string appGUID) {
            this.RetrieveLDAPAsync(appGUID, null);
        }
        
        /// <remarks/>
        public void RetrieveLDAPAsync(string appGUID, object userState) {
            if ((this.RetrieveLDAPOperationCompleted == null)) {
                this.RetrieveLDAPOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveLDAPOperationCompleted);
            }
            // The single-element array still has to be an object array, because InvokeAsync takes
            // the parameters in that form whatever their count.
            this.InvokeAsync("RetrieveLDAP", new object[] {
                        appGUID}, this.RetrieveLDAPOperationCompleted, userState);
        }
        
        private void OnRetrieveLDAPOperationCompleted(object arg) {
            if ((this.RetrieveLDAPCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveLDAPCompleted(this, new RetrieveLDAPCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ValidateTwoFactor", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateTwoFactor(string CompanyName, string CompanyGUID, string UserEmail, string code) {
            // The code string is sent as it is; the bool at [0] is the service's answer, so a
            // false reply throws nothing.
            object[] results = this.Invoke("ValidateTwoFactor", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        code});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateTwoFactorAsync(string CompanyName, string CompanyGUID, string UserEmail, string code) {
            this.ValidateTwoFactorAsync(CompanyName, CompanyGUID, UserEmail, code, null);
        }
        
        /// <remarks/>
        public void ValidateTwoFactorAsync(string CompanyName, string CompanyGUID, string UserEmail, string code, object userState) {
            if ((this.ValidateTwoFactorOperationCompleted == null)) {
                this.ValidateTwoFactorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateTwoFactorOperationCompleted);
            }
            this.InvokeAsync("ValidateTwoFactor", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        code}, this.ValidateTwoFactorOperationCompleted, userState);
        }
        
        private void OnValidateTwoFactorOperationCompleted(object arg) {
            if ((this.ValidateTwoFactorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateTwoFactorCompleted(this, new ValidateTwoFactorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/WindowsAuthLogin", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool WindowsAuthLogin(string email, string loginID, string appGUID, out string Company_GUID, out string Company_Name, out string User_GUID) {
            // Sends email, loginID and appGUID with no company pair; the company GUID and name
            // come back instead, under the same names the other operations use for their first two
            // parameters. Reply layout is [0] bool, [1] Company_GUID, [2] Company_Name, [3]
            // User_GUID, the out parameters in signature order.
            object[] results = this.Invoke("WindowsAuthLogin", new object[] {
                        email,
                        loginID,
                        appGUID});
            // All three outs are assigned from the reply whatever [0] holds, so callers need to
            // check the returned bool before using them.
            Company_GUID = ((string)(results[1]));
            Company_Name = ((string)(results[2]));
            User_GUID = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void WindowsAuthLoginAsync(string email, string loginID, string appGUID) {
            this.WindowsAuthLoginAsync(email, loginID, appGUID, null);
        }
        
        /// <remarks/>
        public void WindowsAuthLoginAsync(string email, string loginID, string appGUID, object userState) {
            // As with the other operations, the callback is created once here and reused for every
            // later WindowsAuthLoginAsync call.
            if ((this.WindowsAuthLoginOperationCompleted == null)) {
                this.WindowsAuthLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWindowsAuthLoginOperationCompleted);
            }
            this.InvokeAsync("WindowsAuthLogin", new object[] {
                        email,
                        loginID,
                        appGUID}, this.WindowsAuthLoginOperationCompleted, userState);
        }
        
        private void OnWindowsAuthLoginOperationCompleted(object arg) {
            if ((this.WindowsAuthLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the same four-value layout through
                // WindowsAuthLoginCompletedEventArgs and see a failure through Error rather than
                // as a thrown exception.
                this.WindowsAuthLoginCompleted(this, new WindowsAuthLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
