/*
 * Wraps fourteen remote SOAP operations as ordinary methods on a SoapHttpClientProtocol subclass.
 * Each operation comes in three pieces. A blocking method passes its arguments to Invoke and
 * unpacks the returned object array into a return value and out parameters. A pair of Async
 * overloads starts the same call through InvokeAsync. A private handler turns the framework's
 * completion arguments into a typed Completed event. Each operation caches its callback delegate
 * in a field on the first asynchronous call and reuses it afterwards, and the blocking and
 * asynchronous forms of an operation send identical argument arrays, so the two must change
 * together.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute binds this method to a document/literal, wrapped SOAP operation. The
        /// request body is one element named after the operation in the service namespace, with one
        /// child element per parameter named exactly as the C# parameter, so renaming a parameter
        /// changes what goes over the wire. The base64Binary mapping on DocumentData means the file
        /// bytes travel as base64 text inside the XML response and are decoded back into a byte
        /// array before the caller sees them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadEWSItem2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadEWSItem2(bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Link, out string ErrorMessage) {
            // Invoke finds the operation description by this name string, serializes the array
            // against the non-out parameters in order, sends the request and blocks until the
            // reply arrives. A SOAP fault from the server surfaces as an exception thrown here,
            // not as a false return. The string must match the method name, and the array must
            // list the inputs in declared order.
            object[] results = this.Invoke("DownloadEWSItem2", new object[] {
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId});
            // The response array holds the return value first, then each out parameter in declared
            // order. Here index 0 is the success flag, 1 the document bytes, 2 the link and 3 the
            // error text. The out values are unpacked ahead of the return statement because C#
            // requires every out parameter to be assigned before the method exits.
            DocumentData = ((byte[])(results[1]));
            Link = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This overload starts the call with no user state. The result arrives only through the
        /// DownloadEWSItem2Completed event, never as a return value.
        /// </summary>
        public void DownloadEWSItem2Async(bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId) {
            this.DownloadEWSItem2Async(PDFConvert, CompanyName, CompanyGUID, UserEmail, EWSId, null);
        }
        
        /// <summary>
        /// userState is handed back untouched on the completion event, so a caller can match a
        /// result to its request. The framework tracks outstanding calls by this object, so several
        /// simultaneous calls should each pass a distinct state.
        /// </summary>
        public void DownloadEWSItem2Async(bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, object userState) {
            // The SendOrPostCallback is built on the first asynchronous call and kept in this
            // field, so every later call reuses the same delegate instead of allocating a new one.
            if ((this.DownloadEWSItem2OperationCompleted == null)) {
                this.DownloadEWSItem2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadEWSItem2OperationCompleted);
            }
            // InvokeAsync sends the same argument array as the blocking method and returns at
            // once. When the reply or an error arrives, the cached callback is posted through the
            // synchronization context captured at this call, so a call started on a UI thread
            // raises its completion event back on that thread.
            this.InvokeAsync("DownloadEWSItem2", new object[] {
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId}, this.DownloadEWSItem2OperationCompleted, userState);
        }
        
        /// <summary>
        /// This completion handler for the asynchronous path receives the framework's
        /// InvokeCompletedEventArgs as a plain object and repackages it as the typed event
        /// arguments for this operation.
        /// </summary>
        private void OnDownloadEWSItem2OperationCompleted(object arg) {
            // With no subscribers the outcome is simply dropped. The response array, any error and
            // the cancel flag are discarded without being raised anywhere.
            if ((this.DownloadEWSItem2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is passed on with the same layout as in the blocking call,
                // so index 0 is still the success flag. Any transport or SOAP failure is carried
                // in Error instead of being thrown.
                this.DownloadEWSItem2Completed(this, new DownloadEWSItem2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation has the same shape as DownloadEWSItem2, with one extra leading flag,
        /// usePendingFirst. That flag stays first in the parameter list and in both argument arrays
        /// below, which keeps the element order of the wrapped request consistent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadEWSItem3", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadEWSItem3(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Link, out string ErrorMessage) {
            // Six arguments go out. The response layout is unchanged from DownloadEWSItem2: the
            // success flag at index 0, then the bytes, the link and the error text.
            object[] results = this.Invoke("DownloadEWSItem3", new object[] {
                        usePendingFirst,
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId});
            DocumentData = ((byte[])(results[1]));
            Link = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This overload starts DownloadEWSItem3 without user state. Completion is reported only by
        /// DownloadEWSItem3Completed.
        /// </summary>
        public void DownloadEWSItem3Async(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId) {
            this.DownloadEWSItem3Async(usePendingFirst, PDFConvert, CompanyName, CompanyGUID, UserEmail, EWSId, null);
        }
        
        public void DownloadEWSItem3Async(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, object userState) {
            // The callback for DownloadEWSItem3 is created lazily on first use and reused by every
            // later asynchronous call to this operation.
            if ((this.DownloadEWSItem3OperationCompleted == null)) {
                this.DownloadEWSItem3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadEWSItem3OperationCompleted);
            }
            // The arguments are listed in the same order as in the blocking DownloadEWSItem3,
            // because both calls are serialized against one operation description.
            this.InvokeAsync("DownloadEWSItem3", new object[] {
                        usePendingFirst,
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId}, this.DownloadEWSItem3OperationCompleted, userState);
        }
        
        private void OnDownloadEWSItem3OperationCompleted(object arg) {
            if ((this.DownloadEWSItem3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome is wrapped in DownloadEWSItem3CompletedEventArgs. Error and
                // Cancelled are passed along so subscribers can tell a failed or cancelled call
                // from a completed one.
                this.DownloadEWSItem3Completed(this, new DownloadEWSItem3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation takes the same six inputs as DownloadEWSItem3 but returns one more out
        /// value, AllowAutomate, placed after the error text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadEWSItemAutomateCheck", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadEWSItemAutomateCheck(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Link, out string ErrorMessage, out bool AllowAutomate) {
            object[] results = this.Invoke("DownloadEWSItemAutomateCheck", new object[] {
                        usePendingFirst,
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId});
            // The response has five elements. Index 0 maps to the success flag, 1 to DocumentData,
            // 2 to Link, 3 to ErrorMessage and 4 to AllowAutomate. Adding or reordering out
            // parameters in the signature shifts these indices.
            DocumentData = ((byte[])(results[1]));
            Link = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            // AllowAutomate is a value type, so it is unboxed from the response array. The string
            // and byte array entries are instead cast as references.
            AllowAutomate = ((bool)(results[4]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This overload starts the call without user state. The outcome, including AllowAutomate,
        /// is reported through DownloadEWSItemAutomateCheckCompleted.
        /// </summary>
        public void DownloadEWSItemAutomateCheckAsync(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId) {
            this.DownloadEWSItemAutomateCheckAsync(usePendingFirst, PDFConvert, CompanyName, CompanyGUID, UserEmail, EWSId, null);
        }
        
        public void DownloadEWSItemAutomateCheckAsync(bool usePendingFirst, bool PDFConvert, string CompanyName, string CompanyGUID, string UserEmail, int EWSId, object userState) {
            // The callback is created on the first asynchronous call and stored for reuse, as with
            // the other operations.
            if ((this.DownloadEWSItemAutomateCheckOperationCompleted == null)) {
                this.DownloadEWSItemAutomateCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadEWSItemAutomateCheckOperationCompleted);
            }
            // The argument order here must stay identical to the blocking
            // DownloadEWSItemAutomateCheck, with usePendingFirst first and EWSId last.
            this.InvokeAsync("DownloadEWSItemAutomateCheck", new object[] {
                        usePendingFirst,
                        PDFConvert,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId}, this.DownloadEWSItemAutomateCheckOperationCompleted, userState);
        }
        
        private void OnDownloadEWSItemAutomateCheckOperationCompleted(object arg) {
            if ((this.DownloadEWSItemAutomateCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The full five-element Results array is handed to the typed event arguments, so
                // asynchronous callers see the same index layout as the blocking call.
                this.DownloadEWSItemAutomateCheckCompleted(this, new DownloadEWSItemAutomateCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only a boolean comes back, and the operation has no out parameters. ClientID and
        /// ClientSecret are sent as string elements inside the SOAP body, alongside the company,
        /// the user email and Action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ValidateAPIAccess", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateAPIAccess(string CompanyName, string CompanyGUID, string ClientID, string ClientSecret, string UserEmail, string Action) {
            object[] results = this.Invoke("ValidateAPIAccess", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClientID,
                        ClientSecret,
                        UserEmail,
                        Action});
            // The boolean is unboxed from the first and only element, so the result is exactly the
            // flag the server returns for this combination of inputs.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This overload starts the check without user state. The result arrives on
        /// ValidateAPIAccessCompleted.
        /// </summary>
        public void ValidateAPIAccessAsync(string CompanyName, string CompanyGUID, string ClientID, string ClientSecret, string UserEmail, string Action) {
            this.ValidateAPIAccessAsync(CompanyName, CompanyGUID, ClientID, ClientSecret, UserEmail, Action, null);
        }
        
        public void ValidateAPIAccessAsync(string CompanyName, string CompanyGUID, string ClientID, string ClientSecret, string UserEmail, string Action, object userState) {
            // The delegate for this operation is built once and then reused by every later
            // asynchronous check.
            if ((this.ValidateAPIAccessOperationCompleted == null)) {
                this.ValidateAPIAccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateAPIAccessOperationCompleted);
            }
            // The same six strings go out in the same order as the blocking ValidateAPIAccess.
            this.InvokeAsync("ValidateAPIAccess", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClientID,
                        ClientSecret,
                        UserEmail,
                        Action}, this.ValidateAPIAccessOperationCompleted, userState);
        }
        
        private void OnValidateAPIAccessOperationCompleted(object arg) {
            if ((this.ValidateAPIAccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array passed on holds the single boolean at index 0.
                this.ValidateAPIAccessCompleted(this, new ValidateAPIAccessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns nothing. The call still waits for the server's reply, but nothing
        /// is read from it, so a failure reaches the caller only as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/WriteToExceptionEventLog", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WriteToExceptionEventLog(string CompanyName, string CompanyGUID, string UserEmail, string Message, string StackTrace, string EventSource) {
            // The object array returned by Invoke is ignored, because the operation has neither a
            // return value nor out parameters.
            this.Invoke("WriteToExceptionEventLog", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        Message,
                        StackTrace,
                        EventSource});
        }
        
        /// <summary>
        /// This overload starts the log call without user state. Completion, including any failure,
        /// is signalled by WriteToExceptionEventLogCompleted.
        /// </summary>
        public void WriteToExceptionEventLogAsync(string CompanyName, string CompanyGUID, string UserEmail, string Message, string StackTrace, string EventSource) {
            this.WriteToExceptionEventLogAsync(CompanyName, CompanyGUID, UserEmail, Message, StackTrace, EventSource, null);
        }
        
        public void WriteToExceptionEventLogAsync(string CompanyName, string CompanyGUID, string UserEmail, string Message, string StackTrace, string EventSource, object userState) {
            // The callback is created once and reused by every later asynchronous log call.
            if ((this.WriteToExceptionEventLogOperationCompleted == null)) {
                this.WriteToExceptionEventLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteToExceptionEventLogOperationCompleted);
            }
            this.InvokeAsync("WriteToExceptionEventLog", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        Message,
                        StackTrace,
                        EventSource}, this.WriteToExceptionEventLogOperationCompleted, userState);
        }
        
        private void OnWriteToExceptionEventLogOperationCompleted(object arg) {
            if ((this.WriteToExceptionEventLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An operation with no result has nothing for typed event arguments to expose, so
                // the plain AsyncCompletedEventArgs is used, carrying only the error, the cancel
                // flag and the user state.
                this.WriteToExceptionEventLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute maps the response value itself as base64Binary, so the clause
        /// document comes back as the method's return value rather than as an out parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadClaimClause", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] DownloadClaimClause(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID) {
            object[] results = this.Invoke("DownloadClaimClause", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClaimID});
            // With no out parameters, the returned bytes sit at index 0. A null entry reaches the
            // caller as a null array, since casting null to byte[] succeeds.
            return ((byte[])(results[0]));
        }
        
        public void DownloadClaimClauseAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID) {
            // This overload starts the download without user state. The bytes arrive through
            // DownloadClaimClauseCompleted.
            this.DownloadClaimClauseAsync(CompanyName, CompanyGUID, UserEmail, ClaimID, null);
        }
        
        public void DownloadClaimClauseAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClaimID, object userState) {
            if ((this.DownloadClaimClauseOperationCompleted == null)) {
                this.DownloadClaimClauseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadClaimClauseOperationCompleted);
            }
            // ClaimID is sent last, matching its position in the blocking DownloadClaimClause.
            this.InvokeAsync("DownloadClaimClause", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClaimID}, this.DownloadClaimClauseOperationCompleted, userState);
        }
        
        private void OnDownloadClaimClauseOperationCompleted(object arg) {
            if ((this.DownloadClaimClauseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The bytes sit at index 0 of the Results array passed into the typed event
                // arguments.
                this.DownloadClaimClauseCompleted(this, new DownloadClaimClauseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation takes no PDF or pending flags. It returns the most out values of any
        /// operation here, adding DocumentTitle and DocumentExtension after the error text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadEWSItemWithDetails", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DownloadEWSItemWithDetails(string CompanyName, string CompanyGUID, string UserEmail, int EWSId, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] out byte[] DocumentData, out string Link, out string ErrorMessage, out string DocumentTitle, out string DocumentExtension) {
            object[] results = this.Invoke("DownloadEWSItemWithDetails", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId});
            // The response has six elements: 0 is the success flag, 1 the bytes, 2 the link, 3 the
            // error text, 4 the title and 5 the extension. All four strings are cast by reference,
            // so each can be null.
            DocumentData = ((byte[])(results[1]));
            Link = ((string)(results[2]));
            ErrorMessage = ((string)(results[3]));
            DocumentTitle = ((string)(results[4]));
            DocumentExtension = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        public void DownloadEWSItemWithDetailsAsync(string CompanyName, string CompanyGUID, string UserEmail, int EWSId) {
            // This overload starts the call without user state. The result is reported through
            // DownloadEWSItemWithDetailsCompleted.
            this.DownloadEWSItemWithDetailsAsync(CompanyName, CompanyGUID, UserEmail, EWSId, null);
        }
        
        public void DownloadEWSItemWithDetailsAsync(string CompanyName, string CompanyGUID, string UserEmail, int EWSId, object userState) {
            if ((this.DownloadEWSItemWithDetailsOperationCompleted == null)) {
                this.DownloadEWSItemWithDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadEWSItemWithDetailsOperationCompleted);
            }
            // Four inputs are sent, in the same order as the blocking DownloadEWSItemWithDetails.
            this.InvokeAsync("DownloadEWSItemWithDetails", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        EWSId}, this.DownloadEWSItemWithDetailsOperationCompleted, userState);
        }
        
        private void OnDownloadEWSItemWithDetailsOperationCompleted(object arg) {
            if ((this.DownloadEWSItemWithDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The six-element Results array is passed on unchanged for the typed event
                // arguments to read.
                this.DownloadEWSItemWithDetailsCompleted(this, new DownloadEWSItemWithDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlArrayItem attributes on the return value, on sqlParams and on FacetResults map
        /// each array to a wrapper element whose items are declared non-nullable. The search
        /// criteria travel as an array of FormFieldsKeyValuePairs serialized into XML elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/PerformSearch", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomItemInformation[] PerformSearch(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out LuceneFacetResult[] FacetResults) {
            // Seven arguments are sent in declared order. The out parameter FacetResults is not
            // part of the request.
            object[] results = this.Invoke("PerformSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        sqlParams,
                        CompanyID,
                        ApplicationID,
                        SearchArchived});
            // The facet array is read from index 1 and the item array from index 0. Both are cast
            // directly, so a null entry reaches the caller as null rather than as an empty array.
            FacetResults = ((LuceneFacetResult[])(results[1]));
            return ((DataRoomItemInformation[])(results[0]));
        }
        
        public void PerformSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived) {
            // This overload starts the search without user state. Items and facets arrive together
            // through PerformSearchCompleted.
            this.PerformSearchAsync(CompanyName, CompanyGUID, UserEmail, sqlParams, CompanyID, ApplicationID, SearchArchived, null);
        }
        
        public void PerformSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived, object userState) {
            if ((this.PerformSearchOperationCompleted == null)) {
                this.PerformSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPerformSearchOperationCompleted);
            }
            // The argument array mirrors the blocking PerformSearch exactly, including the
            // SearchArchived flag in last position.
            this.InvokeAsync("PerformSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        sqlParams,
                        CompanyID,
                        ApplicationID,
                        SearchArchived}, this.PerformSearchOperationCompleted, userState);
        }
        
        private void OnPerformSearchOperationCompleted(object arg) {
            if ((this.PerformSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array passed on keeps the items at index 0 and the facets at index
                // 1.
                this.PerformSearchCompleted(this, new PerformSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation has the same parameters, attributes and response layout as PerformSearch;
        /// only the operation name and the SOAP action differ. A change to one signature is not
        /// carried over to the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/PerformLuceneSearch", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomItemInformation[] PerformLuceneSearch(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out LuceneFacetResult[] FacetResults) {
            // The same seven arguments as PerformSearch are sent, under the PerformLuceneSearch
            // operation name.
            object[] results = this.Invoke("PerformLuceneSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        sqlParams,
                        CompanyID,
                        ApplicationID,
                        SearchArchived});
            // The facets are at index 1 and the items at index 0, the same layout as
            // PerformSearch.
            FacetResults = ((LuceneFacetResult[])(results[1]));
            return ((DataRoomItemInformation[])(results[0]));
        }
        
        public void PerformLuceneSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived) {
            // This overload starts the search without user state. The result is raised on
            // PerformLuceneSearchCompleted.
            this.PerformLuceneSearchAsync(CompanyName, CompanyGUID, UserEmail, sqlParams, CompanyID, ApplicationID, SearchArchived, null);
        }
        
        public void PerformLuceneSearchAsync(string CompanyName, string CompanyGUID, string UserEmail, FormFieldsKeyValuePairs[] sqlParams, int CompanyID, int ApplicationID, bool SearchArchived, object userState) {
            if ((this.PerformLuceneSearchOperationCompleted == null)) {
                this.PerformLuceneSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPerformLuceneSearchOperationCompleted);
            }
            // The argument order must match the blocking PerformLuceneSearch.
            this.InvokeAsync("PerformLuceneSearch", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        sqlParams,
                        CompanyID,
                        ApplicationID,
                        SearchArchived}, this.PerformLuceneSearchOperationCompleted, userState);
        }
        
        private void OnPerformLuceneSearchOperationCompleted(object arg) {
            if ((this.PerformLuceneSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event arguments receive the same two-element layout as the blocking
                // call.
                this.PerformLuceneSearchCompleted(this, new PerformLuceneSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation returns nothing. It takes a list item id and the ArchiveStatus flag, and
        /// the same method sends either value of that flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ArchiveItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ArchiveItem(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID, bool ArchiveStatus) {
            // The reply carries nothing to read, so the result of Invoke is discarded.
            this.Invoke("ArchiveItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ListItemID,
                        ArchiveStatus});
        }
        
        public void ArchiveItemAsync(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID, bool ArchiveStatus) {
            // This overload starts the call without user state. Completion is signalled by
            // ArchiveItemCompleted.
            this.ArchiveItemAsync(CompanyName, CompanyGUID, UserEmail, ListItemID, ArchiveStatus, null);
        }
        
        public void ArchiveItemAsync(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID, bool ArchiveStatus, object userState) {
            if ((this.ArchiveItemOperationCompleted == null)) {
                this.ArchiveItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnArchiveItemOperationCompleted);
            }
            // ListItemID and ArchiveStatus are sent last, in that order, as in the blocking call.
            this.InvokeAsync("ArchiveItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ListItemID,
                        ArchiveStatus}, this.ArchiveItemOperationCompleted, userState);
        }
        
        private void OnArchiveItemOperationCompleted(object arg) {
            if ((this.ArchiveItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Nothing beyond the error, the cancel flag and the user state is reported,
                // because the operation returns nothing.
                this.ArchiveItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns nothing. It takes only the item id and has the same shape as
        /// ArchiveItem without the status flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/RestoreItemOnly", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestoreItemOnly(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID) {
            this.Invoke("RestoreItemOnly", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ListItemID});
        }
        
        public void RestoreItemOnlyAsync(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID) {
            // This overload starts the call without user state. Completion is signalled by
            // RestoreItemOnlyCompleted.
            this.RestoreItemOnlyAsync(CompanyName, CompanyGUID, UserEmail, ListItemID, null);
        }
        
        public void RestoreItemOnlyAsync(string CompanyName, string CompanyGUID, string UserEmail, int ListItemID, object userState) {
            if ((this.RestoreItemOnlyOperationCompleted == null)) {
                this.RestoreItemOnlyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestoreItemOnlyOperationCompleted);
            }
            // Four inputs are sent in the same order as the blocking RestoreItemOnly.
            this.InvokeAsync("RestoreItemOnly", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ListItemID}, this.RestoreItemOnlyOperationCompleted, userState);
        }
        
        private void OnRestoreItemOnlyOperationCompleted(object arg) {
            if ((this.RestoreItemOnlyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because there is no result to expose.
                this.RestoreItemOnlyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns an array of NameIDPair and reports problems through the
        /// WSErrormessage out string rather than a boolean, so callers have only the array and that
        /// text to judge the outcome.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAutomationTemplates", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public NameIDPair[] GetAutomationTemplates(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, out string WSErrormessage) {
            object[] results = this.Invoke("GetAutomationTemplates", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID});
            // The error text is at index 1 and the array at index 0.
            WSErrormessage = ((string)(results[1]));
            return ((NameIDPair[])(results[0]));
        }
        
        public void GetAutomationTemplatesAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID) {
            // This overload starts the request without user state. The templates arrive through
            // GetAutomationTemplatesCompleted.
            this.GetAutomationTemplatesAsync(CompanyName, CompanyGUID, UserEmail, CompanyID, null);
        }
        
        public void GetAutomationTemplatesAsync(string CompanyName, string CompanyGUID, string UserEmail, int CompanyID, object userState) {
            if ((this.GetAutomationTemplatesOperationCompleted == null)) {
                this.GetAutomationTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAutomationTemplatesOperationCompleted);
            }
            // CompanyID is sent last, matching its position in the blocking
            // GetAutomationTemplates.
            this.InvokeAsync("GetAutomationTemplates", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        CompanyID}, this.GetAutomationTemplatesOperationCompleted, userState);
        }
        
        private void OnGetAutomationTemplatesOperationCompleted(object arg) {
            if ((this.GetAutomationTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array passed on keeps the template array at index 0 and the error
                // text at index 1.
                this.GetAutomationTemplatesCompleted(this, new GetAutomationTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This upload returns nothing. contents goes out as base64 text, so the whole file must
        /// already be in the byte array, and it grows by a third in transit; for example, 3,000,000
        /// bytes become 4,000,000 base64 characters.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadVersionToDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UploadVersionToDocument(string CompanyName, string CompanyGUID, int EWSID, int VersionNum, string FileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] contents) {
            // This is the only operation here that sends no UserEmail. The request carries the
            // company, the two ids, the file name and the contents.
            this.Invoke("UploadVersionToDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        VersionNum,
                        FileName,
                        contents});
        }
        
        public void UploadVersionToDocumentAsync(string CompanyName, string CompanyGUID, int EWSID, int VersionNum, string FileName, byte[] contents) {
            // This overload starts the upload without user state. Completion is signalled by
            // UploadVersionToDocumentCompleted.
            this.UploadVersionToDocumentAsync(CompanyName, CompanyGUID, EWSID, VersionNum, FileName, contents, null);
        }
        
        public void UploadVersionToDocumentAsync(string CompanyName, string CompanyGUID, int EWSID, int VersionNum, string FileName, byte[] contents, object userState) {
            if ((this.UploadVersionToDocumentOperationCompleted == null)) {
                this.UploadVersionToDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadVersionToDocumentOperationCompleted);
            }
            // The argument order, ending with FileName and contents, must stay identical to the
            // blocking UploadVersionToDocument.
            this.InvokeAsync("UploadVersionToDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID,
                        VersionNum,
                        FileName,
                        contents}, this.UploadVersionToDocumentOperationCompleted, userState);
        }
        
        private void OnUploadVersionToDocumentOperationCompleted(object arg) {
            if ((this.UploadVersionToDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed upload shows up only in Error, because no result is returned.
                this.UploadVersionToDocumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The document bytes are sent as base64 together with a title and the workflow and company
        /// ids. Success comes back as a boolean, and any server message comes back through
        /// WSErrormessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocument(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID});
            // The message is at index 1 and the success flag at index 0; both come back together
            // whether or not the upload succeeded.
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID) {
            // This overload starts the upload without user state. The result is raised on
            // UploadSupportingDocumentCompleted.
            this.UploadSupportingDocumentAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, WorkflowID, CompanyID, null);
        }
        
        public void UploadSupportingDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, object userState) {
            if ((this.UploadSupportingDocumentOperationCompleted == null)) {
                this.UploadSupportingDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentOperationCompleted);
            }
            // ItemData sits fourth in the array, between UserEmail and DocumentTitle, the same
            // position as in the blocking call.
            this.InvokeAsync("UploadSupportingDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID}, this.UploadSupportingDocumentOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The two-element Results array, holding the flag and the message, is passed to
                // the typed event arguments.
                this.UploadSupportingDocumentCompleted(this, new UploadSupportingDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
