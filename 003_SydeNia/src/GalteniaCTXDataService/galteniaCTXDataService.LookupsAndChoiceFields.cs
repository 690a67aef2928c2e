/*
 * Client-side proxy calls that send SOAP document/literal requests for search-panel HTML,
 * identifier lookups, choice-dependent field updates, document prompts and signature-routing
 * submissions, all built on SoapHttpClientProtocol. Each synchronous method packs its arguments
 * into an object array in the same order as its own parameter list, calls Invoke, and unpacks the
 * returned array, with the return value at index 0 and the out values after it. Most operations
 * also have two Async overloads. These call InvokeAsync with a per-operation SendOrPostCallback
 * field that is created on first use. Its handler wraps the InvokeCompletedEventArgs and raises
 * that operation's Completed event, so a caller that subscribes only after completion receives
 * nothing.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetRefinersHTML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRefinersHTML(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL, out string[] retFacets, out long TotalResults) {
            // Invoke finds the SOAP metadata for the method named by this string on this class, so
            // the string must equal the synchronous method's name. The array must list the inputs
            // in that method's parameter order, and out parameters are not sent. A SOAP fault
            // surfaces as an exception thrown from this call, so no out parameter is assigned and
            // no value is returned.
            object[] results = this.Invoke("GetRefinersHTML", new object[] {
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
                        CTXURL});
            // The response array puts the return value at index 0 and the out parameters after it
            // in declaration order, so slot 1 is retFacets and slot 2 is TotalResults. Inserting
            // another out parameter before these would shift both indexes.
            retFacets = ((string[])(results[1]));
            // This unboxes a long. If the slot held any other boxed numeric type, such as an int,
            // the cast would throw InvalidCastException rather than widen, and a null slot would
            // throw NullReferenceException.
            TotalResults = ((long)(results[2]));
            // The HTML comes from slot 0. Because this is a reference cast, a null element comes
            // back as null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRefinersHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL) {
            // This overload passes a null userState, so its completion event cannot be matched to
            // this particular call by state.
            this.GetRefinersHTMLAsync(securityGUID, AdminCompanyID, ClientCompanyID, ApplicationID, SearchQuery, UserLogin, UserEmail, pageSize, facets, hideClearAllRefiners, searchRefiners, fixedSearchRefiners, SearchSuffix, verboseError, CTXURL, null);
        }
        
        /// <remarks/>
        public void GetRefinersHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string SearchQuery, string UserLogin, string UserEmail, int pageSize, string facets, bool hideClearAllRefiners, string searchRefiners, string fixedSearchRefiners, string SearchSuffix, bool verboseError, string CTXURL, object userState) {
            // The callback delegate is built once per proxy instance and reused by every later
            // async GetRefinersHTML call on it.
            if ((this.GetRefinersHTMLOperationCompleted == null)) {
                // Bound to OnGetRefinersHTMLOperationCompleted, which the base class calls when
                // the request finishes.
                this.GetRefinersHTMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRefinersHTMLOperationCompleted);
            }
            // InvokeAsync returns at once. The HTML and the values that the synchronous form gives
            // through retFacets and TotalResults arrive later in the completed event's results
            // array, and userState is handed through unchanged.
            this.InvokeAsync("GetRefinersHTML", new object[] {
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
                        CTXURL}, this.GetRefinersHTMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an async GetRefinersHTML call ends, whether it succeeded, failed or was
        /// cancelled; arg is the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OnGetRefinersHTMLOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any error, and nothing is
            // thrown.
            if ((this.GetRefinersHTMLCompleted != null)) {
                // The cast relies on arg coming from InvokeAsync; any other object would throw
                // InvalidCastException.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through untouched. For this
                // operation Results holds the HTML at index 0 and the facets and total count at 1
                // and 2.
                this.GetRefinersHTMLCompleted(this, new GetRefinersHTMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAdvancedSearchHTML", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAdvancedSearchHTML(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string UserEmail, string UserLogin, string[] qParams, string advQuery, string daFieldName, string daFieldValue, out string newQuery) {
            // Ten inputs are sent in the synchronous method's parameter order; newQuery is output
            // only and is not part of the request.
            object[] results = this.Invoke("GetAdvancedSearchHTML", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        UserEmail,
                        UserLogin,
                        qParams,
                        advQuery,
                        daFieldName,
                        daFieldValue});
            // Slot 1 holds newQuery and slot 0 the returned HTML. Both are strings, so null
            // elements pass through as null.
            newQuery = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAdvancedSearchHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string UserEmail, string UserLogin, string[] qParams, string advQuery, string daFieldName, string daFieldValue) {
            // Passes a null userState to the full overload.
            this.GetAdvancedSearchHTMLAsync(securityGUID, AdminCompanyID, ClientCompanyID, ApplicationID, UserEmail, UserLogin, qParams, advQuery, daFieldName, daFieldValue, null);
        }
        
        /// <remarks/>
        public void GetAdvancedSearchHTMLAsync(string securityGUID, int AdminCompanyID, int ClientCompanyID, int ApplicationID, string UserEmail, string UserLogin, string[] qParams, string advQuery, string daFieldName, string daFieldValue, object userState) {
            // Creates the shared callback on the first async call only; later calls reuse it.
            if ((this.GetAdvancedSearchHTMLOperationCompleted == null)) {
                this.GetAdvancedSearchHTMLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAdvancedSearchHTMLOperationCompleted);
            }
            // The completed event's results carry the HTML at index 0 and the new query at index
            // 1.
            this.InvokeAsync("GetAdvancedSearchHTML", new object[] {
                        securityGUID,
                        AdminCompanyID,
                        ClientCompanyID,
                        ApplicationID,
                        UserEmail,
                        UserLogin,
                        qParams,
                        advQuery,
                        daFieldName,
                        daFieldValue}, this.GetAdvancedSearchHTMLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetAdvancedSearchHTML; it does nothing when the event has no
        /// subscribers.
        /// </summary>
        private void OnGetAdvancedSearchHTMLOperationCompleted(object arg) {
            if ((this.GetAdvancedSearchHTMLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results and status to the typed event args; any error is delivered
                // here, not thrown.
                this.GetAdvancedSearchHTMLCompleted(this, new GetAdvancedSearchHTMLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetRemoteDataRoomURL", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRemoteDataRoomURL(int ApplicationID) {
            // The request carries only the application id, and the response's single element is
            // the string returned below.
            object[] results = this.Invoke("GetRemoteDataRoomURL", new object[] {
                        ApplicationID});
            // A null string from the response is returned as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRemoteDataRoomURLAsync(int ApplicationID) {
            // Passes a null userState to the full overload.
            this.GetRemoteDataRoomURLAsync(ApplicationID, null);
        }
        
        /// <remarks/>
        public void GetRemoteDataRoomURLAsync(int ApplicationID, object userState) {
            // Lazily creates the reusable callback for this operation.
            if ((this.GetRemoteDataRoomURLOperationCompleted == null)) {
                this.GetRemoteDataRoomURLOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRemoteDataRoomURLOperationCompleted);
            }
            // Starts the request without blocking; the URL string arrives in the completed event's
            // results at index 0.
            this.InvokeAsync("GetRemoteDataRoomURL", new object[] {
                        ApplicationID}, this.GetRemoteDataRoomURLOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetRemoteDataRoomURL; it returns silently if no one subscribes.
        /// </summary>
        private void OnGetRemoteDataRoomURLOperationCompleted(object arg) {
            if ((this.GetRemoteDataRoomURLCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and userState unchanged.
                this.GetRemoteDataRoomURLCompleted(this, new GetRemoteDataRoomURLCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClaimIDByEWSID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetClaimIDByEWSID(int EWSID) {
            // Sends the id alone and expects one int back.
            object[] results = this.Invoke("GetClaimIDByEWSID", new object[] {
                        EWSID});
            // Unboxing to int throws NullReferenceException if the slot is null, and
            // InvalidCastException if it holds a different boxed type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetClaimIDByEWSIDAsync(int EWSID) {
            // Passes a null userState to the full overload.
            this.GetClaimIDByEWSIDAsync(EWSID, null);
        }
        
        /// <remarks/>
        public void GetClaimIDByEWSIDAsync(int EWSID, object userState) {
            // Creates the callback on the first async call; later calls reuse it.
            if ((this.GetClaimIDByEWSIDOperationCompleted == null)) {
                this.GetClaimIDByEWSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClaimIDByEWSIDOperationCompleted);
            }
            // Non-blocking form; the int result is at index 0 of the completed event's results.
            this.InvokeAsync("GetClaimIDByEWSID", new object[] {
                        EWSID}, this.GetClaimIDByEWSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetClaimIDByEWSID; it drops the outcome when there are no
        /// subscribers.
        /// </summary>
        private void OnGetClaimIDByEWSIDOperationCompleted(object arg) {
            if ((this.GetClaimIDByEWSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Any failure reaches the caller through the Error carried by these args.
                this.GetClaimIDByEWSIDCompleted(this, new GetClaimIDByEWSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetEWSIDByDMNumber", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetEWSIDByDMNumber(int DMNumber, string DownloadType) {
            // DMNumber and DownloadType are sent in that order, matching the parameter list.
            object[] results = this.Invoke("GetEWSIDByDMNumber", new object[] {
                        DMNumber,
                        DownloadType});
            // The single int result is unboxed from slot 0 and throws if the slot is null or of
            // another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetEWSIDByDMNumberAsync(int DMNumber, string DownloadType) {
            // Passes a null userState to the full overload.
            this.GetEWSIDByDMNumberAsync(DMNumber, DownloadType, null);
        }
        
        /// <remarks/>
        public void GetEWSIDByDMNumberAsync(int DMNumber, string DownloadType, object userState) {
            // Builds the callback once per proxy instance.
            if ((this.GetEWSIDByDMNumberOperationCompleted == null)) {
                this.GetEWSIDByDMNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEWSIDByDMNumberOperationCompleted);
            }
            // The returned int is delivered later at index 0 of the event's results.
            this.InvokeAsync("GetEWSIDByDMNumber", new object[] {
                        DMNumber,
                        DownloadType}, this.GetEWSIDByDMNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetEWSIDByDMNumber; it does nothing without subscribers.
        /// </summary>
        private void OnGetEWSIDByDMNumberOperationCompleted(object arg) {
            if ((this.GetEWSIDByDMNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the raw completion data.
                this.GetEWSIDByDMNumberCompleted(this, new GetEWSIDByDMNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClaimIDFromField", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetClaimIDFromField(string FieldName, string Value, int ApplicationID) {
            // Three inputs are sent: a field name, its value and the application id, in parameter
            // order.
            object[] results = this.Invoke("GetClaimIDFromField", new object[] {
                        FieldName,
                        Value,
                        ApplicationID});
            // The int result is unboxed from slot 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetClaimIDFromFieldAsync(string FieldName, string Value, int ApplicationID) {
            // Passes a null userState to the full overload.
            this.GetClaimIDFromFieldAsync(FieldName, Value, ApplicationID, null);
        }
        
        /// <remarks/>
        public void GetClaimIDFromFieldAsync(string FieldName, string Value, int ApplicationID, object userState) {
            // Lazily creates the reusable callback.
            if ((this.GetClaimIDFromFieldOperationCompleted == null)) {
                this.GetClaimIDFromFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClaimIDFromFieldOperationCompleted);
            }
            // Non-blocking form; the int result comes back through the completed event.
            this.InvokeAsync("GetClaimIDFromField", new object[] {
                        FieldName,
                        Value,
                        ApplicationID}, this.GetClaimIDFromFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetClaimIDFromField; it returns silently without subscribers.
        /// </summary>
        private void OnGetClaimIDFromFieldOperationCompleted(object arg) {
            if ((this.GetClaimIDFromFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results and status through to the typed args.
                this.GetClaimIDFromFieldCompleted(this, new GetClaimIDFromFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetCompanyIDAndApplicationIDByDMNumber", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCompanyIDAndApplicationIDByDMNumber(int DMNumber, string DownloadType, out int ApplicationID) {
            // Only DMNumber and DownloadType are sent; ApplicationID is output only and comes back
            // in the response.
            object[] results = this.Invoke("GetCompanyIDAndApplicationIDByDMNumber", new object[] {
                        DMNumber,
                        DownloadType});
            // Slot 1 is ApplicationID and slot 0 the returned int. Both are unboxed, so a null in
            // either slot would throw.
            ApplicationID = ((int)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetCompanyIDAndApplicationIDByDMNumberAsync(int DMNumber, string DownloadType) {
            // Passes a null userState to the full overload.
            this.GetCompanyIDAndApplicationIDByDMNumberAsync(DMNumber, DownloadType, null);
        }
        
        /// <remarks/>
        public void GetCompanyIDAndApplicationIDByDMNumberAsync(int DMNumber, string DownloadType, object userState) {
            // Creates the callback on first use.
            if ((this.GetCompanyIDAndApplicationIDByDMNumberOperationCompleted == null)) {
                this.GetCompanyIDAndApplicationIDByDMNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompanyIDAndApplicationIDByDMNumberOperationCompleted);
            }
            // In the completed event's results the returned int is at index 0 and the application
            // id at index 1.
            this.InvokeAsync("GetCompanyIDAndApplicationIDByDMNumber", new object[] {
                        DMNumber,
                        DownloadType}, this.GetCompanyIDAndApplicationIDByDMNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetCompanyIDAndApplicationIDByDMNumber; it drops the outcome
        /// without subscribers.
        /// </summary>
        private void OnGetCompanyIDAndApplicationIDByDMNumberOperationCompleted(object arg) {
            if ((this.GetCompanyIDAndApplicationIDByDMNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the untouched completion data.
                this.GetCompanyIDAndApplicationIDByDMNumberCompleted(this, new GetCompanyIDAndApplicationIDByDMNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateChoiceDependentFieldsByClaimsID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateChoiceDependentFieldsByClaimsID(string[] FieldsToUpdate, int ApplicationID, int ClaimID, string parentName) {
            // The operation returns nothing, so the array from Invoke is discarded. Failure shows
            // only as an exception from this call.
            this.Invoke("UpdateChoiceDependentFieldsByClaimsID", new object[] {
                        FieldsToUpdate,
                        ApplicationID,
                        ClaimID,
                        parentName});
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsByClaimsIDAsync(string[] FieldsToUpdate, int ApplicationID, int ClaimID, string parentName) {
            // Passes a null userState to the full overload.
            this.UpdateChoiceDependentFieldsByClaimsIDAsync(FieldsToUpdate, ApplicationID, ClaimID, parentName, null);
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsByClaimsIDAsync(string[] FieldsToUpdate, int ApplicationID, int ClaimID, string parentName, object userState) {
            // Builds the callback once and reuses it afterwards.
            if ((this.UpdateChoiceDependentFieldsByClaimsIDOperationCompleted == null)) {
                this.UpdateChoiceDependentFieldsByClaimsIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChoiceDependentFieldsByClaimsIDOperationCompleted);
            }
            // Starts the update without blocking; the completion signals only success, error or
            // cancellation.
            this.InvokeAsync("UpdateChoiceDependentFieldsByClaimsID", new object[] {
                        FieldsToUpdate,
                        ApplicationID,
                        ClaimID,
                        parentName}, this.UpdateChoiceDependentFieldsByClaimsIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for UpdateChoiceDependentFieldsByClaimsID; it does nothing without
        /// subscribers.
        /// </summary>
        private void OnUpdateChoiceDependentFieldsByClaimsIDOperationCompleted(object arg) {
            if ((this.UpdateChoiceDependentFieldsByClaimsIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result values to pass on, a plain AsyncCompletedEventArgs carries only
                // the error, the cancelled flag and the userState.
                this.UpdateChoiceDependentFieldsByClaimsIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateChoiceDependentFieldsXMLField", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateChoiceDependentFieldsXMLField(string[] FieldsToUpdate, string XMLField, int ApplicationID) {
            // Sends the field list, the XML text and the application id; any returned array is
            // ignored because the operation has no outputs.
            this.Invoke("UpdateChoiceDependentFieldsXMLField", new object[] {
                        FieldsToUpdate,
                        XMLField,
                        ApplicationID});
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsXMLFieldAsync(string[] FieldsToUpdate, string XMLField, int ApplicationID) {
            // Passes a null userState to the full overload.
            this.UpdateChoiceDependentFieldsXMLFieldAsync(FieldsToUpdate, XMLField, ApplicationID, null);
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsXMLFieldAsync(string[] FieldsToUpdate, string XMLField, int ApplicationID, object userState) {
            // Lazily creates the reusable callback.
            if ((this.UpdateChoiceDependentFieldsXMLFieldOperationCompleted == null)) {
                this.UpdateChoiceDependentFieldsXMLFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChoiceDependentFieldsXMLFieldOperationCompleted);
            }
            // Non-blocking form; completion reports only status.
            this.InvokeAsync("UpdateChoiceDependentFieldsXMLField", new object[] {
                        FieldsToUpdate,
                        XMLField,
                        ApplicationID}, this.UpdateChoiceDependentFieldsXMLFieldOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for UpdateChoiceDependentFieldsXMLField; it drops the outcome without
        /// subscribers.
        /// </summary>
        private void OnUpdateChoiceDependentFieldsXMLFieldOperationCompleted(object arg) {
            if ((this.UpdateChoiceDependentFieldsXMLFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs because there are no results.
                this.UpdateChoiceDependentFieldsXMLFieldCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateChoiceDependentFieldsManual", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateChoiceDependentFieldsManual(string fields, string XmlField, int ApplicationID, bool index) {
            // Unlike the two other update operations, fields is sent as a single string rather
            // than a string array, followed by the XML text, the id and the index flag.
            this.Invoke("UpdateChoiceDependentFieldsManual", new object[] {
                        fields,
                        XmlField,
                        ApplicationID,
                        index});
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsManualAsync(string fields, string XmlField, int ApplicationID, bool index) {
            // Passes a null userState to the full overload.
            this.UpdateChoiceDependentFieldsManualAsync(fields, XmlField, ApplicationID, index, null);
        }
        
        /// <remarks/>
        public void UpdateChoiceDependentFieldsManualAsync(string fields, string XmlField, int ApplicationID, bool index, object userState) {
            // Creates the callback on the first async call.
            if ((this.UpdateChoiceDependentFieldsManualOperationCompleted == null)) {
                this.UpdateChoiceDependentFieldsManualOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChoiceDependentFieldsManualOperationCompleted);
            }
            // Starts the update without blocking; the four inputs go in the same order as the
            // synchronous form.
            this.InvokeAsync("UpdateChoiceDependentFieldsManual", new object[] {
                        fields,
                        XmlField,
                        ApplicationID,
                        index}, this.UpdateChoiceDependentFieldsManualOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for UpdateChoiceDependentFieldsManual; it does nothing without
        /// subscribers.
        /// </summary>
        private void OnUpdateChoiceDependentFieldsManualOperationCompleted(object arg) {
            if ((this.UpdateChoiceDependentFieldsManualCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only error, cancellation and state, since the operation returns nothing.
                this.UpdateChoiceDependentFieldsManualCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDocumentPrompts", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EWSID")]
        public int GetDocumentPrompts(int DocumentID, string UserEmail, out bool NeedsToLeaveComment, out bool ShowPendingWarning, out string PendingMessage, out bool PendingOverrideLocked) {
            // Only DocumentID and UserEmail are sent; the four out values come back in the
            // response.
            object[] results = this.Invoke("GetDocumentPrompts", new object[] {
                        DocumentID,
                        UserEmail});
            // Slots 1 to 4 map in order to NeedsToLeaveComment, ShowPendingWarning, PendingMessage
            // and PendingOverrideLocked. The three bool unboxings throw if their slot is null,
            // while the string may be null.
            NeedsToLeaveComment = ((bool)(results[1]));
            ShowPendingWarning = ((bool)(results[2]));
            PendingMessage = ((string)(results[3]));
            PendingOverrideLocked = ((bool)(results[4]));
            // The return attribute makes the serializer read this int from a response element
            // named EWSID instead of the default name derived from the method.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentPromptsAsync(int DocumentID, string UserEmail) {
            // Passes a null userState to the full overload.
            this.GetDocumentPromptsAsync(DocumentID, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetDocumentPromptsAsync(int DocumentID, string UserEmail, object userState) {
            // Builds the callback once per proxy instance.
            if ((this.GetDocumentPromptsOperationCompleted == null)) {
                this.GetDocumentPromptsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentPromptsOperationCompleted);
            }
            // The completed event's results hold the int at index 0 and the four prompt values at
            // indexes 1 to 4.
            this.InvokeAsync("GetDocumentPrompts", new object[] {
                        DocumentID,
                        UserEmail}, this.GetDocumentPromptsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDocumentPrompts; it returns silently without subscribers.
        /// </summary>
        private void OnGetDocumentPromptsOperationCompleted(object arg) {
            if ((this.GetDocumentPromptsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results and status to the typed args.
                this.GetDocumentPromptsCompleted(this, new GetDocumentPromptsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDocumentProfilePage", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDocumentProfilePage(int EWSID) {
            // Sends the id alone and returns the string from slot 0.
            object[] results = this.Invoke("GetDocumentProfilePage", new object[] {
                        EWSID});
            // A null string from the response is returned as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDocumentProfilePageAsync(int EWSID) {
            // Passes a null userState to the full overload.
            this.GetDocumentProfilePageAsync(EWSID, null);
        }
        
        /// <remarks/>
        public void GetDocumentProfilePageAsync(int EWSID, object userState) {
            // Lazily creates the reusable callback.
            if ((this.GetDocumentProfilePageOperationCompleted == null)) {
                this.GetDocumentProfilePageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentProfilePageOperationCompleted);
            }
            // The page string arrives later at index 0 of the event's results.
            this.InvokeAsync("GetDocumentProfilePage", new object[] {
                        EWSID}, this.GetDocumentProfilePageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetDocumentProfilePage; it drops the outcome without subscribers.
        /// </summary>
        private void OnGetDocumentProfilePageOperationCompleted(object arg) {
            if ((this.GetDocumentProfilePageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with untouched completion data.
                this.GetDocumentProfilePageCompleted(this, new GetDocumentProfilePageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ReceiveSignatureRoutingRequest", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReceiveSignatureRoutingRequest(string RequestKey, string SourceUrl, string ClientCompanyName, out int HostClientCompanyID) {
            // The three strings are sent in parameter order; HostClientCompanyID is output only.
            object[] results = this.Invoke("ReceiveSignatureRoutingRequest", new object[] {
                        RequestKey,
                        SourceUrl,
                        ClientCompanyName});
            // Slot 1 is unboxed as the host company id and slot 0 is the returned string; a null
            // slot 1 would throw.
            HostClientCompanyID = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ReceiveSignatureRoutingRequestAsync(string RequestKey, string SourceUrl, string ClientCompanyName) {
            // Passes a null userState to the full overload.
            this.ReceiveSignatureRoutingRequestAsync(RequestKey, SourceUrl, ClientCompanyName, null);
        }
        
        /// <remarks/>
        public void ReceiveSignatureRoutingRequestAsync(string RequestKey, string SourceUrl, string ClientCompanyName, object userState) {
            // Creates the callback on the first async call.
            if ((this.ReceiveSignatureRoutingRequestOperationCompleted == null)) {
                this.ReceiveSignatureRoutingRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveSignatureRoutingRequestOperationCompleted);
            }
            // The string result is at index 0 and the host company id at index 1 of the completed
            // event's results.
            this.InvokeAsync("ReceiveSignatureRoutingRequest", new object[] {
                        RequestKey,
                        SourceUrl,
                        ClientCompanyName}, this.ReceiveSignatureRoutingRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ReceiveSignatureRoutingRequest; it does nothing without
        /// subscribers.
        /// </summary>
        private void OnReceiveSignatureRoutingRequestOperationCompleted(object arg) {
            if ((this.ReceiveSignatureRoutingRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards results, error, cancellation and state.
                this.ReceiveSignatureRoutingRequestCompleted(this, new ReceiveSignatureRoutingRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSignatureRoutingTemplateToHostGetDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitSignatureRoutingTemplateToHostGetDocument(string SharedKey, string ClientCompanyName, int HostCompanyID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, string FormsXml, System.Data.DataTable ClaimTable, string ClientUserEmail, string SourceApplicationName, out string Error, out string SendMailUrl, out string HostedDocumentURL) {
            // DocumentData goes out as base64 text because of its parameter attribute, and
            // ClaimTable is written through the DataTable's own XML serialization. The nine inputs
            // keep the parameter order, while the three out strings are not sent.
            object[] results = this.Invoke("SubmitSignatureRoutingTemplateToHostGetDocument", new object[] {
                        SharedKey,
                        ClientCompanyName,
                        HostCompanyID,
                        DocumentData,
                        DocumentTitle,
                        FormsXml,
                        ClaimTable,
                        ClientUserEmail,
                        SourceApplicationName});
            // Slots 1 to 3 fill Error, SendMailUrl and HostedDocumentURL in declaration order.
            Error = ((string)(results[1]));
            SendMailUrl = ((string)(results[2]));
            HostedDocumentURL = ((string)(results[3]));
            // Slot 0 carries the bool the service returns, which is unboxed and so throws if the
            // slot is null.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateToHostGetDocumentAsync(string SharedKey, string ClientCompanyName, int HostCompanyID, byte[] DocumentData, string DocumentTitle, string FormsXml, System.Data.DataTable ClaimTable, string ClientUserEmail, string SourceApplicationName) {
            // Passes a null userState to the full overload.
            this.SubmitSignatureRoutingTemplateToHostGetDocumentAsync(SharedKey, ClientCompanyName, HostCompanyID, DocumentData, DocumentTitle, FormsXml, ClaimTable, ClientUserEmail, SourceApplicationName, null);
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateToHostGetDocumentAsync(string SharedKey, string ClientCompanyName, int HostCompanyID, byte[] DocumentData, string DocumentTitle, string FormsXml, System.Data.DataTable ClaimTable, string ClientUserEmail, string SourceApplicationName, object userState) {
            // Builds the callback once and reuses it afterwards.
            if ((this.SubmitSignatureRoutingTemplateToHostGetDocumentOperationCompleted == null)) {
                this.SubmitSignatureRoutingTemplateToHostGetDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSignatureRoutingTemplateToHostGetDocumentOperationCompleted);
            }
            // Non-blocking form; the bool and the three strings come back at indexes 0 to 3 of the
            // event's results.
            this.InvokeAsync("SubmitSignatureRoutingTemplateToHostGetDocument", new object[] {
                        SharedKey,
                        ClientCompanyName,
                        HostCompanyID,
                        DocumentData,
                        DocumentTitle,
                        FormsXml,
                        ClaimTable,
                        ClientUserEmail,
                        SourceApplicationName}, this.SubmitSignatureRoutingTemplateToHostGetDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SubmitSignatureRoutingTemplateToHostGetDocument; it drops the
        /// outcome without subscribers.
        /// </summary>
        private void OnSubmitSignatureRoutingTemplateToHostGetDocumentOperationCompleted(object arg) {
            if ((this.SubmitSignatureRoutingTemplateToHostGetDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion data in the typed args and raises the event.
                this.SubmitSignatureRoutingTemplateToHostGetDocumentCompleted(this, new SubmitSignatureRoutingTemplateToHostGetDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ReceiveAutoSignTemplate", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReceiveAutoSignTemplate(string SharedKey, string ClientCompanyName, int HostCompanyID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, string ClientUserEmail, out string Error, out string RoutingURL) {
            // The inputs are a subset of the template submit above, again with the byte array sent
            // as base64. Error and RoutingURL come back as outputs.
            object[] results = this.Invoke("ReceiveAutoSignTemplate", new object[] {
                        SharedKey,
                        ClientCompanyName,
                        HostCompanyID,
                        DocumentData,
                        DocumentTitle,
                        ClientUserEmail});
            // Slot 1 is Error and slot 2 is RoutingURL; both are strings and may be null.
            Error = ((string)(results[1]));
            RoutingURL = ((string)(results[2]));
            // The bool in slot 0 is unboxed and throws if that slot is null.
            return ((bool)(results[0]));
        }
    }
}
