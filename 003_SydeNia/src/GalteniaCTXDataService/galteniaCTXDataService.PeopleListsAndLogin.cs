namespace SydeNia.GalteniaCTXDataService {
    using System.Data;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Creates a link to a Web-Based Document based on the link. Uploads the document to our storage server and associated it with a Data Room.
        /// </summary>
        /// <remarks/>
        public void UploadWebBasedDocumentLinkAsync(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID) {
            // Passes a null userState. CancelAsync cannot single out a call started this way, and
            // handlers receive null as UserState.
            this.UploadWebBasedDocumentLinkAsync(CompanyName, CompanyGUID, UserEmail, DocumentLink, DocumentTitle, dRII, CompanyID, null);
        }
        
        /// <summary>
        /// Creates a link to a Web-Based Document based on the link. Uploads the document to our storage server and associated it with a Data Room.
        /// </summary>
        /// <remarks/>
        public void UploadWebBasedDocumentLinkAsync(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID, object userState) {
            // The callback delegate is built on first use and reused by every later asynchronous
            // call of this method on the same instance.
            if ((this.UploadWebBasedDocumentLinkOperationCompleted == null)) {
                this.UploadWebBasedDocumentLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadWebBasedDocumentLinkOperationCompleted);
            }
            // The string is the web method name. Invoke and InvokeAsync use it to find the proxy
            // method of that name and read the SOAP action and parameter layout from its
            // attributes. It must match a member of this class exactly, and the array must list
            // the arguments in that member's signature order.
            this.InvokeAsync("UploadWebBasedDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentLink,
                        DocumentTitle,
                        dRII,
                        CompanyID}, this.UploadWebBasedDocumentLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the synchronization context captured when InvokeAsync started. When the
        /// call began on a Windows Forms UI thread, handlers run on that thread and may touch
        /// controls.
        /// </summary>
        private void OnUploadWebBasedDocumentLinkOperationCompleted(object arg) {
            // With no handler attached, the result and any error from this call are dropped
            // without notice.
            if ((this.UploadWebBasedDocumentLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array passes to the event args unchanged, and the typed result
                // properties index into it. An error or cancellation travels in the args rather
                // than being thrown here.
                this.UploadWebBasedDocumentLinkCompleted(this, new UploadWebBasedDocumentLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates a link to a Web-Based Document based on the link. Uploads the document to our storage server and associated it with a Data Room.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/UploadWebBasedDocumentLinkNoIndex", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadWebBasedDocumentLinkNoIndex(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID, out string Error) {
            // Blocks the calling thread until the response arrives. A server fault comes back as a
            // SoapException; the Error out value carries only what a successful response contains.
            object[] results = this.Invoke("UploadWebBasedDocumentLinkNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentLink,
                        DocumentTitle,
                        dRII,
                        CompanyID});
            // In wrapped style, results[0] holds the return value and out parameters follow in
            // declaration order, so Error sits at index 1.
            Error = ((string)(results[1]));
            // Unboxing cast to bool; a response element of another type makes this throw
            // InvalidCastException.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Creates a link to a Web-Based Document based on the link. Uploads the document to our storage server and associated it with a Data Room.
        /// </summary>
        /// <remarks/>
        public void UploadWebBasedDocumentLinkNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID) {
            // Same as the overload below with a null userState, so concurrent calls made this way
            // cannot be told apart in the completed handler.
            this.UploadWebBasedDocumentLinkNoIndexAsync(CompanyName, CompanyGUID, UserEmail, DocumentLink, DocumentTitle, dRII, CompanyID, null);
        }
        
        /// <summary>
        /// Creates a link to a Web-Based Document based on the link. Uploads the document to our storage server and associated it with a Data Room.
        /// </summary>
        /// <remarks/>
        public void UploadWebBasedDocumentLinkNoIndexAsync(string CompanyName, string CompanyGUID, string UserEmail, string DocumentLink, string DocumentTitle, DataRoomItemInformation dRII, int CompanyID, object userState) {
            // Built once per proxy instance; later calls share this delegate.
            if ((this.UploadWebBasedDocumentLinkNoIndexOperationCompleted == null)) {
                this.UploadWebBasedDocumentLinkNoIndexOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadWebBasedDocumentLinkNoIndexOperationCompleted);
            }
            // The argument order must match UploadWebBasedDocumentLinkNoIndex exactly, because
            // both paths serialize by position against that method's parameters.
            this.InvokeAsync("UploadWebBasedDocumentLinkNoIndex", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        DocumentLink,
                        DocumentTitle,
                        dRII,
                        CompanyID}, this.UploadWebBasedDocumentLinkNoIndexOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on the captured synchronization context after the response, a fault or a
        /// cancellation.
        /// </summary>
        private void OnUploadWebBasedDocumentLinkNoIndexOperationCompleted(object arg) {
            // Unsubscribed means the outcome, including the Error out value and any exception, is
            // discarded.
            if ((this.UploadWebBasedDocumentLinkNoIndexCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args read the bool at Results[0] and the Error string at Results[1],
                // the same layout as the synchronous call.
                this.UploadWebBasedDocumentLinkNoIndexCompleted(this, new UploadWebBasedDocumentLinkNoIndexCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array of UserInformation data corresponding to this administrators company.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetPeopleForAdminCompany", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public UserInformation[] GetPeopleForAdminCompany(string CompanyName, string CompanyGUID) {
            // Only the company name and GUID are sent. The service decides which users belong to
            // that company.
            object[] results = this.Invoke("GetPeopleForAdminCompany", new object[] {
                        CompanyName,
                        CompanyGUID});
            // Array items are declared non-nullable for serialization, so the items in the
            // response carry no nil entries. Callers still decide what to do with an empty array.
            return ((UserInformation[])(results[0]));
        }
        
        /// <summary>
        /// Returns an array of UserInformation data corresponding to this administrators company.
        /// </summary>
        /// <remarks/>
        public void GetPeopleForAdminCompanyAsync(string CompanyName, string CompanyGUID) {
            // Null userState; see the comment on the overload below.
            this.GetPeopleForAdminCompanyAsync(CompanyName, CompanyGUID, null);
        }
        
        /// <summary>
        /// Returns an array of UserInformation data corresponding to this administrators company.
        /// </summary>
        /// <remarks/>
        public void GetPeopleForAdminCompanyAsync(string CompanyName, string CompanyGUID, object userState) {
            // Lazily created delegate, shared by all GetPeopleForAdminCompanyAsync calls on this
            // instance.
            if ((this.GetPeopleForAdminCompanyOperationCompleted == null)) {
                this.GetPeopleForAdminCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPeopleForAdminCompanyOperationCompleted);
            }
            // A non-null userState is the key CancelAsync uses and comes back in the completed
            // args, so keep it distinct among calls still pending.
            this.InvokeAsync("GetPeopleForAdminCompany", new object[] {
                        CompanyName,
                        CompanyGUID}, this.GetPeopleForAdminCompanyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context that started the call.
        /// </summary>
        private void OnGetPeopleForAdminCompanyOperationCompleted(object arg) {
            // Without a subscriber the user array is lost.
            if ((this.GetPeopleForAdminCompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPeopleForAdminCompanyCompleted(this, new GetPeopleForAdminCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Gets a OneTimeGuid based on the email of a user on this companies account - used where users outside of Galtenia
        ///         CTX may want to vote to approve a sent document.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetOneTimeUserGuid", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOneTimeUserGuid(string CompanyName, string CompanyGUID, string UserEmail) {
            // Three string arguments in signature order; swapping CompanyGUID and UserEmail would
            // still compile but send the wrong values.
            object[] results = this.Invoke("GetOneTimeUserGuid", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // The GUID comes back as a string, not a System.Guid. Callers parse it if they need a
            // Guid.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Gets a OneTimeGuid based on the email of a user on this companies account - used where users outside of Galtenia
        ///         CTX may want to vote to approve a sent document.
        /// </summary>
        /// <remarks/>
        public void GetOneTimeUserGuidAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            // Null userState.
            this.GetOneTimeUserGuidAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <summary>
        /// Gets a OneTimeGuid based on the email of a user on this companies account - used where users outside of Galtenia
        ///         CTX may want to vote to approve a sent document.
        /// </summary>
        /// <remarks/>
        public void GetOneTimeUserGuidAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            // Delegate cached after the first asynchronous call.
            if ((this.GetOneTimeUserGuidOperationCompleted == null)) {
                this.GetOneTimeUserGuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOneTimeUserGuidOperationCompleted);
            }
            this.InvokeAsync("GetOneTimeUserGuid", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.GetOneTimeUserGuidOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetOneTimeUserGuidAsync; the string result is read from
        /// Results[0] by the event args.
        /// </summary>
        private void OnGetOneTimeUserGuidOperationCompleted(object arg) {
            // Nothing is raised when no handler is attached.
            if ((this.GetOneTimeUserGuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOneTimeUserGuidCompleted(this, new GetOneTimeUserGuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a dataset list of the Deal-Rooms for the particular client.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetClientsByApplicationID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientsByApplicationID(string CompanyName, string CompanyGUID, int applicationID) {
            // applicationID is sent as an XML int. The table layout of the returned DataSet is
            // defined by the service.
            object[] results = this.Invoke("GetClientsByApplicationID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        applicationID});
            // The DataSet is rebuilt from the response on each call, so changes to it stay local.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns a dataset list of the Deal-Rooms for the particular client.
        /// </summary>
        /// <remarks/>
        public void GetClientsByApplicationIDAsync(string CompanyName, string CompanyGUID, int applicationID) {
            // Null userState.
            this.GetClientsByApplicationIDAsync(CompanyName, CompanyGUID, applicationID, null);
        }
        
        /// <summary>
        /// Returns a dataset list of the Deal-Rooms for the particular client.
        /// </summary>
        /// <remarks/>
        public void GetClientsByApplicationIDAsync(string CompanyName, string CompanyGUID, int applicationID, object userState) {
            // One delegate reused for every call.
            if ((this.GetClientsByApplicationIDOperationCompleted == null)) {
                this.GetClientsByApplicationIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientsByApplicationIDOperationCompleted);
            }
            // Argument order must match GetClientsByApplicationID's signature.
            this.InvokeAsync("GetClientsByApplicationID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        applicationID}, this.GetClientsByApplicationIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured synchronization context.
        /// </summary>
        private void OnGetClientsByApplicationIDOperationCompleted(object arg) {
            if ((this.GetClientsByApplicationIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClientsByApplicationIDCompleted(this, new GetClientsByApplicationIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetUserFavourites", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DataRoomItemInformation[] GetUserFavourites(string CompanyName, string CompanyGUID, string UserEmail) {
            // Returns favourites for the given user e-mail within the company identified by name
            // and GUID.
            object[] results = this.Invoke("GetUserFavourites", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail});
            // Items are declared non-nullable in the response array.
            return ((DataRoomItemInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserFavouritesAsync(string CompanyName, string CompanyGUID, string UserEmail) {
            // Null userState.
            this.GetUserFavouritesAsync(CompanyName, CompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetUserFavouritesAsync(string CompanyName, string CompanyGUID, string UserEmail, object userState) {
            // Delegate cached on first use.
            if ((this.GetUserFavouritesOperationCompleted == null)) {
                this.GetUserFavouritesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserFavouritesOperationCompleted);
            }
            // Argument order must follow GetUserFavourites.
            this.InvokeAsync("GetUserFavourites", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail}, this.GetUserFavouritesOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler receives the favourites through the event args built from Results[0].
        /// </summary>
        private void OnGetUserFavouritesOperationCompleted(object arg) {
            if ((this.GetUserFavouritesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserFavouritesCompleted(this, new GetUserFavouritesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array of all lists that the admins company subscribes to for the specified ClientCompany.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSystemLists", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CTXListObject[] GetSystemLists(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID) {
            // ClientCompanyID selects the client company whose subscribed lists are returned.
            object[] results = this.Invoke("GetSystemLists", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClientCompanyID});
            // Unlike the calls marked with XmlArrayItem IsNullable=false, this array has no such
            // declaration on its items.
            return ((CTXListObject[])(results[0]));
        }

        /// <summary>
        /// Same as the overload below with a null userState.
        /// </summary>
        public void GetSystemListsAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID)
        {
            this.GetSystemListsAsync(CompanyName, CompanyGUID, UserEmail, ClientCompanyID, null);
        }

        /// <summary>
        /// Returns an array of all lists that the admins company subscribes to for the specified ClientCompany.
        /// </summary>
        /// <remarks/>
        public void GetSystemListsAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID, object userState)
        {
            // Delegate created once and reused.
            if ((this.GetSystemListsOperationCompleted == null)) {
                this.GetSystemListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemListsOperationCompleted);
            }
            // The four arguments must stay in GetSystemLists signature order.
            this.InvokeAsync("GetSystemLists", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClientCompanyID}, this.GetSystemListsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetSystemListsAsync.
        /// </summary>
        private void OnGetSystemListsOperationCompleted(object arg) {
            // If nobody subscribes, the lists are dropped.
            if ((this.GetSystemListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSystemListsCompleted(this, new GetSystemListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the claim ID specified.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetApplicationIDByClaimID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetApplicationIDByClaimID(string CompanyName, string CompanyGUID, int ClaimID) {
            // ClaimID is sent as an int and the matching file ID comes back as an int.
            object[] results = this.Invoke("GetApplicationIDByClaimID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID});
            // Unboxing cast to int. The meaning of any particular returned value, such as no
            // match, is defined by the service.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the claim ID specified.
        /// </summary>
        /// <remarks/>
        public void GetApplicationIDByClaimIDAsync(string CompanyName, string CompanyGUID, int ClaimID) {
            // Null userState.
            this.GetApplicationIDByClaimIDAsync(CompanyName, CompanyGUID, ClaimID, null);
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the claim ID specified.
        /// </summary>
        /// <remarks/>
        public void GetApplicationIDByClaimIDAsync(string CompanyName, string CompanyGUID, int ClaimID, object userState) {
            // Delegate cached after first use.
            if ((this.GetApplicationIDByClaimIDOperationCompleted == null)) {
                this.GetApplicationIDByClaimIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationIDByClaimIDOperationCompleted);
            }
            // Order CompanyName, CompanyGUID, ClaimID must match the synchronous method.
            this.InvokeAsync("GetApplicationIDByClaimID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ClaimID}, this.GetApplicationIDByClaimIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call ends.
        /// </summary>
        private void OnGetApplicationIDByClaimIDOperationCompleted(object arg) {
            if ((this.GetApplicationIDByClaimIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApplicationIDByClaimIDCompleted(this, new GetApplicationIDByClaimIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetApplicationIDByEWSID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetApplicationIDByEWSID(string CompanyName, string CompanyGUID, int EWSID) {
            // Looks up a list-type file by its EWSID.
            object[] results = this.Invoke("GetApplicationIDByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            // Unboxing cast to int from results[0].
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        public void GetApplicationIDByEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID) {
            // Null userState.
            this.GetApplicationIDByEWSIDAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <summary>
        /// Returns an ID of a list type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        public void GetApplicationIDByEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            // One delegate shared by all calls of this method.
            if ((this.GetApplicationIDByEWSIDOperationCompleted == null)) {
                this.GetApplicationIDByEWSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetApplicationIDByEWSIDOperationCompleted);
            }
            // Argument order must match GetApplicationIDByEWSID.
            this.InvokeAsync("GetApplicationIDByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetApplicationIDByEWSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for GetApplicationIDByEWSIDAsync.
        /// </summary>
        private void OnGetApplicationIDByEWSIDOperationCompleted(object arg) {
            if ((this.GetApplicationIDByEWSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetApplicationIDByEWSIDCompleted(this, new GetApplicationIDByEWSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an ID of a template type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetTemplateApplicationIDByEWSID", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTemplateApplicationIDByEWSID(string CompanyName, string CompanyGUID, int EWSID) {
            // Same argument shape as GetApplicationIDByEWSID, but a different web method that
            // returns a template-type file.
            object[] results = this.Invoke("GetTemplateApplicationIDByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID});
            // Unboxing cast to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Returns an ID of a template type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        public void GetTemplateApplicationIDByEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID) {
            // Null userState.
            this.GetTemplateApplicationIDByEWSIDAsync(CompanyName, CompanyGUID, EWSID, null);
        }
        
        /// <summary>
        /// Returns an ID of a template type application (the file) that matches the legacy ID (EWSID) specified.
        /// </summary>
        /// <remarks/>
        public void GetTemplateApplicationIDByEWSIDAsync(string CompanyName, string CompanyGUID, int EWSID, object userState) {
            // Delegate built once.
            if ((this.GetTemplateApplicationIDByEWSIDOperationCompleted == null)) {
                this.GetTemplateApplicationIDByEWSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateApplicationIDByEWSIDOperationCompleted);
            }
            // The string names the template variant; using the list variant's name here would call
            // the other web method.
            this.InvokeAsync("GetTemplateApplicationIDByEWSID", new object[] {
                        CompanyName,
                        CompanyGUID,
                        EWSID}, this.GetTemplateApplicationIDByEWSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the template lookup.
        /// </summary>
        private void OnGetTemplateApplicationIDByEWSIDOperationCompleted(object arg) {
            if ((this.GetTemplateApplicationIDByEWSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateApplicationIDByEWSIDCompleted(this, new GetTemplateApplicationIDByEWSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns an array of all lists and outputs any questionnaires that the admins company subscribes to for
        ///         the specified ClientCompany.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetSystemListsWithQuestionnaireLinks", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CTXListObject[] GetSystemListsWithQuestionnaireLinks(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out GalteniaLinkItem[] QuestionnaireLinks) {
            // Only four values are sent; QuestionnaireLinks is out-only and never goes to the
            // server.
            object[] results = this.Invoke("GetSystemListsWithQuestionnaireLinks", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClientCompanyID});
            // The out parameter comes back at results[1], after the return value at results[0].
            QuestionnaireLinks = ((GalteniaLinkItem[])(results[1]));
            // The lists are the return value and sit at index 0.
            return ((CTXListObject[])(results[0]));
        }
        
        /// <summary>
        /// Returns an array of all lists and outputs any questionnaires that the admins company subscribes to for
        ///         the specified ClientCompany.
        /// </summary>
        /// <remarks/>
        public void GetSystemListsWithQuestionnaireLinksAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID) {
            // Null userState.
            this.GetSystemListsWithQuestionnaireLinksAsync(CompanyName, CompanyGUID, UserEmail, ClientCompanyID, null);
        }
        
        /// <summary>
        /// Returns an array of all lists and outputs any questionnaires that the admins company subscribes to for
        ///         the specified ClientCompany.
        /// </summary>
        /// <remarks/>
        public void GetSystemListsWithQuestionnaireLinksAsync(string CompanyName, string CompanyGUID, string UserEmail, int ClientCompanyID, object userState) {
            // Delegate cached per instance.
            if ((this.GetSystemListsWithQuestionnaireLinksOperationCompleted == null)) {
                this.GetSystemListsWithQuestionnaireLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSystemListsWithQuestionnaireLinksOperationCompleted);
            }
            // QuestionnaireLinks is not part of the request, so the asynchronous call sends the
            // same four values as the synchronous one.
            this.InvokeAsync("GetSystemListsWithQuestionnaireLinks", new object[] {
                        CompanyName,
                        CompanyGUID,
                        UserEmail,
                        ClientCompanyID}, this.GetSystemListsWithQuestionnaireLinksOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event args expose both the lists and the questionnaire links from the same Results
        /// array.
        /// </summary>
        private void OnGetSystemListsWithQuestionnaireLinksOperationCompleted(object arg) {
            // Without a handler, both arrays are lost.
            if ((this.GetSystemListsWithQuestionnaireLinksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSystemListsWithQuestionnaireLinksCompleted(this, new GetSystemListsWithQuestionnaireLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates a StaticList Within the List File Folder and returns the value of that folder.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CreateStaticList", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateStaticList(string CompanyName, string CompanyGUID, string ListTitle, string ListDescription, string UserEmail, int CompanyID) {
            // Six arguments. ListTitle, ListDescription and UserEmail are all strings, so their
            // order is not checked by the compiler.
            object[] results = this.Invoke("CreateStaticList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListTitle,
                        ListDescription,
                        UserEmail,
                        CompanyID});
            // The int returned is the new folder value described in the summary, read by unboxing
            // results[0].
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Creates a StaticList Within the List File Folder and returns the value of that folder.
        /// </summary>
        /// <remarks/>
        public void CreateStaticListAsync(string CompanyName, string CompanyGUID, string ListTitle, string ListDescription, string UserEmail, int CompanyID) {
            // Null userState.
            this.CreateStaticListAsync(CompanyName, CompanyGUID, ListTitle, ListDescription, UserEmail, CompanyID, null);
        }
        
        /// <summary>
        /// Creates a StaticList Within the List File Folder and returns the value of that folder.
        /// </summary>
        /// <remarks/>
        public void CreateStaticListAsync(string CompanyName, string CompanyGUID, string ListTitle, string ListDescription, string UserEmail, int CompanyID, object userState) {
            // Delegate created once.
            if ((this.CreateStaticListOperationCompleted == null)) {
                this.CreateStaticListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateStaticListOperationCompleted);
            }
            // Keep this order in step with CreateStaticList; a mix-up among the string arguments
            // only shows on the server.
            this.InvokeAsync("CreateStaticList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListTitle,
                        ListDescription,
                        UserEmail,
                        CompanyID}, this.CreateStaticListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for CreateStaticListAsync.
        /// </summary>
        private void OnCreateStaticListOperationCompleted(object arg) {
            if ((this.CreateStaticListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateStaticListCompleted(this, new CreateStaticListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/FindClaimsByFieldAndAddToList", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void FindClaimsByFieldAndAddToList(string CompanyName, string CompanyGUID, int ListID, string field, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] DocumentPackItem[] FieldValues, int ApplicationID) {
            // There is no return value or out parameter, so the results array is ignored. Failure
            // appears only as an exception.
            this.Invoke("FindClaimsByFieldAndAddToList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListID,
                        field,
                        FieldValues,
                        ApplicationID});
        }
        
        /// <remarks/>
        public void FindClaimsByFieldAndAddToListAsync(string CompanyName, string CompanyGUID, int ListID, string field, DocumentPackItem[] FieldValues, int ApplicationID) {
            // Null userState.
            this.FindClaimsByFieldAndAddToListAsync(CompanyName, CompanyGUID, ListID, field, FieldValues, ApplicationID, null);
        }
        
        /// <remarks/>
        public void FindClaimsByFieldAndAddToListAsync(string CompanyName, string CompanyGUID, int ListID, string field, DocumentPackItem[] FieldValues, int ApplicationID, object userState) {
            // Delegate cached on first use.
            if ((this.FindClaimsByFieldAndAddToListOperationCompleted == null)) {
                this.FindClaimsByFieldAndAddToListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindClaimsByFieldAndAddToListOperationCompleted);
            }
            // FieldValues is serialized with its items declared non-nullable, matching the
            // synchronous signature.
            this.InvokeAsync("FindClaimsByFieldAndAddToList", new object[] {
                        CompanyName,
                        CompanyGUID,
                        ListID,
                        field,
                        FieldValues,
                        ApplicationID}, this.FindClaimsByFieldAndAddToListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for FindClaimsByFieldAndAddToListAsync.
        /// </summary>
        private void OnFindClaimsByFieldAndAddToListOperationCompleted(object arg) {
            if ((this.FindClaimsByFieldAndAddToListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A plain AsyncCompletedEventArgs is enough because the call returns nothing.
                // Handlers should check Error and Cancelled.
                this.FindClaimsByFieldAndAddToListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AttemptLogin", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AttemptLogin(string UserEmail, string UserPassword, out string AdminCompanyName_Encrypted, out string AdminCompanyPassword_Encrypted, out string Errormessage) {
            // Only UserEmail and UserPassword are sent. The three remaining parameters are filled
            // from the response.
            object[] results = this.Invoke("AttemptLogin", new object[] {
                        UserEmail,
                        UserPassword});
            // Out values follow the return value in declaration order: index 1 here, then 2, then
            // 3.
            AdminCompanyName_Encrypted = ((string)(results[1]));
            AdminCompanyPassword_Encrypted = ((string)(results[2]));
            // The message sits at the last index, 3.
            Errormessage = ((string)(results[3]));
            // The bool result is results[0]. The out values are assigned before it regardless of
            // its value.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        public void AttemptLoginAsync(string UserEmail, string UserPassword) {
            // Null userState.
            this.AttemptLoginAsync(UserEmail, UserPassword, null);
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        public void AttemptLoginAsync(string UserEmail, string UserPassword, object userState) {
            // Delegate created once per instance.
            if ((this.AttemptLoginOperationCompleted == null)) {
                this.AttemptLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttemptLoginOperationCompleted);
            }
            // The argument order, e-mail then password, must match AttemptLogin.
            this.InvokeAsync("AttemptLogin", new object[] {
                        UserEmail,
                        UserPassword}, this.AttemptLoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AttemptLoginAsync; the event args read the bool and the three
        /// strings from Results.
        /// </summary>
        private void OnAttemptLoginOperationCompleted(object arg) {
            if ((this.AttemptLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AttemptLoginCompleted(this, new AttemptLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AttemptLogin2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AttemptLogin2(string UserEmail, string UserPassword, out string AdminCompanyName_Encrypted, out string AdminCompanyPassword_Encrypted, out int UserID, out string serverVersion, out string Errormessage) {
            // Same request as AttemptLogin, sent to a separate web method that returns two extra
            // values.
            object[] results = this.Invoke("AttemptLogin2", new object[] {
                        UserEmail,
                        UserPassword});
            // Indexes 1 to 5 follow the out parameter order of this signature. Inserting an out
            // parameter shifts every index after it.
            AdminCompanyName_Encrypted = ((string)(results[1]));
            AdminCompanyPassword_Encrypted = ((string)(results[2]));
            // Unboxing cast. UserID arrives as an int in the response.
            UserID = ((int)(results[3]));
            serverVersion = ((string)(results[4]));
            // The error message has moved to index 5 here, unlike index 3 in AttemptLogin.
            Errormessage = ((string)(results[5]));
            // The bool result is results[0].
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        public void AttemptLogin2Async(string UserEmail, string UserPassword) {
            // Null userState.
            this.AttemptLogin2Async(UserEmail, UserPassword, null);
        }
        
        /// <summary>
        /// Attempts to login to the service assuming a valid user and password has been provided.
        /// </summary>
        /// <remarks/>
        public void AttemptLogin2Async(string UserEmail, string UserPassword, object userState) {
            // Delegate cached after first use.
            if ((this.AttemptLogin2OperationCompleted == null)) {
                this.AttemptLogin2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttemptLogin2OperationCompleted);
            }
            // The request carries only e-mail and password, in that order.
            this.InvokeAsync("AttemptLogin2", new object[] {
                        UserEmail,
                        UserPassword}, this.AttemptLogin2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AttemptLogin2Async.
        /// </summary>
        private void OnAttemptLogin2OperationCompleted(object arg) {
            if ((this.AttemptLogin2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args must use the same index layout as the synchronous AttemptLogin2.
                this.AttemptLogin2Completed(this, new AttemptLogin2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Attempts to get the email address from the Username and Password as a validation method.
        /// </summary>
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetActiveDirectoryEmail", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetActiveDirectoryEmail(string Password, string User, out string ErrorText) {
            // Password is sent before User, following the signature. Both are strings, so callers
            // that swap them still compile.
            object[] results = this.Invoke("GetActiveDirectoryEmail", new object[] {
                        Password,
                        User});
            // ErrorText is the only out value and sits at index 1.
            ErrorText = ((string)(results[1]));
            // The e-mail address is the return value at index 0.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Attempts to get the email address from the Username and Password as a validation method.
        /// </summary>
        /// <remarks/>
        public void GetActiveDirectoryEmailAsync(string Password, string User) {
            // Null userState.
            this.GetActiveDirectoryEmailAsync(Password, User, null);
        }
        
        /// <summary>
        /// Attempts to get the email address from the Username and Password as a validation method.
        /// </summary>
        /// <remarks/>
        public void GetActiveDirectoryEmailAsync(string Password, string User, object userState) {
            // Delegate built on first use and kept for later calls.
            if ((this.GetActiveDirectoryEmailOperationCompleted == null)) {
                this.GetActiveDirectoryEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetActiveDirectoryEmailOperationCompleted);
            }
            // The argument order must stay Password then User to match GetActiveDirectoryEmail.
            this.InvokeAsync("GetActiveDirectoryEmail", new object[] {
                        Password,
                        User}, this.GetActiveDirectoryEmailOperationCompleted, userState);
        }
        
        private void OnGetActiveDirectoryEmailOperationCompleted(object arg) {
            if ((this.GetActiveDirectoryEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetActiveDirectoryEmailCompleted(this, new GetActiveDirectoryEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
