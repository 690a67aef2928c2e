/*
 * Client-side operations that send SOAP requests to a remote service and return its replies. They
 * cover list-item and task lookups, usage logging, title-override settings, reindex requests, user
 * system messages, feed harvesting, company defaults, clause fields, template packs, routing
 * checks, field moves and claim clause data. Most operations come in four parts. A blocking method
 * packs its arguments into an object array for Invoke and casts the returned array. An Async
 * overload without userState forwards null to a full Async overload, which lazily caches a
 * SendOrPostCallback and calls InvokeAsync. A private handler then unwraps
 * InvokeCompletedEventArgs and raises the public Completed event if it has subscribers. The
 * operation name passed to Invoke and InvokeAsync must match the attributed blocking method,
 * because the base class reads that method's parameters and attributes to build the message.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when an asynchronous ClearChoicesManual call finishes; arg is the
        /// InvokeCompletedEventArgs that the base class built for that call, so the cast below
        /// holds for every callback registered for this operation.
        /// </summary>
        private void OnClearChoicesManualOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any error, so a failure of a
            // fire-and-forget call goes unseen.
            if ((this.ClearChoicesManualCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation flag and user state are forwarded because this
                // operation yields no result values.
                this.ClearChoicesManualCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The SOAP action and both namespaces fix the wire contract; with literal use and wrapped
        /// style the request is one element named after the operation whose children are the
        /// parameters in declaration order, so renaming or reordering parameters changes what the
        /// server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetListItemForEWSID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetListItemForEWSID(string CompanyName, string CompanyGUID, int EWSID) {
            // Invoke blocks until the response arrives and throws on a SOAP fault or transport
            // error, so in those cases no value is returned at all.
            object[] results = this.Invoke("GetListItemForEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            // results[0] is the deserialized return element; it is unboxed straight to int, so the
            // response has to carry an integer value there.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload with null user state, which means handlers cannot tell overlapping
        /// calls of this operation apart by state.
        /// </summary>
        public void GetListItemForEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID) {
            this.GetListItemForEWSIDAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        public void GetListItemForEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            // The delegate is built only on the first asynchronous call and stored, so every later
            // call of this operation reuses the same callback object.
            if ((this.GetListItemForEWSIDOperationCompleted == null)) {
                this.GetListItemForEWSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListItemForEWSIDOperationCompleted);
            }
            // InvokeAsync returns at once; the callback is later posted through the
            // synchronization context captured at this call, so on a UI thread the completion
            // handler runs back on that thread.
            this.InvokeAsync("GetListItemForEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetListItemForEWSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base-class completion callback to the public GetListItemForEWSIDCompleted
        /// event.
        /// </summary>
        private void OnGetListItemForEWSIDOperationCompleted(object arg) {
            if ((this.GetListItemForEWSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed to the operation-specific event args rather than
                // unpacked here.
                this.GetListItemForEWSIDCompleted(this, new GetListItemForEWSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same document/literal wrapped binding as the other operations, with a four-value request
        /// that adds the user's e-mail and a numeric company id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetCurrentUserTaskList", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public GalteniaTask[] GetCurrentUserTaskList(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // The object array order must follow the method's parameter order, because Invoke maps
            // values to request elements by position.
            object[] results = this.Invoke("GetCurrentUserTaskList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID});
            // A reference cast, so a null deserialized result passes through as null instead of
            // throwing; callers should check before iterating.
            return ((GalteniaTask[])(results[0]));
        }
        
        public void GetCurrentUserTaskListAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // Forwards the same four values with null user state.
            this.GetCurrentUserTaskListAsync(CompanyName, CompanyGUID, UserEmail, CompanyID, null);
        }
        
        public void GetCurrentUserTaskListAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, object userState) {
            // Lazily creates the shared completion delegate for this operation on first
            // asynchronous use.
            if ((this.GetCurrentUserTaskListOperationCompleted == null)) {
                this.GetCurrentUserTaskListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentUserTaskListOperationCompleted);
            }
            // The user state supplied here comes back unchanged in the completion args and is the
            // only way to match a reply to its request.
            this.InvokeAsync("GetCurrentUserTaskList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID}, this.GetCurrentUserTaskListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCurrentUserTaskListCompleted only when a handler is attached; the task array
        /// travels inside Results.
        /// </summary>
        private void OnGetCurrentUserTaskListOperationCompleted(object arg) {
            if ((this.GetCurrentUserTaskListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentUserTaskListCompleted(this, new GetCurrentUserTaskListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Wire binding for the usage-reporting call; the operation returns nothing, yet the
        /// blocking form still waits for the server's reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ExternalUsage", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExternalUsage(string source, int ewsID, string CompanyName, string CompanyGUID, string eMail, string afterValue,string custom1, string custom2) {
            // Eight values go out, led by source and ewsID instead of the CompanyName and
            // CompanyGUID pair most operations here start with; the array is untyped, so swapping
            // two string positions compiles but sends values under the wrong element names.
            this.Invoke("ExternalUsage", new object[] {
                        source,
                        ewsID,
                        CompanyName,
                        CompanyGUID,
                        eMail,
                        afterValue,
                        custom1,
                        custom2});
        }
        
        public void ExternalUsageAsync(string source, int ewsID, string CompanyName, string CompanyGUID, string eMail, string afterValue,string custom1,string custom2) {
            // Passes all eight values through unchanged with null user state.
            this.ExternalUsageAsync(source, ewsID, CompanyName, CompanyGUID, eMail, afterValue ,custom1,custom2 , null);
        }
        
        public void ExternalUsageAsync(string source, int ewsID, string CompanyName, string CompanyGUID, string eMail, string afterValue,string custom1, string custom2, object userState) {
            // One cached delegate serves every asynchronous ExternalUsage call on this client
            // instance.
            if ((this.ExternalUsageOperationCompleted == null)) {
                this.ExternalUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExternalUsageOperationCompleted);
            }
            // The argument order here must stay identical to the blocking method's, since both are
            // serialized against that method's parameter list.
            this.InvokeAsync("ExternalUsage", new object[] {
                        source,
                        ewsID,
                        CompanyName,
                        CompanyGUID,
                        eMail,
                        afterValue,
                        custom1,
                        custom2}, this.ExternalUsageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for a void operation: only error, cancellation and state exist to report.
        /// </summary>
        private void OnExternalUsageOperationCompleted(object arg) {
            if ((this.ExternalUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExternalUsageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the title-override flag query keyed by company and application id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UseTitleOverride", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UseTitleOverride(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Three request values: company name, company GUID and the numeric application id.
            object[] results = this.Invoke("UseTitleOverride", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
            // Unboxed directly to bool, so the response must contain a boolean as its first
            // result.
            return ((bool)(results[0]));
        }
        
        public void UseTitleOverrideAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // State-less shortcut to the full asynchronous overload.
            this.UseTitleOverrideAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        public void UseTitleOverrideAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // The completion delegate is created lazily and then kept for reuse.
            if ((this.UseTitleOverrideOperationCompleted == null)) {
                this.UseTitleOverrideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUseTitleOverrideOperationCompleted);
            }
            // Starts the request without blocking; the answer arrives through
            // UseTitleOverrideCompleted.
            this.InvokeAsync("UseTitleOverride", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.UseTitleOverrideOperationCompleted, userState);
        }
        
        private void OnUseTitleOverrideOperationCompleted(object arg) {
            if ((this.UseTitleOverrideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean stays inside Results and is exposed by the typed event args, not
                // read here.
                this.UseTitleOverrideCompleted(this, new UseTitleOverrideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for fetching the title regular-expression text for an application.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/TitleManipulationRegex", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TitleManipulationRegex(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Request carries the same company and application triple as UseTitleOverride.
            object[] results = this.Invoke("TitleManipulationRegex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
            // Casting a null result to string yields null, so callers should not assume a pattern
            // string is present.
            return ((string)(results[0]));
        }
        
        public void TitleManipulationRegexAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Forwards with null user state.
            this.TitleManipulationRegexAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        public void TitleManipulationRegexAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // Caches the completion delegate on first asynchronous call.
            if ((this.TitleManipulationRegexOperationCompleted == null)) {
                this.TitleManipulationRegexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTitleManipulationRegexOperationCompleted);
            }
            this.InvokeAsync("TitleManipulationRegex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.TitleManipulationRegexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion to TitleManipulationRegexCompleted with the raw Results array.
        /// </summary>
        private void OnTitleManipulationRegexOperationCompleted(object arg) {
            if ((this.TitleManipulationRegexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TitleManipulationRegexCompleted(this, new TitleManipulationRegexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the whole-application reindex request; it has no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ReindexApplication", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReindexApplication(string CompanyName, string CompanyGUID, int ApplicationID) {
            // The blocking form ends when the server replies, so it still throws on faults even
            // though nothing is returned.
            this.Invoke("ReindexApplication", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
        }
        
        public void ReindexApplicationAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Forwards with null user state.
            this.ReindexApplicationAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        public void ReindexApplicationAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // Single cached delegate for all asynchronous ReindexApplication calls.
            if ((this.ReindexApplicationOperationCompleted == null)) {
                this.ReindexApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReindexApplicationOperationCompleted);
            }
            // Returns before the server finishes; completion or failure is reported only through
            // ReindexApplicationCompleted.
            this.InvokeAsync("ReindexApplication", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.ReindexApplicationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so only error, cancellation and state are forwarded.
        /// </summary>
        private void OnReindexApplicationOperationCompleted(object arg) {
            if ((this.ReindexApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReindexApplicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for reindexing a chosen set of items within one application.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ReindexAppList", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReindexAppList(string CompanyName, string CompanyGUID, int ApplicationID, int[] ClaimsToIndex) {
            // ClaimsToIndex is sent as a single array parameter and its element order is kept in
            // the request.
            this.Invoke("ReindexAppList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        ClaimsToIndex});
        }
        
        public void ReindexAppListAsync(string CompanyName, string CompanyGUID, int ApplicationID, int[] ClaimsToIndex) {
            // Forwards the array and the other values with null user state.
            this.ReindexAppListAsync(CompanyName, CompanyGUID, ApplicationID, ClaimsToIndex, null);
        }
        
        public void ReindexAppListAsync(string CompanyName, string CompanyGUID, int ApplicationID, int[] ClaimsToIndex, object userState) {
            // Lazily builds the completion delegate for this operation.
            if ((this.ReindexAppListOperationCompleted == null)) {
                this.ReindexAppListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReindexAppListOperationCompleted);
            }
            // The array reference is placed in the argument list as is, not copied here.
            this.InvokeAsync("ReindexAppList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID,
                        ClaimsToIndex}, this.ReindexAppListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only error, cancellation and state since the operation returns nothing.
        /// </summary>
        private void OnReindexAppListOperationCompleted(object arg) {
            if ((this.ReindexAppListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReindexAppListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the reindex request that takes only the company pair and an application id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ReindexFlaggedItems", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReindexFlaggedItems(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Like the other reindex calls, no result is read; faults surface as exceptions from
            // Invoke.
            this.Invoke("ReindexFlaggedItems", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
        }
        
        public void ReindexFlaggedItemsAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Forwards with null user state.
            this.ReindexFlaggedItemsAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        public void ReindexFlaggedItemsAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // The completion delegate is created once per client instance.
            if ((this.ReindexFlaggedItemsOperationCompleted == null)) {
                this.ReindexFlaggedItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReindexFlaggedItemsOperationCompleted);
            }
            this.InvokeAsync("ReindexFlaggedItems", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.ReindexFlaggedItemsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReindexFlaggedItemsCompleted with no result data.
        /// </summary>
        private void OnReindexFlaggedItemsOperationCompleted(object arg) {
            if ((this.ReindexFlaggedItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReindexFlaggedItemsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the message check; besides the boolean return, the response carries two out
        /// values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CheckOfficeSystemToUserMessages", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckOfficeSystemToUserMessages(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, out string Message, out int MessageID) {
            // The request array holds just CompanyName, CompanyGUID, UserEmail and CompanyID.
            object[] results = this.Invoke("CheckOfficeSystemToUserMessages", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID});
            // In the wrapped response the return value comes first and out values follow in
            // declaration order, so Message is index 1 and MessageID index 2; reordering the out
            // parameters would mis-assign them.
            Message = ((string)(results[1]));
            // Unboxed to int, so the response must include a MessageID value even when the boolean
            // result is false.
            MessageID = ((int)(results[2]));
            // The out parameters are assigned before returning, as C# requires for every normal
            // exit path.
            return ((bool)(results[0]));
        }
        
        public void CheckOfficeSystemToUserMessagesAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // Forwards with null user state.
            this.CheckOfficeSystemToUserMessagesAsync(CompanyName, CompanyGUID, UserEmail, CompanyID, null);
        }
        
        /// <summary>
        /// The asynchronous form has no out parameters; Message and MessageID reach the handler
        /// only inside the completion's Results array.
        /// </summary>
        public void CheckOfficeSystemToUserMessagesAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, object userState) {
            if ((this.CheckOfficeSystemToUserMessagesOperationCompleted == null)) {
                this.CheckOfficeSystemToUserMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckOfficeSystemToUserMessagesOperationCompleted);
            }
            // Sends the same four inputs as the blocking form.
            this.InvokeAsync("CheckOfficeSystemToUserMessages", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID}, this.CheckOfficeSystemToUserMessagesOperationCompleted, userState);
        }
        
        private void OnCheckOfficeSystemToUserMessagesOperationCompleted(object arg) {
            if ((this.CheckOfficeSystemToUserMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array, including the two trailing out values, is given to the
                // typed event args.
                this.CheckOfficeSystemToUserMessagesCompleted(this, new CheckOfficeSystemToUserMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for recording that a user read a message; nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/LogSystemMessageRead", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogSystemMessageRead(string CompanyName, string CompanyGUID, string UserEmail, int MessageID) {
            // Sends the company pair, the user's e-mail and the numeric MessageID.
            this.Invoke("LogSystemMessageRead", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        MessageID});
        }
        
        public void LogSystemMessageReadAsync(string CompanyName, string CompanyGUID, string UserEmail, int MessageID) {
            // Forwards with null user state.
            this.LogSystemMessageReadAsync(CompanyName, CompanyGUID, UserEmail, MessageID, null);
        }
        
        public void LogSystemMessageReadAsync(string CompanyName, string CompanyGUID, string UserEmail, int MessageID, object userState) {
            // Lazily creates and caches the completion delegate.
            if ((this.LogSystemMessageReadOperationCompleted == null)) {
                this.LogSystemMessageReadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogSystemMessageReadOperationCompleted);
            }
            this.InvokeAsync("LogSystemMessageRead", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        MessageID}, this.LogSystemMessageReadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void completion: only error, cancellation and state are reported.
        /// </summary>
        private void OnLogSystemMessageReadOperationCompleted(object arg) {
            if ((this.LogSystemMessageReadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogSystemMessageReadCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for the feed harvest request; it takes neither CompanyName nor CompanyGUID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/HarvestClaimsFromFeed", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void HarvestClaimsFromFeed(string FeedURL, int ApplicationID, int CompanyID, string UserEmail, string GUID) {
            // The request is keyed by CompanyID plus a GUID string sent last, after the feed
            // address and application id.
            this.Invoke("HarvestClaimsFromFeed", new object[] {
                        FeedURL,
                        ApplicationID,
                        CompanyID,
                        UserEmail,
                        GUID});
        }
        
        public void HarvestClaimsFromFeedAsync(string FeedURL, int ApplicationID, int CompanyID, string UserEmail, string GUID) {
            // Forwards all five values with null user state.
            this.HarvestClaimsFromFeedAsync(FeedURL, ApplicationID, CompanyID, UserEmail, GUID, null);
        }
        
        public void HarvestClaimsFromFeedAsync(string FeedURL, int ApplicationID, int CompanyID, string UserEmail, string GUID, object userState) {
            // The delegate is built on first use and reused afterwards.
            if ((this.HarvestClaimsFromFeedOperationCompleted == null)) {
                this.HarvestClaimsFromFeedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHarvestClaimsFromFeedOperationCompleted);
            }
            // Returns immediately while the server processes the feed; any failure appears only in
            // the completion args.
            this.InvokeAsync("HarvestClaimsFromFeed", new object[] {
                        FeedURL,
                        ApplicationID,
                        CompanyID,
                        UserEmail,
                        GUID}, this.HarvestClaimsFromFeedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises HarvestClaimsFromFeedCompleted with no result data.
        /// </summary>
        private void OnHarvestClaimsFromFeedOperationCompleted(object arg) {
            if ((this.HarvestClaimsFromFeedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HarvestClaimsFromFeedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for the default company id lookup, which uses a key string and an admin company
        /// id instead of the company name and GUID pair.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetDefaultCompanyID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDefaultCompanyID(string SharedKey, int AdminCompanyID) {
            // Only two values are sent in the request.
            object[] results = this.Invoke("GetDefaultCompanyID", new object[] {
                        SharedKey,
                        AdminCompanyID});
            // The reply must contain an integer in the first result slot, as it is unboxed
            // directly.
            return ((int)(results[0]));
        }
        
        public void GetDefaultCompanyIDAsync(string SharedKey, int AdminCompanyID) {
            // Forwards with null user state.
            this.GetDefaultCompanyIDAsync(SharedKey, AdminCompanyID, null);
        }
        
        public void GetDefaultCompanyIDAsync(string SharedKey, int AdminCompanyID, object userState) {
            // Lazily creates the completion delegate for this lookup.
            if ((this.GetDefaultCompanyIDOperationCompleted == null)) {
                this.GetDefaultCompanyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDefaultCompanyIDOperationCompleted);
            }
            this.InvokeAsync("GetDefaultCompanyID", new object[] {
                        SharedKey,
                        AdminCompanyID}, this.GetDefaultCompanyIDOperationCompleted, userState);
        }
        
        private void OnGetDefaultCompanyIDOperationCompleted(object arg) {
            if ((this.GetDefaultCompanyIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results on so the typed args can expose the integer.
                this.GetDefaultCompanyIDCompleted(this, new GetDefaultCompanyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for a lookup that returns one string directly and two more through out
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetApplicationClauseField", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetApplicationClauseField(string CompanyName, string CompanyGUID, int ApplicationID, out string DocumentTypeField, out string ClauseValue) {
            // Request holds only the company pair and application id; the out values come back in
            // the response.
            object[] results = this.Invoke("GetApplicationClauseField", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
            // Index 1 is the first out parameter and index 2 the second, matching declaration
            // order in the wrapped response.
            DocumentTypeField = ((string)(results[1]));
            ClauseValue = ((string)(results[2]));
            // The directly returned string sits at index 0; any of the three strings may be null
            // after these casts.
            return ((string)(results[0]));
        }
        
        public void GetApplicationClauseFieldAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Forwards with null user state.
            this.GetApplicationClauseFieldAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        /// <summary>
        /// Asynchronous callers receive all three strings only through Results in
        /// GetApplicationClauseFieldCompleted.
        /// </summary>
        public void GetApplicationClauseFieldAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            if ((this.GetApplicationClauseFieldOperationCompleted == null)) {
                this.GetApplicationClauseFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationClauseFieldOperationCompleted);
            }
            this.InvokeAsync("GetApplicationClauseField", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.GetApplicationClauseFieldOperationCompleted, userState);
        }
        
        private void OnGetApplicationClauseFieldOperationCompleted(object arg) {
            if ((this.GetApplicationClauseFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The three-element Results array is handed to the typed event args unchanged.
                this.GetApplicationClauseFieldCompleted(this, new GetApplicationClauseFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for the template pack query that returns an integer array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTemplatePacksForApplication", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetTemplatePacksForApplication(string CompanyName, string CompanyGUID, int ApplicationID) {
            object[] results = this.Invoke("GetTemplatePacksForApplication", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
            // A reference cast, so a null array result comes back as null rather than an empty
            // array.
            return ((int[])(results[0]));
        }
        
        public void GetTemplatePacksForApplicationAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Forwards with null user state.
            this.GetTemplatePacksForApplicationAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        public void GetTemplatePacksForApplicationAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // The completion delegate is created once and reused.
            if ((this.GetTemplatePacksForApplicationOperationCompleted == null)) {
                this.GetTemplatePacksForApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplatePacksForApplicationOperationCompleted);
            }
            this.InvokeAsync("GetTemplatePacksForApplication", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.GetTemplatePacksForApplicationOperationCompleted, userState);
        }
        
        private void OnGetTemplatePacksForApplicationOperationCompleted(object arg) {
            if ((this.GetTemplatePacksForApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplatePacksForApplicationCompleted(this, new GetTemplatePacksForApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for the routing check, the only query here keyed by the company pair alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AdminCompanyHasRouting", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AdminCompanyHasRouting(string CompanyName, string CompanyGUID) {
            object[] results = this.Invoke("AdminCompanyHasRouting", new object[] {
                        CompanyName,
                        CompanyGUID});
            // Unboxed straight to bool from the first result slot.
            return ((bool)(results[0]));
        }
        
        public void AdminCompanyHasRoutingAsync(string CompanyName, string CompanyGUID) {
            // Forwards with null user state.
            this.AdminCompanyHasRoutingAsync(CompanyName, CompanyGUID, null);
        }
        
        public void AdminCompanyHasRoutingAsync(string CompanyName, string CompanyGUID, object userState) {
            // Lazily builds the completion delegate.
            if ((this.AdminCompanyHasRoutingOperationCompleted == null)) {
                this.AdminCompanyHasRoutingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdminCompanyHasRoutingOperationCompleted);
            }
            this.InvokeAsync("AdminCompanyHasRouting", new object[] {
                        CompanyName,
                        CompanyGUID}, this.AdminCompanyHasRoutingOperationCompleted, userState);
        }
        
        private void OnAdminCompanyHasRoutingOperationCompleted(object arg) {
            if ((this.AdminCompanyHasRoutingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean remains in Results for the typed event args.
                this.AdminCompanyHasRoutingCompleted(this, new AdminCompanyHasRoutingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for moving a field into a named section; it has six inputs and no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/MoveFieldToSection", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveFieldToSection(string CompanyName, string CompanyGUID, string UserEmail, int ApplicationID, string DatabaseValue, string SectionName) {
            // DatabaseValue and SectionName are both strings at adjacent positions, so swapping
            // them compiles but sends each under the other's element name.
            this.Invoke("MoveFieldToSection", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ApplicationID,
                        DatabaseValue,
                        SectionName});
        }
        
        public void MoveFieldToSectionAsync(string CompanyName, string CompanyGUID, string UserEmail, int ApplicationID, string DatabaseValue, string SectionName) {
            // Forwards all six values with null user state.
            this.MoveFieldToSectionAsync(CompanyName, CompanyGUID, UserEmail, ApplicationID, DatabaseValue, SectionName, null);
        }
        
        public void MoveFieldToSectionAsync(string CompanyName, string CompanyGUID, string UserEmail, int ApplicationID, string DatabaseValue, string SectionName, object userState) {
            // One cached delegate serves every asynchronous call of this operation.
            if ((this.MoveFieldToSectionOperationCompleted == null)) {
                this.MoveFieldToSectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveFieldToSectionOperationCompleted);
            }
            this.InvokeAsync("MoveFieldToSection", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ApplicationID,
                        DatabaseValue,
                        SectionName}, this.MoveFieldToSectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void completion that forwards only error, cancellation and state.
        /// </summary>
        private void OnMoveFieldToSectionOperationCompleted(object arg) {
            if ((this.MoveFieldToSectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveFieldToSectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for fetching clause data as binary content, with an error text returned through
        /// an out parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClaimClauseData", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetClaimClauseData(string CompanyName, string CompanyGUID, int ClaimID, out string Err) {
            // Only three inputs are sent; Err is produced by the server in the response.
            object[] results = this.Invoke("GetClaimClauseData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // Err is the second result element, following the base64 payload.
            Err = ((string)(results[1]));
            // The cast passes a null payload through as null, so callers should check Err and the
            // array before using the bytes.
            return ((byte[])(results[0]));
        }
    }
}
