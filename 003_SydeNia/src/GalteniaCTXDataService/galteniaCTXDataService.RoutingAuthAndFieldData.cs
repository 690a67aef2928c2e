/*
 * Sends document-signing, authentication and form-field requests to a remote SOAP web service
 * through the SoapHttpClientProtocol base class. Each operation appears as a blocking method, a
 * pair of Async starter overloads, or both. Blocking methods pack their arguments into an object
 * array in parameter order, call Invoke, and unpack the returned array: slot 0 is the return value
 * and later slots fill the out parameters in declared order. Async starters lazily create one
 * SendOrPostCallback per operation, keep it in a field reused by later calls, and pass it to
 * InvokeAsync. When a call ends, the matching On...Completed method wraps the outcome and raises
 * that operation's Completed event if anyone has subscribed. The string passed to Invoke or
 * InvokeAsync must equal the name of a proxy method carrying the SOAP attribute, because the base
 * class looks up the message layout by that name.
 */
namespace SydeNia.GalteniaCTXDataService {
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    public partial class galteniaCTXDataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void ReceiveAutoSignTemplateAsync(string SharedKey, string ClientCompanyName, int HostCompanyID, byte[] DocumentData, string DocumentTitle, string ClientUserEmail) {
            // Convenience overload that forwards to the full overload with a null userState. The
            // completion event then reports null in UserState, so a handler cannot tell this call
            // apart from other calls started the same way.
            this.ReceiveAutoSignTemplateAsync(SharedKey, ClientCompanyName, HostCompanyID, DocumentData, DocumentTitle, ClientUserEmail, null);
        }
        
        /// <remarks/>
        public void ReceiveAutoSignTemplateAsync(string SharedKey, string ClientCompanyName, int HostCompanyID, byte[] DocumentData, string DocumentTitle, string ClientUserEmail, object userState) {
            // The callback delegate is built only on the first async call and stored in the field,
            // so every later call reuses the same delegate instead of allocating a new one.
            if ((this.ReceiveAutoSignTemplateOperationCompleted == null)) {
                this.ReceiveAutoSignTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveAutoSignTemplateOperationCompleted);
            }
            // InvokeAsync returns at once and the request runs in the background. The array order
            // must match the parameter order of the proxy method named by the string, because the
            // serializer maps values to message elements by position. When the call finishes, the
            // base class passes the stored callback an InvokeCompletedEventArgs holding Results,
            // Error, Cancelled and the userState given here.
            this.InvokeAsync("ReceiveAutoSignTemplate", new object[] {
                        SharedKey,
                        ClientCompanyName,
                        HostCompanyID,
                        DocumentData,
                        DocumentTitle,
                        ClientUserEmail}, this.ReceiveAutoSignTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call started above ends. It receives the base class's
        /// completion data as a plain object, so it casts that object before using it.
        /// </summary>
        private void OnReceiveAutoSignTemplateOperationCompleted(object arg) {
            // With no subscriber the outcome, including any Error, is dropped silently. A caller
            // that needs the result must subscribe before starting the call.
            if ((this.ReceiveAutoSignTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four pieces of the completion data are copied into the operation-specific
                // event args, which expose the Results array to the handler. Error and Cancelled
                // are forwarded unchanged, so the handler has to check them itself.
                this.ReceiveAutoSignTemplateCompleted(this, new ReceiveAutoSignTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. Literal use with Wrapped
        /// style serializes the parameters as child elements of one element named after the method,
        /// in the given request namespace, and reads the reply from the matching response element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitAutoSignTemplate", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitAutoSignTemplate(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, string UserEmail, out string Error, out string RoutingURL) {
            // Invoke blocks the calling thread until the response arrives, then returns the
            // deserialized values. A SOAP fault or transport failure surfaces as an exception
            // here, so the out parameters below are assigned only on success.
            object[] results = this.Invoke("SubmitAutoSignTemplate", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        DocumentData,
                        DocumentTitle,
                        UserEmail});
            // The results array holds the return value first, then the out parameters in declared
            // order. Here that gives three slots: results[0] is the bool result, results[1] is
            // Error and results[2] is RoutingURL. If a response had results[0]=false and
            // results[1]="denied", the method would return false with Error set to "denied".
            Error = ((string)(results[1]));
            RoutingURL = ((string)(results[2]));
            // Unboxing to bool requires a boxed bool in slot 0, which the serializer supplies from
            // the response element.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitAutoSignTemplateAsync(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, byte[] DocumentData, string DocumentTitle, string UserEmail) {
            // Forwards with a null userState. Completion is reported only through the
            // SubmitAutoSignTemplate Completed event, not through a return value.
            this.SubmitAutoSignTemplateAsync(AdminCompanyName, AdminCompanyGUID, CompanyID, DocumentData, DocumentTitle, UserEmail, null);
        }
        
        /// <remarks/>
        public void SubmitAutoSignTemplateAsync(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, byte[] DocumentData, string DocumentTitle, string UserEmail, object userState) {
            // The delegate is created lazily and cached, so only the first call for this operation
            // pays for the allocation.
            if ((this.SubmitAutoSignTemplateOperationCompleted == null)) {
                this.SubmitAutoSignTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitAutoSignTemplateOperationCompleted);
            }
            // The six arguments are sent in the same order as the blocking SubmitAutoSignTemplate
            // method's parameters. The out values Error and RoutingURL are not passed here; they
            // come back later inside the Results array of the completion data.
            this.InvokeAsync("SubmitAutoSignTemplate", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        DocumentData,
                        DocumentTitle,
                        UserEmail}, this.SubmitAutoSignTemplateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event on the callback path set up by the Async overload. The
        /// handler gets Results slots in the same order as the blocking method reads them: result,
        /// Error, RoutingURL.
        /// </summary>
        private void OnSubmitAutoSignTemplateOperationCompleted(object arg) {
            if ((this.SubmitAutoSignTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is passed through whole, so the event args decide which slot
                // maps to which value. Any change to the response order must be mirrored there.
                this.SubmitAutoSignTemplateCompleted(this, new SubmitAutoSignTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shares the same Literal, Wrapped message layout as the other operations; only the
        /// SOAPAction and the wrapper element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSignatureRoutingTemplateFromClient", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitSignatureRoutingTemplateFromClient(string CompanyName, string CompanyGUID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, out string Error, out string SendMailUrl) {
            // Seven inputs go out in signature order. Out parameters are never part of the request
            // array; they are filled only from the response.
            object[] results = this.Invoke("SubmitSignatureRoutingTemplateFromClient", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID});
            // Slot layout: [0] bool result, [1] Error, [2] SendMailUrl. Reordering the out
            // parameters in the signature would require reordering these indexes to match.
            Error = ((string)(results[1]));
            SendMailUrl = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID) {
            // Overload without userState. It passes null so the full overload can be the single
            // place that starts the call.
            this.SubmitSignatureRoutingTemplateFromClientAsync(CompanyName, CompanyGUID, DocumentData, DocumentTitle, ApplicationID, UserEmail, AssemblyClaimID, null);
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, object userState) {
            // Lazily create and cache this operation's callback. Each operation has its own field,
            // so callbacks of different operations never mix.
            if ((this.SubmitSignatureRoutingTemplateFromClientOperationCompleted == null)) {
                this.SubmitSignatureRoutingTemplateFromClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSignatureRoutingTemplateFromClientOperationCompleted);
            }
            // Starts the call without blocking. The userState travels with the request and comes
            // back unchanged in the completion event, which lets a handler match overlapping calls
            // to their starters.
            this.InvokeAsync("SubmitSignatureRoutingTemplateFromClient", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID}, this.SubmitSignatureRoutingTemplateFromClientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion object into this operation's event args and raises
        /// the event, but only when a handler is attached.
        /// </summary>
        private void OnSubmitSignatureRoutingTemplateFromClientOperationCompleted(object arg) {
            if ((this.SubmitSignatureRoutingTemplateFromClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitSignatureRoutingTemplateFromClientCompleted(this, new SubmitSignatureRoutingTemplateFromClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This variant adds SourceApplicationName to the request and an extra HostedDocumentURL to
        /// the response, compared with SubmitSignatureRoutingTemplateFromClient.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSignatureRoutingTemplateFromClientGetDocumentLink", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitSignatureRoutingTemplateFromClientGetDocumentLink(string CompanyName, string CompanyGUID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName, out string Error, out string SendMailUrl, out string HostedDocumentURL) {
            // Eight inputs in signature order. SourceApplicationName is last, so it is the last
            // child element in the wrapped request.
            object[] results = this.Invoke("SubmitSignatureRoutingTemplateFromClientGetDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID,
                        SourceApplicationName});
            // Four-slot response: [0] bool result, [1] Error, [2] SendMailUrl, [3]
            // HostedDocumentURL. Each string cast accepts null, so an absent element leaves the
            // out value null rather than failing.
            Error = ((string)(results[1]));
            SendMailUrl = ((string)(results[2]));
            HostedDocumentURL = ((string)(results[3]));
            // The bool is read last, after all out parameters are assigned. The method therefore
            // never returns without setting them.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientGetDocumentLinkAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName) {
            // Forwards with null userState to the full overload below.
            this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkAsync(CompanyName, CompanyGUID, DocumentData, DocumentTitle, ApplicationID, UserEmail, AssemblyClaimID, SourceApplicationName, null);
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientGetDocumentLinkAsync(string CompanyName, string CompanyGUID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName, object userState) {
            // Same lazy, cached callback pattern. The field is shared by every async call of this
            // operation on this proxy instance.
            if ((this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkOperationCompleted == null)) {
                this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSignatureRoutingTemplateFromClientGetDocumentLinkOperationCompleted);
            }
            // The eight arguments must stay in the order of the blocking method's parameters. The
            // serializer matches them positionally against the method named in the first argument.
            this.InvokeAsync("SubmitSignatureRoutingTemplateFromClientGetDocumentLink", new object[] {
                        CompanyName,
                        CompanyGUID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID,
                        SourceApplicationName}, this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// When the background call ends, this wraps Results, Error, Cancelled and UserState and
        /// raises the operation's event if subscribed.
        /// </summary>
        private void OnSubmitSignatureRoutingTemplateFromClientGetDocumentLinkOperationCompleted(object arg) {
            if ((this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the four-slot Results array through the event args, laid
                // out as the blocking method reads it.
                this.SubmitSignatureRoutingTemplateFromClientGetDocumentLinkCompleted(this, new SubmitSignatureRoutingTemplateFromClientGetDocumentLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This variant targets a specific company by CompanyID, sent alongside the admin company
        /// name and GUID. It returns the same three out values as the GetDocumentLink variant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/SubmitSignatureRoutingTemplateFromClientCompany", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SubmitSignatureRoutingTemplateFromClientCompany(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName, out string Error, out string SendMailUrl, out string HostedDocumentURL) {
            // Nine inputs. CompanyID sits third, between the GUID and DocumentData, matching the
            // signature; swapping it with another int argument such as ApplicationID would still
            // compile but would send wrong values.
            object[] results = this.Invoke("SubmitSignatureRoutingTemplateFromClientCompany", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID,
                        SourceApplicationName});
            // Same four-slot layout as the GetDocumentLink variant: [0] result, [1] Error, [2]
            // SendMailUrl, [3] HostedDocumentURL.
            Error = ((string)(results[1]));
            SendMailUrl = ((string)(results[2]));
            HostedDocumentURL = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientCompanyAsync(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName) {
            // Overload with no userState, forwarding null.
            this.SubmitSignatureRoutingTemplateFromClientCompanyAsync(AdminCompanyName, AdminCompanyGUID, CompanyID, DocumentData, DocumentTitle, ApplicationID, UserEmail, AssemblyClaimID, SourceApplicationName, null);
        }
        
        /// <remarks/>
        public void SubmitSignatureRoutingTemplateFromClientCompanyAsync(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, byte[] DocumentData, string DocumentTitle, int ApplicationID, string UserEmail, int AssemblyClaimID, string SourceApplicationName, object userState) {
            // The callback is built once and kept, so repeated async calls reuse the delegate.
            if ((this.SubmitSignatureRoutingTemplateFromClientCompanyOperationCompleted == null)) {
                this.SubmitSignatureRoutingTemplateFromClientCompanyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSubmitSignatureRoutingTemplateFromClientCompanyOperationCompleted);
            }
            // Starts the nine-argument request in the background. Results are delivered only
            // through the completion event.
            this.InvokeAsync("SubmitSignatureRoutingTemplateFromClientCompany", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        DocumentData,
                        DocumentTitle,
                        ApplicationID,
                        UserEmail,
                        AssemblyClaimID,
                        SourceApplicationName}, this.SubmitSignatureRoutingTemplateFromClientCompanyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data for this operation and raises its event if any handler is
        /// attached; otherwise the outcome is discarded.
        /// </summary>
        private void OnSubmitSignatureRoutingTemplateFromClientCompanyOperationCompleted(object arg) {
            if ((this.SubmitSignatureRoutingTemplateFromClientCompanyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SubmitSignatureRoutingTemplateFromClientCompanyCompleted(this, new SubmitSignatureRoutingTemplateFromClientCompanyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks the service whether the user is authenticated and returns the user's role
        /// permissions.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CheckAuthenticationGetRoles", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAuthenticationGetRoles(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out RolePermission[] Roles) {
            // Three string inputs go out; the Roles array comes back only in the response.
            object[] results = this.Invoke("CheckAuthenticationGetRoles", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail});
            // Slot 1 holds the deserialized RolePermission array and slot 0 the bool. For example,
            // results = [true, array of two roles] would return true with Roles holding those two
            // entries.
            Roles = ((RolePermission[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckAuthenticationGetRolesAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail) {
            // Forwards with null userState.
            this.CheckAuthenticationGetRolesAsync(AdminCompanyName, AdminCompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void CheckAuthenticationGetRolesAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, object userState) {
            // Creates the callback on first use and caches it for later async calls.
            if ((this.CheckAuthenticationGetRolesOperationCompleted == null)) {
                this.CheckAuthenticationGetRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAuthenticationGetRolesOperationCompleted);
            }
            // Starts the authentication-and-roles request without blocking. Roles and the bool
            // result arrive in the completion event's Results.
            this.InvokeAsync("CheckAuthenticationGetRoles", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail}, this.CheckAuthenticationGetRolesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckAuthenticationGetRolesCompleted with the wrapped completion data, but only
        /// if a handler is subscribed.
        /// </summary>
        private void OnCheckAuthenticationGetRolesOperationCompleted(object arg) {
            if ((this.CheckAuthenticationGetRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAuthenticationGetRolesCompleted(this, new CheckAuthenticationGetRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same check as CheckAuthenticationGetRoles but without requesting roles, so the response
        /// carries only the bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CheckAuthentication", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAuthentication(string AdminCompanyName, string AdminCompanyGUID, string UserEmail) {
            // The request carries the same three strings as the roles variant.
            object[] results = this.Invoke("CheckAuthentication", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail});
            // With no out parameters, the results array has a single slot, the bool answer.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckAuthenticationAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail) {
            // Forwards with a null userState.
            this.CheckAuthenticationAsync(AdminCompanyName, AdminCompanyGUID, UserEmail, null);
        }
        
        /// <remarks/>
        public void CheckAuthenticationAsync(string AdminCompanyName, string AdminCompanyGUID, string UserEmail, object userState) {
            // Lazy, cached callback for this operation.
            if ((this.CheckAuthenticationOperationCompleted == null)) {
                this.CheckAuthenticationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAuthenticationOperationCompleted);
            }
            // Starts the check in the background. Any exception is reported through the event's
            // Error instead of being thrown here.
            this.InvokeAsync("CheckAuthentication", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        UserEmail}, this.CheckAuthenticationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data and raises the CheckAuthentication event if subscribed.
        /// </summary>
        private void OnCheckAuthenticationOperationCompleted(object arg) {
            if ((this.CheckAuthenticationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAuthenticationCompleted(this, new CheckAuthenticationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a field definition for an application. Unlike AddFieldDataToApplication2, it
        /// carries no company name or GUID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddFieldDataToApplication", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddFieldDataToApplication(string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices) {
            // FieldSettings and Choices are sent as string arrays, each item serialized as a child
            // element.
            object[] results = this.Invoke("AddFieldDataToApplication", new object[] {
                        SectionName,
                        FieldName,
                        ApplicationID,
                        FieldSettings,
                        Choices});
            // The only response value is the string at slot 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddFieldDataToApplicationAsync(string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices) {
            // Forwards with null userState.
            this.AddFieldDataToApplicationAsync(SectionName, FieldName, ApplicationID, FieldSettings, Choices, null);
        }
        
        /// <remarks/>
        public void AddFieldDataToApplicationAsync(string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices, object userState) {
            // Lazy, cached callback for AddFieldDataToApplication.
            if ((this.AddFieldDataToApplicationOperationCompleted == null)) {
                this.AddFieldDataToApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFieldDataToApplicationOperationCompleted);
            }
            // Five inputs in signature order, started without blocking. The returned string
            // arrives in the completion event's Results.
            this.InvokeAsync("AddFieldDataToApplication", new object[] {
                        SectionName,
                        FieldName,
                        ApplicationID,
                        FieldSettings,
                        Choices}, this.AddFieldDataToApplicationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the wrapped outcome if anyone has subscribed.
        /// </summary>
        private void OnAddFieldDataToApplicationOperationCompleted(object arg) {
            if ((this.AddFieldDataToApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFieldDataToApplicationCompleted(this, new AddFieldDataToApplicationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a section name, display style, application id and a FormsType value of type
        /// XmlType, and returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddSectionToFormGetDBValue", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddSectionToFormGetDBValue(string sectionName, string DisplayStyle, int ApplicationID, XmlType FormsType) {
            // Four inputs in signature order. FormsType is serialized according to its XmlType
            // definition.
            object[] results = this.Invoke("AddSectionToFormGetDBValue", new object[] {
                        sectionName,
                        DisplayStyle,
                        ApplicationID,
                        FormsType});
            // The single string result is read from slot 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddSectionToFormGetDBValueAsync(string sectionName, string DisplayStyle, int ApplicationID, XmlType FormsType) {
            // Forwards with null userState.
            this.AddSectionToFormGetDBValueAsync(sectionName, DisplayStyle, ApplicationID, FormsType, null);
        }
        
        /// <remarks/>
        public void AddSectionToFormGetDBValueAsync(string sectionName, string DisplayStyle, int ApplicationID, XmlType FormsType, object userState) {
            // Builds the callback on first use and caches it.
            if ((this.AddSectionToFormGetDBValueOperationCompleted == null)) {
                this.AddSectionToFormGetDBValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddSectionToFormGetDBValueOperationCompleted);
            }
            // Starts the request without blocking. The string result is delivered only through the
            // completion event.
            this.InvokeAsync("AddSectionToFormGetDBValue", new object[] {
                        sectionName,
                        DisplayStyle,
                        ApplicationID,
                        FormsType}, this.AddSectionToFormGetDBValueOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data and raises the event when a handler is attached.
        /// </summary>
        private void OnAddSectionToFormGetDBValueOperationCompleted(object arg) {
            if ((this.AddSectionToFormGetDBValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddSectionToFormGetDBValueCompleted(this, new AddSectionToFormGetDBValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an integer DMNumber together with login and email strings, and returns a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/GetPreviewHTMLUsingDMNumber", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPreviewHTMLUsingDMNumber(int DMNumber, string UserLogin, string UserEmail) {
            // The int and two strings go out in signature order.
            object[] results = this.Invoke("GetPreviewHTMLUsingDMNumber", new object[] {
                        DMNumber,
                        UserLogin,
                        UserEmail});
            // Slot 0 carries the string result.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPreviewHTMLUsingDMNumberAsync(int DMNumber, string UserLogin, string UserEmail) {
            // Forwards with null userState.
            this.GetPreviewHTMLUsingDMNumberAsync(DMNumber, UserLogin, UserEmail, null);
        }
        
        /// <remarks/>
        public void GetPreviewHTMLUsingDMNumberAsync(int DMNumber, string UserLogin, string UserEmail, object userState) {
            // Lazy, cached callback for GetPreviewHTMLUsingDMNumber.
            if ((this.GetPreviewHTMLUsingDMNumberOperationCompleted == null)) {
                this.GetPreviewHTMLUsingDMNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPreviewHTMLUsingDMNumberOperationCompleted);
            }
            // Starts the request in the background; the string comes back in the completion event.
            this.InvokeAsync("GetPreviewHTMLUsingDMNumber", new object[] {
                        DMNumber,
                        UserLogin,
                        UserEmail}, this.GetPreviewHTMLUsingDMNumberOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the completion event with the wrapped results if subscribed.
        /// </summary>
        private void OnGetPreviewHTMLUsingDMNumberOperationCompleted(object arg) {
            if ((this.GetPreviewHTMLUsingDMNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPreviewHTMLUsingDMNumberCompleted(this, new GetPreviewHTMLUsingDMNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same inputs as DeleteFieldDataFromApplication plus a trailing UserEmail. This operation
        /// returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DeleteFieldDataFromApplication2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFieldDataFromApplication2(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID, string UserEmail) {
            // The results array is ignored because the operation has no return value or out
            // parameters. A fault still surfaces as an exception from Invoke.
            this.Invoke("DeleteFieldDataFromApplication2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        DatabaseValue,
                        ApplicationID,
                        UserEmail});
        }
        
        /// <remarks/>
        public void DeleteFieldDataFromApplication2Async(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID, string UserEmail) {
            // Forwards with null userState.
            this.DeleteFieldDataFromApplication2Async(AdminCompanyName, AdminCompanyGUID, DatabaseValue, ApplicationID, UserEmail, null);
        }

        /// <remarks/>
        public void DeleteFieldDataFromApplication2Async(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID, string UserEmail, object userState) {
            // Lazy, cached callback for DeleteFieldDataFromApplication2.
            if ((this.DeleteFieldDataFromApplication2OperationCompleted == null)) {
                this.DeleteFieldDataFromApplication2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldDataFromApplication2OperationCompleted);
            }
            // Five inputs in signature order, started without blocking. Only success, error or
            // cancellation is reported back.
            this.InvokeAsync("DeleteFieldDataFromApplication2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        DatabaseValue,
                        ApplicationID,
                        UserEmail}, this.DeleteFieldDataFromApplication2OperationCompleted, userState);
        }
        
        /// <summary>
        /// With no result to expose, this uses the plain AsyncCompletedEventArgs instead of an
        /// operation-specific class.
        /// </summary>
        private void OnDeleteFieldDataFromApplication2OperationCompleted(object arg) {
            if ((this.DeleteFieldDataFromApplication2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is not forwarded; the handler sees only Error, Cancelled and UserState.
                this.DeleteFieldDataFromApplication2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by admin company, GUID, database value and application id, without the UserEmail
        /// that the 2 variant sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/DeleteFieldDataFromApplication", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteFieldDataFromApplication(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID) {
            // Void operation: Invoke's returned array is not read, so only an exception signals
            // failure.
            this.Invoke("DeleteFieldDataFromApplication", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        DatabaseValue,
                        ApplicationID});
        }
        
        /// <remarks/>
        public void DeleteFieldDataFromApplicationAsync(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID) {
            // Forwards with null userState.
            this.DeleteFieldDataFromApplicationAsync(AdminCompanyName, AdminCompanyGUID, DatabaseValue, ApplicationID, null);
        }
        
        /// <remarks/>
        public void DeleteFieldDataFromApplicationAsync(string AdminCompanyName, string AdminCompanyGUID, string DatabaseValue, int ApplicationID, object userState) {
            // Lazy, cached callback for DeleteFieldDataFromApplication.
            if ((this.DeleteFieldDataFromApplicationOperationCompleted == null)) {
                this.DeleteFieldDataFromApplicationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFieldDataFromApplicationOperationCompleted);
            }
            // Four inputs in signature order, started in the background.
            this.InvokeAsync("DeleteFieldDataFromApplication", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        DatabaseValue,
                        ApplicationID}, this.DeleteFieldDataFromApplicationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like the 2 variant, this reports completion with plain AsyncCompletedEventArgs because
        /// there is no result.
        /// </summary>
        private void OnDeleteFieldDataFromApplicationOperationCompleted(object arg) {
            if ((this.DeleteFieldDataFromApplicationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteFieldDataFromApplicationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds the admin company name and GUID in front of the same five inputs used by
        /// AddFieldDataToApplication.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/AddFieldDataToApplication2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddFieldDataToApplication2(string AdminCompanyName, string AdminCompanyGUID, string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices) {
            // Seven inputs. The company credentials come first, so positions differ from the non-2
            // variant; mixing up the two call shapes would misplace every argument.
            object[] results = this.Invoke("AddFieldDataToApplication2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        SectionName,
                        FieldName,
                        ApplicationID,
                        FieldSettings,
                        Choices});
            // The single string result sits in slot 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddFieldDataToApplication2Async(string AdminCompanyName, string AdminCompanyGUID, string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices) {
            // Forwards with null userState.
            this.AddFieldDataToApplication2Async(AdminCompanyName, AdminCompanyGUID, SectionName, FieldName, ApplicationID, FieldSettings, Choices, null);
        }

        /// <remarks/>
        public void AddFieldDataToApplication2Async(string AdminCompanyName, string AdminCompanyGUID, string SectionName, string FieldName, int ApplicationID, string[] FieldSettings, string[] Choices, object userState) {
            // Lazy, cached callback for AddFieldDataToApplication2.
            if ((this.AddFieldDataToApplication2OperationCompleted == null)) {
                this.AddFieldDataToApplication2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddFieldDataToApplication2OperationCompleted);
            }
            // Starts the seven-argument request without blocking. The string result arrives
            // through the completion event.
            this.InvokeAsync("AddFieldDataToApplication2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        SectionName,
                        FieldName,
                        ApplicationID,
                        FieldSettings,
                        Choices}, this.AddFieldDataToApplication2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results, Error, Cancelled and UserState and raises the event if a handler is
        /// attached.
        /// </summary>
        private void OnAddFieldDataToApplication2OperationCompleted(object arg) {
            if ((this.AddFieldDataToApplication2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddFieldDataToApplication2Completed(this, new AddFieldDataToApplication2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends CheckAuthenticationGetRoles with a CompanyID input and three extra outputs: user
        /// id, server version and an error message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://rss.galtenia.com/CheckAuthenticationGetRoles2", RequestNamespace="http://rss.galtenia.com/", ResponseNamespace="http://rss.galtenia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAuthenticationGetRoles2(string AdminCompanyName, string AdminCompanyGUID, int CompanyID, string UserEmail, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out RolePermission[] Roles, out int UserID, out string serverVersion, out string errorMessage) {
            // Four inputs in signature order. CompanyID is sent between the GUID and UserEmail.
            object[] results = this.Invoke("CheckAuthenticationGetRoles2", new object[] {
                        AdminCompanyName,
                        AdminCompanyGUID,
                        CompanyID,
                        UserEmail});
            // Five-slot response: [0] bool, [1] Roles, [2] UserID, [3] serverVersion, [4]
            // errorMessage. Slot 1 is the deserialized RolePermission array.
            Roles = ((RolePermission[])(results[1]));
            // Unboxing slot 2 to int requires a boxed int there. Unlike the string casts, a null
            // in that slot would throw instead of producing a default.
            UserID = ((int)(results[2]));
            serverVersion = ((string)(results[3]));
            errorMessage = ((string)(results[4]));
            // The bool is returned only after all four out parameters have been assigned from
            // their slots.
            return ((bool)(results[0]));
        }
    }
}
