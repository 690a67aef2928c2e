/*
 * Makes synchronous and event-based asynchronous calls to a SOAP web service for data actions,
 * user and role permissions, folder suggestions from a document's bytes or text, adding documents
 * to a business process, datarooms, site listings and refreshing a matter item. Each synchronous
 * method puts its arguments into an object array in the service's parameter order, blocks on
 * Invoke, and unpacks the response array: index 0 holds the return value, and index 1 holds the
 * single out parameter when the method has one. Each asynchronous operation has a short overload
 * that passes a null userState to a full overload. The full overload creates a per-operation
 * SendOrPostCallback field the first time it runs on the proxy instance, then starts InvokeAsync.
 * When the call ends, the matching private On...Completed handler unwraps the
 * InvokeCompletedEventArgs and raises that operation's Completed event with the results, error,
 * cancellation flag and userState.
 */
namespace SydeNia.GalteniaCTXDataService {
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetDataActionFieldsAsync(string CompanyName, string CompanyGUID, int DataActionID, MappingType MappingType) {
            // A null userState means the completion event reports null as UserState, so
            // overlapping GetDataActionFields calls started this way cannot be told apart in the
            // handler. Use the longer overload when more than one call may be in flight.
            this.GetDataActionFieldsAsync(CompanyName, CompanyGUID, DataActionID, MappingType, null);
        }
        
        /// <remarks/>
        public void GetDataActionFieldsAsync(string CompanyName, string CompanyGUID, int DataActionID, MappingType MappingType, object userState) {
            // The callback delegate is built on the first asynchronous call and stored in the
            // field, so every later call on this proxy instance reuses it rather than allocating a
            // new one.
            if ((this.GetDataActionFieldsOperationCompleted == null)) {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call started, so in a UI application the handler and the event run on
                // the thread that began the request.
                this.GetDataActionFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataActionFieldsOperationCompleted);
            }
            // Returns at once without waiting for the service. The values are serialized in array
            // order, which must match the web method's parameter order. userState travels with the
            // request so the completion event can report it and CancelAsync(userState) can target
            // this call.
            this.InvokeAsync("GetDataActionFields", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DataActionID,
                        MappingType}, this.GetDataActionFieldsOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs that the base class builds when the request
        /// finishes, fails or is cancelled.
        /// </summary>
        private void OnGetDataActionFieldsOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded, including any error, so a failed call
            // goes unnoticed unless something is attached to GetDataActionFieldsCompleted. The
            // null check also keeps the raise from calling a null delegate.
            if ((this.GetDataActionFieldsCompleted != null)) {
                // InvokeAsync hands this callback the completion arguments as an object, so the
                // cast recovers the typed results, error and state.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results has the same layout as a synchronous Invoke response. Error, Cancelled
                // and UserState are passed through unchanged, so a handler should check Error and
                // Cancelled before reading any result.
                this.GetDataActionFieldsCompleted(this, new GetDataActionFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ExecuteDataAction", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ExecuteDataAction(string CompanyName, string CompanyGUID, string UserEmail, int DataActionID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] inputParams, int ApplicationID, out string ErrorMessage) {
            // Invoke blocks until the reply arrives and maps the wrapped response back into an
            // object array. A SOAP fault surfaces as a SoapException and a transport failure as a
            // WebException, and in either case ErrorMessage is never assigned. Because inputParams
            // items are marked IsNullable=false, null entries in that array are left out of the
            // request rather than written as nil elements.
            object[] results = this.Invoke("ExecuteDataAction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DataActionID,
                        inputParams,
                        ApplicationID});
            // Out values follow the return value in the results array, so ErrorMessage is at index
            // 1. It is assigned before the return so the out parameter is definitely set on every
            // normal exit.
            ErrorMessage = ((string)(results[1]));
            // Index 0 is the web method's return value, deserialized as a DataSet with the tables
            // and schema the response carried.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void ExecuteDataActionAsync(string CompanyName, string CompanyGUID, string UserEmail, int DataActionID, FormFieldsKeyValuePairs[] inputParams, int ApplicationID) {
            // Forwards with a null userState. ErrorMessage is absent from this signature because
            // the asynchronous form returns out values only through the completion event's
            // results.
            this.ExecuteDataActionAsync(CompanyName, CompanyGUID, UserEmail, DataActionID, inputParams, ApplicationID, null);
        }
        
        /// <remarks/>
        public void ExecuteDataActionAsync(string CompanyName, string CompanyGUID, string UserEmail, int DataActionID, FormFieldsKeyValuePairs[] inputParams, int ApplicationID, object userState) {
            // The ExecuteDataAction callback is created once per proxy and shared by every
            // asynchronous call of this operation on the instance.
            if ((this.ExecuteDataActionOperationCompleted == null)) {
                // OnExecuteDataActionOperationCompleted will run through the captured
                // synchronization context once the response, fault or cancellation is known.
                this.ExecuteDataActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExecuteDataActionOperationCompleted);
            }
            // The request arguments match the synchronous method's order exactly. The out
            // parameter is not sent, because only input parameters go into the request body.
            this.InvokeAsync("ExecuteDataAction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DataActionID,
                        inputParams,
                        ApplicationID}, this.ExecuteDataActionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each ExecuteDataActionAsync call, whether the call succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void OnExecuteDataActionOperationCompleted(object arg) {
            // Without a subscriber the DataSet and any error text from the service are dropped.
            if ((this.ExecuteDataActionCompleted != null)) {
                // The base class delivers the completion data as an object, so it is cast back to
                // InvokeCompletedEventArgs here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results holds the DataSet at index 0 and the ErrorMessage string at
                // index 1, mirroring the synchronous method's return value and out value.
                this.ExecuteDataActionCompleted(this, new ExecuteDataActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetPermissionsForUser", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RolePermission[] GetPermissionsForUser(string CompanyName, string CompanyGUID, string UserEmail) {
            // Three values are sent, in the service's parameter order. With the wrapped literal
            // document style, they travel as child elements of a request element named after the
            // operation in the service namespace.
            object[] results = this.Invoke("GetPermissionsForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // The response array element is unpacked from index 0. The items are declared
            // non-nullable, so nil item elements are not part of the expected format. An empty
            // array element yields a zero-length array, while a missing element leaves the result
            // null, so callers should handle both.
            return ((RolePermission[])(results[0]));
        }
        
        /// <remarks/>
        public void GetPermissionsForUserAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            // Forwards to the full overload with no userState, so the completion event cannot
            // distinguish concurrent permission lookups.
            this.GetPermissionsForUserAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetPermissionsForUserAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            // The callback field is reused after the first call, so starting many lookups does not
            // create many delegates.
            if ((this.GetPermissionsForUserOperationCompleted == null)) {
                // The completion for this operation is routed back through
                // OnGetPermissionsForUserOperationCompleted.
                this.GetPermissionsForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPermissionsForUserOperationCompleted);
            }
            // Starts the request and returns immediately. The RolePermission array arrives later
            // through GetPermissionsForUserCompleted, not through a return value.
            this.InvokeAsync("GetPermissionsForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.GetPermissionsForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per asynchronous permission request after it ends in any way.
        /// </summary>
        private void OnGetPermissionsForUserOperationCompleted(object arg) {
            // If nothing is subscribed, the returned permissions and any exception are ignored.
            if ((this.GetPermissionsForUserCompleted != null)) {
                // Recovers the typed completion data from the object that InvokeAsync posted.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the RolePermission array, in the same shape the synchronous
                // call returns.
                this.GetPermissionsForUserCompleted(this, new GetPermissionsForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSuggestedFoldersByFile", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetSuggestedFoldersByFile(string CompanyName, string CompanyGUID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID) {
            // DocumentData is written as base64 text in the SOAP body, which makes it grow by a
            // third. A 3,000-byte file becomes 4,000 characters, and a 3,001-byte file becomes
            // 4,004 characters because base64 pads to whole groups of four. The full byte array is
            // sent in one request, so large documents mean a large message.
            object[] results = this.Invoke("GetSuggestedFoldersByFile", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        ApplicationID,
                        CompanyID,
                        DocExtension,
                        TaxonomyID});
            // The suggested folders come back at index 0 as TaxonomyEntry items, which are
            // declared non-nullable in the response array.
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSuggestedFoldersByFileAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID) {
            // Passes a null userState, so the completion event carries no way to link the result
            // back to a particular document.
            this.GetSuggestedFoldersByFileAsync(CompanyName, CompanyGUID, DocumentData, ApplicationID, CompanyID, DocExtension, TaxonomyID, null);
        }
        
        /// <remarks/>
        public void GetSuggestedFoldersByFileAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID, object userState) {
            // The callback for file-based suggestions is created once per proxy and then shared.
            if ((this.GetSuggestedFoldersByFileOperationCompleted == null)) {
                // Completion is delivered to OnGetSuggestedFoldersByFileOperationCompleted through
                // the captured synchronization context.
                this.GetSuggestedFoldersByFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSuggestedFoldersByFileOperationCompleted);
            }
            // The byte array is base64-encoded when the request is serialized, exactly as in the
            // synchronous call. The seven values must stay in this order to match the web method.
            this.InvokeAsync("GetSuggestedFoldersByFile", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        ApplicationID,
                        CompanyID,
                        DocExtension,
                        TaxonomyID}, this.GetSuggestedFoldersByFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous file-based suggestion request completes, fails or is
        /// cancelled.
        /// </summary>
        private void OnGetSuggestedFoldersByFileOperationCompleted(object arg) {
            // The suggestion result is discarded when no handler is attached.
            if ((this.GetSuggestedFoldersByFileCompleted != null)) {
                // Casts the posted object back to the completion arguments the base class created.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] holds the TaxonomyEntry array. Error is set instead when the request
                // failed.
                this.GetSuggestedFoldersByFileCompleted(this, new GetSuggestedFoldersByFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSuggestedFoldersByText", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public TaxonomyEntry[] GetSuggestedFoldersByText(string CompanyName, string CompanyGUID, string DocumentText, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID) {
            // Sends the same seven values as the file-based lookup, but DocumentText goes as an
            // ordinary string element. This avoids the base64 growth and leaves the text's XML
            // escaping to the serializer.
            object[] results = this.Invoke("GetSuggestedFoldersByText", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentText,
                        ApplicationID,
                        CompanyID,
                        DocExtension,
                        TaxonomyID});
            // Index 0 holds the TaxonomyEntry array built from the text-based request.
            return ((TaxonomyEntry[])(results[0]));
        }
        
        /// <remarks/>
        public void GetSuggestedFoldersByTextAsync(string CompanyName, string CompanyGUID, string DocumentText, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID) {
            // Uses a null userState, so concurrent text-based suggestion calls cannot be matched
            // to their results in the handler.
            this.GetSuggestedFoldersByTextAsync(CompanyName, CompanyGUID, DocumentText, ApplicationID, CompanyID, DocExtension, TaxonomyID, null);
        }
        
        /// <remarks/>
        public void GetSuggestedFoldersByTextAsync(string CompanyName, string CompanyGUID, string DocumentText, int ApplicationID, int CompanyID, string DocExtension, int TaxonomyID, object userState) {
            // The text-suggestion callback is built the first time this method runs on the
            // instance and reused afterwards.
            if ((this.GetSuggestedFoldersByTextOperationCompleted == null)) {
                // Binds completion to OnGetSuggestedFoldersByTextOperationCompleted.
                this.GetSuggestedFoldersByTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSuggestedFoldersByTextOperationCompleted);
            }
            // The argument order here must stay identical to the synchronous method so the request
            // body matches the web method signature.
            this.InvokeAsync("GetSuggestedFoldersByText", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentText,
                        ApplicationID,
                        CompanyID,
                        DocExtension,
                        TaxonomyID}, this.GetSuggestedFoldersByTextOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per asynchronous text-based suggestion request.
        /// </summary>
        private void OnGetSuggestedFoldersByTextOperationCompleted(object arg) {
            // An unsubscribed event means the suggestions and any failure are not reported to
            // anyone.
            if ((this.GetSuggestedFoldersByTextCompleted != null)) {
                // The completion data arrives as an object and is cast back here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the TaxonomyEntry array, and the error and cancellation state
                // pass through unchanged.
                this.GetSuggestedFoldersByTextCompleted(this, new GetSuggestedFoldersByTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddDocumentToBusinessProcess", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddDocumentToBusinessProcess(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID, out int NewEWSID) {
            // Six values are sent, and the response carries two integers: the web method's return
            // value and NewEWSID as its out value.
            object[] results = this.Invoke("AddDocumentToBusinessProcess", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        EwsID,
                        UserEmail,
                        CompanyID});
            // NewEWSID sits at index 1, right after the return value. The cast unboxes it and
            // would throw InvalidCastException if the response held any other type.
            NewEWSID = ((int)(results[1]));
            // The integer return value is read from index 0 and unboxed in the same way.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddDocumentToBusinessProcessAsync(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID) {
            // Forwards with a null userState. NewEWSID is returned only through the completion
            // event's results at index 1.
            this.AddDocumentToBusinessProcessAsync(CompanyName, CompanyGUID, ApplicationID, EwsID, UserEmail, CompanyID, null);
        }
        
        /// <remarks/>
        public void AddDocumentToBusinessProcessAsync(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID, object userState) {
            // The business-process callback is created once and reused for every later
            // asynchronous add on this proxy.
            if ((this.AddDocumentToBusinessProcessOperationCompleted == null)) {
                // Completion for this operation goes to
                // OnAddDocumentToBusinessProcessOperationCompleted.
                this.AddDocumentToBusinessProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentToBusinessProcessOperationCompleted);
            }
            // Only the six input values are sent; the out value is not part of the request.
            this.InvokeAsync("AddDocumentToBusinessProcess", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        EwsID,
                        UserEmail,
                        CompanyID}, this.AddDocumentToBusinessProcessOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after each asynchronous add ends, whatever the outcome.
        /// </summary>
        private void OnAddDocumentToBusinessProcessOperationCompleted(object arg) {
            // With no subscriber, neither the returned integer nor NewEWSID reaches the caller.
            if ((this.AddDocumentToBusinessProcessCompleted != null)) {
                // Recovers the typed completion data posted by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the return value at index 0 and NewEWSID at index 1, matching the
                // synchronous method.
                this.AddDocumentToBusinessProcessCompleted(this, new AddDocumentToBusinessProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddDocumentToBusinessProcessAT", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddDocumentToBusinessProcessAT(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID, int AutomationTemplate, out int NewEWSID) {
            // Differs from AddDocumentToBusinessProcess only by sending AutomationTemplate as the
            // seventh value. The response layout is unchanged.
            object[] results = this.Invoke("AddDocumentToBusinessProcessAT", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        EwsID,
                        UserEmail,
                        CompanyID,
                        AutomationTemplate});
            // NewEWSID is again read from index 1 and unboxed to int.
            NewEWSID = ((int)(results[1]));
            // The return value comes from index 0, as in the variant without AutomationTemplate.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddDocumentToBusinessProcessATAsync(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID, int AutomationTemplate) {
            // Passes a null userState to the full overload. The out value arrives only through
            // AddDocumentToBusinessProcessATCompleted.
            this.AddDocumentToBusinessProcessATAsync(CompanyName, CompanyGUID, ApplicationID, EwsID, UserEmail, CompanyID, AutomationTemplate, null);
        }
        
        /// <remarks/>
        public void AddDocumentToBusinessProcessATAsync(string CompanyName, string CompanyGUID, int ApplicationID, int EwsID, string UserEmail, int CompanyID, int AutomationTemplate, object userState) {
            // This variant keeps its own callback field, separate from the plain add operation's
            // field.
            if ((this.AddDocumentToBusinessProcessATOperationCompleted == null)) {
                // Completion is routed to OnAddDocumentToBusinessProcessATOperationCompleted.
                this.AddDocumentToBusinessProcessATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDocumentToBusinessProcessATOperationCompleted);
            }
            // AutomationTemplate is sent last, so this order must match the web method's
            // parameters.
            this.InvokeAsync("AddDocumentToBusinessProcessAT", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        EwsID,
                        UserEmail,
                        CompanyID,
                        AutomationTemplate}, this.AddDocumentToBusinessProcessATOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once each asynchronous add with AutomationTemplate ends.
        /// </summary>
        private void OnAddDocumentToBusinessProcessATOperationCompleted(object arg) {
            // No subscriber means the result and NewEWSID are dropped.
            if ((this.AddDocumentToBusinessProcessATCompleted != null)) {
                // Casts the posted completion object back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results uses the same two-slot layout as the synchronous call: the return value
                // first, then NewEWSID.
                this.AddDocumentToBusinessProcessATCompleted(this, new AddDocumentToBusinessProcessATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataroom", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRoomInformation2 GetDataroom(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, int ApplicationID) {
            // AddFullStructure is sent as a plain boolean, and the service builds the returned
            // DataRoomInformation2 from it. The result is a freshly deserialized object.
            object[] results = this.Invoke("GetDataroom", new object[] {
                        CompanyName,
                        CompanyGUID,
                        AddFullStructure,
                        ClientCompanyID,
                        UserEmail,
                        ApplicationID});
            // Index 0 holds the single DataRoomInformation2 deserialized from the response.
            return ((DataRoomInformation2)(results[0]));
        }
        
        /// <remarks/>
        public void GetDataroomAsync(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, int ApplicationID) {
            // Forwards with a null userState, so overlapping dataroom requests cannot be told
            // apart in the completion handler.
            this.GetDataroomAsync(CompanyName, CompanyGUID, AddFullStructure, ClientCompanyID, UserEmail, ApplicationID, null);
        }
        
        /// <remarks/>
        public void GetDataroomAsync(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, int ApplicationID, object userState) {
            // The dataroom callback is built once per proxy and then reused.
            if ((this.GetDataroomOperationCompleted == null)) {
                // Completion is delivered to OnGetDataroomOperationCompleted through the captured
                // synchronization context.
                this.GetDataroomOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataroomOperationCompleted);
            }
            // Same six values in the same order as the synchronous GetDataroom.
            this.InvokeAsync("GetDataroom", new object[] {
                        CompanyName,
                        CompanyGUID,
                        AddFullStructure,
                        ClientCompanyID,
                        UserEmail,
                        ApplicationID}, this.GetDataroomOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when an asynchronous dataroom request finishes, fails or is cancelled.
        /// </summary>
        private void OnGetDataroomOperationCompleted(object arg) {
            // The dataroom result is discarded if no handler is subscribed.
            if ((this.GetDataroomCompleted != null)) {
                // Recovers the completion data from the posted object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the DataRoomInformation2 object.
                this.GetDataroomCompleted(this, new GetDataroomCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataroomsForOfficeApplication2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomInformation2[] GetDataroomsForOfficeApplication2(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, OfficeApplication oApp) {
            // Sends oApp in the position that GetDataroom uses for ApplicationID. The value is
            // serialized according to its own type's XML mapping.
            object[] results = this.Invoke("GetDataroomsForOfficeApplication2", new object[] {
                        CompanyName,
                        CompanyGUID,
                        AddFullStructure,
                        ClientCompanyID,
                        UserEmail,
                        oApp});
            // Returns an array of DataRoomInformation2 rather than one item. The array items are
            // declared non-nullable.
            return ((DataRoomInformation2[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDataroomsForOfficeApplication2Async(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, OfficeApplication oApp) {
            // Forwards with a null userState to the full asynchronous overload.
            this.GetDataroomsForOfficeApplication2Async(CompanyName, CompanyGUID, AddFullStructure, ClientCompanyID, UserEmail, oApp, null);
        }
        
        /// <remarks/>
        public void GetDataroomsForOfficeApplication2Async(string CompanyName, string CompanyGUID, bool AddFullStructure, int ClientCompanyID, string UserEmail, OfficeApplication oApp, object userState) {
            // The callback field for this operation is created once and then shared.
            if ((this.GetDataroomsForOfficeApplication2OperationCompleted == null)) {
                // Completion goes to OnGetDataroomsForOfficeApplication2OperationCompleted.
                this.GetDataroomsForOfficeApplication2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataroomsForOfficeApplication2OperationCompleted);
            }
            // The six values follow the synchronous method's order, with oApp last.
            this.InvokeAsync("GetDataroomsForOfficeApplication2", new object[] {
                        CompanyName,
                        CompanyGUID,
                        AddFullStructure,
                        ClientCompanyID,
                        UserEmail,
                        oApp}, this.GetDataroomsForOfficeApplication2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per asynchronous call of this operation.
        /// </summary>
        private void OnGetDataroomsForOfficeApplication2OperationCompleted(object arg) {
            // Nothing is reported when no handler is attached.
            if ((this.GetDataroomsForOfficeApplication2Completed != null)) {
                // Casts the posted object back to the completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] holds the DataRoomInformation2 array.
                this.GetDataroomsForOfficeApplication2Completed(this, new GetDataroomsForOfficeApplication2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ListSites", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SiteInformation[] ListSites(string CompanyName, string CompanyGUID) {
            // Only the two company values are sent. Unlike the other site listings, no user is
            // involved.
            object[] results = this.Invoke("ListSites", new object[] {
                        CompanyName,
                        CompanyGUID});
            // Index 0 holds the SiteInformation array.
            return ((SiteInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListSitesAsync(string CompanyName, string CompanyGUID) {
            // Passes a null userState.
            this.ListSitesAsync(CompanyName, CompanyGUID, null);
        }
        
        /// <remarks/>
        public void ListSitesAsync(string CompanyName, string CompanyGUID, object userState) {
            // The site-listing callback is built on first use and reused afterwards.
            if ((this.ListSitesOperationCompleted == null)) {
                // Completion is routed to OnListSitesOperationCompleted.
                this.ListSitesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListSitesOperationCompleted);
            }
            // Starts the two-argument request and returns immediately.
            this.InvokeAsync("ListSites", new object[] {
                        CompanyName,
                        CompanyGUID}, this.ListSitesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous ListSites call.
        /// </summary>
        private void OnListSitesOperationCompleted(object arg) {
            // Without a subscriber the site list and any error are lost.
            if ((this.ListSitesCompleted != null)) {
                // Recovers the typed completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the SiteInformation array.
                this.ListSitesCompleted(this, new ListSitesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ListSitesForUserGetDefault", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SiteInformation[] ListSitesForUserGetDefault(string CompanyName, string CompanyGUID, string UserEmail, out int DefaultUserSite) {
            // Sends the user along with the company values. The response adds one integer out
            // value after the site array.
            object[] results = this.Invoke("ListSitesForUserGetDefault", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // DefaultUserSite is unboxed from index 1, which follows the return value.
            DefaultUserSite = ((int)(results[1]));
            // The site array comes from index 0.
            return ((SiteInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListSitesForUserGetDefaultAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            // Forwards with a null userState. DefaultUserSite is available only through the
            // completion results at index 1.
            this.ListSitesForUserGetDefaultAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void ListSitesForUserGetDefaultAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            // Creates this operation's callback once per proxy.
            if ((this.ListSitesForUserGetDefaultOperationCompleted == null)) {
                // Completion goes to OnListSitesForUserGetDefaultOperationCompleted.
                this.ListSitesForUserGetDefaultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListSitesForUserGetDefaultOperationCompleted);
            }
            // Only the three inputs are sent; DefaultUserSite comes back in the response.
            this.InvokeAsync("ListSitesForUserGetDefault", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.ListSitesForUserGetDefaultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once each asynchronous call of this operation ends.
        /// </summary>
        private void OnListSitesForUserGetDefaultOperationCompleted(object arg) {
            // The site list and default site are dropped if nothing is subscribed.
            if ((this.ListSitesForUserGetDefaultCompleted != null)) {
                // Casts the posted object back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the site array at index 0 and DefaultUserSite at index 1.
                this.ListSitesForUserGetDefaultCompleted(this, new ListSitesForUserGetDefaultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ListSitesForUserGetDefaultForOfficeApp", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SiteInformation[] ListSitesForUserGetDefaultForOfficeApp(string CompanyName, string CompanyGUID, string UserEmail, OfficeApplication app, out int DefaultUserSite) {
            // Same as ListSitesForUserGetDefault, plus app as a fourth value that the service
            // receives alongside the user.
            object[] results = this.Invoke("ListSitesForUserGetDefaultForOfficeApp", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        app});
            // DefaultUserSite is again read from index 1.
            DefaultUserSite = ((int)(results[1]));
            // The site array is read from index 0.
            return ((SiteInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListSitesForUserGetDefaultForOfficeAppAsync(string CompanyName, string CompanyGUID, string UserEmail, OfficeApplication app) {
            // Passes a null userState, so DefaultUserSite reaches the caller only through the
            // completion event.
            this.ListSitesForUserGetDefaultForOfficeAppAsync(CompanyName, CompanyGUID, UserEmail, app, null);
        }
        
        /// <remarks/>
        public void ListSitesForUserGetDefaultForOfficeAppAsync(string CompanyName, string CompanyGUID, string UserEmail, OfficeApplication app, object userState) {
            // This variant has its own callback field, separate from ListSitesForUserGetDefault.
            if ((this.ListSitesForUserGetDefaultForOfficeAppOperationCompleted == null)) {
                // Completion goes to OnListSitesForUserGetDefaultForOfficeAppOperationCompleted.
                this.ListSitesForUserGetDefaultForOfficeAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListSitesForUserGetDefaultForOfficeAppOperationCompleted);
            }
            // The four values are sent in the synchronous method's order, with app last.
            this.InvokeAsync("ListSitesForUserGetDefaultForOfficeApp", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        app}, this.ListSitesForUserGetDefaultForOfficeAppOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once per asynchronous call of this operation.
        /// </summary>
        private void OnListSitesForUserGetDefaultForOfficeAppOperationCompleted(object arg) {
            // No subscriber means the sites, the default site and any error go unreported.
            if ((this.ListSitesForUserGetDefaultForOfficeAppCompleted != null)) {
                // Recovers the completion data posted by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results uses the same layout as the synchronous call: the sites at index 0 and
                // DefaultUserSite at index 1.
                this.ListSitesForUserGetDefaultForOfficeAppCompleted(this, new ListSitesForUserGetDefaultForOfficeAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetRolePermissions", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetRolePermissions(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // Unlike the other array-returning calls in this class, the return value carries no
            // XmlArrayItem attribute, so its string items follow the serializer's default mapping
            // for string arrays.
            object[] results = this.Invoke("GetRolePermissions", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID});
            // Index 0 holds the permission strings as a string array.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetRolePermissionsAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // Forwards with a null userState.
            this.GetRolePermissionsAsync(CompanyName, CompanyGUID, UserEmail, CompanyID, null);
        }
        
        /// <remarks/>
        public void GetRolePermissionsAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, object userState) {
            // The role-permission callback is created once and reused.
            if ((this.GetRolePermissionsOperationCompleted == null)) {
                // Completion is routed to OnGetRolePermissionsOperationCompleted.
                this.GetRolePermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRolePermissionsOperationCompleted);
            }
            // CompanyID is sent last, matching the synchronous method's order.
            this.InvokeAsync("GetRolePermissions", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID}, this.GetRolePermissionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per asynchronous role-permission request.
        /// </summary>
        private void OnGetRolePermissionsOperationCompleted(object arg) {
            // The permission strings are dropped if no handler is attached.
            if ((this.GetRolePermissionsCompleted != null)) {
                // Casts the posted object back to the completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the string array.
                this.GetRolePermissionsCompleted(this, new GetRolePermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ListSitesForUser", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SiteInformation[] ListSitesForUser(string CompanyName, string CompanyGUID, string UserEmail) {
            // Same inputs as ListSitesForUserGetDefault, but the response has no default-site out
            // value, so only index 0 is read.
            object[] results = this.Invoke("ListSitesForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // Index 0 holds the SiteInformation array for the user.
            return ((SiteInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListSitesForUserAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            // Passes a null userState to the full overload.
            this.ListSitesForUserAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void ListSitesForUserAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            // Creates this operation's callback on the first asynchronous call.
            if ((this.ListSitesForUserOperationCompleted == null)) {
                // Completion goes to OnListSitesForUserOperationCompleted.
                this.ListSitesForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListSitesForUserOperationCompleted);
            }
            // Starts the three-argument request and returns immediately.
            this.InvokeAsync("ListSitesForUser", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.ListSitesForUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked once each asynchronous ListSitesForUser call ends.
        /// </summary>
        private void OnListSitesForUserOperationCompleted(object arg) {
            // Without a subscriber the result and any error are lost.
            if ((this.ListSitesForUserCompleted != null)) {
                // Recovers the typed completion arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results[0] carries the SiteInformation array.
                this.ListSitesForUserCompleted(this, new ListSitesForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetUpdatedMatterItemInformation", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MatterItemInformation GetUpdatedMatterItemInformation(string CompanyName, string CompanyGUID, MatterItemInformation oldItem, int MatterID) {
            // oldItem is serialized whole into the request, so all of its XML-serializable public
            // members are sent, not just an identifier.
            object[] results = this.Invoke("GetUpdatedMatterItemInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        oldItem,
                        MatterID});
            // The reply is a new MatterItemInformation built by deserialization. oldItem is not
            // updated in place, so callers must use the returned object.
            return ((MatterItemInformation)(results[0]));
        }
        
        /// <remarks/>
        public void GetUpdatedMatterItemInformationAsync(string CompanyName, string CompanyGUID, MatterItemInformation oldItem, int MatterID) {
            // Forwards with a null userState.
            this.GetUpdatedMatterItemInformationAsync(CompanyName, CompanyGUID, oldItem, MatterID, null);
        }
        
        /// <remarks/>
        public void GetUpdatedMatterItemInformationAsync(string CompanyName, string CompanyGUID, MatterItemInformation oldItem, int MatterID, object userState) {
            // The callback for this operation is created once per proxy and reused.
            if ((this.GetUpdatedMatterItemInformationOperationCompleted == null)) {
                // Completion is routed to the handler for GetUpdatedMatterItemInformation through
                // the captured synchronization context.
                this.GetUpdatedMatterItemInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUpdatedMatterItemInformationOperationCompleted);
            }
            // oldItem is serialized when the request is written, in the same argument order as the
            // synchronous method, and the refreshed item arrives through the completion event.
            this.InvokeAsync("GetUpdatedMatterItemInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        oldItem,
                        MatterID}, this.GetUpdatedMatterItemInformationOperationCompleted, userState);
        }

    }
}
