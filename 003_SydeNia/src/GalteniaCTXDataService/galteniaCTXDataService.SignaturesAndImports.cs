/*
 * Client-side SOAP calls to a remote service for document signatures, edit checks, import
 * bookkeeping and search or refiner HTML. Most operations come as a blocking method plus two async
 * overloads. The blocking method calls Invoke and unpacks the returned object array. The async
 * overloads start the same request through InvokeAsync. The async path lazily stores one
 * SendOrPostCallback per operation in a field; when a call ends, that callback wraps the
 * platform's InvokeCompletedEventArgs in operation-specific args and raises the matching Completed
 * event. The position of each value in an argument array, and the parameter names, shape the
 * request message, so both must stay aligned with the service contract.
 */
namespace SydeNia.GalteniaCTXDataService {
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public void GetClaimClauseDataAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            // Passes null as userState, so the completed event's UserState is null and this call
            // cannot be told apart from other calls by a state object, for example when cancelling
            // through the platform's CancelAsync.
            this.GetClaimClauseDataAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        /// <remarks/>
        public void GetClaimClauseDataAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            // The callback delegate is built only on the first async call and cached in the field.
            // Later calls reuse it, so every GetClaimClauseData completion is routed through
            // OnGetClaimClauseDataOperationCompleted.
            if ((this.GetClaimClauseDataOperationCompleted == null)) {
                this.GetClaimClauseDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClaimClauseDataOperationCompleted);
            }
            // InvokeAsync returns at once. The three values go out in this order as child elements
            // of the wrapped request. The cached callback runs with an InvokeCompletedEventArgs
            // after a response, a fault or a cancellation, on the synchronization context that was
            // current when the call started. userState is carried through unchanged.
            this.InvokeAsync("GetClaimClauseData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.GetClaimClauseDataOperationCompleted, userState);
        }
        /// <summary>
        /// The completion args arrive typed as object, so the cast below relies on InvokeAsync
        /// handing this callback an InvokeCompletedEventArgs.
        /// </summary>
        private void OnGetClaimClauseDataOperationCompleted(object arg) {
            // If no handler is attached, the result is dropped without a trace, and so is any
            // Error; nothing is rethrown to the caller.
            if ((this.GetClaimClauseDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through as they are; the
                // typed args object receives the raw Results array and exposes it to handlers.
                this.GetClaimClauseDataCompleted(this, new GetClaimClauseDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DocumentRecentlyEdited", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DocumentRecentlyEdited(string companyName, string companyGUID, int ewsID, string email, out int threshold, out string editingUserName) {
            // Invoke blocks until the response arrives and throws on a SOAP fault or transport
            // failure, so the out parameters are assigned only when the call succeeds. The
            // returned array holds the return value at index 0, followed by the out values in
            // declaration order.
            object[] results = this.Invoke("DocumentRecentlyEdited", new object[] {
                        companyName,
                        companyGUID,
                        ewsID,
                        email});
            // Worked case: a response carrying true, 30 and a user name gives results = [true, 30,
            // name], so threshold becomes 30, editingUserName becomes the name, and the method
            // returns true. The unboxing cast throws if element 1 is not a boxed int.
            threshold = ((int)(results[1]));
            editingUserName = ((string)(results[2]));
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void DocumentRecentlyEditedAsync(string companyName, string companyGUID, int ewsID, string email) {
            // The async overloads take only the four input values. threshold and editingUserName
            // come back in the Results array inside DocumentRecentlyEditedCompletedEventArgs, not
            // as out parameters.
            this.DocumentRecentlyEditedAsync(companyName, companyGUID, ewsID, email, null);
        }

        /// <remarks/>
        public void DocumentRecentlyEditedAsync(string companyName, string companyGUID, int ewsID, string email, object userState) {
            // The callback is created once and then cached, the same as for the other operations
            // in this class.
            if ((this.DocumentRecentlyEditedOperationCompleted == null)) {
                this.DocumentRecentlyEditedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDocumentRecentlyEditedOperationCompleted);
            }
            // email is sent fourth. Keep this array in the same order as the blocking call above
            // so that both paths build the same request.
            this.InvokeAsync("DocumentRecentlyEdited", new object[] {
                        companyName,
                        companyGUID,
                        ewsID,
                        email}, this.DocumentRecentlyEditedOperationCompleted, userState);
        }

        /// <summary>
        /// For this operation, Results holds the bool followed by both out values, indexed as in
        /// the blocking method.
        /// </summary>
        private void OnDocumentRecentlyEditedOperationCompleted(object arg) {
            if ((this.DocumentRecentlyEditedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DocumentRecentlyEditedCompleted(this, new DocumentRecentlyEditedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSignatureForDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSignatureForDocument(string companyName, string companyGUID, string userEmail, SignatureLogInformation logInformation) {
            // logInformation is serialized as a nested element of the wrapped request, so the XML
            // written for SignatureLogInformation becomes part of the message sent for this call.
            object[] results = this.Invoke("GetSignatureForDocument", new object[] {
                        companyName,
                        companyGUID,
                        userEmail,
                        logInformation});
            // Only a return value comes back. A reference cast of null succeeds, so if results[0]
            // is null the method returns null instead of throwing.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetSignatureForDocumentAsync(string companyName, string companyGUID, string userEmail, SignatureLogInformation logInformation) {
            // Uses a null userState, as the other short async overloads do.
            this.GetSignatureForDocumentAsync(companyName, companyGUID, userEmail, logInformation, null);
        }

        /// <remarks/>
        public void GetSignatureForDocumentAsync(string companyName, string companyGUID, string userEmail, SignatureLogInformation logInformation, object userState) {
            // The callback is created lazily and reused, so the handler is bound once per client
            // instance.
            if ((this.GetSignatureForDocumentOperationCompleted == null)) {
                this.GetSignatureForDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSignatureForDocumentOperationCompleted);
            }
            // The same four inputs are sent in the same order as GetSignatureForDocument's
            // blocking call.
            this.InvokeAsync("GetSignatureForDocument", new object[] {
                        companyName,
                        companyGUID,
                        userEmail,
                        logInformation}, this.GetSignatureForDocumentOperationCompleted, userState);
        }

        /// <summary>
        /// Handlers get GetSignatureForDocumentCompletedEventArgs built from the Results array,
        /// whose element 0 is the signature string.
        /// </summary>
        private void OnGetSignatureForDocumentOperationCompleted(object arg) {
            if ((this.GetSignatureForDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSignatureForDocumentCompleted(this, new GetSignatureForDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDelegateSignatureForDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDelegateSignatureForDocument(string companyName, string companyGUID, string userEmail, string delegateEmail, SignatureLogInformationWithDelegate logInformation) {
            // The delegate variant inserts delegateEmail between userEmail and logInformation.
            // Position matters because the argument array is matched to the method's parameters by
            // index, not by name, so a swapped pair of strings would be sent under the wrong
            // elements without any error.
            object[] results = this.Invoke("GetDelegateSignatureForDocument", new object[] {
                        companyName,
                        companyGUID,
                        userEmail,
                        delegateEmail,
                        logInformation});
            // Same single-string result handling as GetSignatureForDocument: a null element yields
            // null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetDelegateSignatureForDocumentAsync(string companyName, string companyGUID, string userEmail, string delegateEmail, SignatureLogInformationWithDelegate logInformation) {
            this.GetDelegateSignatureForDocumentAsync(companyName, companyGUID, userEmail, delegateEmail, logInformation, null);
        }

        /// <remarks/>
        public void GetDelegateSignatureForDocumentAsync(string companyName, string companyGUID, string userEmail, string delegateEmail, SignatureLogInformationWithDelegate logInformation, object userState) {
            // One-time creation of the cached callback, as elsewhere in the class.
            if ((this.GetDelegateSignatureForDocumentOperationCompleted == null)) {
                this.GetDelegateSignatureForDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDelegateSignatureForDocumentOperationCompleted);
            }
            // Five inputs are sent in the same order as the blocking delegate call.
            this.InvokeAsync("GetDelegateSignatureForDocument", new object[] {
                        companyName,
                        companyGUID,
                        userEmail,
                        delegateEmail,
                        logInformation}, this.GetDelegateSignatureForDocumentOperationCompleted, userState);
        }

        /// <summary>
        /// Raised only when a handler is attached; otherwise the delegate signature result is
        /// discarded.
        /// </summary>
        private void OnGetDelegateSignatureForDocumentOperationCompleted(object arg) {
            if ((this.GetDelegateSignatureForDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDelegateSignatureForDocumentCompleted(this, new GetDelegateSignatureForDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDelegatedSignees", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public UserInformation[] GetDelegatedSignees(string companyName, string companyGUID, string delegateUserEmail) {
            // The return attribute marks the array items as non-nullable, so UserInformation
            // entries are not written or read as nil elements; only the array as a whole can be
            // absent.
            object[] results = this.Invoke("GetDelegatedSignees", new object[] {
                        companyName,
                        companyGUID,
                        delegateUserEmail});
            // A reference cast: a null array in results[0] passes through as null, so callers may
            // receive null as well as an empty array.
            return ((UserInformation[])(results[0]));
        }

        /// <remarks/>
        public void GetDelegatedSigneesAsync(string companyName, string companyGUID, string delegateUserEmail) {
            this.GetDelegatedSigneesAsync(companyName, companyGUID, delegateUserEmail, null);
        }

        /// <remarks/>
        public void GetDelegatedSigneesAsync(string companyName, string companyGUID, string delegateUserEmail, object userState) {
            // The cached callback is created on first use and reused afterwards.
            if ((this.GetDelegatedSigneesOperationCompleted == null)) {
                this.GetDelegatedSigneesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDelegatedSigneesOperationCompleted);
            }
            // Only delegateUserEmail identifies the delegate; the company name and GUID come
            // first, in the same order as the other calls.
            this.InvokeAsync("GetDelegatedSignees", new object[] {
                        companyName,
                        companyGUID,
                        delegateUserEmail}, this.GetDelegatedSigneesOperationCompleted, userState);
        }

        /// <summary>
        /// Hands the UserInformation array, still inside Results, to the typed event args.
        /// </summary>
        private void OnGetDelegatedSigneesOperationCompleted(object arg) {
            if ((this.GetDelegatedSigneesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDelegatedSigneesCompleted(this, new GetDelegatedSigneesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/HasFileBeenImported", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HasFileBeenImported(string FieldName, string Value, int ApplicationID) {
            // FieldName, Value and ApplicationID become the element names of the wrapped request,
            // so renaming these parameters changes the message the service receives, even though
            // the C# callers would still compile.
            object[] results = this.Invoke("HasFileBeenImported", new object[] {
                        FieldName,
                        Value,
                        ApplicationID});
            // The bool is unboxed directly. A mistyped value in the response makes the cast throw
            // instead of defaulting to false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HasFileBeenImportedAsync(string FieldName, string Value, int ApplicationID) {
            this.HasFileBeenImportedAsync(FieldName, Value, ApplicationID, null);
        }
        
        /// <remarks/>
        public void HasFileBeenImportedAsync(string FieldName, string Value, int ApplicationID, object userState) {
            // Same lazy creation of the callback field as the other operations.
            if ((this.HasFileBeenImportedOperationCompleted == null)) {
                this.HasFileBeenImportedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasFileBeenImportedOperationCompleted);
            }
            // The argument order matches the blocking HasFileBeenImported call.
            this.InvokeAsync("HasFileBeenImported", new object[] {
                        FieldName,
                        Value,
                        ApplicationID}, this.HasFileBeenImportedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised with HasFileBeenImportedCompletedEventArgs carrying the bool in Results.
        /// </summary>
        private void OnHasFileBeenImportedOperationCompleted(object arg) {
            if ((this.HasFileBeenImportedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HasFileBeenImportedCompleted(this, new HasFileBeenImportedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/WriteToImportHistory", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WriteToImportHistory(string SourceName, string OldItemID, int ClaimID, string Message, int EventCode, string JobID) {
            // There is no return value: the array from Invoke is discarded, so success is
            // signalled only by the absence of an exception. Six values are sent in this order,
            // with ClaimID and EventCode as ints and JobID as a string.
            this.Invoke("WriteToImportHistory", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID,
                        Message,
                        EventCode,
                        JobID});
        }
        
        /// <remarks/>
        public void WriteToImportHistoryAsync(string SourceName, string OldItemID, int ClaimID, string Message, int EventCode, string JobID) {
            // A null userState is passed, as in the other short async overloads.
            this.WriteToImportHistoryAsync(SourceName, OldItemID, ClaimID, Message, EventCode, JobID, null);
        }
        
        /// <remarks/>
        public void WriteToImportHistoryAsync(string SourceName, string OldItemID, int ClaimID, string Message, int EventCode, string JobID, object userState) {
            // The callback is cached on the first call and reused afterwards.
            if ((this.WriteToImportHistoryOperationCompleted == null)) {
                this.WriteToImportHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteToImportHistoryOperationCompleted);
            }
            // The six values are sent in the same order as the blocking WriteToImportHistory.
            this.InvokeAsync("WriteToImportHistory", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID,
                        Message,
                        EventCode,
                        JobID}, this.WriteToImportHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because the operation returns nothing, no Results array is kept for handlers.
        /// </summary>
        private void OnWriteToImportHistoryOperationCompleted(object arg) {
            if ((this.WriteToImportHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers get a plain AsyncCompletedEventArgs with only Error, Cancelled and
                // UserState; a failure shows up solely as Error.
                this.WriteToImportHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/WriteToImportLog", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WriteToImportLog(string SourceName, string OldItemID, int ClaimID) {
            // Void like WriteToImportHistory: only an exception from Invoke reports a failure, and
            // the three values go in this order.
            this.Invoke("WriteToImportLog", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID});
        }
        
        /// <remarks/>
        public void WriteToImportLogAsync(string SourceName, string OldItemID, int ClaimID) {
            this.WriteToImportLogAsync(SourceName, OldItemID, ClaimID, null);
        }
        
        /// <remarks/>
        public void WriteToImportLogAsync(string SourceName, string OldItemID, int ClaimID, object userState) {
            // One-time creation of the cached callback.
            if ((this.WriteToImportLogOperationCompleted == null)) {
                this.WriteToImportLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteToImportLogOperationCompleted);
            }
            // The same three values as the blocking call, in the same order.
            this.InvokeAsync("WriteToImportLog", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID}, this.WriteToImportLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped silently when no handler is attached.
        /// </summary>
        private void OnWriteToImportLogOperationCompleted(object arg) {
            if ((this.WriteToImportLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs is used, as the operation has no result.
                this.WriteToImportLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetImportLog", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetImportLog(string SourceName, string OldItemID, int ClaimID) {
            // Takes the same three keys that WriteToImportLog sends, in the same order.
            object[] results = this.Invoke("GetImportLog", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID});
            // The DataTable is rebuilt from its XML form in the response, so its columns come from
            // whatever the service sent. A null element yields null.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetImportLogAsync(string SourceName, string OldItemID, int ClaimID) {
            this.GetImportLogAsync(SourceName, OldItemID, ClaimID, null);
        }
        
        /// <remarks/>
        public void GetImportLogAsync(string SourceName, string OldItemID, int ClaimID, object userState) {
            // The callback is created lazily and reused.
            if ((this.GetImportLogOperationCompleted == null)) {
                this.GetImportLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImportLogOperationCompleted);
            }
            // The argument order matches the blocking GetImportLog call.
            this.InvokeAsync("GetImportLog", new object[] {
                        SourceName,
                        OldItemID,
                        ClaimID}, this.GetImportLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers read the DataTable from the Results array carried by
        /// GetImportLogCompletedEventArgs.
        /// </summary>
        private void OnGetImportLogOperationCompleted(object arg) {
            if ((this.GetImportLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetImportLogCompleted(this, new GetImportLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ImportNeedsUpdating", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ImportNeedsUpdating(string OldItemID, System.DateTime LastUpdated, string SourceName, out int ClaimID) {
            // Only three values are sent; ClaimID is an out parameter and is not part of the
            // request.
            object[] results = this.Invoke("ImportNeedsUpdating", new object[] {
                        OldItemID,
                        LastUpdated,
                        SourceName});
            // Worked case: results = [true, 42] sets ClaimID to 42 and returns true. ClaimID is
            // assigned whatever comes back at index 1, even when the bool is false.
            ClaimID = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ImportNeedsUpdatingAsync(string OldItemID, System.DateTime LastUpdated, string SourceName) {
            // Passes a null userState; ClaimID is not an argument here and comes back through the
            // completed event instead.
            this.ImportNeedsUpdatingAsync(OldItemID, LastUpdated, SourceName, null);
        }
        
        /// <remarks/>
        public void ImportNeedsUpdatingAsync(string OldItemID, System.DateTime LastUpdated, string SourceName, object userState) {
            // The cached callback is created once per client instance.
            if ((this.ImportNeedsUpdatingOperationCompleted == null)) {
                this.ImportNeedsUpdatingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportNeedsUpdatingOperationCompleted);
            }
            // The three inputs are sent in the same order as the blocking call; LastUpdated is
            // serialized as an XML date-time.
            this.InvokeAsync("ImportNeedsUpdating", new object[] {
                        OldItemID,
                        LastUpdated,
                        SourceName}, this.ImportNeedsUpdatingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Results holds the bool at index 0 and ClaimID at index 1, exactly as in the blocking
        /// method.
        /// </summary>
        private void OnImportNeedsUpdatingOperationCompleted(object arg) {
            if ((this.ImportNeedsUpdatingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportNeedsUpdatingCompleted(this, new ImportNeedsUpdatingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ImportNeedsUpdatingAppID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ImportNeedsUpdatingAppID(int ApplicationID, string OldItemID, System.DateTime LastUpdated, string SourceName, out int ClaimID) {
            // Same as ImportNeedsUpdating with ApplicationID put first. It must stay first in the
            // array to line up with the service's parameter order.
            object[] results = this.Invoke("ImportNeedsUpdatingAppID", new object[] {
                        ApplicationID,
                        OldItemID,
                        LastUpdated,
                        SourceName});
            // Unpacks results[1] and results[0] exactly as ImportNeedsUpdating does.
            ClaimID = ((int)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ImportNeedsUpdatingAppIDAsync(int ApplicationID, string OldItemID, System.DateTime LastUpdated, string SourceName) {
            // Only the four inputs are passed, with a null userState.
            this.ImportNeedsUpdatingAppIDAsync(ApplicationID, OldItemID, LastUpdated, SourceName, null);
        }
        
        /// <remarks/>
        public void ImportNeedsUpdatingAppIDAsync(int ApplicationID, string OldItemID, System.DateTime LastUpdated, string SourceName, object userState) {
            // Lazy, one-time creation of the callback field.
            if ((this.ImportNeedsUpdatingAppIDOperationCompleted == null)) {
                this.ImportNeedsUpdatingAppIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportNeedsUpdatingAppIDOperationCompleted);
            }
            // ApplicationID leads here too, matching the blocking call.
            this.InvokeAsync("ImportNeedsUpdatingAppID", new object[] {
                        ApplicationID,
                        OldItemID,
                        LastUpdated,
                        SourceName}, this.ImportNeedsUpdatingAppIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised with the typed args built from the bool and ClaimID in Results.
        /// </summary>
        private void OnImportNeedsUpdatingAppIDOperationCompleted(object arg) {
            if ((this.ImportNeedsUpdatingAppIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportNeedsUpdatingAppIDCompleted(this, new ImportNeedsUpdatingAppIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ClearOldImportHistory", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ClearOldImportHistory() {
            // An empty argument array still produces a wrapped request element, with no children.
            this.Invoke("ClearOldImportHistory", new object[0]);
        }
        
        /// <remarks/>
        public void ClearOldImportHistoryAsync() {
            // With no inputs, userState is the only value the short overload supplies, and it is
            // null.
            this.ClearOldImportHistoryAsync(null);
        }
        
        /// <remarks/>
        public void ClearOldImportHistoryAsync(object userState) {
            // The callback is cached on the first call.
            if ((this.ClearOldImportHistoryOperationCompleted == null)) {
                this.ClearOldImportHistoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearOldImportHistoryOperationCompleted);
            }
            // An empty argument array again; the cached callback and userState are the only other
            // inputs.
            this.InvokeAsync("ClearOldImportHistory", new object[0], this.ClearOldImportHistoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only raised when a handler is attached.
        /// </summary>
        private void OnClearOldImportHistoryOperationCompleted(object arg) {
            if ((this.ClearOldImportHistoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result, so the plain AsyncCompletedEventArgs is enough.
                this.ClearOldImportHistoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetLastIndexDate", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetLastIndexDate() {
            // There are no inputs; the whole answer is one DateTime at index 0.
            object[] results = this.Invoke("GetLastIndexDate", new object[0]);
            // DateTime is a value type, so results[0] is unboxed and a missing or mistyped element
            // throws instead of yielding a default date.
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetLastIndexDateAsync() {
            // Passes a null userState.
            this.GetLastIndexDateAsync(null);
        }
        
        /// <remarks/>
        public void GetLastIndexDateAsync(object userState) {
            // The callback is created once and reused.
            if ((this.GetLastIndexDateOperationCompleted == null)) {
                this.GetLastIndexDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastIndexDateOperationCompleted);
            }
            // Sent with no parameters, as in the blocking call.
            this.InvokeAsync("GetLastIndexDate", new object[0], this.GetLastIndexDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers read the DateTime from Results through GetLastIndexDateCompletedEventArgs.
        /// </summary>
        private void OnGetLastIndexDateOperationCompleted(object arg) {
            if ((this.GetLastIndexDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastIndexDateCompleted(this, new GetLastIndexDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/LogImportEvent", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogImportEvent(string Message, int EventCode, string JobID) {
            // Void like WriteToImportHistory, but it sends only the message, event code and job
            // id, in that order.
            this.Invoke("LogImportEvent", new object[] {
                        Message,
                        EventCode,
                        JobID});
        }
        
        /// <remarks/>
        public void LogImportEventAsync(string Message, int EventCode, string JobID) {
            // A null userState, as in the other short overloads.
            this.LogImportEventAsync(Message, EventCode, JobID, null);
        }
        
        /// <remarks/>
        public void LogImportEventAsync(string Message, int EventCode, string JobID, object userState) {
            // Lazy creation of the cached callback.
            if ((this.LogImportEventOperationCompleted == null)) {
                this.LogImportEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogImportEventOperationCompleted);
            }
            // The same three values in the same order as the blocking LogImportEvent.
            this.InvokeAsync("LogImportEvent", new object[] {
                        Message,
                        EventCode,
                        JobID}, this.LogImportEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped silently when no handler is attached.
        /// </summary>
        private void OnLogImportEventOperationCompleted(object arg) {
            if ((this.LogImportEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState reach handlers, since nothing is returned.
                this.LogImportEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSearchHTML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSearchHTML(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string SearchRefiners, string fixedSearchRefiners, string SearchSuffix, string SortField, string SortDirection, string UserLogin, string UserEmail, int pageSize, int moreInc, bool docsOnly, string additionalFields, bool verboseError, string CTXURL, int CurrentPage, out int rowsCount, out string[] searchFields, out long TotalResults) {
            // Nineteen inputs are sent by position. The array must match the parameter list
            // exactly: swapping adjacent values of the same type, such as SearchQuery and
            // SearchRefiners, would send each one under the other's element without any error.
            object[] results = this.Invoke("GetSearchHTML", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        SearchQuery,
                        SearchRefiners,
                        fixedSearchRefiners,
                        SearchSuffix,
                        SortField,
                        SortDirection,
                        UserLogin,
                        UserEmail,
                        pageSize,
                        moreInc,
                        docsOnly,
                        additionalFields,
                        verboseError,
                        CTXURL,
                        CurrentPage});
            // The out values follow the return value: index 1 is rowsCount, index 2 is
            // searchFields and index 3 is TotalResults. TotalResults must be unboxed as long;
            // unboxing that element as int would throw.
            rowsCount = ((int)(results[1]));
            searchFields = ((string[])(results[2]));
            TotalResults = ((long)(results[3]));
            // The HTML string at index 0 is returned after all three out values have been
            // assigned.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSearchHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string SearchRefiners, string fixedSearchRefiners, string SearchSuffix, string SortField, string SortDirection, string UserLogin, string UserEmail, int pageSize, int moreInc, bool docsOnly, string additionalFields, bool verboseError, string CTXURL, int CurrentPage) {
            // The async form takes only the 19 inputs. rowsCount, searchFields and TotalResults
            // arrive in the Results array of the completed event.
            this.GetSearchHTMLAsync(securityGUID, AdminCompanyID, ClientCompanyID, ApplicationID, SearchQuery, SearchRefiners, fixedSearchRefiners, SearchSuffix, SortField, SortDirection, UserLogin, UserEmail, pageSize, moreInc, docsOnly, additionalFields, verboseError, CTXURL, CurrentPage, null);
        }
        
        /// <remarks/>
        public void GetSearchHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string SearchRefiners, string fixedSearchRefiners, string SearchSuffix, string SortField, string SortDirection, string UserLogin, string UserEmail, int pageSize, int moreInc, bool docsOnly, string additionalFields, bool verboseError, string CTXURL, int CurrentPage, object userState) {
            // The callback is created on the first call and reused afterwards.
            if ((this.GetSearchHTMLOperationCompleted == null)) {
                this.GetSearchHTMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchHTMLOperationCompleted);
            }
            // The order is identical to the blocking GetSearchHTML; keep the two arrays in step
            // when adding or moving a parameter.
            this.InvokeAsync("GetSearchHTML", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        SearchQuery,
                        SearchRefiners,
                        fixedSearchRefiners,
                        SearchSuffix,
                        SortField,
                        SortDirection,
                        UserLogin,
                        UserEmail,
                        pageSize,
                        moreInc,
                        docsOnly,
                        additionalFields,
                        verboseError,
                        CTXURL,
                        CurrentPage}, this.GetSearchHTMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handlers receive the full four-element Results array inside
        /// GetSearchHTMLCompletedEventArgs.
        /// </summary>
        private void OnGetSearchHTMLOperationCompleted(object arg) {
            if ((this.GetSearchHTMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchHTMLCompleted(this, new GetSearchHTMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetRefinersHTML2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRefinersHTML2(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL, bool documentsOnlyMode, out string[] retFacets, out long TotalResults) {
            // Sixteen inputs are sent by position. The order differs from GetSearchHTML: UserLogin
            // and UserEmail come right after SearchQuery, ahead of pageSize and the refiner
            // strings, so values cannot be copied across from the search call in the same
            // positions.
            object[] results = this.Invoke("GetRefinersHTML2", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        SearchQuery,
                        UserLogin,
                        UserEmail,
                        pageSize,
                        facets,
                        hideClearAllRefiners,
                        searchRefiners,
                        fixedSearchRefiners,
                        SearchSuffix,
                        verboseError,
                        CTXURL,
                        documentsOnlyMode});
            // Index 1 is the retFacets array and index 2 is the long TotalResults. A null array at
            // index 1 passes through as null, while the long must be present and correctly typed
            // or the cast throws.
            retFacets = ((string[])(results[1]));
            TotalResults = ((long)(results[2]));
            // The refiner HTML at index 0 is returned after both out values are set.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRefinersHTML2Async(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL, bool documentsOnlyMode) {
            // Only the sixteen inputs are passed, with a null userState; retFacets and
            // TotalResults come back through the completed event.
            this.GetRefinersHTML2Async(securityGUID, AdminCompanyID, ClientCompanyID, ApplicationID, SearchQuery, UserLogin, UserEmail, pageSize, facets, hideClearAllRefiners, searchRefiners, fixedSearchRefiners, SearchSuffix, verboseError, CTXURL, documentsOnlyMode, null);
        }
        
        /// <remarks/>
        public void GetRefinersHTML2Async(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL, bool documentsOnlyMode, object userState) {
            // One-time creation of the cached callback.
            if ((this.GetRefinersHTML2OperationCompleted == null)) {
                this.GetRefinersHTML2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRefinersHTML2OperationCompleted);
            }
            // Same sixteen-value order as the blocking GetRefinersHTML2.
            this.InvokeAsync("GetRefinersHTML2", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        SearchQuery,
                        UserLogin,
                        UserEmail,
                        pageSize,
                        facets,
                        hideClearAllRefiners,
                        searchRefiners,
                        fixedSearchRefiners,
                        SearchSuffix,
                        verboseError,
                        CTXURL,
                        documentsOnlyMode}, this.GetRefinersHTML2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised with the three-element Results array wrapped in
        /// GetRefinersHTML2CompletedEventArgs; if no handler is attached, the result and any error
        /// are lost.
        /// </summary>
        private void OnGetRefinersHTML2OperationCompleted(object arg) {
            if ((this.GetRefinersHTML2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRefinersHTML2Completed(this, new GetRefinersHTML2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
