/*
 * Client-side SOAP proxy operations for authentication and role lookup, claim edit and
 * document-limit checks, adding taxonomy entries, browsing taxonomy levels, document search and
 * data-action field lookup. A blocking method packs its arguments, in declared order, into an
 * object array for Invoke. Where a value comes back, it unpacks the response array, in which index
 * 0 holds the return value and the later indices hold the out parameters in the order they are
 * declared. The Async overloads pass a null userState to an overload that creates a
 * SendOrPostCallback once, caches it in a field and hands it to InvokeAsync. When the call ends,
 * the matching On...Completed handler wraps the framework's InvokeCompletedEventArgs in typed
 * event args and raises the Completed event, but only if something has subscribed.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload that passes a null userState. The completion event therefore
        /// carries no state object to tell this call apart from other pending calls of the same
        /// operation.
        /// </summary>
        public void CheckAuthenticationGetRoles2Async(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail) {
            this.CheckAuthenticationGetRoles2Async(AdminCompanyName, AdminCompanyGUID, CompanyID, UserEmail, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and returns at once; the outcome arrives through
        /// CheckAuthenticationGetRoles2Completed. userState comes back unchanged in the event args,
        /// so a caller running several of these at once can match results to requests. A non-null
        /// userState must not be shared with another call that is still pending, because the base
        /// class rejects a duplicate state object for simultaneous operations.
        /// </summary>
        public void CheckAuthenticationGetRoles2Async(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail, object userState) {
            // The delegate is built on first use and kept in the field, so every later call reuses
            // one instance instead of allocating a new callback each time.
            if ((this.CheckAuthenticationGetRoles2OperationCompleted == null)) {
                this.CheckAuthenticationGetRoles2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAuthenticationGetRoles2OperationCompleted);
            }
            // InvokeAsync finds the SOAP metadata by this method name, so the string must match
            // the name of the proxy method that carries the attribute for this operation. The
            // array must follow that method's parameter order: name, GUID, company id, then email.
            this.InvokeAsync("CheckAuthenticationGetRoles2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        UserEmail}, this.CheckAuthenticationGetRoles2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the cached SendOrPostCallback after the call ends. It is posted to the
        /// synchronization context captured when InvokeAsync started, so in a UI application the
        /// handler runs on the thread that started the call.
        /// </summary>
        private void OnCheckAuthenticationGetRoles2OperationCompleted(object arg) {
            // With no subscriber the response is dropped without notice, including any error or
            // cancellation.
            if ((this.CheckAuthenticationGetRoles2Completed != null)) {
                // The base class supplies an InvokeCompletedEventArgs whose Results array has the
                // same positional layout that Invoke returns to the blocking method.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAuthenticationGetRoles2Completed(this, new CheckAuthenticationGetRoles2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call that sends five values and receives a bool plus four out values. The
        /// response array is positional: [0] is the returned bool, [1] Roles, [2] UserID, [3]
        /// serverVersion, [4] errorMessage. A SOAP fault is thrown from Invoke as an exception
        /// before any out parameter below is assigned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CheckAuthenticationGetRoles3", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAuthenticationGetRoles3(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail, string ClientVersion, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out RolePermission[] Roles, out int UserID, out string serverVersion, out string errorMessage) {
            // The wrapped, literal style set on the attribute puts these values as child elements
            // of one request wrapper, serialized in array order. Reordering the array without also
            // reordering the parameters would send values under the wrong element names.
            object[] results = this.Invoke("CheckAuthenticationGetRoles3", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        UserEmail,
                        ClientVersion});
            // Out values follow the return value, so the first out parameter is read from index 1,
            // not 0.
            Roles = ((RolePermission[])(results[1]));
            // UserID arrives boxed in the object array and is unboxed to int here.
            UserID = ((int)(results[2]));
            serverVersion = ((string)(results[3]));
            errorMessage = ((string)(results[4]));
            // The return value is read last but occupies slot 0 of the response array.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form with a null userState. ClientVersion is forwarded as the fifth value,
        /// just as in the blocking method.
        /// </summary>
        public void CheckAuthenticationGetRoles3Async(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail, string ClientVersion) {
            this.CheckAuthenticationGetRoles3Async(AdminCompanyName, AdminCompanyGUID, CompanyID, UserEmail, ClientVersion, null);
        }
        
        /// <summary>
        /// Same lazy-callback and InvokeAsync steps as the other async overloads. Results,
        /// including the four out values, reach subscribers only through
        /// CheckAuthenticationGetRoles3Completed.
        /// </summary>
        public void CheckAuthenticationGetRoles3Async(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail, string ClientVersion, object userState) {
            if ((this.CheckAuthenticationGetRoles3OperationCompleted == null)) {
                this.CheckAuthenticationGetRoles3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAuthenticationGetRoles3OperationCompleted);
            }
            // The method name and array order must match CheckAuthenticationGetRoles3 above, whose
            // attribute supplies the SOAP action and namespaces for this async call.
            this.InvokeAsync("CheckAuthenticationGetRoles3", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        UserEmail,
                        ClientVersion}, this.CheckAuthenticationGetRoles3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds the typed args from the raw Results array, so subscribers read the bool and the
        /// four out values from the same slots the blocking method unpacks.
        /// </summary>
        private void OnCheckAuthenticationGetRoles3OperationCompleted(object arg) {
            if ((this.CheckAuthenticationGetRoles3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAuthenticationGetRoles3Completed(this, new CheckAuthenticationGetRoles3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call with no out parameters, so the response array holds only the returned bool
        /// at index 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CanEditClaim", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CanEditClaim(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID) {
            // The order here is company name, GUID, email, then claim id. The authentication calls
            // place an int id before the email, so keep this array aligned with this method's own
            // signature rather than copying from them.
            object[] results = this.Invoke("CanEditClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClaimID});
            // Unboxes the single response value.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form of the async claim check.
        /// </summary>
        public void CanEditClaimAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID) {
            this.CanEditClaimAsync(CompanyName, CompanyGUID, UserEmail, ClaimID, null);
        }
        
        /// <summary>
        /// Lazily caches the completion delegate, then queues the call; the result reaches
        /// CanEditClaimCompleted, carrying userState back unchanged.
        /// </summary>
        public void CanEditClaimAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID, object userState) {
            if ((this.CanEditClaimOperationCompleted == null)) {
                this.CanEditClaimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanEditClaimOperationCompleted);
            }
            this.InvokeAsync("CanEditClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClaimID}, this.CanEditClaimOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base-class completion data in CanEditClaimCompletedEventArgs, but only when a
        /// handler is attached.
        /// </summary>
        private void OnCanEditClaimOperationCompleted(object arg) {
            if ((this.CanEditClaimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CanEditClaimCompleted(this, new CanEditClaimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call keyed by company name, GUID and claim id, with no user email. It answers
        /// with a bool at index 0 of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/MaxDocumentsReached", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MaxDocumentsReached(string CompanyName, string CompanyGUID, int ClaimID) {
            // Three values, in the same order as the parameters.
            object[] results = this.Invoke("MaxDocumentsReached", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void MaxDocumentsReachedAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            this.MaxDocumentsReachedAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <summary>
        /// Same pattern: the delegate is created once and reused, and the outcome is delivered
        /// through MaxDocumentsReachedCompleted.
        /// </summary>
        public void MaxDocumentsReachedAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            if ((this.MaxDocumentsReachedOperationCompleted == null)) {
                this.MaxDocumentsReachedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMaxDocumentsReachedOperationCompleted);
            }
            this.InvokeAsync("MaxDocumentsReached", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.MaxDocumentsReachedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState into the typed args when a subscriber
        /// exists.
        /// </summary>
        private void OnMaxDocumentsReachedOperationCompleted(object arg) {
            if ((this.MaxDocumentsReachedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MaxDocumentsReachedCompleted(this, new MaxDocumentsReachedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns nothing, yet still blocks until the response arrives and still throws on a SOAP
        /// fault. The parameter names Companyname and companyGuid are cased differently from the
        /// other methods. In the wrapped literal style parameter names become request element
        /// names, so renaming them changes what the service receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SetLastDateTime", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLastDateTime(string Companyname, string companyGuid) {
            // The result array from Invoke is ignored because there is no return value or out
            // parameter to unpack.
            this.Invoke("SetLastDateTime", new object[] {
                        Companyname,
                        companyGuid});
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void SetLastDateTimeAsync(string Companyname, string companyGuid) {
            this.SetLastDateTimeAsync(Companyname, companyGuid, null);
        }
        
        /// <summary>
        /// Queues the call with the cached callback; completion is reported through
        /// SetLastDateTimeCompleted.
        /// </summary>
        public void SetLastDateTimeAsync(string Companyname, string companyGuid, object userState) {
            if ((this.SetLastDateTimeOperationCompleted == null)) {
                this.SetLastDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLastDateTimeOperationCompleted);
            }
            this.InvokeAsync("SetLastDateTime", new object[] {
                        Companyname,
                        companyGuid}, this.SetLastDateTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised even though there is no payload, so callers can still observe errors and
        /// cancellation.
        /// </summary>
        private void OnSetLastDateTimeOperationCompleted(object arg) {
            if ((this.SetLastDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // There is no result to carry, so the plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is not passed on.
                this.SetLastDateTimeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a whole array of TaxonomyEntry values in one request, under one application,
        /// taxonomy and parent id. With IsNullable=false on the array items, a null element in
        /// Values is left out of the request rather than written as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitNewTaxonomyEntries", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode SubmitNewTaxonomyEntries(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] TaxonomyEntry[] Values) {
            // Six values in parameter order; Values goes last and is serialized as a nested array
            // element.
            object[] results = this.Invoke("SubmitNewTaxonomyEntries", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Values});
            // The response comes back as a raw XmlNode rather than a typed object, so callers must
            // read the XML themselves.
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form of the batch submit.
        /// </summary>
        public void SubmitNewTaxonomyEntriesAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, TaxonomyEntry[] Values) {
            this.SubmitNewTaxonomyEntriesAsync(CompanyName, CompanyGUID, ApplicationID, TaxonomyID, ParentTaxonomyID, Values, null);
        }
        
        /// <summary>
        /// Queues the batch submit with the cached callback; the XmlNode result arrives through
        /// SubmitNewTaxonomyEntriesCompleted.
        /// </summary>
        public void SubmitNewTaxonomyEntriesAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, TaxonomyEntry[] Values, object userState) {
            if ((this.SubmitNewTaxonomyEntriesOperationCompleted == null)) {
                this.SubmitNewTaxonomyEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitNewTaxonomyEntriesOperationCompleted);
            }
            this.InvokeAsync("SubmitNewTaxonomyEntries", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Values}, this.SubmitNewTaxonomyEntriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw Results in SubmitNewTaxonomyEntriesCompletedEventArgs for subscribers.
        /// </summary>
        private void OnSubmitNewTaxonomyEntriesOperationCompleted(object arg) {
            if ((this.SubmitNewTaxonomyEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitNewTaxonomyEntriesCompleted(this, new SubmitNewTaxonomyEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds one entry built from a Name and Value pair under the given parent, and returns an
        /// int from index 0 of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSingleNewTaxonomyEntry", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SubmitSingleNewTaxonomyEntry(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value) {
            // Seven values: the five shared with the batch submit, then Name and Value in place of
            // the array.
            object[] results = this.Invoke("SubmitSingleNewTaxonomyEntry", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Name,
                        Value});
            // Unboxes the int result.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void SubmitSingleNewTaxonomyEntryAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value) {
            this.SubmitSingleNewTaxonomyEntryAsync(CompanyName, CompanyGUID, ApplicationID, TaxonomyID, ParentTaxonomyID, Name, Value, null);
        }
        
        /// <summary>
        /// Queues the single-entry submit; the int result is reported through
        /// SubmitSingleNewTaxonomyEntryCompleted.
        /// </summary>
        public void SubmitSingleNewTaxonomyEntryAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value, object userState) {
            if ((this.SubmitSingleNewTaxonomyEntryOperationCompleted == null)) {
                this.SubmitSingleNewTaxonomyEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSingleNewTaxonomyEntryOperationCompleted);
            }
            this.InvokeAsync("SubmitSingleNewTaxonomyEntry", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Name,
                        Value}, this.SubmitSingleNewTaxonomyEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion data into the typed args only when a handler is attached.
        /// </summary>
        private void OnSubmitSingleNewTaxonomyEntryOperationCompleted(object arg) {
            if ((this.SubmitSingleNewTaxonomyEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitSingleNewTaxonomyEntryCompleted(this, new SubmitSingleNewTaxonomyEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same seven inputs as SubmitSingleNewTaxonomyEntry, but the response is
        /// deserialized into a full TaxonomyEntry object instead of an int.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSingleNewTaxonomyEntryReturnsEntry", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TaxonomyEntry SubmitSingleNewTaxonomyEntryReturnsEntry(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value) {
            // The array order is the same as in SubmitSingleNewTaxonomyEntry, so both calls send
            // identical request bodies apart from the operation name.
            object[] results = this.Invoke("SubmitSingleNewTaxonomyEntryReturnsEntry", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Name,
                        Value});
            // Casts the response slot to TaxonomyEntry; a response with no entry element leaves a
            // null here.
            return ((TaxonomyEntry)(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void SubmitSingleNewTaxonomyEntryReturnsEntryAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value) {
            this.SubmitSingleNewTaxonomyEntryReturnsEntryAsync(CompanyName, CompanyGUID, ApplicationID, TaxonomyID, ParentTaxonomyID, Name, Value, null);
        }
        
        /// <summary>
        /// Queues the call; the TaxonomyEntry result reaches subscribers through
        /// SubmitSingleNewTaxonomyEntryReturnsEntryCompleted.
        /// </summary>
        public void SubmitSingleNewTaxonomyEntryReturnsEntryAsync(string CompanyName, string CompanyGUID, int ApplicationID, int TaxonomyID, int ParentTaxonomyID, string Name, string Value, object userState) {
            if ((this.SubmitSingleNewTaxonomyEntryReturnsEntryOperationCompleted == null)) {
                this.SubmitSingleNewTaxonomyEntryReturnsEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSingleNewTaxonomyEntryReturnsEntryOperationCompleted);
            }
            this.InvokeAsync("SubmitSingleNewTaxonomyEntryReturnsEntry", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        TaxonomyID,
                        ParentTaxonomyID,
                        Name,
                        Value}, this.SubmitSingleNewTaxonomyEntryReturnsEntryOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw Results in the operation's typed args.
        /// </summary>
        private void OnSubmitSingleNewTaxonomyEntryReturnsEntryOperationCompleted(object arg) {
            if ((this.SubmitSingleNewTaxonomyEntryReturnsEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitSingleNewTaxonomyEntryReturnsEntryCompleted(this, new SubmitSingleNewTaxonomyEntryReturnsEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute marks the returned array's items as non-nullable, matching the out
        /// Parents array. The request identifies the level by CurrentParent and TaxonomyID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTaxonomyLevel", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetTaxonomyLevel(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] Parents) {
            // Four values in parameter order: CurrentParent goes before TaxonomyID here.
            object[] results = this.Invoke("GetTaxonomyLevel", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID});
            // Parents is unpacked from slot 1 before the level entries are returned from slot 0.
            Parents = ((TaxonomyEntry[])(results[1]));
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void GetTaxonomyLevelAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID) {
            this.GetTaxonomyLevelAsync(CompanyName, CompanyGUID, CurrentParent, TaxonomyID, null);
        }
        
        /// <summary>
        /// Queues the level fetch; both arrays arrive together in the completion args.
        /// </summary>
        public void GetTaxonomyLevelAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, object userState) {
            if ((this.GetTaxonomyLevelOperationCompleted == null)) {
                this.GetTaxonomyLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxonomyLevelOperationCompleted);
            }
            this.InvokeAsync("GetTaxonomyLevel", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID}, this.GetTaxonomyLevelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the whole Results array on, so the typed args can expose the level and Parents
        /// from slots 0 and 1.
        /// </summary>
        private void OnGetTaxonomyLevelOperationCompleted(object arg) {
            if ((this.GetTaxonomyLevelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxonomyLevelCompleted(this, new GetTaxonomyLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends GetTaxonomyLevel with two more out values and takes the same four inputs. The
        /// response layout is [0] level entries, [1] Parents, [2] RootFolders, [3] TaxonomyName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTaxonomyLevelWithRootInfo", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetTaxonomyLevelWithRootInfo(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] Parents, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] RootFolders, out string TaxonomyName) {
            // The request is identical in shape to GetTaxonomyLevel; only the operation name
            // differs.
            object[] results = this.Invoke("GetTaxonomyLevelWithRootInfo", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID});
            // Unpacks the three out values in slot order 1, 2, 3, then returns slot 0.
            Parents = ((TaxonomyEntry[])(results[1]));
            RootFolders = ((TaxonomyEntry[])(results[2]));
            TaxonomyName = ((string)(results[3]));
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID) {
            this.GetTaxonomyLevelWithRootInfoAsync(CompanyName, CompanyGUID, CurrentParent, TaxonomyID, null);
        }
        
        /// <summary>
        /// Queues the call with the cached delegate; all four response values arrive through
        /// GetTaxonomyLevelWithRootInfoCompleted.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, object userState) {
            if ((this.GetTaxonomyLevelWithRootInfoOperationCompleted == null)) {
                this.GetTaxonomyLevelWithRootInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxonomyLevelWithRootInfoOperationCompleted);
            }
            this.InvokeAsync("GetTaxonomyLevelWithRootInfo", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID}, this.GetTaxonomyLevelWithRootInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw Results in the typed args, keeping the same four-slot layout as the
        /// blocking method.
        /// </summary>
        private void OnGetTaxonomyLevelWithRootInfoOperationCompleted(object arg) {
            if ((this.GetTaxonomyLevelWithRootInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxonomyLevelWithRootInfoCompleted(this, new GetTaxonomyLevelWithRootInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same response layout as GetTaxonomyLevelWithRootInfo. The request adds
        /// UserEmail and then CompanyID after TaxonomyID, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTaxonomyLevelWithRootInfoForUser", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetTaxonomyLevelWithRootInfoForUser(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] Parents, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] RootFolders, out string TaxonomyName) {
            // Six values; UserEmail comes before CompanyID here, the reverse of the order in the
            // authentication calls.
            object[] results = this.Invoke("GetTaxonomyLevelWithRootInfoForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID,
                        UserEmail,
                        CompanyID});
            // Slots 1 to 3 fill Parents, RootFolders and TaxonomyName, matching the non-user
            // variant.
            Parents = ((TaxonomyEntry[])(results[1]));
            RootFolders = ((TaxonomyEntry[])(results[2]));
            TaxonomyName = ((string)(results[3]));
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoForUserAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID) {
            this.GetTaxonomyLevelWithRootInfoForUserAsync(CompanyName, CompanyGUID, CurrentParent, TaxonomyID, UserEmail, CompanyID, null);
        }
        
        /// <summary>
        /// Queues the per-user level fetch; results arrive through
        /// GetTaxonomyLevelWithRootInfoForUserCompleted.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoForUserAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID, object userState) {
            if ((this.GetTaxonomyLevelWithRootInfoForUserOperationCompleted == null)) {
                this.GetTaxonomyLevelWithRootInfoForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxonomyLevelWithRootInfoForUserOperationCompleted);
            }
            this.InvokeAsync("GetTaxonomyLevelWithRootInfoForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID,
                        UserEmail,
                        CompanyID}, this.GetTaxonomyLevelWithRootInfoForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion data into the typed args when subscribed.
        /// </summary>
        private void OnGetTaxonomyLevelWithRootInfoForUserOperationCompleted(object arg) {
            if ((this.GetTaxonomyLevelWithRootInfoForUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxonomyLevelWithRootInfoForUserCompleted(this, new GetTaxonomyLevelWithRootInfoForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Widest taxonomy call: eight inputs, a returned array and four out values. The response
        /// layout is results[0] for the returned level, [1] Parents, [2] RootFolders, [3]
        /// TaxonomyName, [4] Documents.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTaxonomyLevelWithRootInfoForUserwithDocuments", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetTaxonomyLevelWithRootInfoForUserwithDocuments(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID, string DocFileTypes, int ApplicationID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] Parents, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out TaxonomyEntry[] RootFolders, out string TaxonomyName, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out SupportingDocumentInformation[] Documents) {
            // DocFileTypes and ApplicationID are appended after the six values of the per-user
            // variant, so the shared prefix keeps the same order.
            object[] results = this.Invoke("GetTaxonomyLevelWithRootInfoForUserwithDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID,
                        UserEmail,
                        CompanyID,
                        DocFileTypes,
                        ApplicationID});
            // The first three out values come from the same slots as in the narrower variants.
            Parents = ((TaxonomyEntry[])(results[1]));
            RootFolders = ((TaxonomyEntry[])(results[2]));
            TaxonomyName = ((string)(results[3]));
            // Documents has a different element type, SupportingDocumentInformation, from the
            // three TaxonomyEntry arrays.
            Documents = ((SupportingDocumentInformation[])(results[4]));
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoForUserwithDocumentsAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID, string DocFileTypes, int ApplicationID) {
            this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsAsync(CompanyName, CompanyGUID, CurrentParent, TaxonomyID, UserEmail, CompanyID, DocFileTypes, ApplicationID, null);
        }
        
        /// <summary>
        /// Queues the call; all five response values reach subscribers through
        /// GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompleted.
        /// </summary>
        public void GetTaxonomyLevelWithRootInfoForUserwithDocumentsAsync(string CompanyName, string CompanyGUID, int CurrentParent, int TaxonomyID, string UserEmail, int CompanyID, string DocFileTypes, int ApplicationID, object userState) {
            if ((this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsOperationCompleted == null)) {
                this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaxonomyLevelWithRootInfoForUserwithDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetTaxonomyLevelWithRootInfoForUserwithDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        CurrentParent,
                        TaxonomyID,
                        UserEmail,
                        CompanyID,
                        DocFileTypes,
                        ApplicationID}, this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the five-slot Results array in the typed args.
        /// </summary>
        private void OnGetTaxonomyLevelWithRootInfoForUserwithDocumentsOperationCompleted(object arg) {
            if ((this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompleted(this, new GetTaxonomyLevelWithRootInfoForUserwithDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes six inputs, with the free-text SearchTerm last, and returns an array of
        /// SupportingDocumentInformation items from index 0 of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DocumentSearch", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SupportingDocumentInformation[] DocumentSearch(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, int ApplicationID, string SearchTerm) {
            // The order is name, GUID, email, company id, application id, then the search term.
            object[] results = this.Invoke("DocumentSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID,
                        ApplicationID,
                        SearchTerm});
            // The only response value is the array; there are no out parameters.
            return ((SupportingDocumentInformation[])(results[0]));
        }
        
        /// <summary>
        /// Null-userState convenience form.
        /// </summary>
        public void DocumentSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, int ApplicationID, string SearchTerm) {
            this.DocumentSearchAsync(CompanyName, CompanyGUID, UserEmail, CompanyID, ApplicationID, SearchTerm, null);
        }
        
        /// <summary>
        /// Queues the search; the array result arrives through DocumentSearchCompleted.
        /// </summary>
        public void DocumentSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, int ApplicationID, string SearchTerm, object userState) {
            if ((this.DocumentSearchOperationCompleted == null)) {
                this.DocumentSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDocumentSearchOperationCompleted);
            }
            this.InvokeAsync("DocumentSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID,
                        ApplicationID,
                        SearchTerm}, this.DocumentSearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw Results in DocumentSearchCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnDocumentSearchOperationCompleted(object arg) {
            if ((this.DocumentSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DocumentSearchCompleted(this, new DocumentSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call whose fourth argument is a MappingType enum value. XmlSerializer writes an
        /// enum by its member name rather than its number, so the member names must be ones the
        /// service accepts.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataActionFields", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetDataActionFields(string CompanyName, string CompanyGUID, int DataActionID, MappingType MappingType) {
            // Four values in parameter order, with the enum last.
            object[] results = this.Invoke("GetDataActionFields", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataActionID,
                        MappingType});
            // Returns the string array held at index 0 of the response.
            return ((string[])(results[0]));
        }
    }
}
