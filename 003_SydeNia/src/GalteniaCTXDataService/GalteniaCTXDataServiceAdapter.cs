/*
 * Client-side SOAP calls to a remote service for claims, data-room items, documents and workflows,
 * written as part of a class derived from SoapHttpClientProtocol. Each operation has a blocking
 * method that passes its arguments to Invoke and unpacks the returned object array. It also has
 * two asynchronous overloads that start InvokeAsync, and a private handler that turns the base
 * class's completion callback into a typed Completed event. Each operation reuses one
 * SendOrPostCallback field, created on the first asynchronous call. The event is raised only if it
 * has a subscriber when the call finishes. Warning 1591, which reports public members without XML
 * documentation, is switched off here and restored after the namespace.
 */
#pragma warning disable 1591

namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
        /// <summary>
        /// Completion handler for UpdateClaimMergeRepeaterData, reached through the
        /// SendOrPostCallback handed to InvokeAsync. The base class posts it to the synchronization
        /// context captured when the call started, so a UI caller's handler runs on its own thread.
        /// The arg is always the InvokeCompletedEventArgs built by the base class. Its Results,
        /// Error, Cancelled flag and UserState pass into the typed event args unchanged, so a
        /// failed call reaches subscribers through Error instead of as a thrown exception.
        /// </summary>
        private void OnUpdateClaimMergeRepeaterDataOperationCompleted(object arg) {
            // With no subscriber the outcome of the call is discarded, and nothing in the handler
            // signals it any other way.
            if ((this.UpdateClaimMergeRepeaterDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateClaimMergeRepeaterDataCompleted(this, new UpdateClaimMergeRepeaterDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The action URI is sent as the SOAPAction header. Literal use with Wrapped style puts the
        /// parameters inside one request element named after the operation, in the listed
        /// namespace. The parameter names become element names, so renaming a parameter changes
        /// what is sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateClaim", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateClaim(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, out DataRoomItemInformation updatedItem, out string Errormessage) {
            // The base class matches this array to the method's parameters by position, so its
            // order must follow the signature. Invoke blocks until the response arrives. A SOAP
            // fault is thrown as SoapException and a transport failure as WebException, so no out
            // value is assigned in those cases.
            object[] results = this.Invoke("UpdateClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams});
            // Invoke puts the return value at index 0 and the out parameters after it in
            // declaration order. Here that is [bool, DataRoomItemInformation, string], so
            // reordering the out parameters shifts these casts.
            updatedItem = ((DataRoomItemInformation)(results[1]));
            Errormessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Use the other overload to tell
        /// overlapping calls apart in the Completed handler.
        /// </summary>
        public void UpdateClaimAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams) {
            this.UpdateClaimAsync(CompanyName, CompanyGUID, ClaimID, siteID, UserEmail, ClaimParams, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once. The outcome arrives only through
        /// UpdateClaimCompleted, which has to be subscribed before the call finishes.
        /// </summary>
        public void UpdateClaimAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, object userState) {
            // The callback delegate is created once and then kept in the field, so later calls of
            // this operation reuse the same handler instead of allocating a new one each time.
            if ((this.UpdateClaimOperationCompleted == null)) {
                this.UpdateClaimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateClaimOperationCompleted);
            }
            // Sends the same six values in the same order as the blocking UpdateClaim. The
            // userState is handed back unchanged in the completed event args.
            this.InvokeAsync("UpdateClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams}, this.UpdateClaimOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw Results array in UpdateClaimCompletedEventArgs. Callers read the return
        /// value and out values from that object instead of from out parameters, which asynchronous
        /// calls cannot fill.
        /// </summary>
        private void OnUpdateClaimOperationCompleted(object arg) {
            if ((this.UpdateClaimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateClaimCompleted(this, new UpdateClaimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as UpdateClaim plus one bool. The wrapped style makes
        /// MarkDocumentsForReIndex the last child element of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateClaimWithoutIndex", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateClaimWithoutIndex(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex, out DataRoomItemInformation updatedItem, out string Errormessage) {
            // MarkDocumentsForReIndex must stay seventh, matching its place in the signature, or
            // the base class pairs the values with the wrong elements.
            object[] results = this.Invoke("UpdateClaimWithoutIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams,
                        MarkDocumentsForReIndex});
            // The response layout matches UpdateClaim: index 0 is the success flag, 1 the updated
            // item, 2 the error text.
            updatedItem = ((DataRoomItemInformation)(results[1]));
            Errormessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, keeping the seven service arguments in the same order.
        /// </summary>
        public void UpdateClaimWithoutIndexAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex) {
            this.UpdateClaimWithoutIndexAsync(CompanyName, CompanyGUID, ClaimID, siteID, UserEmail, ClaimParams, MarkDocumentsForReIndex, null);
        }
        
        /// <summary>
        /// The first asynchronous call of this operation creates its callback, and every later call
        /// reuses it.
        /// </summary>
        public void UpdateClaimWithoutIndexAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex, object userState) {
            if ((this.UpdateClaimWithoutIndexOperationCompleted == null)) {
                this.UpdateClaimWithoutIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateClaimWithoutIndexOperationCompleted);
            }
            // Non-blocking version of UpdateClaimWithoutIndex. Nothing is returned here, and any
            // transport or SOAP error is delivered later through the event's Error property.
            this.InvokeAsync("UpdateClaimWithoutIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams,
                        MarkDocumentsForReIndex}, this.UpdateClaimWithoutIndexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateClaimWithoutIndexCompleted only when subscribed, passing the Results array
        /// along so the typed args can expose the bool and both out values.
        /// </summary>
        private void OnUpdateClaimWithoutIndexOperationCompleted(object arg) {
            if ((this.UpdateClaimWithoutIndexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateClaimWithoutIndexCompleted(this, new UpdateClaimWithoutIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameters and results as UpdateClaimWithoutIndex; only the operation name and
        /// SOAPAction differ, so the server picks the behaviour from the action alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateClaimWithoutIndexWithTransaction", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateClaimWithoutIndexWithTransaction(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex, out DataRoomItemInformation updatedItem, out string Errormessage) {
            // The operation name here must match the method name this attribute is on, because the
            // base class finds the attribute and parameter list through it.
            object[] results = this.Invoke("UpdateClaimWithoutIndexWithTransaction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams,
                        MarkDocumentsForReIndex});
            // Index 1 holds the updated item and index 2 the error message; index 0 is cast last
            // but is the service's return value.
            updatedItem = ((DataRoomItemInformation)(results[1]));
            Errormessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload; concurrent calls from it cannot be told apart in the completed
        /// event.
        /// </summary>
        public void UpdateClaimWithoutIndexWithTransactionAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex) {
            this.UpdateClaimWithoutIndexWithTransactionAsync(CompanyName, CompanyGUID, ClaimID, siteID, UserEmail, ClaimParams, MarkDocumentsForReIndex, null);
        }
        
        /// <summary>
        /// The callback field is checked for null only here, so it is set up on demand the first
        /// time this operation runs asynchronously.
        /// </summary>
        public void UpdateClaimWithoutIndexWithTransactionAsync(string CompanyName, string CompanyGUID, int ClaimID, int siteID, string UserEmail, FormFieldsKeyValuePairs[] ClaimParams, bool MarkDocumentsForReIndex, object userState) {
            if ((this.UpdateClaimWithoutIndexWithTransactionOperationCompleted == null)) {
                this.UpdateClaimWithoutIndexWithTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateClaimWithoutIndexWithTransactionOperationCompleted);
            }
            // Queues the request and returns. The callback below runs once the response or failure
            // is known.
            this.InvokeAsync("UpdateClaimWithoutIndexWithTransaction", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        siteID,
                        UserEmail,
                        ClaimParams,
                        MarkDocumentsForReIndex}, this.UpdateClaimWithoutIndexWithTransactionOperationCompleted, userState);
        }
        
        /// <summary>
        /// The arg carries the full response array, so the typed event args receive the same three
        /// values the blocking method returns.
        /// </summary>
        private void OnUpdateClaimWithoutIndexWithTransactionOperationCompleted(object arg) {
            if ((this.UpdateClaimWithoutIndexWithTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateClaimWithoutIndexWithTransactionCompleted(this, new UpdateClaimWithoutIndexWithTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A one-way style call that returns nothing. It has no company or user arguments, only a
        /// success flag, a message and an item id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateImportLog", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateImportLog(bool success, string message, string olditemid) {
            // The returned array is ignored because the operation has no return or out values. The
            // call still blocks, and still throws on a fault or transport error.
            this.Invoke("UpdateImportLog", new object[] {
                        success,
                        message,
                        olditemid});
        }
        
        /// <summary>
        /// Starts UpdateImportLog with a null userState.
        /// </summary>
        public void UpdateImportLogAsync(bool success, string message, string olditemid) {
            this.UpdateImportLogAsync(success, message, olditemid, null);
        }
        
        /// <summary>
        /// Lazily creates the shared completion callback for UpdateImportLog before starting the
        /// request.
        /// </summary>
        public void UpdateImportLogAsync(bool success, string message, string olditemid, object userState) {
            if ((this.UpdateImportLogOperationCompleted == null)) {
                this.UpdateImportLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateImportLogOperationCompleted);
            }
            // The three values go in the same order as in the blocking version.
            this.InvokeAsync("UpdateImportLog", new object[] {
                        success,
                        message,
                        olditemid}, this.UpdateImportLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Unlike the other handlers, this one builds a plain AsyncCompletedEventArgs without
        /// Results, because a void operation has no response values to pass on.
        /// </summary>
        private void OnUpdateImportLogOperationCompleted(object arg) {
            if ((this.UpdateImportLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateImportLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Read-only lookup of one data-room item by claim id. The single response value is its
        /// return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDataRoomItemByID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DataRoomItemInformation GetDataRoomItemByID(string CompanyName, string CompanyGUID, int ClaimID) {
            // Three arguments in signature order; no out parameters, so the response array holds
            // only the return value.
            object[] results = this.Invoke("GetDataRoomItemByID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // A response whose item element is missing yields null here, since a reference-type
            // cast of null succeeds.
            return ((DataRoomItemInformation)(results[0]));
        }
        
        /// <summary>
        /// Convenience form with a null userState.
        /// </summary>
        public void GetDataRoomItemByIDAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            this.GetDataRoomItemByIDAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <summary>
        /// Creates the GetDataRoomItemByID callback on first use, then starts the non-blocking
        /// request.
        /// </summary>
        public void GetDataRoomItemByIDAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            if ((this.GetDataRoomItemByIDOperationCompleted == null)) {
                this.GetDataRoomItemByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataRoomItemByIDOperationCompleted);
            }
            this.InvokeAsync("GetDataRoomItemByID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.GetDataRoomItemByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in GetDataRoomItemByIDCompletedEventArgs so subscribers get the
        /// DataRoomItemInformation from the event instead of a return value.
        /// </summary>
        private void OnGetDataRoomItemByIDOperationCompleted(object arg) {
            if ((this.GetDataRoomItemByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataRoomItemByIDCompleted(this, new GetDataRoomItemByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation adding a comment to a document. It reports nothing back beyond success or
        /// an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/LeaveDocumentComment", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LeaveDocumentComment(string CompanyName, string CompanyGUID, int DocumentID, string Comment, string UserEmail) {
            // The result of Invoke is discarded. Failures surface only as exceptions from this
            // call.
            this.Invoke("LeaveDocumentComment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentID,
                        Comment,
                        UserEmail});
        }
        
        /// <summary>
        /// Null userState overload for LeaveDocumentComment.
        /// </summary>
        public void LeaveDocumentCommentAsync(string CompanyName, string CompanyGUID, int DocumentID, string Comment, string UserEmail) {
            this.LeaveDocumentCommentAsync(CompanyName, CompanyGUID, DocumentID, Comment, UserEmail, null);
        }
        
        /// <summary>
        /// The callback is created once per instance and reused for later comments.
        /// </summary>
        public void LeaveDocumentCommentAsync(string CompanyName, string CompanyGUID, int DocumentID, string Comment, string UserEmail, object userState) {
            if ((this.LeaveDocumentCommentOperationCompleted == null)) {
                this.LeaveDocumentCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLeaveDocumentCommentOperationCompleted);
            }
            // The five values keep the order of the blocking method: company name, company GUID,
            // document id, comment, user email.
            this.InvokeAsync("LeaveDocumentComment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentID,
                        Comment,
                        UserEmail}, this.LeaveDocumentCommentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so no Results are forwarded; the event carries only Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnLeaveDocumentCommentOperationCompleted(object arg) {
            if ((this.LeaveDocumentCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LeaveDocumentCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Starts one workflow and reports its outcome through the bool return value, an error
        /// message and the new item id. The two out values come back as response elements after the
        /// return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/StartWorkflow", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StartWorkflow(string CompanyName, string CompanyGUID, int TemplatePackID, string TransactionName, string UserEmail, int CompanyID, int ListItemID, out string ErrorMessage, out int NewItemID) {
            // Seven input values in signature order; the two out parameters are not sent.
            object[] results = this.Invoke("StartWorkflow", new object[] {
                        CompanyName,
                        CompanyGUID,
                        TemplatePackID,
                        TransactionName,
                        UserEmail,
                        CompanyID,
                        ListItemID});
            // Here the error text comes before the id: index 1 is ErrorMessage, index 2 is
            // NewItemID. For example a response [true, "", 42] gives NewItemID 42.
            ErrorMessage = ((string)(results[1]));
            // Unboxing to int needs the array slot to hold a boxed int. A null there would throw
            // NullReferenceException.
            NewItemID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void StartWorkflowAsync(string CompanyName, string CompanyGUID, int TemplatePackID, string TransactionName, string UserEmail, int CompanyID, int ListItemID) {
            this.StartWorkflowAsync(CompanyName, CompanyGUID, TemplatePackID, TransactionName, UserEmail, CompanyID, ListItemID, null);
        }
        
        /// <summary>
        /// First asynchronous use sets up the StartWorkflow callback; later calls reuse it.
        /// </summary>
        public void StartWorkflowAsync(string CompanyName, string CompanyGUID, int TemplatePackID, string TransactionName, string UserEmail, int CompanyID, int ListItemID, object userState) {
            if ((this.StartWorkflowOperationCompleted == null)) {
                this.StartWorkflowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartWorkflowOperationCompleted);
            }
            // Same seven values as the blocking call, followed by the shared callback and the
            // caller's state.
            this.InvokeAsync("StartWorkflow", new object[] {
                        CompanyName,
                        CompanyGUID,
                        TemplatePackID,
                        TransactionName,
                        UserEmail,
                        CompanyID,
                        ListItemID}, this.StartWorkflowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the three-value Results array to StartWorkflowCompletedEventArgs, where
        /// subscribers read the flag, message and new id.
        /// </summary>
        private void OnStartWorkflowOperationCompleted(object arg) {
            if ((this.StartWorkflowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartWorkflowCompleted(this, new StartWorkflowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Array form of StartWorkflow: several template pack ids in one request and an array of
        /// new item ids back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/StartMultipleWorkflows", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StartMultipleWorkflows(string CompanyName, string CompanyGUID, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID, int ListItemID, out string ErrorMessage, out int[] NewItemIDs) {
            // TemplatePackIDs is serialized as one element with a child per id, in the third
            // position, matching the signature.
            object[] results = this.Invoke("StartMultipleWorkflows", new object[] {
                        CompanyName,
                        CompanyGUID,
                        TemplatePackIDs,
                        TransactionName,
                        UserEmail,
                        CompanyID,
                        ListItemID});
            ErrorMessage = ((string)(results[1]));
            // The returned id array comes from the response as it stands. Nothing here checks that
            // its length matches TemplatePackIDs.
            NewItemIDs = ((int[])(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for StartMultipleWorkflows.
        /// </summary>
        public void StartMultipleWorkflowsAsync(string CompanyName, string CompanyGUID, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID, int ListItemID) {
            this.StartMultipleWorkflowsAsync(CompanyName, CompanyGUID, TemplatePackIDs, TransactionName, UserEmail, CompanyID, ListItemID, null);
        }
        
        /// <summary>
        /// Lazily creates the callback before queuing the request.
        /// </summary>
        public void StartMultipleWorkflowsAsync(string CompanyName, string CompanyGUID, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID, int ListItemID, object userState) {
            if ((this.StartMultipleWorkflowsOperationCompleted == null)) {
                this.StartMultipleWorkflowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartMultipleWorkflowsOperationCompleted);
            }
            // Non-blocking send of the same arguments; the result arrives in
            // StartMultipleWorkflowsCompleted.
            this.InvokeAsync("StartMultipleWorkflows", new object[] {
                        CompanyName,
                        CompanyGUID,
                        TemplatePackIDs,
                        TransactionName,
                        UserEmail,
                        CompanyID,
                        ListItemID}, this.StartMultipleWorkflowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event with StartMultipleWorkflowsCompletedEventArgs built from the response
        /// array, or does nothing when no handler is attached.
        /// </summary>
        private void OnStartMultipleWorkflowsOperationCompleted(object arg) {
            if ((this.StartMultipleWorkflowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartMultipleWorkflowsCompleted(this, new StartMultipleWorkflowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the field pairs for a new list item together with the workflow template ids in a
        /// single request, and gets back the error text, new workflow ids and the created item.
        /// Null entries in keyValuePairs produce no element, because IsNullable is false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CombinedListItemAndWorkflowUpload", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CombinedListItemAndWorkflowUpload(string CompanyName, string CompanyGUID, int ApplicationID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] keyValuePairs, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID, out string ErrorMessage, out int[] NewItemIDs, out DataRoomItemInformation newListItem) {
            // Eight inputs in signature order; keyValuePairs is fourth and TemplatePackIDs fifth.
            object[] results = this.Invoke("CombinedListItemAndWorkflowUpload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        keyValuePairs,
                        TemplatePackIDs,
                        TransactionName,
                        UserEmail,
                        CompanyID});
            // The response carries four values: index 0 the flag, 1 the message, 2 the id array, 3
            // the new list item.
            ErrorMessage = ((string)(results[1]));
            NewItemIDs = ((int[])(results[2]));
            // Index 3 is read only by this operation; the cast order must follow the out
            // parameters ErrorMessage, NewItemIDs and newListItem.
            newListItem = ((DataRoomItemInformation)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState and the same eight arguments.
        /// </summary>
        public void CombinedListItemAndWorkflowUploadAsync(string CompanyName, string CompanyGUID, int ApplicationID, FormFieldsKeyValuePairs[] keyValuePairs, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID) {
            this.CombinedListItemAndWorkflowUploadAsync(CompanyName, CompanyGUID, ApplicationID, keyValuePairs, TemplatePackIDs, TransactionName, UserEmail, CompanyID, null);
        }
        
        /// <summary>
        /// The callback for this operation is created on first use and kept for later calls.
        /// </summary>
        public void CombinedListItemAndWorkflowUploadAsync(string CompanyName, string CompanyGUID, int ApplicationID, FormFieldsKeyValuePairs[] keyValuePairs, int[] TemplatePackIDs, string TransactionName, string UserEmail, int CompanyID, object userState) {
            if ((this.CombinedListItemAndWorkflowUploadOperationCompleted == null)) {
                this.CombinedListItemAndWorkflowUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCombinedListItemAndWorkflowUploadOperationCompleted);
            }
            // Queues the combined upload and returns at once; the outcome and all three out values
            // arrive through the completed event.
            this.InvokeAsync("CombinedListItemAndWorkflowUpload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        keyValuePairs,
                        TemplatePackIDs,
                        TransactionName,
                        UserEmail,
                        CompanyID}, this.CombinedListItemAndWorkflowUploadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the four-value Results array to
        /// CombinedListItemAndWorkflowUploadCompletedEventArgs for subscribers to read.
        /// </summary>
        private void OnCombinedListItemAndWorkflowUploadOperationCompleted(object arg) {
            if ((this.CombinedListItemAndWorkflowUploadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CombinedListItemAndWorkflowUploadCompleted(this, new CombinedListItemAndWorkflowUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up one user by email within the given company and returns the service's
        /// UserInformation object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetUserInformation", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserInformation GetUserInformation(string CompanyName, string CompanyGUID, string UserEmail) {
            // The user email is sent third, after the company name and GUID.
            object[] results = this.Invoke("GetUserInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // The only response value is the return value at index 0.
            return ((UserInformation)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for GetUserInformation.
        /// </summary>
        public void GetUserInformationAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            this.GetUserInformationAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <summary>
        /// Creates the shared callback on first use, then starts the lookup without blocking.
        /// </summary>
        public void GetUserInformationAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            if ((this.GetUserInformationOperationCompleted == null)) {
                this.GetUserInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInformationOperationCompleted);
            }
            this.InvokeAsync("GetUserInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.GetUserInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the response in GetUserInformationCompletedEventArgs so the UserInformation is
        /// read from the event.
        /// </summary>
        private void OnGetUserInformationOperationCompleted(object arg) {
            if ((this.GetUserInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInformationCompleted(this, new GetUserInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one document's bytes and title by id. The bytes travel as base64Binary text, so
        /// the XML body is larger than the raw file.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadDocuments", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadDocuments(string CompanyName, string CompanyGUID, string UserEmail, int DocumentID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Title, out string ErrorMessage) {
            // Four inputs; the user email comes before the document id here, unlike the comment
            // operation where the id comes first.
            object[] results = this.Invoke("DownloadDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentID});
            // The decoded bytes are at index 1, then the title at 2 and the error at 3; the bool
            // flag at index 0 is returned last.
            DocumentData = ((byte[])(results[1]));
            Title = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void DownloadDocumentsAsync(string CompanyName, string CompanyGUID, string UserEmail, int DocumentID) {
            this.DownloadDocumentsAsync(CompanyName, CompanyGUID, UserEmail, DocumentID, null);
        }
        
        /// <summary>
        /// Lazily creates the DownloadDocuments callback, then starts the request.
        /// </summary>
        public void DownloadDocumentsAsync(string CompanyName, string CompanyGUID, string UserEmail, int DocumentID, object userState) {
            if ((this.DownloadDocumentsOperationCompleted == null)) {
                this.DownloadDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadDocumentsOperationCompleted);
            }
            // The whole document is buffered in the response before the completed event fires.
            this.InvokeAsync("DownloadDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentID}, this.DownloadDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the byte array, title and message on through DownloadDocumentsCompletedEventArgs
        /// when a subscriber exists.
        /// </summary>
        private void OnDownloadDocumentsOperationCompleted(object arg) {
            if ((this.DownloadDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadDocumentsCompleted(this, new DownloadDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the service's yes or no for the given ewsid; no out values are involved.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/HasPendingVersion", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HasPendingVersion(string CompanyName, string CompanyGUID, int ewsid) {
            // Three inputs in signature order, the int id last.
            object[] results = this.Invoke("HasPendingVersion", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ewsid});
            // Index 0 is the only response slot and holds the returned bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState form of HasPendingVersionAsync.
        /// </summary>
        public void HasPendingVersionAsync(string CompanyName, string CompanyGUID, int ewsid) {
            this.HasPendingVersionAsync(CompanyName, CompanyGUID, ewsid, null);
        }
        
        /// <summary>
        /// Creates the callback once, then starts the request without waiting.
        /// </summary>
        public void HasPendingVersionAsync(string CompanyName, string CompanyGUID, int ewsid, object userState) {
            if ((this.HasPendingVersionOperationCompleted == null)) {
                this.HasPendingVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasPendingVersionOperationCompleted);
            }
            this.InvokeAsync("HasPendingVersion", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ewsid}, this.HasPendingVersionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds HasPendingVersionCompletedEventArgs from the single-value Results array.
        /// </summary>
        private void OnHasPendingVersionOperationCompleted(object arg) {
            if ((this.HasPendingVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HasPendingVersionCompleted(this, new HasPendingVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs and bool result as HasPendingVersion, but a separate operation and
        /// SOAPAction, so the two answers can differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/EnabledPromotePendingButton", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EnabledPromotePendingButton(string CompanyName, string CompanyGUID, int ewsid) {
            // Three values in signature order, with ewsid last.
            object[] results = this.Invoke("EnabledPromotePendingButton", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ewsid});
            // The returned flag is the first and only element of the response array.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void EnabledPromotePendingButtonAsync(string CompanyName, string CompanyGUID, int ewsid) {
            this.EnabledPromotePendingButtonAsync(CompanyName, CompanyGUID, ewsid, null);
        }
        
        /// <summary>
        /// The callback for this operation is created on first use and then reused.
        /// </summary>
        public void EnabledPromotePendingButtonAsync(string CompanyName, string CompanyGUID, int ewsid, object userState) {
            if ((this.EnabledPromotePendingButtonOperationCompleted == null)) {
                this.EnabledPromotePendingButtonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnabledPromotePendingButtonOperationCompleted);
            }
            this.InvokeAsync("EnabledPromotePendingButton", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ewsid}, this.EnabledPromotePendingButtonOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises EnabledPromotePendingButtonCompleted with the response array when a handler is
        /// attached.
        /// </summary>
        private void OnEnabledPromotePendingButtonOperationCompleted(object arg) {
            if ((this.EnabledPromotePendingButtonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnabledPromotePendingButtonCompleted(this, new EnabledPromotePendingButtonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like DownloadDocuments but keyed by EWSId. The second out value is a Link string rather
        /// than a title.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadEWSItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadEWSItem(string CompanyName, string CompanyGUID, string UserEmail, int EWSId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Link, out string ErrorMessage) {
            // Four inputs in signature order, with the id last.
            object[] results = this.Invoke("DownloadEWSItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId});
            // The response array holds the flag, the bytes, the link and the error text in that
            // order, so indexes 1 to 3 follow the out parameters.
            DocumentData = ((byte[])(results[1]));
            Link = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for DownloadEWSItem.
        /// </summary>
        public void DownloadEWSItemAsync(string CompanyName, string CompanyGUID, string UserEmail, int EWSId) {
            this.DownloadEWSItemAsync(CompanyName, CompanyGUID, UserEmail, EWSId, null);
        }
        
        /// <summary>
        /// Creates the DownloadEWSItem callback once, then queues the request.
        /// </summary>
        public void DownloadEWSItemAsync(string CompanyName, string CompanyGUID, string UserEmail, int EWSId, object userState) {
            if ((this.DownloadEWSItemOperationCompleted == null)) {
                this.DownloadEWSItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadEWSItemOperationCompleted);
            }
            this.InvokeAsync("DownloadEWSItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId}, this.DownloadEWSItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the response array to DownloadEWSItemCompletedEventArgs; with no subscriber the
        /// downloaded bytes are discarded.
        /// </summary>
        private void OnDownloadEWSItemOperationCompleted(object arg) {
            if ((this.DownloadEWSItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadEWSItemCompleted(this, new DownloadEWSItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
