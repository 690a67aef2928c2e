/*
 * Wraps a remote SOAP web service in a client proxy built on SoapHttpClientProtocol. Each remote
 * operation gets a blocking method that sends its arguments through Invoke and casts the returned
 * object array, plus two asynchronous overloads that go through InvokeAsync. The short async
 * overload passes a null user state to the long one. The long one creates a SendOrPostCallback for
 * its operation on first use, caches it, and hands it to InvokeAsync. When the call ends, the
 * matching private On…OperationCompleted method unwraps the InvokeCompletedEventArgs and raises
 * the public Completed event if a handler is attached. Operations with out parameters read them
 * from the result array, in the slots after the return value.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event LogSystemMessageReadCompletedEventHandler LogSystemMessageReadCompleted;

        /// <remarks/>
        public event HarvestClaimsFromFeedCompletedEventHandler HarvestClaimsFromFeedCompleted;

        /// <remarks/>
        public event GetDefaultCompanyIDCompletedEventHandler GetDefaultCompanyIDCompleted;

        /// <remarks/>
        public event GetApplicationClauseFieldCompletedEventHandler GetApplicationClauseFieldCompleted;

        /// <remarks/>
        public event GetTemplatePacksForApplicationCompletedEventHandler GetTemplatePacksForApplicationCompleted;

        /// <remarks/>
        public event AdminCompanyHasRoutingCompletedEventHandler AdminCompanyHasRoutingCompleted;

        /// <remarks/>
        public event MoveFieldToSectionCompletedEventHandler MoveFieldToSectionCompleted;

        /// <remarks/>
        public event GetClaimClauseDataCompletedEventHandler GetClaimClauseDataCompleted;

        /// <remarks/>
        public event DocumentRecentlyEditedCompletedEventHandler DocumentRecentlyEditedCompleted;

        /// <remarks/>
        public event GetSignatureForDocumentCompletedEventHandler GetSignatureForDocumentCompleted;

        /// <remarks/>
        public event GetDelegateSignatureForDocumentCompletedEventHandler GetDelegateSignatureForDocumentCompleted;

        /// <remarks/>
        public event GetDelegatedSigneesCompletedEventHandler GetDelegatedSigneesCompleted;

        /// <remarks/>
        public event HasFileBeenImportedCompletedEventHandler HasFileBeenImportedCompleted;

        /// <remarks/>
        public event WriteToImportHistoryCompletedEventHandler WriteToImportHistoryCompleted;

        /// <remarks/>
        public event WriteToImportLogCompletedEventHandler WriteToImportLogCompleted;

        /// <remarks/>
        public event GetImportLogCompletedEventHandler GetImportLogCompleted;

        /// <remarks/>
        public event ImportNeedsUpdatingCompletedEventHandler ImportNeedsUpdatingCompleted;

        /// <remarks/>
        public event ImportNeedsUpdatingAppIDCompletedEventHandler ImportNeedsUpdatingAppIDCompleted;

        /// <remarks/>
        public event ClearOldImportHistoryCompletedEventHandler ClearOldImportHistoryCompleted;

        /// <remarks/>
        public event GetLastIndexDateCompletedEventHandler GetLastIndexDateCompleted;

        /// <remarks/>
        public event LogImportEventCompletedEventHandler LogImportEventCompleted;

        /// <remarks/>
        public event GetSearchHTMLCompletedEventHandler GetSearchHTMLCompleted;

        /// <remarks/>
        public event GetRefinersHTML2CompletedEventHandler GetRefinersHTML2Completed;

        /// <remarks/>
        public event GetRefinersHTMLCompletedEventHandler GetRefinersHTMLCompleted;

        /// <remarks/>
        public event GetAdvancedSearchHTMLCompletedEventHandler GetAdvancedSearchHTMLCompleted;

        /// <remarks/>
        public event GetRemoteDataRoomURLCompletedEventHandler GetRemoteDataRoomURLCompleted;

        /// <remarks/>
        public event GetClaimIDByEWSIDCompletedEventHandler GetClaimIDByEWSIDCompleted;

        /// <remarks/>
        public event GetEWSIDByDMNumberCompletedEventHandler GetEWSIDByDMNumberCompleted;

        /// <remarks/>
        public event GetClaimIDFromFieldCompletedEventHandler GetClaimIDFromFieldCompleted;

        /// <remarks/>
        public event GetCompanyIDAndApplicationIDByDMNumberCompletedEventHandler GetCompanyIDAndApplicationIDByDMNumberCompleted;

        /// <remarks/>
        public event UpdateChoiceDependentFieldsByClaimsIDCompletedEventHandler UpdateChoiceDependentFieldsByClaimsIDCompleted;

        /// <remarks/>
        public event UpdateChoiceDependentFieldsXMLFieldCompletedEventHandler UpdateChoiceDependentFieldsXMLFieldCompleted;

        /// <remarks/>
        public event UpdateChoiceDependentFieldsManualCompletedEventHandler UpdateChoiceDependentFieldsManualCompleted;

        /// <remarks/>
        public event GetDocumentPromptsCompletedEventHandler GetDocumentPromptsCompleted;

        /// <remarks/>
        public event GetDocumentProfilePageCompletedEventHandler GetDocumentProfilePageCompleted;

        /// <remarks/>
        public event ReceiveSignatureRoutingRequestCompletedEventHandler ReceiveSignatureRoutingRequestCompleted;

        /// <remarks/>
        public event SubmitSignatureRoutingTemplateToHostGetDocumentCompletedEventHandler SubmitSignatureRoutingTemplateToHostGetDocumentCompleted;

        /// <remarks/>
        public event ReceiveAutoSignTemplateCompletedEventHandler ReceiveAutoSignTemplateCompleted;

        /// <remarks/>
        public event SubmitAutoSignTemplateCompletedEventHandler SubmitAutoSignTemplateCompleted;

        /// <remarks/>
        public event SubmitSignatureRoutingTemplateFromClientCompletedEventHandler SubmitSignatureRoutingTemplateFromClientCompleted;

        /// <remarks/>
        public event SubmitSignatureRoutingTemplateFromClientGetDocumentLinkCompletedEventHandler SubmitSignatureRoutingTemplateFromClientGetDocumentLinkCompleted;

        /// <remarks/>
        public event SubmitSignatureRoutingTemplateFromClientCompanyCompletedEventHandler SubmitSignatureRoutingTemplateFromClientCompanyCompleted;

        /// <remarks/>
        public event CheckAuthenticationGetRolesCompletedEventHandler CheckAuthenticationGetRolesCompleted;

        /// <remarks/>
        public event CheckAuthenticationCompletedEventHandler CheckAuthenticationCompleted;

        /// <remarks/>
        public event AddFieldDataToApplicationCompletedEventHandler AddFieldDataToApplicationCompleted;

        /// <remarks/>
        public event AddSectionToFormGetDBValueCompletedEventHandler AddSectionToFormGetDBValueCompleted;

        /// <remarks/>
        public event GetPreviewHTMLUsingDMNumberCompletedEventHandler GetPreviewHTMLUsingDMNumberCompleted;

        /// <remarks/>
        public event DeleteFieldDataFromApplication2CompletedEventHandler DeleteFieldDataFromApplication2Completed;

        /// <remarks/>
        public event DeleteFieldDataFromApplicationCompletedEventHandler DeleteFieldDataFromApplicationCompleted;

        /// <remarks/>
        public event AddFieldDataToApplication2CompletedEventHandler AddFieldDataToApplication2Completed;

        /// <remarks/>
        public event CheckAuthenticationGetRoles2CompletedEventHandler CheckAuthenticationGetRoles2Completed;

        /// <remarks/>
        public event CheckAuthenticationGetRoles3CompletedEventHandler CheckAuthenticationGetRoles3Completed;

        /// <remarks/>
        public event CanEditClaimCompletedEventHandler CanEditClaimCompleted;

        /// <remarks/>
        public event MaxDocumentsReachedCompletedEventHandler MaxDocumentsReachedCompleted;

        /// <remarks/>
        public event SetLastDateTimeCompletedEventHandler SetLastDateTimeCompleted;

        /// <remarks/>
        public event SubmitNewTaxonomyEntriesCompletedEventHandler SubmitNewTaxonomyEntriesCompleted;

        /// <remarks/>
        public event SubmitSingleNewTaxonomyEntryCompletedEventHandler SubmitSingleNewTaxonomyEntryCompleted;

        /// <remarks/>
        public event SubmitSingleNewTaxonomyEntryReturnsEntryCompletedEventHandler SubmitSingleNewTaxonomyEntryReturnsEntryCompleted;

        /// <remarks/>
        public event GetTaxonomyLevelCompletedEventHandler GetTaxonomyLevelCompleted;

        /// <remarks/>
        public event GetTaxonomyLevelWithRootInfoCompletedEventHandler GetTaxonomyLevelWithRootInfoCompleted;

        /// <remarks/>
        public event GetTaxonomyLevelWithRootInfoForUserCompletedEventHandler GetTaxonomyLevelWithRootInfoForUserCompleted;

        /// <remarks/>
        public event GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompletedEventHandler GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompleted;

        /// <remarks/>
        public event DocumentSearchCompletedEventHandler DocumentSearchCompleted;

        /// <remarks/>
        public event GetDataActionFieldsCompletedEventHandler GetDataActionFieldsCompleted;

        /// <remarks/>
        public event ExecuteDataActionCompletedEventHandler ExecuteDataActionCompleted;

        /// <remarks/>
        public event GetPermissionsForUserCompletedEventHandler GetPermissionsForUserCompleted;

        /// <remarks/>
        public event GetSuggestedFoldersByFileCompletedEventHandler GetSuggestedFoldersByFileCompleted;

        /// <remarks/>
        public event GetSuggestedFoldersByTextCompletedEventHandler GetSuggestedFoldersByTextCompleted;

        /// <remarks/>
        public event AddDocumentToBusinessProcessCompletedEventHandler AddDocumentToBusinessProcessCompleted;

        /// <remarks/>
        public event AddDocumentToBusinessProcessATCompletedEventHandler AddDocumentToBusinessProcessATCompleted;

        /// <remarks/>
        public event GetDataroomCompletedEventHandler GetDataroomCompleted;

        /// <remarks/>
        public event GetDataroomsForOfficeApplication2CompletedEventHandler GetDataroomsForOfficeApplication2Completed;

        /// <remarks/>
        public event ListSitesCompletedEventHandler ListSitesCompleted;

        /// <remarks/>
        public event ListSitesForUserGetDefaultCompletedEventHandler ListSitesForUserGetDefaultCompleted;

        /// <remarks/>
        public event ListSitesForUserGetDefaultForOfficeAppCompletedEventHandler ListSitesForUserGetDefaultForOfficeAppCompleted;

        /// <remarks/>
        public event GetRolePermissionsCompletedEventHandler GetRolePermissionsCompleted;

        /// <remarks/>
        public event ListSitesForUserCompletedEventHandler ListSitesForUserCompleted;

        /// <remarks/>
        public event GetUpdatedMatterItemInformationCompletedEventHandler GetUpdatedMatterItemInformationCompleted;

        /// <remarks/>
        public event GetApplicationPseudonymCompletedEventHandler GetApplicationPseudonymCompleted;

        /// <remarks/>
        public event GetApplicationNameCompletedEventHandler GetApplicationNameCompleted;

        /// <remarks/>
        public event ListRunningMattersForDataRoomItemCompletedEventHandler ListRunningMattersForDataRoomItemCompleted;

        /// <remarks/>
        public event GetMatterInformationCompletedEventHandler GetMatterInformationCompleted;

        /// <remarks/>
        public event GetClaimTemplatePackDocumentsWithLanguageCompletedEventHandler GetClaimTemplatePackDocumentsWithLanguageCompleted;

        /// <remarks/>
        public event GetClaimTemplatePackDocumentsCompletedEventHandler GetClaimTemplatePackDocumentsCompleted;

        /// <remarks/>
        public event GetAssembledDocumentsForClaimCompletedEventHandler GetAssembledDocumentsForClaimCompleted;

        /// <remarks/>
        public event DownloadAllClaimDocumentsAssembledFilteredCompletedEventHandler DownloadAllClaimDocumentsAssembledFilteredCompleted;

        /// <remarks/>
        public event DownloadAllClaimDocumentsAssembledCompletedEventHandler DownloadAllClaimDocumentsAssembledCompleted;

        /// <remarks/>
        public event DocumentIsSignedCompletedEventHandler DocumentIsSignedCompleted;

        /// <remarks/>
        public event RenameDocumentsToTitleCompletedEventHandler RenameDocumentsToTitleCompleted;

        /// <remarks/>
        public event GetAssembledDocumentByEwsIDLogDownloadCompletedEventHandler GetAssembledDocumentByEwsIDLogDownloadCompleted;

        /// <remarks/>
        public event GetAssembledDocumentByEwsIDCompletedEventHandler GetAssembledDocumentByEwsIDCompleted;

        /// <remarks/>
        public event GetAssembledDocumentLogDownloadCompletedEventHandler GetAssembledDocumentLogDownloadCompleted;

        /// <remarks/>
        public event GetAssembledDocumentCompletedEventHandler GetAssembledDocumentCompleted;

        /// <remarks/>
        public event GetAssembledDocumentPdfLogDownloadCompletedEventHandler GetAssembledDocumentPdfLogDownloadCompleted;

        /// <remarks/>
        public event GetAssembledDocumentPdfCompletedEventHandler GetAssembledDocumentPdfCompleted;

        /// <remarks/>
        public event GetClauseLastEditCompletedEventHandler GetClauseLastEditCompleted;

        /// <remarks/>
        public event GetDocumentsToAssembleForClaimCompletedEventHandler GetDocumentsToAssembleForClaimCompleted;

        /// <remarks/>
        public event GetClauseHtmlCompletedEventHandler GetClauseHtmlCompleted;

        /// <remarks/>
        public event GetDocumentHTMLCompletedEventHandler GetDocumentHTMLCompleted;

        /// <remarks/>
        public event AddNewClaimCompletedEventHandler AddNewClaimCompleted;

        /// <remarks/>
        public event AddNewClaimSkipTransactionCompletedEventHandler AddNewClaimSkipTransactionCompleted;

        /// <remarks/>
        public event GetAdminCompanyIDCompletedEventHandler GetAdminCompanyIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/IsDocumentPresent", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsDocumentPresent(string CompanyName, string CompanyGUID, string Path) {
            // Invoke finds the SOAP action and namespaces in the SoapDocumentMethod attribute of
            // the method whose name is passed first. It writes the three arguments as wrapped
            // child elements in this order and blocks until the response arrives. A SOAP fault is
            // thrown from here as a SoapException; it is not turned into a false result.
            object[] results = this.Invoke("IsDocumentPresent", new object[] {
                        CompanyName,
                        CompanyGUID,
                        Path});
            // Invoke returns an object array whose first slot is the deserialized return element.
            // With no out parameters that slot is the only one read. The cast unboxes it to bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsDocumentPresentAsync(string CompanyName, string CompanyGUID, string Path) {
            // Passes a null user state, so a completion handler cannot tell this call from other
            // IsDocumentPresent calls started the same way.
            this.IsDocumentPresentAsync(CompanyName, CompanyGUID, Path, null);
        }
        
        /// <remarks/>
        public void IsDocumentPresentAsync(string CompanyName, string CompanyGUID, string Path, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in the field.
            // Later calls reuse it rather than allocating a new delegate each time.
            if ((this.IsDocumentPresentOperationCompleted == null)) {
                // The delegate targets the private completion method below. InvokeAsync posts it
                // through the synchronization context captured when the call starts, so the
                // handler runs on the caller's context, for example a UI thread, where one exists.
                this.IsDocumentPresentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDocumentPresentOperationCompleted);
            }
            // InvokeAsync returns at once. It looks the operation up by name, so the argument
            // order here must match the synchronous overload's parameter list. userState travels
            // with the call and can be handed to CancelAsync to abort that particular call.
            this.InvokeAsync("IsDocumentPresent", new object[] {
                        CompanyName,
                        CompanyGUID,
                        Path}, this.IsDocumentPresentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call ends, whether it succeeded, failed or was cancelled. The
        /// whole outcome arrives as one object that has to be cast back.
        /// </summary>
        private void OnIsDocumentPresentOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped here without notice.
            if ((this.IsDocumentPresentCompleted != null)) {
                // The framework hands this callback an InvokeCompletedEventArgs. Its Results array
                // has the same layout as the array the synchronous Invoke returns.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, which handlers receive with this proxy as the sender.
                this.IsDocumentPresentCompleted(this, new IsDocumentPresentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadFile", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadFile(string CompanyName, string CompanyGUID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] buffer, string path) {
            // The operation is void, so the array Invoke returns is ignored. The buffer is sent
            // base64-encoded in the SOAP body, which grows the message by about a third: 3 MB of
            // bytes becomes roughly 4 MB of text.
            this.Invoke("UploadFile", new object[] {
                        CompanyName,
                        CompanyGUID,
                        buffer,
                        path});
        }
        
        /// <remarks/>
        public void UploadFileAsync(string CompanyName, string CompanyGUID, byte[] buffer, string path) {
            // Like the other short async overloads, this forwards with a null user state.
            this.UploadFileAsync(CompanyName, CompanyGUID, buffer, path, null);
        }
        
        /// <remarks/>
        public void UploadFileAsync(string CompanyName, string CompanyGUID, byte[] buffer, string path, object userState) {
            // The completion delegate for uploads is created once per proxy instance and cached
            // for every later asynchronous upload.
            if ((this.UploadFileOperationCompleted == null)) {
                this.UploadFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadFileOperationCompleted);
            }
            // The parameter order mirrors UploadFile: company name, GUID, buffer, then path. The
            // path is the fourth element even though callers often think of it first.
            this.InvokeAsync("UploadFile", new object[] {
                        CompanyName,
                        CompanyGUID,
                        buffer,
                        path}, this.UploadFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for UploadFile. There is no return value to surface, so only the error,
        /// cancellation flag and user state are passed on.
        /// </summary>
        private void OnUploadFileOperationCompleted(object arg) {
            // If no handler is attached, a failed upload goes unreported here.
            if ((this.UploadFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is enough because the operation returns nothing.
                // Handlers must check Error and Cancelled to learn whether the upload actually
                // happened.
                this.UploadFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataRoomsList", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomInformation[] GetDataRoomsList(string CompanyName, string CompanyGUID) {
            // Sends only the company name and GUID, then blocks until the list of data room
            // entries comes back.
            object[] results = this.Invoke("GetDataRoomsList", new object[] {
                        CompanyName,
                        CompanyGUID});
            // The first result slot is cast to the typed array. The XmlArrayItem attribute on the
            // return value declares its items non-nillable, so the schema expects no nil entries
            // inside it.
            return ((DataRoomInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDataRoomsListAsync(string CompanyName, string CompanyGUID) {
            // Short overload that supplies a null user state.
            this.GetDataRoomsListAsync(CompanyName, CompanyGUID, null);
        }
        
        /// <remarks/>
        public void GetDataRoomsListAsync(string CompanyName, string CompanyGUID, object userState) {
            // The delegate is cached on first use, so repeated listings share one callback
            // instance.
            if ((this.GetDataRoomsListOperationCompleted == null)) {
                this.GetDataRoomsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataRoomsListOperationCompleted);
            }
            // Two arguments only, matching the synchronous overload. The callback fires once the
            // listing call completes or fails.
            this.InvokeAsync("GetDataRoomsList", new object[] {
                        CompanyName,
                        CompanyGUID}, this.GetDataRoomsListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the untyped completion object back into a typed event for subscribers of the data
        /// room listing.
        /// </summary>
        private void OnGetDataRoomsListOperationCompleted(object arg) {
            // No subscriber means the returned list, or the error, is discarded.
            if ((this.GetDataRoomsListCompleted != null)) {
                // The cast matches what InvokeAsync passes to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object receives the raw Results array, whose slot 0 is the data room
                // array the synchronous call would have returned.
                this.GetDataRoomsListCompleted(this, new GetDataRoomsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataRoomsListAutomate", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomInformation[] GetDataRoomsListAutomate(int CompanyID, string UserEmail, string CompanyName, string CompanyGUID) {
            // Same listing as GetDataRoomsList, but the request also carries an integer company ID
            // and a user email. They come before the name and GUID, and the wrapped body follows
            // this array's order.
            object[] results = this.Invoke("GetDataRoomsListAutomate", new object[] {
                        CompanyID,
                        UserEmail,
                        CompanyName,
                        CompanyGUID});
            // The response has the same shape as GetDataRoomsList: a typed array taken from slot
            // 0, with items declared non-nillable.
            return ((DataRoomInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDataRoomsListAutomateAsync(int CompanyID, string UserEmail, string CompanyName, string CompanyGUID) {
            // Forwards with a null user state. Pass a distinct object through the longer overload
            // to tell overlapping calls apart.
            this.GetDataRoomsListAutomateAsync(CompanyID, UserEmail, CompanyName, CompanyGUID, null);
        }
        
        /// <remarks/>
        public void GetDataRoomsListAutomateAsync(int CompanyID, string UserEmail, string CompanyName, string CompanyGUID, object userState) {
            // The cached delegate is used only by this operation. Each operation keeps its own
            // field, so completions are never routed to another operation's event.
            if ((this.GetDataRoomsListAutomateOperationCompleted == null)) {
                this.GetDataRoomsListAutomateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataRoomsListAutomateOperationCompleted);
            }
            // The four values are sent in the same order as the synchronous method: ID, email,
            // name, GUID.
            this.InvokeAsync("GetDataRoomsListAutomate", new object[] {
                        CompanyID,
                        UserEmail,
                        CompanyName,
                        CompanyGUID}, this.GetDataRoomsListAutomateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context when the automated listing call finishes.
        /// </summary>
        private void OnGetDataRoomsListAutomateOperationCompleted(object arg) {
            // Skips the work when nothing listens. This is the only place the result of an
            // asynchronous call is surfaced.
            if ((this.GetDataRoomsListAutomateCompleted != null)) {
                // Recovers Results, Error, Cancelled and UserState from the untyped argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The array from slot 0 of Results reaches handlers through the operation-specific
                // args class.
                this.GetDataRoomsListAutomateCompleted(this, new GetDataRoomsListAutomateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTBDataroomXML2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTBDataroomXML2(string CompanyName, string CompanyGUID, int DataroomID, string UserEmail) {
            // Returns the service's reply as a plain string. The proxy does not parse any XML
            // inside it, so the caller must load and check it.
            object[] results = this.Invoke("GetTBDataroomXML2", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID,
                        UserEmail});
            // Slot 0 is cast to string. The proxy does not reject an empty string; it passes it
            // through unchanged.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTBDataroomXML2Async(string CompanyName, string CompanyGUID, int DataroomID, string UserEmail) {
            // Null user state, as with the other convenience overloads.
            this.GetTBDataroomXML2Async(CompanyName, CompanyGUID, DataroomID, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetTBDataroomXML2Async(string CompanyName, string CompanyGUID, int DataroomID, string UserEmail, object userState) {
            // Created on the first asynchronous call of this operation, then reused.
            if ((this.GetTBDataroomXML2OperationCompleted == null)) {
                this.GetTBDataroomXML2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTBDataroomXML2OperationCompleted);
            }
            // The data room ID is an int and goes third, before the user email. The order matches
            // GetTBDataroomXML2.
            this.InvokeAsync("GetTBDataroomXML2", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID,
                        UserEmail}, this.GetTBDataroomXML2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for GetTBDataroomXML2. It runs after success, failure or cancellation.
        /// </summary>
        private void OnGetTBDataroomXML2OperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.GetTBDataroomXML2Completed != null)) {
                // Unwraps the framework's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw Results, whose slot 0 holds the string reply, along with any
                // error and the caller's state.
                this.GetTBDataroomXML2Completed(this, new GetTBDataroomXML2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTBDataroomXML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTBDataroomXML(string CompanyName, string CompanyGUID, int DataroomID, bool IsVersion2) {
            // Differs from GetTBDataroomXML2 in its fourth argument: a bool flag instead of a user
            // email. The two are separate SOAP actions, so switching from one call to the other
            // changes the server operation, not just the inputs.
            object[] results = this.Invoke("GetTBDataroomXML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID,
                        IsVersion2});
            // The string reply is taken from slot 0 without further checks.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTBDataroomXMLAsync(string CompanyName, string CompanyGUID, int DataroomID, bool IsVersion2) {
            // Passes null as userState.
            this.GetTBDataroomXMLAsync(CompanyName, CompanyGUID, DataroomID, IsVersion2, null);
        }
        
        /// <remarks/>
        public void GetTBDataroomXMLAsync(string CompanyName, string CompanyGUID, int DataroomID, bool IsVersion2, object userState) {
            // One delegate per proxy for this operation, built on demand.
            if ((this.GetTBDataroomXMLOperationCompleted == null)) {
                this.GetTBDataroomXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTBDataroomXMLOperationCompleted);
            }
            // The bool is boxed into the argument array. Its position must stay fourth to match
            // the synchronous signature.
            this.InvokeAsync("GetTBDataroomXML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID,
                        IsVersion2}, this.GetTBDataroomXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after GetTBDataroomXML finishes asynchronously.
        /// </summary>
        private void OnGetTBDataroomXMLOperationCompleted(object arg) {
            // Guard against a missing subscriber. Without one the reply is lost.
            if ((this.GetTBDataroomXMLCompleted != null)) {
                // Retrieves the completion data supplied by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Slot 0 of Results carries the string reply for the handler.
                this.GetTBDataroomXMLCompleted(this, new GetTBDataroomXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataroomXML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDataroomXML(string CompanyName, string CompanyGUID, int DataroomID) {
            // Takes only the credentials and a data room ID, with no user email or version flag,
            // and blocks for the string reply.
            object[] results = this.Invoke("GetDataroomXML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID});
            // The reply string comes from slot 0 of the result array.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataroomXMLAsync(string CompanyName, string CompanyGUID, int DataroomID) {
            // Uses a null user state.
            this.GetDataroomXMLAsync(CompanyName, CompanyGUID, DataroomID, null);
        }
        
        /// <remarks/>
        public void GetDataroomXMLAsync(string CompanyName, string CompanyGUID, int DataroomID, object userState) {
            // The cached delegate keeps this operation's completions tied to its own event.
            if ((this.GetDataroomXMLOperationCompleted == null)) {
                this.GetDataroomXMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataroomXMLOperationCompleted);
            }
            // Three arguments, in the order of the synchronous method.
            this.InvokeAsync("GetDataroomXML", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataroomID}, this.GetDataroomXMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion method for GetDataroomXML.
        /// </summary>
        private void OnGetDataroomXMLOperationCompleted(object arg) {
            // Returns silently when nothing is subscribed.
            if ((this.GetDataroomXMLCompleted != null)) {
                // Casts the generic completion object to the framework's invoke args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the results, error, cancellation flag and user state to subscribers.
                this.GetDataroomXMLCompleted(this, new GetDataroomXMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddNewClaimWithoutIndex", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewClaimWithoutIndex(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation ClaimData, out string Errormessage) {
            // The claim parameters are sent as an array of key/value pair objects. Null items are
            // not written because the array items are marked non-nillable. The two out parameters
            // are not sent; they exist only in the response.
            object[] results = this.Invoke("AddNewClaimWithoutIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams});
            // Out values come after the return value in the result array, in declaration order:
            // slot 1 is ClaimData and slot 2 is Errormessage.
            ClaimData = ((DataRoomItemInformation)(results[1]));
            // Both out parameters are assigned before returning, as C# requires on every normal
            // exit. If Invoke throws, the method exits before any of them is set.
            Errormessage = ((string)(results[2]));
            // Slot 0 holds the declared bool. A completed SOAP exchange does not mean this flag is
            // true, so callers check it together with Errormessage.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewClaimWithoutIndexAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams) {
            // The async overloads have no out parameters. ClaimData and the error text reach
            // handlers only inside the Results array passed with the completion.
            this.AddNewClaimWithoutIndexAsync(CompanyName, CompanyGUID, siteID, UserEmail, ApplicationID, ClaimParams, null);
        }
        
        /// <remarks/>
        public void AddNewClaimWithoutIndexAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams, object userState) {
            // Built once and cached for all later asynchronous claim additions on this proxy.
            if ((this.AddNewClaimWithoutIndexOperationCompleted == null)) {
                this.AddNewClaimWithoutIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewClaimWithoutIndexOperationCompleted);
            }
            // Only the six inputs are sent. The server's response fills Results with the flag,
            // then the claim data, then the message, in that order.
            this.InvokeAsync("AddNewClaimWithoutIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams}, this.AddNewClaimWithoutIndexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous AddNewClaimWithoutIndex call ends.
        /// </summary>
        private void OnAddNewClaimWithoutIndexOperationCompleted(object arg) {
            // Without a subscriber the claim data and any error message are discarded.
            if ((this.AddNewClaimWithoutIndexCompleted != null)) {
                // The framework's completion data, holding the three-slot Results array on
                // success.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive Results unchanged, so slot 1 is the claim data and slot 2 is
                // the error text, as in the synchronous method.
                this.AddNewClaimWithoutIndexCompleted(this, new AddNewClaimWithoutIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddNewClaimWithoutIndexWithTransaction", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddNewClaimWithoutIndexWithTransaction(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation ClaimData, out string Errormessage) {
            // Same request shape as AddNewClaimWithoutIndex but a separate SOAP action, so the
            // server handles it as a different operation. The result layout read below is
            // identical.
            object[] results = this.Invoke("AddNewClaimWithoutIndexWithTransaction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams});
            // Slot 1 is the claim data returned by the service.
            ClaimData = ((DataRoomItemInformation)(results[1]));
            // Slot 2 is the error message text.
            Errormessage = ((string)(results[2]));
            // The bool from slot 0 is returned after both out parameters are set.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewClaimWithoutIndexWithTransactionAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams) {
            // Supplies a null user state.
            this.AddNewClaimWithoutIndexWithTransactionAsync(CompanyName, CompanyGUID, siteID, UserEmail, ApplicationID, ClaimParams, null);
        }
        
        /// <remarks/>
        public void AddNewClaimWithoutIndexWithTransactionAsync(string CompanyName, string CompanyGUID, int siteID, string UserEmail, int ApplicationID, FormFieldsKeyValuePairs[] ClaimParams, object userState) {
            // This operation has its own cached callback, separate from AddNewClaimWithoutIndex,
            // so each event fires only for its own calls.
            if ((this.AddNewClaimWithoutIndexWithTransactionOperationCompleted == null)) {
                this.AddNewClaimWithoutIndexWithTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewClaimWithoutIndexWithTransactionOperationCompleted);
            }
            // Same six arguments in the same order as the synchronous version. The out parameters
            // return through the completion's Results.
            this.InvokeAsync("AddNewClaimWithoutIndexWithTransaction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        siteID,
                        UserEmail,
                        ApplicationID,
                        ClaimParams}, this.AddNewClaimWithoutIndexWithTransactionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion method for the transactional add.
        /// </summary>
        private void OnAddNewClaimWithoutIndexWithTransactionOperationCompleted(object arg) {
            // The event is raised only if a handler has been attached.
            if ((this.AddNewClaimWithoutIndexWithTransactionCompleted != null)) {
                // Recovers Results, Error, Cancelled and UserState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the three-slot Results array so handlers can read the flag, claim data
                // and message.
                this.AddNewClaimWithoutIndexWithTransactionCompleted(this, new AddNewClaimWithoutIndexWithTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateClaimMergeRepeaterData", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateClaimMergeRepeaterData(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation updateItem, out string ErrorMessage) {
            // Names an existing claim by ID instead of an application ID. The result array again
            // holds the flag, then updateItem, then ErrorMessage.
            object[] results = this.Invoke("UpdateClaimMergeRepeaterData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams});
            // Slot 1 is the updated item, as returned by the service.
            updateItem = ((DataRoomItemInformation)(results[1]));
            // Slot 2 carries the error message.
            ErrorMessage = ((string)(results[2]));
            // Returns the bool from slot 0 once both out parameters are filled.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateClaimMergeRepeaterDataAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams) {
            // Forwards with null as the user state.
            this.UpdateClaimMergeRepeaterDataAsync(CompanyName, CompanyGUID, ClaimID, siteID, UserEmail, ClaimParams, null);
        }
        
        /// <remarks/>
        public void UpdateClaimMergeRepeaterDataAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.UpdateClaimMergeRepeaterDataOperationCompleted == null)) {
                this.UpdateClaimMergeRepeaterDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateClaimMergeRepeaterDataOperationCompleted);
            }
            // Six inputs in the synchronous order: credentials, claim ID, site ID, user email,
            // parameter array. updateItem and ErrorMessage come back only in the completion's
            // Results.
            this.InvokeAsync("UpdateClaimMergeRepeaterData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams}, this.UpdateClaimMergeRepeaterDataOperationCompleted, userState);
        }
    }
}
