#pragma warning disable 1591

namespace SydeNia.GalteniaCTXDataService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;


    /// <remarks/>
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each operation has one completion delegate. It is created on the first async call of
        /// that operation and reused by every later call. Concurrent calls of the same operation
        /// therefore share this delegate, and completions are told apart only by the userState each
        /// call carries.
        /// </summary>
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemPendingOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadEWSItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEWSItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadIWLBasedDocumentLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadImportWorksiteDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback IndexWorksiteDocumentToClaimOperationCompleted;

        /// <remarks/>
        public void UploadSupportingDocumentToListItemRetrievesDocumentNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, object userState) {
            // This is the same lazy caching as for every other operation: the delegate is built
            // here only when the field is still null.
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted);
            }
            // InvokeAsync finds the operation's SOAP metadata by this string. It looks up the
            // synchronous method of that name on this class, which carries the
            // SoapDocumentMethodAttribute. If that method is renamed and this string is not, the
            // code still compiles and fails only when the call is made. The array must list that
            // method's in-parameters in the same order, because values are matched by position,
            // not by the local names used here.
            this.InvokeAsync("UploadSupportingDocumentToListItemRetrievesDocumentNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID}, this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemRetrievesDocumentNoIndexOperationCompleted(object arg) {
            // This runs through the AsyncOperation captured when InvokeAsync was called, so
            // subscribers run on that caller's synchronization context, such as a UI thread. When
            // nobody is subscribed, the result and any error of the call are discarded here.
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexCompleted != null)) {
                // The base class always posts an InvokeCompletedEventArgs to this callback, so the
                // cast holds. A failed or cancelled call still reaches subscribers, carrying Error
                // or Cancelled instead of usable Results.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexCompleted(this, new UploadSupportingDocumentToListItemRetrievesDocumentNoIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemRetrievesDocumentNoIndexC" +
            "onvertToPDF", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDF(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool ConvertToPDF, out string WSErrormessage, out int DocumentID) {
            // Arguments are serialized by position against this method's non-out parameters.
            // Because the binding is Wrapped and Literal, each parameter name becomes the XML
            // element name inside the request wrapper. Reordering this array or renaming a
            // parameter therefore changes what the server receives, and the compiler reports
            // nothing. ItemData travels as base64Binary text, which grows the payload by about a
            // third. For example, a 3,000,000-byte file becomes 4,000,000 characters before the
            // envelope is added.
            object[] results = this.Invoke("UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDF", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        ConvertToPDF});
            // Invoke returns the return value first, then each out parameter in declaration order.
            // Here that makes index 0 the bool, index 1 WSErrormessage and index 2 DocumentID.
            // Adding, removing or reordering out parameters in the signature shifts these indexes.
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool ConvertToPDF) {
            // The shorter overload forwards with a null userState. Calls started this way cannot
            // be matched to a specific caller in the completed handler.
            this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, ConvertToPDF, null);
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool ConvertToPDF, object userState) {
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted);
            }
            // This array must mirror the one in the synchronous method of the same name, including
            // ConvertToPDF in last place. The serializer reads both arrays against that method's
            // parameter list.
            this.InvokeAsync("UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDF", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        ConvertToPDF}, this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFOperationCompleted(object arg) {
            // The check and the raise use the same event field. A handler removed between them on
            // another thread can still be called once.
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFCompleted(this, new UploadSupportingDocumentToListItemRetrievesDocumentNoIndexConvertToPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemPendingRetrievesDocNo" +
            "Index", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemPendingRetrievesDocNoIndex(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions, out string WSErrormessage, out int DocumentID) {
            // pendingDocument and ArchiveOlderVersions are sent as plain booleans in the order
            // shown. Nothing on this side checks how they combine, so any meaning they have
            // together is decided by the server.
            object[] results = this.Invoke("UploadSupportingDocumentToListItemPendingRetrievesDocNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument,
                        ArchiveOlderVersions});
            // The index layout is the same as for the other RetrievesDoc operations: 0 is the
            // return value, 1 is the message and 2 is DocumentID.
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions) {
            this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, pendingDocument, ArchiveOlderVersions, null);
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions, object userState) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted);
            }
            // The arguments are listed in the same order as the synchronous call, with
            // pendingDocument before ArchiveOlderVersions. Swapping the two booleans would still
            // type-check but would send each value under the other's name.
            this.InvokeAsync("UploadSupportingDocumentToListItemPendingRetrievesDocNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument,
                        ArchiveOlderVersions}, this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemPendingRetrievesDocNoIndexOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexCompleted(this, new UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemPendingRetrievesDocNoIn" +
            "dexConvertToPDF", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDF(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions, bool ConvertToPDF, out string WSErrormessage, out int DocumentID) {
            // ConvertToPDF is appended last, after ArchiveOlderVersions, matching its place in the
            // parameter list. Each ConvertToPDF variant differs from its sibling only by this
            // trailing argument and by the operation name. Moving the flag earlier would shift
            // every later element on the wire.
            object[] results = this.Invoke("UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDF", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument,
                        ArchiveOlderVersions,
                        ConvertToPDF});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions, bool ConvertToPDF) {
            this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, pendingDocument, ArchiveOlderVersions, ConvertToPDF, null);
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, bool ArchiveOlderVersions, bool ConvertToPDF, object userState) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted);
            }
            // The ten arguments map one-to-one, in order, onto the synchronous method's
            // in-parameters. ConvertToPDF must stay last.
            this.InvokeAsync("UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDF", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument,
                        ArchiveOlderVersions,
                        ConvertToPDF}, this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFCompleted(this, new UploadSupportingDocumentToListItemPendingRetrievesDocNoIndexConvertToPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemPendingRetrievesDoc", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemPendingRetrievesDoc(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, out string WSErrormessage, out int DocumentID) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemPendingRetrievesDoc", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument) {
            this.UploadSupportingDocumentToListItemPendingRetrievesDocAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, pendingDocument, null);
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingRetrievesDocAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, object userState) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted);
            }
            // This array is identical to the one in UploadSupportingDocumentToListItemPending;
            // only the operation name differs. A copied call that keeps the wrong name string
            // still runs, but it reaches the other operation.
            this.InvokeAsync("UploadSupportingDocumentToListItemPendingRetrievesDoc", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument}, this.UploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemPendingRetrievesDocOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemPendingRetrievesDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemPendingRetrievesDocCompleted(this, new UploadSupportingDocumentToListItemPendingRetrievesDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemPending", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemPending(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemPending", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument});
            // This operation returns only the bool and the message, so results has two entries and
            // nothing is read at index 2. The RetrievesDoc variants above add DocumentID at that
            // index.
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument) {
            this.UploadSupportingDocumentToListItemPendingAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, pendingDocument, null);
        }
        
        /// <remarks/>
        public void UploadSupportingDocumentToListItemPendingAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, bool pendingDocument, object userState) {
            if ((this.UploadSupportingDocumentToListItemPendingOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemPendingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemPendingOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItemPending", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID,
                        pendingDocument}, this.UploadSupportingDocumentToListItemPendingOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemPendingOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemPendingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemPendingCompleted(this, new UploadSupportingDocumentToListItemPendingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadEWSItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadEWSItem(UploadType uploadType, string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int EWSID, int companyID, out string Error) {
            // The last argument goes on the wire as companyID with a lower-case c, because the
            // element name comes from the parameter name. The document-upload operations in this
            // file use CompanyID instead. XML names are case-sensitive, so the two spellings
            // cannot be swapped between operations.
            object[] results = this.Invoke("UploadEWSItem", new object[] {
                        uploadType,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        companyID});
            // Error is read from index 1. A cast to string passes a null element through as null,
            // so a false return does not by itself mean a message is present.
            Error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadEWSItemAsync(UploadType uploadType, string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int companyID) {
            this.UploadEWSItemAsync(uploadType, CompanyName, CompanyGUID, UserEmail, ItemData, EWSID, companyID, null);
        }
        
        /// <remarks/>
        public void UploadEWSItemAsync(UploadType uploadType, string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int companyID, object userState) {
            if ((this.UploadEWSItemOperationCompleted == null)) {
                this.UploadEWSItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadEWSItemOperationCompleted);
            }
            // The base class tracks outstanding async calls by their userState object. Calls that
            // overlap must each pass a distinct userState, or starting the second one throws.
            // CancelAsync targets a call by that same object, so a call started through the
            // shorter overload, which passes null, cannot be singled out for cancellation.
            this.InvokeAsync("UploadEWSItem", new object[] {
                        uploadType,
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        companyID}, this.UploadEWSItemOperationCompleted, userState);
        }
        
        private void OnUploadEWSItemOperationCompleted(object arg) {
            if ((this.UploadEWSItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadEWSItemCompleted(this, new UploadEWSItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UpdateEWSItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateEWSItem(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int EWSID, int companyID, out string Error) {
            // This matches UploadEWSItem without uploadType. The first wire element here is
            // CompanyName, whereas in that operation it is uploadType.
            object[] results = this.Invoke("UpdateEWSItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        companyID});
            // The index layout matches UploadEWSItem: 0 is the bool and 1 is Error.
            Error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateEWSItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int companyID) {
            this.UpdateEWSItemAsync(CompanyName, CompanyGUID, UserEmail, ItemData, EWSID, companyID, null);
        }
        
        /// <remarks/>
        public void UpdateEWSItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int companyID, object userState) {
            if ((this.UpdateEWSItemOperationCompleted == null)) {
                this.UpdateEWSItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEWSItemOperationCompleted);
            }
            this.InvokeAsync("UpdateEWSItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        companyID}, this.UpdateEWSItemOperationCompleted, userState);
        }
        
        private void OnUpdateEWSItemOperationCompleted(object arg) {
            if ((this.UpdateEWSItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEWSItemCompleted(this, new UpdateEWSItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadIWLBasedDocumentLink", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadIWLBasedDocumentLink(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber, out string Error) {
            // UploadImportWorksiteDocument takes exactly the same parameters in the same order.
            // Only the operation name string and the SOAP action decide which of the two server
            // operations runs, so swapping the names would still compile and serialize without
            // complaint.
            object[] results = this.Invoke("UploadIWLBasedDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        indexDoc,
                        DocumentLink,
                        DocumentTitle,
                        DocumentExtension,
                        dRII,
                        CompanyID,
                        DMNumber});
            Error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadIWLBasedDocumentLinkAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber) {
            this.UploadIWLBasedDocumentLinkAsync(CompanyName, CompanyGUID, UserEmail, indexDoc, DocumentLink, DocumentTitle, DocumentExtension, dRII, CompanyID, DMNumber, null);
        }
        
        /// <remarks/>
        public void UploadIWLBasedDocumentLinkAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber, object userState) {
            if ((this.UploadIWLBasedDocumentLinkOperationCompleted == null)) {
                this.UploadIWLBasedDocumentLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadIWLBasedDocumentLinkOperationCompleted);
            }
            // dRII is serialized as a nested XML element from its own public members. Any change
            // to that type's shape changes this request, even though this line stays the same.
            this.InvokeAsync("UploadIWLBasedDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        indexDoc,
                        DocumentLink,
                        DocumentTitle,
                        DocumentExtension,
                        dRII,
                        CompanyID,
                        DMNumber}, this.UploadIWLBasedDocumentLinkOperationCompleted, userState);
        }
        
        private void OnUploadIWLBasedDocumentLinkOperationCompleted(object arg) {
            if ((this.UploadIWLBasedDocumentLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadIWLBasedDocumentLinkCompleted(this, new UploadIWLBasedDocumentLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadImportWorksiteDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadImportWorksiteDocument(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber, out string Error) {
            // The argument list is identical to that of UploadIWLBasedDocumentLink. Keep the two
            // arrays in step with their own signatures independently, since one may change without
            // the other.
            object[] results = this.Invoke("UploadImportWorksiteDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        indexDoc,
                        DocumentLink,
                        DocumentTitle,
                        DocumentExtension,
                        dRII,
                        CompanyID,
                        DMNumber});
            Error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UploadImportWorksiteDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber) {
            this.UploadImportWorksiteDocumentAsync(CompanyName, CompanyGUID, UserEmail, indexDoc, DocumentLink, DocumentTitle, DocumentExtension, dRII, CompanyID, DMNumber, null);
        }
        
        /// <remarks/>
        public void UploadImportWorksiteDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] indexDoc, string DocumentLink, string DocumentTitle, string DocumentExtension, DataRoomItemInformation dRII, int CompanyID, int DMNumber, object userState) {
            if ((this.UploadImportWorksiteDocumentOperationCompleted == null)) {
                this.UploadImportWorksiteDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadImportWorksiteDocumentOperationCompleted);
            }
            this.InvokeAsync("UploadImportWorksiteDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        indexDoc,
                        DocumentLink,
                        DocumentTitle,
                        DocumentExtension,
                        dRII,
                        CompanyID,
                        DMNumber}, this.UploadImportWorksiteDocumentOperationCompleted, userState);
        }
        
        private void OnUploadImportWorksiteDocumentOperationCompleted(object arg) {
            if ((this.UploadImportWorksiteDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadImportWorksiteDocumentCompleted(this, new UploadImportWorksiteDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/IndexWorksiteDocumentToClaim", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IndexWorksiteDocumentToClaim(string CompanyName, string CompanyGUID, int ClaimID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] indexDoc, string DocumentExtension, out string errorMessage) {
            // Here ClaimID sits third, ahead of indexDoc. In the upload operations the identity
            // strings come first and the integer IDs come last. Argument order follows each
            // method's own parameter list, not a convention shared across operations.
            object[] results = this.Invoke("IndexWorksiteDocumentToClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        indexDoc,
                        DocumentExtension});
            // errorMessage comes from index 1, after the bool at index 0, following the single out
            // parameter.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IndexWorksiteDocumentToClaimAsync(string CompanyName, string CompanyGUID, int ClaimID, byte[] indexDoc, string DocumentExtension) {
            this.IndexWorksiteDocumentToClaimAsync(CompanyName, CompanyGUID, ClaimID, indexDoc, DocumentExtension, null);
        }
        
        /// <remarks/>
        public void IndexWorksiteDocumentToClaimAsync(string CompanyName, string CompanyGUID, int ClaimID, byte[] indexDoc, string DocumentExtension, object userState) {
            if ((this.IndexWorksiteDocumentToClaimOperationCompleted == null)) {
                this.IndexWorksiteDocumentToClaimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIndexWorksiteDocumentToClaimOperationCompleted);
            }
            // ClaimID is passed third here as well, matching the synchronous call. The async array
            // must keep that position.
            this.InvokeAsync("IndexWorksiteDocumentToClaim", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID,
                        indexDoc,
                        DocumentExtension}, this.IndexWorksiteDocumentToClaimOperationCompleted, userState);
        }
        
        private void OnIndexWorksiteDocumentToClaimOperationCompleted(object arg) {
            if ((this.IndexWorksiteDocumentToClaimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IndexWorksiteDocumentToClaimCompleted(this, new IndexWorksiteDocumentToClaimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadWebBasedDocumentLink", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadWebBasedDocumentLink(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID, out string Error) {
            // This operation sends no document bytes, only the link, the title and dRII, so there
            // is no base64 payload. Its result layout is the same two-entry form: 0 is the bool
            // and 1 is Error.
            object[] results = this.Invoke("UploadWebBasedDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentLink,
                        DocumentTitle,
                        dRII,
                        CompanyID});
            Error = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}

#pragma warning restore 1591
