/*
 * Turns local calls into SOAP requests to the map2 web service for geofencing zones and rules,
 * warning recipients, warning policies and console warnings. Each remote operation has three
 * parts. A blocking method calls Invoke and casts the first result. Two Async overloads start the
 * same request through InvokeAsync. A private handler turns the finished call into the matching
 * Completed event. Every request sends the AuthHeaderValue header outbound and exchanges
 * SessionHeaderValue both ways, so a session value returned by one call goes out with the next
 * call on the same instance.
 */
namespace Telleza.Reporting.Reports.WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The action URI and both namespaces must match the service contract exactly. With Literal
        /// use and Wrapped style, zoneId is sent as a child element inside a DeleteGeofencingZone
        /// wrapper element in the map2 namespace. The InOut session header writes the
        /// SessionHeaderValue member into the request and then replaces it from the response
        /// header. AuthHeaderValue uses the default direction and only travels outbound.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGeofencingZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void DeleteGeofencingZone(int zoneId) {
            // Invoke finds this method by the name string through reflection, reads its SOAP
            // attributes and blocks until the reply arrives. The string must equal the method
            // name, or the call fails at run time. A server fault is thrown to the caller as a
            // SoapException, and a transport failure as a WebException. The returned array is
            // ignored because the operation returns nothing.
            this.Invoke("DeleteGeofencingZone", new object[] {
                    zoneId});
        }
        
        /// <summary>
        /// Passes null as userState, so the Completed handler sees a null UserState and cannot tell
        /// this call apart from other pending DeleteGeofencingZone calls.
        /// </summary>
        public void DeleteGeofencingZoneAsync(int zoneId) {
            this.DeleteGeofencingZoneAsync(zoneId, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives later through DeleteGeofencingZoneCompleted.
        /// userState comes back unchanged in the event arguments and is also the key the base class
        /// CancelAsync uses to cancel this particular call.
        /// </summary>
        public void DeleteGeofencingZoneAsync(int zoneId, object userState) {
            // The delegate is built on the first async call and kept in the field, so later calls
            // reuse it instead of allocating a new one each time.
            if ((this.DeleteGeofencingZoneOperationCompleted == null)) {
                this.DeleteGeofencingZoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGeofencingZoneOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context. The callback, and with it
            // the Completed event, therefore runs on the thread that started the call, such as a
            // UI thread, when one exists.
            this.InvokeAsync("DeleteGeofencingZone", new object[] {
                        zoneId}, this.DeleteGeofencingZoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once the async request ends, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnDeleteGeofencingZoneOperationCompleted(object arg) {
            // The request went over the wire whether or not anyone subscribed. With no subscriber,
            // its outcome, including any error, is dropped here without notice.
            if ((this.DeleteGeofencingZoneCompleted != null)) {
                // The base class hands InvokeCompletedEventArgs to this callback, so the cast
                // holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A plain AsyncCompletedEventArgs is raised because a void operation has no
                // Results to pass on. Error is non-null when the request failed, and Cancelled is
                // true after CancelAsync. Subscribers must check both before treating the zone as
                // deleted.
                this.DeleteGeofencingZoneCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response element is read back into a DataSet together with its inline schema, so the
        /// tables and columns the caller sees are whatever the server describes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientWarningRecipients", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetClientWarningRecipients(int clientId) {
            // The reply is unpacked into an object array whose first element is the operation's
            // return value. With no out parameters, that is the only element.
            object[] results = this.Invoke("GetClientWarningRecipients", new object[] {
                        clientId});
            // Casting a null reference to DataSet yields null without an exception. A reply with
            // no DataSet therefore reaches the caller as null, before any Tables access.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Same request as the overload below, with no userState to tell concurrent lookups apart.
        /// </summary>
        public void GetClientWarningRecipientsAsync(int clientId) {
            this.GetClientWarningRecipientsAsync(clientId, null);
        }
        
        /// <summary>
        /// Several lookups for different clients can be pending at once. Giving each a distinct
        /// userState, for example the clientId itself, lets the handler match each result to its
        /// request.
        /// </summary>
        public void GetClientWarningRecipientsAsync(int clientId, object userState) {
            // Created once per proxy instance and shared by every async GetClientWarningRecipients
            // call made on it.
            if ((this.GetClientWarningRecipientsOperationCompleted == null)) {
                this.GetClientWarningRecipientsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientWarningRecipientsOperationCompleted);
            }
            // clientId is boxed into the argument array in the position it holds in the blocking
            // method's signature, which Invoke and InvokeAsync both rely on.
            this.InvokeAsync("GetClientWarningRecipients", new object[] {
                        clientId}, this.GetClientWarningRecipientsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reached on the captured context after the request completes.
        /// </summary>
        private void OnGetClientWarningRecipientsOperationCompleted(object arg) {
            if ((this.GetClientWarningRecipientsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the typed event args receive the whole Results
                // array, from which the subscriber obtains the DataSet. Error, Cancelled and
                // UserState travel alongside it.
                this.GetClientWarningRecipientsCompleted(this, new GetClientWarningRecipientsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The DataSet argument is serialized with its schema and a diffgram of its rows, so a
        /// large set makes a correspondingly large request body.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public int CreateWarningRecipient(System.Data.DataSet dataSet) {
            // Invoke blocks the calling thread for the whole round trip, so calling this from a UI
            // thread freezes it until the server answers or the request times out.
            object[] results = this.Invoke("CreateWarningRecipient", new object[] {
                        dataSet});
            // The (int) cast unboxes results[0]. It requires a boxed int there, and a null would
            // throw NullReferenceException rather than give 0. For example, a reply value of 42
            // gives results {42} and returns 42.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the full overload.
        /// </summary>
        public void CreateWarningRecipientAsync(System.Data.DataSet dataSet) {
            this.CreateWarningRecipientAsync(dataSet, null);
        }
        
        /// <summary>
        /// The dataSet reference is held until the request is serialized, so changing it right
        /// after this call returns can change what is sent.
        /// </summary>
        public void CreateWarningRecipientAsync(System.Data.DataSet dataSet, object userState) {
            // Checked for null first so the delegate is assigned only once.
            if ((this.CreateWarningRecipientOperationCompleted == null)) {
                this.CreateWarningRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateWarningRecipientOperationCompleted);
            }
            // Hands the DataSet to the base class, which serializes it and posts the result back
            // through the shared callback.
            this.InvokeAsync("CreateWarningRecipient", new object[] {
                        dataSet}, this.CreateWarningRecipientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion into the CreateWarningRecipientCompleted event for
        /// subscribers.
        /// </summary>
        private void OnCreateWarningRecipientOperationCompleted(object arg) {
            if ((this.CreateWarningRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int reply sits in Results[0] inside the typed event args. It is only
                // meaningful when Error is null and Cancelled is false.
                this.CreateWarningRecipientCompleted(this, new CreateWarningRecipientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// In diffgram form the rows carry their state and original values as well as their current
        /// values. Calling AcceptChanges before sending therefore changes what the server receives
        /// for each row.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void UpdateWarningRecipient(System.Data.DataSet dataSet) {
            // Completes normally once the server replies without a fault, and no value is read
            // back.
            this.Invoke("UpdateWarningRecipient", new object[] {
                    dataSet});
        }
        
        /// <summary>
        /// Starts the update with no userState attached.
        /// </summary>
        public void UpdateWarningRecipientAsync(System.Data.DataSet dataSet) {
            this.UpdateWarningRecipientAsync(dataSet, null);
        }
        
        /// <summary>
        /// userState here is returned untouched in UpdateWarningRecipientCompleted, so the caller
        /// can tie the event to the DataSet it sent.
        /// </summary>
        public void UpdateWarningRecipientAsync(System.Data.DataSet dataSet, object userState) {
            // Lazy, one-time creation of the completion delegate for updates.
            if ((this.UpdateWarningRecipientOperationCompleted == null)) {
                this.UpdateWarningRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWarningRecipientOperationCompleted);
            }
            // The argument array holds a single element, the DataSet, matching the one parameter
            // of UpdateWarningRecipient.
            this.InvokeAsync("UpdateWarningRecipient", new object[] {
                        dataSet}, this.UpdateWarningRecipientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs for every finished update, successful or failed.
        /// </summary>
        private void OnUpdateWarningRecipientOperationCompleted(object arg) {
            if ((this.UpdateWarningRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is dropped because the update returns nothing. Only success, failure or
                // cancellation reaches subscribers.
                this.UpdateWarningRecipientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// warningRecipientId is written as an xsd:int element inside the DeleteWarningRecipient
        /// wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void DeleteWarningRecipient(int warningRecipientId) {
            // Throws on a server fault, so a normal return is the only sign that the server
            // accepted the deletion.
            this.Invoke("DeleteWarningRecipient", new object[] {
                    warningRecipientId});
        }
        
        /// <summary>
        /// Convenience overload for callers that do not track individual deletions.
        /// </summary>
        public void DeleteWarningRecipientAsync(int warningRecipientId) {
            this.DeleteWarningRecipientAsync(warningRecipientId, null);
        }
        
        /// <summary>
        /// The same userState must not be reused while an earlier call with it is still pending if
        /// CancelAsync is to target the right request.
        /// </summary>
        public void DeleteWarningRecipientAsync(int warningRecipientId, object userState) {
            // Reuses the stored callback after the first async deletion.
            if ((this.DeleteWarningRecipientOperationCompleted == null)) {
                this.DeleteWarningRecipientOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWarningRecipientOperationCompleted);
            }
            // Queues the SOAP request through the base class and returns without waiting.
            this.InvokeAsync("DeleteWarningRecipient", new object[] {
                        warningRecipientId}, this.DeleteWarningRecipientOperationCompleted, userState);
        }
        
        /// <summary>
        /// Posted back through the synchronization context captured when the call started.
        /// </summary>
        private void OnDeleteWarningRecipientOperationCompleted(object arg) {
            if ((this.DeleteWarningRecipientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Without a subscriber this line is skipped, and a failed deletion goes
                // unreported.
                this.DeleteWarningRecipientCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapped request sends only clientId, and the reply is a DataSet rebuilt from the
        /// response XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientWarningPolicies", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetClientWarningPolicies(int clientId) {
            // Synchronous fetch of the policies DataSet, blocking the caller until the reply
            // arrives.
            object[] results = this.Invoke("GetClientWarningPolicies", new object[] {
                        clientId});
            // A missing DataSet reaches the caller as null rather than as an empty DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Omits userState and forwards null.
        /// </summary>
        public void GetClientWarningPoliciesAsync(int clientId) {
            this.GetClientWarningPoliciesAsync(clientId, null);
        }
        
        /// <summary>
        /// Asynchronous fetch, delivered through GetClientWarningPoliciesCompleted.
        /// </summary>
        public void GetClientWarningPoliciesAsync(int clientId, object userState) {
            // First use builds the delegate, and every later call reuses the stored one.
            if ((this.GetClientWarningPoliciesOperationCompleted == null)) {
                this.GetClientWarningPoliciesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientWarningPoliciesOperationCompleted);
            }
            // The operation name string must stay identical to the blocking method's name for the
            // base class to find its attributes.
            this.InvokeAsync("GetClientWarningPolicies", new object[] {
                        clientId}, this.GetClientWarningPoliciesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base-class callback to the public completion event.
        /// </summary>
        private void OnGetClientWarningPoliciesOperationCompleted(object arg) {
            if ((this.GetClientWarningPoliciesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so the subscriber can obtain the policies DataSet from
                // the typed args.
                this.GetClientWarningPoliciesCompleted(this, new GetClientWarningPoliciesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the whole policy as a DataSet, and the response carries a single int back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public int CreateWarningPolicy(System.Data.DataSet dataSet) {
            // The one-element argument array carries the DataSet into Invoke.
            object[] results = this.Invoke("CreateWarningPolicy", new object[] {
                        dataSet});
            // Unboxing fails with NullReferenceException if the reply holds no value, and with
            // InvalidCastException if it is not an int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Starts policy creation with a null userState.
        /// </summary>
        public void CreateWarningPolicyAsync(System.Data.DataSet dataSet) {
            this.CreateWarningPolicyAsync(dataSet, null);
        }
        
        /// <summary>
        /// The created value is delivered later through CreateWarningPolicyCompleted, never
        /// returned here.
        /// </summary>
        public void CreateWarningPolicyAsync(System.Data.DataSet dataSet, object userState) {
            // Builds the callback once per proxy instance.
            if ((this.CreateWarningPolicyOperationCompleted == null)) {
                this.CreateWarningPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateWarningPolicyOperationCompleted);
            }
            // Starts the request, whose completion runs through the stored callback.
            this.InvokeAsync("CreateWarningPolicy", new object[] {
                        dataSet}, this.CreateWarningPolicyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked by the base class after the creation request finishes.
        /// </summary>
        private void OnCreateWarningPolicyOperationCompleted(object arg) {
            if ((this.CreateWarningPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The int result travels inside Results and is meaningful only when Error is null.
                this.CreateWarningPolicyCompleted(this, new CreateWarningPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the modified policy DataSet. Any rows the DataSet holds, changed or not, go into
        /// the diffgram.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void UpdateWarningPolicy(System.Data.DataSet dataSet) {
            // No return value is requested, so a normal return only means no fault was raised.
            this.Invoke("UpdateWarningPolicy", new object[] {
                    dataSet});
        }
        
        /// <summary>
        /// Forwards to the four-argument form with null state.
        /// </summary>
        public void UpdateWarningPolicyAsync(System.Data.DataSet dataSet) {
            this.UpdateWarningPolicyAsync(dataSet, null);
        }
        
        /// <summary>
        /// userState is optional and is only echoed back to the event subscriber.
        /// </summary>
        public void UpdateWarningPolicyAsync(System.Data.DataSet dataSet, object userState) {
            // Creates and caches the callback on first use.
            if ((this.UpdateWarningPolicyOperationCompleted == null)) {
                this.UpdateWarningPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWarningPolicyOperationCompleted);
            }
            // Queues the update through the base class's async machinery.
            this.InvokeAsync("UpdateWarningPolicy", new object[] {
                        dataSet}, this.UpdateWarningPolicyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the async update ends.
        /// </summary>
        private void OnUpdateWarningPolicyOperationCompleted(object arg) {
            if ((this.UpdateWarningPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the completion status is surfaced, because UpdateWarningPolicy returns
                // nothing.
                this.UpdateWarningPolicyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// warningPolicyId is the only payload in the wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void DeleteWarningPolicy(int warningPolicyId) {
            // The array from Invoke is discarded, and failure is reported only by an exception.
            this.Invoke("DeleteWarningPolicy", new object[] {
                    warningPolicyId});
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void DeleteWarningPolicyAsync(int warningPolicyId) {
            this.DeleteWarningPolicyAsync(warningPolicyId, null);
        }
        
        /// <summary>
        /// Kicks off deletion and returns at once.
        /// </summary>
        public void DeleteWarningPolicyAsync(int warningPolicyId, object userState) {
            // One delegate instance serves every DeleteWarningPolicy async call.
            if ((this.DeleteWarningPolicyOperationCompleted == null)) {
                this.DeleteWarningPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWarningPolicyOperationCompleted);
            }
            // The id is boxed into the argument array that the base class serializes.
            this.InvokeAsync("DeleteWarningPolicy", new object[] {
                        warningPolicyId}, this.DeleteWarningPolicyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the finished call into DeleteWarningPolicyCompleted.
        /// </summary>
        private void OnDeleteWarningPolicyOperationCompleted(object arg) {
            if ((this.DeleteWarningPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are the only signals that the deletion did not take effect.
                this.DeleteWarningPolicyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The reply DataSet's tables come from the server's schema.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGeofencingRules", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetClientGeofencingRules(int clientId) {
            // Blocking call that returns the raw result array.
            object[] results = this.Invoke("GetClientGeofencingRules", new object[] {
                        clientId});
            // The first element is cast straight to DataSet, and any further elements would be
            // ignored.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the fetch without a userState.
        /// </summary>
        public void GetClientGeofencingRulesAsync(int clientId) {
            this.GetClientGeofencingRulesAsync(clientId, null);
        }
        
        /// <summary>
        /// The fetched rules arrive later in GetClientGeofencingRulesCompleted.
        /// </summary>
        public void GetClientGeofencingRulesAsync(int clientId, object userState) {
            // Built once and reused for later rule fetches.
            if ((this.GetClientGeofencingRulesOperationCompleted == null)) {
                this.GetClientGeofencingRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGeofencingRulesOperationCompleted);
            }
            // Request dispatch, and the response returns through the stored callback.
            this.InvokeAsync("GetClientGeofencingRules", new object[] {
                        clientId}, this.GetClientGeofencingRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the rules response is in.
        /// </summary>
        private void OnGetClientGeofencingRulesOperationCompleted(object arg) {
            if ((this.GetClientGeofencingRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands subscribers the Results array wrapped in typed args.
                this.GetClientGeofencingRulesCompleted(this, new GetClientGeofencingRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A new rule is sent as a DataSet diffgram, and an int comes back in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public int CreateGeofencingRule(System.Data.DataSet dataSet) {
            // Single-argument request to the CreateGeofencingRule action.
            object[] results = this.Invoke("CreateGeofencingRule", new object[] {
                        dataSet});
            // For example, a reply value of 7 gives results {7}, so 7 is returned. An empty reply
            // throws during unboxing instead of giving 0.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Forwards with null state.
        /// </summary>
        public void CreateGeofencingRuleAsync(System.Data.DataSet dataSet) {
            this.CreateGeofencingRuleAsync(dataSet, null);
        }
        
        /// <summary>
        /// Non-blocking form of CreateGeofencingRule.
        /// </summary>
        public void CreateGeofencingRuleAsync(System.Data.DataSet dataSet, object userState) {
            // The callback field stays null until the first async creation.
            if ((this.CreateGeofencingRuleOperationCompleted == null)) {
                this.CreateGeofencingRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateGeofencingRuleOperationCompleted);
            }
            // Sends the rule DataSet asynchronously.
            this.InvokeAsync("CreateGeofencingRule", new object[] {
                        dataSet}, this.CreateGeofencingRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Entry point for the completed creation.
        /// </summary>
        private void OnCreateGeofencingRuleOperationCompleted(object arg) {
            if ((this.CreateGeofencingRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The returned int is reachable through Results in the typed args.
                this.CreateGeofencingRuleCompleted(this, new CreateGeofencingRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The same diffgram rules as the other update calls apply to the rule DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void UpdateGeofencingRule(System.Data.DataSet dataSet) {
            // Returns normally only if the server answered without a fault.
            this.Invoke("UpdateGeofencingRule", new object[] {
                    dataSet});
        }
        
        /// <summary>
        /// Shorthand with a null userState.
        /// </summary>
        public void UpdateGeofencingRuleAsync(System.Data.DataSet dataSet) {
            this.UpdateGeofencingRuleAsync(dataSet, null);
        }
        
        /// <summary>
        /// Async update with a caller-chosen state object.
        /// </summary>
        public void UpdateGeofencingRuleAsync(System.Data.DataSet dataSet, object userState) {
            // Caches the delegate across async rule updates.
            if ((this.UpdateGeofencingRuleOperationCompleted == null)) {
                this.UpdateGeofencingRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGeofencingRuleOperationCompleted);
            }
            // Starts the update request.
            this.InvokeAsync("UpdateGeofencingRule", new object[] {
                        dataSet}, this.UpdateGeofencingRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fired when the async rule update is finished.
        /// </summary>
        private void OnUpdateGeofencingRuleOperationCompleted(object arg) {
            if ((this.UpdateGeofencingRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Carries only status, since the operation returns nothing.
                this.UpdateGeofencingRuleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// geofencingRuleId is sent as a single xsd:int in the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void DeleteGeofencingRule(int geofencingRuleId) {
            // Synchronous deletion. Faults become exceptions here.
            this.Invoke("DeleteGeofencingRule", new object[] {
                    geofencingRuleId});
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void DeleteGeofencingRuleAsync(int geofencingRuleId) {
            this.DeleteGeofencingRuleAsync(geofencingRuleId, null);
        }
        
        /// <summary>
        /// Non-blocking deletion of a rule.
        /// </summary>
        public void DeleteGeofencingRuleAsync(int geofencingRuleId, object userState) {
            // One-time delegate setup.
            if ((this.DeleteGeofencingRuleOperationCompleted == null)) {
                this.DeleteGeofencingRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteGeofencingRuleOperationCompleted);
            }
            // Dispatches the deletion request.
            this.InvokeAsync("DeleteGeofencingRule", new object[] {
                        geofencingRuleId}, this.DeleteGeofencingRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for rule deletion.
        /// </summary>
        private void OnDeleteGeofencingRuleOperationCompleted(object arg) {
            if ((this.DeleteGeofencingRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers learn of failure only through Error.
                this.DeleteGeofencingRuleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches one client's console warnings as a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientConsoleWarnings", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetClientConsoleWarnings(int clientId) {
            // Blocking round trip for the client's warnings.
            object[] results = this.Invoke("GetClientConsoleWarnings", new object[] {
                        clientId});
            // Null passes through the cast when the reply has no DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the fetch without a userState.
        /// </summary>
        public void GetClientConsoleWarningsAsync(int clientId) {
            this.GetClientConsoleWarningsAsync(clientId, null);
        }
        
        /// <summary>
        /// Async fetch, delivered later through GetClientConsoleWarningsCompleted.
        /// </summary>
        public void GetClientConsoleWarningsAsync(int clientId, object userState) {
            // Delegate created on first use only.
            if ((this.GetClientConsoleWarningsOperationCompleted == null)) {
                this.GetClientConsoleWarningsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientConsoleWarningsOperationCompleted);
            }
            // Queues the request.
            this.InvokeAsync("GetClientConsoleWarnings", new object[] {
                        clientId}, this.GetClientConsoleWarningsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after the console-warnings request finishes.
        /// </summary>
        private void OnGetClientConsoleWarningsOperationCompleted(object arg) {
            if ((this.GetClientConsoleWarningsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the subscriber can obtain the DataSet.
                this.GetClientConsoleWarningsCompleted(this, new GetClientConsoleWarningsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// dateFrom and dateTo go out as xsd:dateTime. Their DateTime Kind decides whether a
        /// time-zone offset is written, so local and UTC values can reach the server as different
        /// instants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConsoleWarningsByDate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetConsoleWarningsByDate(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Element order must follow the signature, because Invoke maps values to parameters by
            // position. For example, a call with 5, March 1 and March 31 builds {5, March 1, March
            // 31*.
            object[] results = this.Invoke("GetConsoleWarningsByDate", new object[] {
                        clientId,
                        dateFrom,
                        dateTo});
            // The DataSet is taken from results[0], the only element.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Adds a null userState and forwards all three values.
        /// </summary>
        public void GetConsoleWarningsByDateAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            this.GetConsoleWarningsByDateAsync(clientId, dateFrom, dateTo, null);
        }
        
        /// <summary>
        /// Four-argument form, where userState is echoed back unchanged.
        /// </summary>
        public void GetConsoleWarningsByDateAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            // Lazily creates the shared completion delegate.
            if ((this.GetConsoleWarningsByDateOperationCompleted == null)) {
                this.GetConsoleWarningsByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsoleWarningsByDateOperationCompleted);
            }
            // The three values are boxed in signature order, as in the blocking call.
            this.InvokeAsync("GetConsoleWarningsByDate", new object[] {
                        clientId,
                        dateFrom,
                        dateTo}, this.GetConsoleWarningsByDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the date-range query completes.
        /// </summary>
        private void OnGetConsoleWarningsByDateOperationCompleted(object arg) {
            if ((this.GetConsoleWarningsByDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the result array holding the DataSet.
                this.GetConsoleWarningsByDateCompleted(this, new GetConsoleWarningsByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a warning id and expects a boolean element in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ConfirmConsoleWarning", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public bool ConfirmConsoleWarning(int warningId) {
            // Blocking call, whose reply array holds the boolean at index 0.
            object[] results = this.Invoke("ConfirmConsoleWarning", new object[] {
                        warningId});
            // Unboxes to bool. A missing value throws instead of reading as false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shortcut.
        /// </summary>
        public void ConfirmConsoleWarningAsync(int warningId) {
            this.ConfirmConsoleWarningAsync(warningId, null);
        }
        
        /// <summary>
        /// Async confirm, with the outcome delivered in ConfirmConsoleWarningCompleted.
        /// </summary>
        public void ConfirmConsoleWarningAsync(int warningId, object userState) {
            // Creates the callback only on the first async confirm.
            if ((this.ConfirmConsoleWarningOperationCompleted == null)) {
                this.ConfirmConsoleWarningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmConsoleWarningOperationCompleted);
            }
            // Dispatches the confirm request.
            this.InvokeAsync("ConfirmConsoleWarning", new object[] {
                        warningId}, this.ConfirmConsoleWarningOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the confirm completion to its public event.
        /// </summary>
        private void OnConfirmConsoleWarningOperationCompleted(object arg) {
            if ((this.ConfirmConsoleWarningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean reaches subscribers inside Results, next to Error and Cancelled.
                this.ConfirmConsoleWarningCompleted(this, new ConfirmConsoleWarningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Requests the details of a single warning by its int id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConsoleWarningDetails", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetConsoleWarningDetails(int warningId) {
            // Blocking call for the details.
            object[] results = this.Invoke("GetConsoleWarningDetails", new object[] {
                        warningId});
            // Returns the DataSet, or null if the reply carried none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the detail fetch without a userState.
        /// </summary>
        public void GetConsoleWarningDetailsAsync(int warningId) {
            this.GetConsoleWarningDetailsAsync(warningId, null);
        }
        
        /// <summary>
        /// Async detail fetch, where userState lets several pending lookups be told apart.
        /// </summary>
        public void GetConsoleWarningDetailsAsync(int warningId, object userState) {
            // Sets up the delegate once per instance.
            if ((this.GetConsoleWarningDetailsOperationCompleted == null)) {
                this.GetConsoleWarningDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsoleWarningDetailsOperationCompleted);
            }
            // Queues the details request.
            this.InvokeAsync("GetConsoleWarningDetails", new object[] {
                        warningId}, this.GetConsoleWarningDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion hook, run after the details reply arrives.
        /// </summary>
        private void OnGetConsoleWarningDetailsOperationCompleted(object arg) {
            if ((this.GetConsoleWarningDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the full result array on so the subscriber can obtain the details
                // DataSet.
                this.GetConsoleWarningDetailsCompleted(this, new GetConsoleWarningDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
