namespace SydeNia.GalteniaCTXDataService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="galteniaCTXDataServiceSoap", Namespace="http://rss.galtenia.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataRoomInformation[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BusinessProcessInformation[]))]
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentRetrieveDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentPendingOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentPendingRetrieveDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSupportingDocumentSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback PromotePendingDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemByEWSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingClauseToListItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentRetrieveDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentRetrieveDocument(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, out string WSErrormessage, out int DocumentID) {
            object[] results = this.Invoke("UploadSupportingDocumentRetrieveDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentRetrieveDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID) {
            this.UploadSupportingDocumentRetrieveDocumentAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, WorkflowID, CompanyID, null);
        }
        
        public void UploadSupportingDocumentRetrieveDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, object userState) {
            if ((this.UploadSupportingDocumentRetrieveDocumentOperationCompleted == null)) {
                this.UploadSupportingDocumentRetrieveDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentRetrieveDocumentOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentRetrieveDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID}, this.UploadSupportingDocumentRetrieveDocumentOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentRetrieveDocumentOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentRetrieveDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentRetrieveDocumentCompleted(this, new UploadSupportingDocumentRetrieveDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentPending", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentPending(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocumentPending", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID,
                        listItemID,
                        pendingDocument});
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentPendingAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument) {
            this.UploadSupportingDocumentPendingAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, WorkflowID, CompanyID, listItemID, pendingDocument, null);
        }
        
        public void UploadSupportingDocumentPendingAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument, object userState) {
            if ((this.UploadSupportingDocumentPendingOperationCompleted == null)) {
                this.UploadSupportingDocumentPendingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentPendingOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentPending", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID,
                        listItemID,
                        pendingDocument}, this.UploadSupportingDocumentPendingOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentPendingOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentPendingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentPendingCompleted(this, new UploadSupportingDocumentPendingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentPendingRetrieveDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentPendingRetrieveDocument(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument, out string WSErrormessage, out int DocumentID) {
            object[] results = this.Invoke("UploadSupportingDocumentPendingRetrieveDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID,
                        listItemID,
                        pendingDocument});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentPendingRetrieveDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument) {
            this.UploadSupportingDocumentPendingRetrieveDocumentAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, WorkflowID, CompanyID, listItemID, pendingDocument, null);
        }
        
        public void UploadSupportingDocumentPendingRetrieveDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int WorkflowID, int CompanyID, int listItemID, bool pendingDocument, object userState) {
            if ((this.UploadSupportingDocumentPendingRetrieveDocumentOperationCompleted == null)) {
                this.UploadSupportingDocumentPendingRetrieveDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentPendingRetrieveDocumentOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentPendingRetrieveDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        WorkflowID,
                        CompanyID,
                        listItemID,
                        pendingDocument}, this.UploadSupportingDocumentPendingRetrieveDocumentOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentPendingRetrieveDocumentOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentPendingRetrieveDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentPendingRetrieveDocumentCompleted(this, new UploadSupportingDocumentPendingRetrieveDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SetSupportingDocumentSetting", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetSupportingDocumentSetting(string CompanyName, string CompanyGUID, int DocumentID, string DownloadType, int DMnumber, string DocumentUNCPath) {
            this.Invoke("SetSupportingDocumentSetting", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentID,
                        DownloadType,
                        DMnumber,
                        DocumentUNCPath});
        }
        
        public void SetSupportingDocumentSettingAsync(string CompanyName, string CompanyGUID, int DocumentID, string DownloadType, int DMnumber, string DocumentUNCPath) {
            this.SetSupportingDocumentSettingAsync(CompanyName, CompanyGUID, DocumentID, DownloadType, DMnumber, DocumentUNCPath, null);
        }
        
        public void SetSupportingDocumentSettingAsync(string CompanyName, string CompanyGUID, int DocumentID, string DownloadType, int DMnumber, string DocumentUNCPath, object userState) {
            if ((this.SetSupportingDocumentSettingOperationCompleted == null)) {
                this.SetSupportingDocumentSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSupportingDocumentSettingOperationCompleted);
            }
            this.InvokeAsync("SetSupportingDocumentSetting", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentID,
                        DownloadType,
                        DMnumber,
                        DocumentUNCPath}, this.SetSupportingDocumentSettingOperationCompleted, userState);
        }
        
        private void OnSetSupportingDocumentSettingOperationCompleted(object arg) {
            if ((this.SetSupportingDocumentSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSupportingDocumentSettingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/PromotePendingDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PromotePendingDocument(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, int CompanyID, int EWSID, out string ErrorMessage) {
            object[] results = this.Invoke("PromotePendingDocument", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail,
                        CompanyID,
                        EWSID});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void PromotePendingDocumentAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, int CompanyID, int EWSID) {
            this.PromotePendingDocumentAsync(AdminCompanyName, AdminCompanyGUID, UserEmail, CompanyID, EWSID, null);
        }
        
        public void PromotePendingDocumentAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, int CompanyID, int EWSID, object userState) {
            if ((this.PromotePendingDocumentOperationCompleted == null)) {
                this.PromotePendingDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPromotePendingDocumentOperationCompleted);
            }
            this.InvokeAsync("PromotePendingDocument", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail,
                        CompanyID,
                        EWSID}, this.PromotePendingDocumentOperationCompleted, userState);
        }
        
        private void OnPromotePendingDocumentOperationCompleted(object arg) {
            if ((this.PromotePendingDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PromotePendingDocumentCompleted(this, new PromotePendingDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemByEWSID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemByEWSID(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int EWSID, int CompanyID, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemByEWSIDAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID) {
            this.UploadSupportingDocumentToListItemByEWSIDAsync(CompanyName, CompanyGUID, UserEmail, ItemData, EWSID, CompanyID, null);
        }
        
        public void UploadSupportingDocumentToListItemByEWSIDAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID, object userState) {
            if ((this.UploadSupportingDocumentToListItemByEWSIDOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemByEWSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemByEWSIDOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItemByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID}, this.UploadSupportingDocumentToListItemByEWSIDOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemByEWSIDOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemByEWSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemByEWSIDCompleted(this, new UploadSupportingDocumentToListItemByEWSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemByEWSID_Comment", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemByEWSID_Comment(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int EWSID, int CompanyID, string Comment, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemByEWSID_Comment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID,
                        Comment});
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemByEWSID_CommentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID, string Comment) {
            this.UploadSupportingDocumentToListItemByEWSID_CommentAsync(CompanyName, CompanyGUID, UserEmail, ItemData, EWSID, CompanyID, Comment, null);
        }
        
        public void UploadSupportingDocumentToListItemByEWSID_CommentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID, string Comment, object userState) {
            if ((this.UploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItemByEWSID_Comment", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID,
                        Comment}, this.UploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemByEWSID_CommentOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemByEWSID_CommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemByEWSID_CommentCompleted(this, new UploadSupportingDocumentToListItemByEWSID_CommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemByEWSID_CommentGetsData", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemByEWSID_CommentGetsData(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int EWSID, int CompanyID, string Comment, out string WSErrormessage, out DataRoomItemInformation ListItemID, out DataRoomInformation applicationInformation) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemByEWSID_CommentGetsData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID,
                        Comment});
            WSErrormessage = ((string)(results[1]));
            ListItemID = ((DataRoomItemInformation)(results[2]));
            applicationInformation = ((DataRoomInformation)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemByEWSID_CommentGetsDataAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID, string Comment) {
            this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataAsync(CompanyName, CompanyGUID, UserEmail, ItemData, EWSID, CompanyID, Comment, null);
        }
        
        public void UploadSupportingDocumentToListItemByEWSID_CommentGetsDataAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int EWSID, int CompanyID, string Comment, object userState) {
            if ((this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItemByEWSID_CommentGetsData", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        EWSID,
                        CompanyID,
                        Comment}, this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemByEWSID_CommentGetsDataOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemByEWSID_CommentGetsDataCompleted(this, new UploadSupportingDocumentToListItemByEWSID_CommentGetsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItem(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID) {
            this.UploadSupportingDocumentToListItemAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, null);
        }
        
        public void UploadSupportingDocumentToListItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, object userState) {
            if ((this.UploadSupportingDocumentToListItemOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID}, this.UploadSupportingDocumentToListItemOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemCompleted(this, new UploadSupportingDocumentToListItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingClauseToListItem", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingClauseToListItem(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, int ListItemID, int CompanyID, out string WSErrormessage) {
            object[] results = this.Invoke("UploadSupportingClauseToListItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        ListItemID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingClauseToListItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int ListItemID, int CompanyID) {
            this.UploadSupportingClauseToListItemAsync(CompanyName, CompanyGUID, UserEmail, ItemData, ListItemID, CompanyID, null);
        }
        
        public void UploadSupportingClauseToListItemAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, int ListItemID, int CompanyID, object userState) {
            if ((this.UploadSupportingClauseToListItemOperationCompleted == null)) {
                this.UploadSupportingClauseToListItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingClauseToListItemOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingClauseToListItem", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        ListItemID,
                        CompanyID}, this.UploadSupportingClauseToListItemOperationCompleted, userState);
        }
        
        private void OnUploadSupportingClauseToListItemOperationCompleted(object arg) {
            if ((this.UploadSupportingClauseToListItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingClauseToListItemCompleted(this, new UploadSupportingClauseToListItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemRetrievesDocument", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemRetrievesDocument(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, out string WSErrormessage, out int DocumentID) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemRetrievesDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemRetrievesDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID) {
            this.UploadSupportingDocumentToListItemRetrievesDocumentAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, null);
        }
        
        public void UploadSupportingDocumentToListItemRetrievesDocumentAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, object userState) {
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted == null)) {
                this.UploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted);
            }
            this.InvokeAsync("UploadSupportingDocumentToListItemRetrievesDocument", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID}, this.UploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted, userState);
        }
        
        private void OnUploadSupportingDocumentToListItemRetrievesDocumentOperationCompleted(object arg) {
            if ((this.UploadSupportingDocumentToListItemRetrievesDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadSupportingDocumentToListItemRetrievesDocumentCompleted(this, new UploadSupportingDocumentToListItemRetrievesDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadSupportingDocumentToListItemRetrievesDocumentNoIndex", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadSupportingDocumentToListItemRetrievesDocumentNoIndex(string CompanyName, string CompanyGUID, string UserEmail, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID, out string WSErrormessage, out int DocumentID) {
            object[] results = this.Invoke("UploadSupportingDocumentToListItemRetrievesDocumentNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ItemData,
                        DocumentTitle,
                        ListItemID,
                        CompanyID});
            WSErrormessage = ((string)(results[1]));
            DocumentID = ((int)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void UploadSupportingDocumentToListItemRetrievesDocumentNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, byte[] ItemData, string DocumentTitle, int ListItemID, int CompanyID) {
            this.UploadSupportingDocumentToListItemRetrievesDocumentNoIndexAsync(CompanyName, CompanyGUID, UserEmail, ItemData, DocumentTitle, ListItemID, CompanyID, null);
        }
    }
}
