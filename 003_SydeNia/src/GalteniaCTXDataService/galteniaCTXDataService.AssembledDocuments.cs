/*
 * Works as a SOAP client for remote web methods that look up matter, application and template
 * information and that fetch, list, check or rename assembled documents. Each remote method has
 * three entry points: a blocking call, a short async overload and a full async overload. The
 * blocking call hands its arguments to the base class Invoke and casts the returned object array.
 * The short overload forwards with a null user state, and the full overload creates a completion
 * callback on first use and starts InvokeAsync. When an async call ends, the base class calls the
 * matching private completion method, which wraps the outcome in a typed event argument and raises
 * the public Completed event.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when the async call bound to this handler ends. arg is the InvokeCompletedEventArgs
        /// built by the base class, holding the result array, any error, the cancelled flag and the
        /// caller's user state.
        /// </summary>
        private void OnGetUpdatedMatterItemInformationOperationCompleted(object arg) {
            // With no subscribers, the outcome, including any error, is dropped. The check runs at
            // completion time, so a handler attached after the call started still receives the
            // result.
            if ((this.GetUpdatedMatterItemInformationCompleted != null)) {
                // The cast is needed because SendOrPostCallback hands its state over as a plain
                // object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. The typed
                // argument object exists so that subscribers can read the result as its declared
                // type rather than as an object array.
                this.GetUpdatedMatterItemInformationCompleted(this, new GetUpdatedMatterItemInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetApplicationPseudonym", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetApplicationPseudonym(string CompanyName, string CompanyGUID, int userID, bool plural) {
            // The string must equal this method's own name, because Invoke looks the method up by
            // that name on the client type to read its SOAP settings. The array must follow the
            // parameter order. In the wrapped request the parameter names become the XML element
            // names, so renaming either breaks the call.
            object[] results = this.Invoke("GetApplicationPseudonym", new object[] {
                        CompanyName,
                        CompanyGUID,
                        userID,
                        plural});
            // In a wrapped response the return value sits at index 0. If the response holds no
            // such element, the cast yields null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetApplicationPseudonymAsync(string CompanyName, string CompanyGUID, int userID, bool plural) {
            // With a null user state, a subscriber cannot use UserState to tell overlapping calls
            // of this method apart.
            this.GetApplicationPseudonymAsync(CompanyName, CompanyGUID, userID, plural, null);
        }
        
        /// <remarks/>
        public void GetApplicationPseudonymAsync(string CompanyName, string CompanyGUID, int userID, bool plural, object userState) {
            // The delegate is built on the first async call and reused afterwards, so every later
            // call of this method completes through the same handler.
            if ((this.GetApplicationPseudonymOperationCompleted == null)) {
                this.GetApplicationPseudonymOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationPseudonymOperationCompleted);
            }
            // Returns at once while the request runs in the background. Completion is posted back
            // through the synchronization context that was current when the call started. A
            // non-null userState must differ from every user state already in flight, or the base
            // class rejects the call.
            this.InvokeAsync("GetApplicationPseudonym", new object[] {
                        CompanyName,
                        CompanyGUID,
                        userID,
                        plural}, this.GetApplicationPseudonymOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the pseudonym lookup. Its event argument class wraps the result
        /// array so that subscribers get the string without casting.
        /// </summary>
        private void OnGetApplicationPseudonymOperationCompleted(object arg) {
            // Skipping the wrapper when nobody listens avoids building an argument object that no
            // one would read.
            if ((this.GetApplicationPseudonymCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plural flag and the other inputs are not echoed back. Only UserState can
                // link this result to the request that produced it.
                this.GetApplicationPseudonymCompleted(this, new GetApplicationPseudonymCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetApplicationName", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetApplicationName(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Three arguments in this order. ApplicationID is sent as an integer element, so
            // changing its C# type also changes the request the service receives.
            object[] results = this.Invoke("GetApplicationName", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID});
            // The name string comes back as element 0. It can be null when the service sends no
            // value, so callers should test for null before using it.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetApplicationNameAsync(string CompanyName, string CompanyGUID, int ApplicationID) {
            // Same forwarding pattern as the other short overloads: a null user state, then the
            // full overload.
            this.GetApplicationNameAsync(CompanyName, CompanyGUID, ApplicationID, null);
        }
        
        /// <remarks/>
        public void GetApplicationNameAsync(string CompanyName, string CompanyGUID, int ApplicationID, object userState) {
            // Built once per client instance. Concurrent name lookups share this one callback, and
            // each call keeps its own user state.
            if ((this.GetApplicationNameOperationCompleted == null)) {
                this.GetApplicationNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationNameOperationCompleted);
            }
            // The argument array must match the blocking overload in order and count, because both
            // overloads reach the same SOAP method by name.
            this.InvokeAsync("GetApplicationName", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ApplicationID}, this.GetApplicationNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion data of a name lookup into GetApplicationNameCompletedEventArgs
        /// for the public event.
        /// </summary>
        private void OnGetApplicationNameOperationCompleted(object arg) {
            if ((this.GetApplicationNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An error from the service or the network arrives in invokeArgs.Error instead of
                // being thrown on this thread.
                this.GetApplicationNameCompleted(this, new GetApplicationNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/ListRunningMattersForDataRoomItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public MatterInformation[] ListRunningMattersForDataRoomItem(string CompanyName, string CompanyGUID, int dataRoomItemID) {
            // The response holds an XML array that the serializer turns into MatterInformation
            // objects. The attribute on the return marks the array items as non-nullable elements.
            object[] results = this.Invoke("ListRunningMattersForDataRoomItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        dataRoomItemID});
            // An empty array element gives an empty array. If the response has no array element at
            // all, results[0] is null, so callers should handle both cases before looping.
            return ((MatterInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListRunningMattersForDataRoomItemAsync(string CompanyName, string CompanyGUID, int dataRoomItemID) {
            // dataRoomItemID keeps its position as the third value, matching the blocking call.
            this.ListRunningMattersForDataRoomItemAsync(CompanyName, CompanyGUID, dataRoomItemID, null);
        }
        
        /// <remarks/>
        public void ListRunningMattersForDataRoomItemAsync(string CompanyName, string CompanyGUID, int dataRoomItemID, object userState) {
            // The callback field is per remote method, so this one does not interfere with
            // callbacks of the other operations.
            if ((this.ListRunningMattersForDataRoomItemOperationCompleted == null)) {
                this.ListRunningMattersForDataRoomItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListRunningMattersForDataRoomItemOperationCompleted);
            }
            // The same method name string as the blocking call sends the same SOAP action, and the
            // result arrives through the completion handler below.
            this.InvokeAsync("ListRunningMattersForDataRoomItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        dataRoomItemID}, this.ListRunningMattersForDataRoomItemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the list of running matters to subscribers. The array inside Results has the
        /// same shape the blocking call returns.
        /// </summary>
        private void OnListRunningMattersForDataRoomItemOperationCompleted(object arg) {
            if ((this.ListRunningMattersForDataRoomItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is passed through, so subscribers should test it and Error before
                // reading the result.
                this.ListRunningMattersForDataRoomItemCompleted(this, new ListRunningMattersForDataRoomItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetMatterInformation", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MatterInformation GetMatterInformation(string CompanyName, string CompanyGUID, int MatterID) {
            // Unlike the list call above, this returns a single MatterInformation, which is
            // deserialized from one wrapped response element.
            object[] results = this.Invoke("GetMatterInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        MatterID});
            // Null comes back when the response carries no matter element. A missing matter
            // therefore shows up as null rather than as an exception here.
            return ((MatterInformation)(results[0]));
        }
        
        /// <remarks/>
        public void GetMatterInformationAsync(string CompanyName, string CompanyGUID, int MatterID) {
            // Forwards MatterID and a null user state to the full overload.
            this.GetMatterInformationAsync(CompanyName, CompanyGUID, MatterID, null);
        }
        
        /// <remarks/>
        public void GetMatterInformationAsync(string CompanyName, string CompanyGUID, int MatterID, object userState) {
            // Created on the first call only. Later calls skip the allocation because the field is
            // no longer null.
            if ((this.GetMatterInformationOperationCompleted == null)) {
                this.GetMatterInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMatterInformationOperationCompleted);
            }
            // The call returns before the service answers. Reading a result right after this line
            // would see nothing yet.
            this.InvokeAsync("GetMatterInformation", new object[] {
                        CompanyName,
                        CompanyGUID,
                        MatterID}, this.GetMatterInformationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the single-matter result for the GetMatterInformationCompleted event.
        /// </summary>
        private void OnGetMatterInformationOperationCompleted(object arg) {
            if ((this.GetMatterInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapper receives the whole result array, and the matter is taken from index
                // 0 of that array.
                this.GetMatterInformationCompleted(this, new GetMatterInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClaimTemplatePackDocumentsWithLanguage", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AssemblyTemplate[] GetClaimTemplatePackDocumentsWithLanguage(string CompanyName, string CompanyGUID, int ClaimID, string userEmail) {
            // Differs from GetClaimTemplatePackDocuments only by the trailing userEmail argument
            // and a separate SOAP action. Its position as the fourth element must stay fixed.
            object[] results = this.Invoke("GetClaimTemplatePackDocumentsWithLanguage", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        userEmail});
            // The cast to AssemblyTemplate[] succeeds because the serializer already built the
            // typed array from the XML items.
            return ((AssemblyTemplate[])(results[0]));
        }
        
        /// <remarks/>
        public void GetClaimTemplatePackDocumentsWithLanguageAsync(string CompanyName, string CompanyGUID, int ClaimID, string userEmail) {
            // The email is passed along unchanged, and the user state is left null.
            this.GetClaimTemplatePackDocumentsWithLanguageAsync(CompanyName, CompanyGUID, ClaimID, userEmail, null);
        }
        
        /// <remarks/>
        public void GetClaimTemplatePackDocumentsWithLanguageAsync(string CompanyName, string CompanyGUID, int ClaimID, string userEmail, object userState) {
            // Each operation needs its own callback so that completion reaches the matching typed
            // event.
            if ((this.GetClaimTemplatePackDocumentsWithLanguageOperationCompleted == null)) {
                this.GetClaimTemplatePackDocumentsWithLanguageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClaimTemplatePackDocumentsWithLanguageOperationCompleted);
            }
            // The four values go in the same order as in the blocking call, ending with userEmail.
            this.InvokeAsync("GetClaimTemplatePackDocumentsWithLanguage", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        userEmail}, this.GetClaimTemplatePackDocumentsWithLanguageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the template list of the email-aware variant through its own event, separate
        /// from the variant without an email.
        /// </summary>
        private void OnGetClaimTemplatePackDocumentsWithLanguageOperationCompleted(object arg) {
            if ((this.GetClaimTemplatePackDocumentsWithLanguageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers to GetClaimTemplatePackDocumentsCompleted do not receive results of
                // this variant, because each event is raised only by its own handler.
                this.GetClaimTemplatePackDocumentsWithLanguageCompleted(this, new GetClaimTemplatePackDocumentsWithLanguageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClaimTemplatePackDocuments", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AssemblyTemplate[] GetClaimTemplatePackDocuments(string CompanyName, string CompanyGUID, int ClaimID) {
            // The three-argument variant: it has no email, and it maps to its own SOAP action.
            object[] results = this.Invoke("GetClaimTemplatePackDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // The array can be empty or null, depending on whether the response contains the array
            // element.
            return ((AssemblyTemplate[])(results[0]));
        }
        
        /// <remarks/>
        public void GetClaimTemplatePackDocumentsAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            // Same forwarding as the other overloads, with ClaimID as the only identifier beyond
            // the company values.
            this.GetClaimTemplatePackDocumentsAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <remarks/>
        public void GetClaimTemplatePackDocumentsAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            // The callback is lazily bound here, as for every other operation in this class.
            if ((this.GetClaimTemplatePackDocumentsOperationCompleted == null)) {
                this.GetClaimTemplatePackDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClaimTemplatePackDocumentsOperationCompleted);
            }
            // The method name string selects the SOAP action, so it must stay identical to the
            // blocking method's name.
            this.InvokeAsync("GetClaimTemplatePackDocuments", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.GetClaimTemplatePackDocumentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts completion data into the event argument type for the template pack list without
        /// email.
        /// </summary>
        private void OnGetClaimTemplatePackDocumentsOperationCompleted(object arg) {
            if ((this.GetClaimTemplatePackDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled come first for subscribers, because a failed call leaves no
                // usable result.
                this.GetClaimTemplatePackDocumentsCompleted(this, new GetClaimTemplatePackDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentsForClaim", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AssembledDocument[] GetAssembledDocumentsForClaim(string CompanyName, string CompanyGUID, int ClaimID) {
            // Returns AssembledDocument items for a claim. Items are not nullable per the return
            // attribute.
            object[] results = this.Invoke("GetAssembledDocumentsForClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // Index 0 holds the array, and this operation has no out values.
            return ((AssembledDocument[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentsForClaimAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            // A null user state is fine when only one such call runs at a time.
            this.GetAssembledDocumentsForClaimAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentsForClaimAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            // Binds the completion method on first use.
            if ((this.GetAssembledDocumentsForClaimOperationCompleted == null)) {
                this.GetAssembledDocumentsForClaimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentsForClaimOperationCompleted);
            }
            // The claim ID travels as the third element, matching the blocking overload.
            this.InvokeAsync("GetAssembledDocumentsForClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.GetAssembledDocumentsForClaimOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAssembledDocumentsForClaimCompleted with the document array wrapped inside the
        /// event argument.
        /// </summary>
        private void OnGetAssembledDocumentsForClaimOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentsForClaimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The same raw Results array goes into the typed wrapper, and no copying or
                // filtering happens here.
                this.GetAssembledDocumentsForClaimCompleted(this, new GetAssembledDocumentsForClaimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadAllClaimDocumentsAssembledFiltered", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AssembledDocument[] DownloadAllClaimDocumentsAssembledFiltered(string CompanyName, string CompanyGUID, int ClaimID, int[] TemplatesTemplatePackIDList) {
            // TemplatesTemplatePackIDList is sent as an XML array of integers in the fourth
            // position. This is the only operation here that takes an array argument.
            object[] results = this.Invoke("DownloadAllClaimDocumentsAssembledFiltered", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        TemplatesTemplatePackIDList});
            // Same result shape as the unfiltered variant below, an array of AssembledDocument.
            return ((AssembledDocument[])(results[0]));
        }
        
        /// <remarks/>
        public void DownloadAllClaimDocumentsAssembledFilteredAsync(string CompanyName, string CompanyGUID, int ClaimID, int[] TemplatesTemplatePackIDList) {
            // The integer array reference is forwarded as is, so changes made to it before the
            // request is serialized would be sent.
            this.DownloadAllClaimDocumentsAssembledFilteredAsync(CompanyName, CompanyGUID, ClaimID, TemplatesTemplatePackIDList, null);
        }
        
        /// <remarks/>
        public void DownloadAllClaimDocumentsAssembledFilteredAsync(string CompanyName, string CompanyGUID, int ClaimID, int[] TemplatesTemplatePackIDList, object userState) {
            // Created lazily, then reused by every filtered download made through this instance.
            if ((this.DownloadAllClaimDocumentsAssembledFilteredOperationCompleted == null)) {
                this.DownloadAllClaimDocumentsAssembledFilteredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadAllClaimDocumentsAssembledFilteredOperationCompleted);
            }
            // The array stays the last argument before the callback and user state.
            this.InvokeAsync("DownloadAllClaimDocumentsAssembledFiltered", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        TemplatesTemplatePackIDList}, this.DownloadAllClaimDocumentsAssembledFilteredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the filtered download outcome to its own event, apart from the unfiltered
        /// variant.
        /// </summary>
        private void OnDownloadAllClaimDocumentsAssembledFilteredOperationCompleted(object arg) {
            if ((this.DownloadAllClaimDocumentsAssembledFilteredCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event argument gives subscribers the array of assembled documents from index
                // 0 of Results.
                this.DownloadAllClaimDocumentsAssembledFilteredCompleted(this, new DownloadAllClaimDocumentsAssembledFilteredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DownloadAllClaimDocumentsAssembled", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public AssembledDocument[] DownloadAllClaimDocumentsAssembled(string CompanyName, string CompanyGUID, int ClaimID) {
            // The unfiltered counterpart of the call above, taking only the company values and
            // ClaimID.
            object[] results = this.Invoke("DownloadAllClaimDocumentsAssembled", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // An empty claim can give an empty array, and callers should also allow for null.
            return ((AssembledDocument[])(results[0]));
        }
        
        /// <remarks/>
        public void DownloadAllClaimDocumentsAssembledAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            // Forwards with a null user state.
            this.DownloadAllClaimDocumentsAssembledAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <remarks/>
        public void DownloadAllClaimDocumentsAssembledAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            // First-use creation of the completion delegate for this operation.
            if ((this.DownloadAllClaimDocumentsAssembledOperationCompleted == null)) {
                this.DownloadAllClaimDocumentsAssembledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadAllClaimDocumentsAssembledOperationCompleted);
            }
            // Starts the background request, and the handler below runs when it ends.
            this.InvokeAsync("DownloadAllClaimDocumentsAssembled", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.DownloadAllClaimDocumentsAssembledOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results for DownloadAllClaimDocumentsAssembledCompleted.
        /// </summary>
        private void OnDownloadAllClaimDocumentsAssembledOperationCompleted(object arg) {
            if ((this.DownloadAllClaimDocumentsAssembledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Any transport or SOAP fault is carried in Error instead of being thrown.
                this.DownloadAllClaimDocumentsAssembledCompleted(this, new DownloadAllClaimDocumentsAssembledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DocumentIsSigned", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DocumentIsSigned(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, string UserEmail, int CompanyID) {
            // Six arguments, the most of any call here. EwsID comes before ClaimID and CompanyID
            // is last, and swapping two of the integers would still compile but send wrong values.
            object[] results = this.Invoke("DocumentIsSigned", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        UserEmail,
                        CompanyID});
            // The value comes back boxed in the object array, and the cast unboxes it to bool.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void DocumentIsSignedAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, string UserEmail, int CompanyID) {
            // All six values keep their order, and the user state is null.
            this.DocumentIsSignedAsync(CompanyName, CompanyGUID, EwsID, ClaimID, UserEmail, CompanyID, null);
        }
        
        /// <remarks/>
        public void DocumentIsSignedAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, string UserEmail, int CompanyID, object userState) {
            // Lazily binds the completion method for this operation.
            if ((this.DocumentIsSignedOperationCompleted == null)) {
                this.DocumentIsSignedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDocumentIsSignedOperationCompleted);
            }
            // The argument order must match the blocking call exactly, because both build the same
            // request.
            this.InvokeAsync("DocumentIsSigned", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        UserEmail,
                        CompanyID}, this.DocumentIsSignedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the boolean outcome for DocumentIsSignedCompleted.
        /// </summary>
        private void OnDocumentIsSignedOperationCompleted(object arg) {
            if ((this.DocumentIsSignedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers read the flag through the typed argument after checking Error and
                // Cancelled.
                this.DocumentIsSignedCompleted(this, new DocumentIsSignedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/RenameDocumentsToTitle", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameDocumentsToTitle(string CompanyName, string CompanyGUID, int ListItemID) {
            // The service returns no value, so the result array is ignored. A fault still surfaces
            // as an exception thrown from Invoke.
            this.Invoke("RenameDocumentsToTitle", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListItemID});
        }
        
        /// <remarks/>
        public void RenameDocumentsToTitleAsync(string CompanyName, string CompanyGUID, int ListItemID) {
            // Forwards ListItemID with a null user state.
            this.RenameDocumentsToTitleAsync(CompanyName, CompanyGUID, ListItemID, null);
        }
        
        /// <remarks/>
        public void RenameDocumentsToTitleAsync(string CompanyName, string CompanyGUID, int ListItemID, object userState) {
            // Created once per instance, as for the other operations.
            if ((this.RenameDocumentsToTitleOperationCompleted == null)) {
                this.RenameDocumentsToTitleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameDocumentsToTitleOperationCompleted);
            }
            // With no return value, completion only tells whether the rename failed or was
            // cancelled.
            this.InvokeAsync("RenameDocumentsToTitle", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListItemID}, this.RenameDocumentsToTitleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses the plain AsyncCompletedEventArgs because there is no result to wrap.
        /// </summary>
        private void OnRenameDocumentsToTitleOperationCompleted(object arg) {
            if ((this.RenameDocumentsToTitleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is left out on purpose, so subscribers get only Error,
                // Cancelled and UserState.
                this.RenameDocumentsToTitleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentByEwsIDLogDownload", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocumentByEwsIDLogDownload(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf, string UserEmail, out string Title) {
            // Besides the document bytes, the response carries an out value. Invoke returns it
            // after the return value in the result array.
            object[] results = this.Invoke("GetAssembledDocumentByEwsIDLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        IsPdf,
                        UserEmail});
            // Out values follow the return value in order. For example, a response holding the
            // bytes and then the title yields results[0] as the byte array and results[1] as the
            // title.
            Title = ((string)(results[1]));
            // The content travels as base64 text and is decoded into this byte array. IsPdf is
            // only sent to the service, which decides what those bytes contain.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentByEwsIDLogDownloadAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf, string UserEmail) {
            // The async form has no out parameter, so the title arrives with the bytes in the
            // completion event.
            this.GetAssembledDocumentByEwsIDLogDownloadAsync(CompanyName, CompanyGUID, EwsID, ClaimID, IsPdf, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentByEwsIDLogDownloadAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf, string UserEmail, object userState) {
            // Binds the completion method on first use.
            if ((this.GetAssembledDocumentByEwsIDLogDownloadOperationCompleted == null)) {
                this.GetAssembledDocumentByEwsIDLogDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentByEwsIDLogDownloadOperationCompleted);
            }
            // UserEmail comes last, the only difference from the GetAssembledDocumentByEwsID
            // request.
            this.InvokeAsync("GetAssembledDocumentByEwsIDLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        IsPdf,
                        UserEmail}, this.GetAssembledDocumentByEwsIDLogDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps both values, the bytes and the title, from Results for subscribers.
        /// </summary>
        private void OnGetAssembledDocumentByEwsIDLogDownloadOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentByEwsIDLogDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is handed over, so the title at index 1 stays available
                // to the wrapper.
                this.GetAssembledDocumentByEwsIDLogDownloadCompleted(this, new GetAssembledDocumentByEwsIDLogDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentByEwsID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocumentByEwsID(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf, out string Title) {
            // The same request as the LogDownload variant but without UserEmail, and it maps to a
            // separate SOAP action.
            object[] results = this.Invoke("GetAssembledDocumentByEwsID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        IsPdf});
            // Title is assigned from index 1 before the bytes are returned. It can be null when
            // the service sends no title.
            Title = ((string)(results[1]));
            // The decoded document bytes from index 0.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentByEwsIDAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf) {
            // Forwards the five values with a null user state.
            this.GetAssembledDocumentByEwsIDAsync(CompanyName, CompanyGUID, EwsID, ClaimID, IsPdf, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentByEwsIDAsync(string CompanyName, string CompanyGUID, int EwsID, int ClaimID, bool IsPdf, object userState) {
            // Created lazily and kept for reuse by this instance.
            if ((this.GetAssembledDocumentByEwsIDOperationCompleted == null)) {
                this.GetAssembledDocumentByEwsIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentByEwsIDOperationCompleted);
            }
            // IsPdf stays the fifth element, matching the blocking call.
            this.InvokeAsync("GetAssembledDocumentByEwsID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EwsID,
                        ClaimID,
                        IsPdf}, this.GetAssembledDocumentByEwsIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the bytes and title for GetAssembledDocumentByEwsIDCompleted.
        /// </summary>
        private void OnGetAssembledDocumentByEwsIDOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentByEwsIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState pass through unchanged.
                this.GetAssembledDocumentByEwsIDCompleted(this, new GetAssembledDocumentByEwsIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocumentLogDownload", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocumentLogDownload(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail, out string Title) {
            // Looks up the document by DocumentId instead of by EwsID, and also sends UserEmail.
            object[] results = this.Invoke("GetAssembledDocumentLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId,
                        UserEmail});
            // Reads the title from the second slot of the result array, since it is an out value.
            Title = ((string)(results[1]));
            // Returns the decoded bytes from the first slot.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentLogDownloadAsync(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail) {
            // Forwards DocumentId and UserEmail with a null user state.
            this.GetAssembledDocumentLogDownloadAsync(CompanyName, CompanyGUID, DocumentId, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentLogDownloadAsync(string CompanyName, string CompanyGUID, int DocumentId, string UserEmail, object userState) {
            // Binds the completion method on first use.
            if ((this.GetAssembledDocumentLogDownloadOperationCompleted == null)) {
                this.GetAssembledDocumentLogDownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentLogDownloadOperationCompleted);
            }
            // Starts the background call, and the handler below runs when it ends.
            this.InvokeAsync("GetAssembledDocumentLogDownload", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId,
                        UserEmail}, this.GetAssembledDocumentLogDownloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes both response values on through the typed event argument.
        /// </summary>
        private void OnGetAssembledDocumentLogDownloadOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentLogDownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed call leaves Error set, so subscribers should check it before reading
                // the bytes.
                this.GetAssembledDocumentLogDownloadCompleted(this, new GetAssembledDocumentLogDownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetAssembledDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAssembledDocument(string CompanyName, string CompanyGUID, int DocumentId, out string Title) {
            // The shortest document fetch: three arguments, returning the bytes plus the title out
            // value.
            object[] results = this.Invoke("GetAssembledDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId});
            // The out value is assigned first, then the bytes are returned.
            Title = ((string)(results[1]));
            // The base64 element in the response has already been decoded into bytes at this
            // point.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAssembledDocumentAsync(string CompanyName, string CompanyGUID, int DocumentId) {
            // Forwards DocumentId with a null user state.
            this.GetAssembledDocumentAsync(CompanyName, CompanyGUID, DocumentId, null);
        }
        
        /// <remarks/>
        public void GetAssembledDocumentAsync(string CompanyName, string CompanyGUID, int DocumentId, object userState) {
            // First-use creation of the completion delegate for this operation.
            if ((this.GetAssembledDocumentOperationCompleted == null)) {
                this.GetAssembledDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAssembledDocumentOperationCompleted);
            }
            // Same three values and order as the blocking call.
            this.InvokeAsync("GetAssembledDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentId}, this.GetAssembledDocumentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAssembledDocumentCompleted with the bytes and title wrapped together.
        /// </summary>
        private void OnGetAssembledDocumentOperationCompleted(object arg) {
            if ((this.GetAssembledDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The same results array used by the blocking call feeds this wrapper, so both
                // paths expose the same data.
                this.GetAssembledDocumentCompleted(this, new GetAssembledDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
