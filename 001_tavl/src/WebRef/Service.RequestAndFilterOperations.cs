#pragma warning disable 1591

namespace tavl.WebRef {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;    
    using DataChannel = Telleza.Common.DataChannel;
    using SmsType = Telleza.Common.SmsType;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs when a GetObjectGeofencing call started through InvokeAsync finishes, on the
        /// synchronization context captured when that call started. If nothing is subscribed, the
        /// outcome, including any error, is dropped without notice.
        /// </summary>
        private void OnGetObjectGeofencingOperationCompleted(object arg) {
            if ((this.GetObjectGeofencingCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs here; the parameter is
                // typed object only because SendOrPostCallback requires it, so this cast only
                // narrows it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they are, so a failed call
                // still raises the event and subscribers must check Error before using the result.
                this.GetObjectGeofencingCompleted(this, new GetObjectGeofencingCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectGeofencing2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectGeofencing2(int objectId) {
            // The string names this method on the class, not a remote address. Invoke reflects on
            // the named method to find its SOAP action, namespaces and parameter mapping, so
            // renaming the method without changing the string breaks the call. The array lists the
            // arguments in signature order.
            object[] results = this.Invoke("GetObjectGeofencing2", new object[] {
                        objectId});
            // Invoke returns the return value first, followed by any out values, so element zero
            // is the DataSet. A SOAP fault or transport failure throws inside Invoke, so this line
            // is never reached in that case.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectGeofencing2Async(int objectId) {
            // A null user state lets several of these calls be outstanding at once, but none of
            // them can then be cancelled one by one through CancelAsync.
            this.GetObjectGeofencing2Async(objectId, null);
        }
        
        /// <remarks/>
        public void GetObjectGeofencing2Async(int objectId, object userState) {
            // The callback delegate is built on first use and kept in a field, so every later
            // async call of this operation reuses the same instance.
            if ((this.GetObjectGeofencing2OperationCompleted == null)) {
                this.GetObjectGeofencing2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectGeofencing2OperationCompleted);
            }
            // Returns at once, and the reply is handled off the calling thread. A non-null
            // userState must differ from that of every call still pending on this instance,
            // because it is the key that tracks the call and that CancelAsync takes.
            this.InvokeAsync("GetObjectGeofencing2", new object[] {
                        objectId}, this.GetObjectGeofencing2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the finished GetObjectGeofencing2 call into its event; as with the other
        /// handlers, the event fires only if someone is subscribed when the call completes, not
        /// when it started.
        /// </summary>
        private void OnGetObjectGeofencing2OperationCompleted(object arg) {
            if ((this.GetObjectGeofencing2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // For example, a call started with userState 7 that failed on the server raises
                // the event with Error set, Cancelled false and UserState 7, and the result is not
                // meaningful in that case.
                this.GetObjectGeofencing2Completed(this, new GetObjectGeofencing2CompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SetObjectGeofencing", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetObjectGeofencing(System.Data.DataSet ds) {
            // The return array is ignored because the operation returns nothing, but a fault still
            // surfaces as an exception. The DataSet goes into the request body through its own XML
            // serialization.
            this.Invoke("SetObjectGeofencing", new object[] {
                        ds});
        }
        
        /// <remarks/>
        public void SetObjectGeofencingAsync(System.Data.DataSet ds) {
            // Forwards with a null user state, so this overload cannot be singled out later for
            // cancellation.
            this.SetObjectGeofencingAsync(ds, null);
        }
        
        /// <remarks/>
        public void SetObjectGeofencingAsync(System.Data.DataSet ds, object userState) {
            // Lazy creation of the cached delegate; replacing the field would change the handler
            // for later calls only, not for calls already pending.
            if ((this.SetObjectGeofencingOperationCompleted == null)) {
                this.SetObjectGeofencingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetObjectGeofencingOperationCompleted);
            }
            // The DataSet reference is captured in the argument array and serialized later on the
            // request path, so changing it before the request is written can change what is sent.
            this.InvokeAsync("SetObjectGeofencing", new object[] {
                        ds}, this.SetObjectGeofencingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetObjectGeofencing. Since there is no result, plain
        /// AsyncCompletedEventArgs is enough to report error, cancellation and user state.
        /// </summary>
        private void OnSetObjectGeofencingOperationCompleted(object arg) {
            if ((this.SetObjectGeofencingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers learn of a failure only through Error here; nothing is thrown on the
                // completion path.
                this.SetObjectGeofencingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SetObjectGeofencing2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetObjectGeofencing2(System.Data.DataSet ds) {
            // Same shape as SetObjectGeofencing, sent as a separate operation name. Nothing is
            // read back, and faults throw.
            this.Invoke("SetObjectGeofencing2", new object[] {
                        ds});
        }
        
        /// <remarks/>
        public void SetObjectGeofencing2Async(System.Data.DataSet ds) {
            // Forwards with a null user state.
            this.SetObjectGeofencing2Async(ds, null);
        }
        
        /// <remarks/>
        public void SetObjectGeofencing2Async(System.Data.DataSet ds, object userState) {
            // Own cached delegate, separate from the one for SetObjectGeofencing, so the two
            // operations raise different events.
            if ((this.SetObjectGeofencing2OperationCompleted == null)) {
                this.SetObjectGeofencing2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetObjectGeofencing2OperationCompleted);
            }
            // Starts the send and returns; the DataSet is serialized when the request is written.
            this.InvokeAsync("SetObjectGeofencing2", new object[] {
                        ds}, this.SetObjectGeofencing2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetObjectGeofencing2Completed only when it has subscribers; with none, an error
        /// on this call goes unseen.
        /// </summary>
        private void OnSetObjectGeofencing2OperationCompleted(object arg) {
            if ((this.SetObjectGeofencing2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is passed on; only error, cancellation and user state reach
                // subscribers.
                this.SetObjectGeofencing2Completed(this, new System.ComponentModel.AsyncCompletedEventArgs(args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientLastRequest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientLastRequest(int clientId) {
            // Sends a single client id; the reply's first element becomes the return value.
            object[] results = this.Invoke("GetClientLastRequest", new object[] {
                        clientId});
            // The cast throws InvalidCastException if the deserialized return value is not a
            // DataSet, and yields null if the reply carried none.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientLastRequestAsync(int clientId) {
            // Forwards with a null user state, so parallel calls are allowed but cannot be
            // cancelled individually.
            this.GetClientLastRequestAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientLastRequestAsync(int clientId, object userState) {
            // Builds the completion delegate once per instance and reuses it afterwards.
            if ((this.GetClientLastRequestOperationCompleted == null)) {
                this.GetClientLastRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientLastRequestOperationCompleted);
            }
            // The reply is processed asynchronously and reported through
            // GetClientLastRequestCompletedEvent.
            this.InvokeAsync("GetClientLastRequest", new object[] {
                        clientId}, this.GetClientLastRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event's name ends in CompletedEvent, unlike the geofencing events above; subscribers
        /// must attach to that exact member.
        /// </summary>
        private void OnGetClientLastRequestOperationCompleted(object arg) {
            if ((this.GetClientLastRequestCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw result array in the typed event args, which expose it to
                // subscribers.
                this.GetClientLastRequestCompletedEvent(this, new GetClientLastRequestCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientLastRequestByObj", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientLastRequestByObj(int clientId, int[] objList) {
            // The id array is serialized element by element after the client id, keeping signature
            // order.
            object[] results = this.Invoke("GetClientLastRequestByObj", new object[] {
                        clientId,
                        objList});
            // Element zero of the result array is the DataSet return value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientLastRequestByObjAsync(int clientId, int[] objList) {
            // Forwards with a null user state.
            this.GetClientLastRequestByObjAsync(clientId, objList, null);
        }
        
        /// <remarks/>
        public void GetClientLastRequestByObjAsync(int clientId, int[] objList, object userState) {
            // Separate cached delegate, so this operation's completions never reach the
            // GetClientLastRequest event.
            if ((this.GetClientLastRequestByObjOperationCompleted == null)) {
                this.GetClientLastRequestByObjOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientLastRequestByObjOperationCompleted);
            }
            // The same array reference is held until the request is written, so mutating objList
            // right after this call can change what is sent.
            this.InvokeAsync("GetClientLastRequestByObj", new object[] {
                        clientId,
                        objList}, this.GetClientLastRequestByObjOperationCompleted, userState);
        }
        
        /// <summary>
        /// Fires GetClientLastRequestByObjCompletedEvent on the captured context only if it has
        /// subscribers.
        /// </summary>
        private void OnGetClientLastRequestByObjOperationCompleted(object arg) {
            if ((this.GetClientLastRequestByObjCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results stay in their raw array form inside the event args.
                this.GetClientLastRequestByObjCompletedEvent(this, new GetClientLastRequestByObjCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendRequestCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SendRequestCommand(int clientId, int[] objList) {
            // Sends a client id and a list of object ids and expects a DataSet in reply. A fault
            // throws before any result is read.
            object[] results = this.Invoke("SendRequestCommand", new object[] {
                        clientId,
                        objList});
            // A DataSet return value is cast directly from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SendRequestCommandAsync(int clientId, int[] objList) {
            // Forwards with a null user state.
            this.SendRequestCommandAsync(clientId, objList, null);
        }
        
        /// <remarks/>
        public void SendRequestCommandAsync(int clientId, int[] objList, object userState) {
            // Created once; later SendRequestCommandAsync calls reuse this delegate.
            if ((this.SendRequestCommandOperationCompleted == null)) {
                this.SendRequestCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendRequestCommandOperationCompleted);
            }
            // Starts the request and returns; with a non-null userState, that value identifies the
            // call for CancelAsync.
            this.InvokeAsync("SendRequestCommand", new object[] {
                        clientId,
                        objList}, this.SendRequestCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports the completed SendRequestCommand call through SendRequestCommandCompletedEvent,
        /// provided a handler is attached.
        /// </summary>
        private void OnSendRequestCommandOperationCompleted(object arg) {
            if ((this.SendRequestCommandCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed through unchanged, so a failed send still reaches
                // subscribers as an event.
                this.SendRequestCommandCompletedEvent(this, new SendRequestCommandCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendSpecifiedRequestCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SendSpecifiedRequestCommand(int clientId, int[] objList, int commandId) {
            // Adds a single command id after the object list; the three values are serialized in
            // that order.
            object[] results = this.Invoke("SendSpecifiedRequestCommand", new object[] {
                        clientId,
                        objList,
                        commandId});
            // The reply's first element is the DataSet return value.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SendSpecifiedRequestCommandAsync(int clientId, int[] objList, int commandId) {
            // Forwards with a null user state.
            this.SendSpecifiedRequestCommandAsync(clientId, objList, commandId, null);
        }
        
        /// <remarks/>
        public void SendSpecifiedRequestCommandAsync(int clientId, int[] objList, int commandId, object userState) {
            // Each operation keeps its own delegate field, so this field only ever holds the
            // SendSpecifiedRequestCommand handler.
            if ((this.SendSpecifiedRequestCommandOperationCompleted == null)) {
                this.SendSpecifiedRequestCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSpecifiedRequestCommandOperationCompleted);
            }
            // Non-blocking counterpart of the method above, taking the same three arguments.
            this.InvokeAsync("SendSpecifiedRequestCommand", new object[] {
                        clientId,
                        objList,
                        commandId}, this.SendSpecifiedRequestCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SendSpecifiedRequestCommandCompletedEvent when the call completes, and only if it
        /// has subscribers.
        /// </summary>
        private void OnSendSpecifiedRequestCommandOperationCompleted(object arg) {
            if ((this.SendSpecifiedRequestCommandCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw results together with the error, cancellation and
                // user state.
                this.SendSpecifiedRequestCommandCompletedEvent(this, new SendSpecifiedRequestCommandCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendSpecifiedRequestCommands", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SendSpecifiedRequestCommands(int clientId, int[] objList, int[] commandIdList) {
            // Batch form that takes a list of command ids instead of one. The two arrays are sent
            // as separate, independent elements, so nothing here ties their lengths together.
            object[] results = this.Invoke("SendSpecifiedRequestCommands", new object[] {
                        clientId,
                        objList,
                        commandIdList});
            // Element zero of the result array holds the DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SendSpecifiedRequestCommandsAsync(int clientId, int[] objList, int[] commandIdList) {
            // Forwards with a null user state.
            this.SendSpecifiedRequestCommandsAsync(clientId, objList, commandIdList, null);
        }
        
        /// <remarks/>
        public void SendSpecifiedRequestCommandsAsync(int clientId, int[] objList, int[] commandIdList, object userState) {
            // Lazy one-time creation of this operation's delegate.
            if ((this.SendSpecifiedRequestCommandsOperationCompleted == null)) {
                this.SendSpecifiedRequestCommandsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSpecifiedRequestCommandsOperationCompleted);
            }
            // Both arrays are captured by reference until the request is serialized.
            this.InvokeAsync("SendSpecifiedRequestCommands", new object[] {
                        clientId,
                        objList,
                        commandIdList}, this.SendSpecifiedRequestCommandsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports completion through SendSpecifiedRequestCommandsCompletedEvent, if anyone is
        /// subscribed.
        /// </summary>
        private void OnSendSpecifiedRequestCommandsOperationCompleted(object arg) {
            if ((this.SendSpecifiedRequestCommandsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the outcome for subscribers; the raw results stay in array form.
                this.SendSpecifiedRequestCommandsCompletedEvent(this, new SendSpecifiedRequestCommandsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetParameters", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetParameters(int clientId, short family, string subfamily) {
            // The short is sent as a 16-bit XML value; subfamily is sent as a string.
            object[] results = this.Invoke("GetParameters", new object[] {
                        clientId,
                        family,
                        subfamily});
            // Casts element zero to DataSet; a null reply value passes through as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetParametersAsync(int clientId, short family, string subfamily) {
            // Forwards with a null user state.
            this.GetParametersAsync(clientId, family, subfamily, null);
        }
        
        /// <remarks/>
        public void GetParametersAsync(int clientId, short family, string subfamily, object userState) {
            // Builds the GetParameters completion delegate on first use only.
            if ((this.GetParametersOperationCompleted == null)) {
                this.GetParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetParametersOperationCompleted);
            }
            // The arguments keep signature order, the same order Invoke maps them with in the
            // blocking call.
            this.InvokeAsync("GetParameters", new object[] {
                        clientId,
                        family,
                        subfamily}, this.GetParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetParametersCompletedEvent when the reply has been processed.
        /// </summary>
        private void OnGetParametersOperationCompleted(object arg) {
            if ((this.GetParametersCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the raw results through GetParametersCompletedEventArgs.
                this.GetParametersCompletedEvent(this, new GetParametersCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveParameters", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveParameters(int clientId, System.Data.DataSet parameters) {
            // Sends a client id together with a DataSet of parameters, and the reply's first
            // element is an int.
            object[] results = this.Invoke("SaveParameters", new object[] {
                        clientId,
                        parameters});
            // Unboxing to int requires the deserialized value to be a boxed int; any other type
            // throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveParametersAsync(int clientId, System.Data.DataSet parameters) {
            // Forwards with a null user state.
            this.SaveParametersAsync(clientId, parameters, null);
        }
        
        /// <remarks/>
        public void SaveParametersAsync(int clientId, System.Data.DataSet parameters, object userState) {
            // Cached delegate for SaveParameters completions.
            if ((this.SaveParametersOperationCompleted == null)) {
                this.SaveParametersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveParametersOperationCompleted);
            }
            // The DataSet is serialized when the request is written, so edits made before then can
            // still be sent.
            this.InvokeAsync("SaveParameters", new object[] {
                        clientId,
                        parameters}, this.SaveParametersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveParametersCompletedEvent with the int result wrapped inside, if a handler is
        /// attached.
        /// </summary>
        private void OnSaveParametersOperationCompleted(object arg) {
            if ((this.SaveParametersCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void Set operations, this passes the results on, because
                // SaveParameters returns a value.
                this.SaveParametersCompletedEvent(this, new SaveParametersCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectInfo", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectInfo(int objectId) {
            // Sends only an object id, without a client id.
            object[] results = this.Invoke("GetObjectInfo", new object[] {
                        objectId});
            // The DataSet is read from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectInfoAsync(int objectId) {
            // Forwards with a null user state.
            this.GetObjectInfoAsync(objectId, null);
        }
        
        /// <remarks/>
        public void GetObjectInfoAsync(int objectId, object userState) {
            // One-time creation of the GetObjectInfo completion delegate.
            if ((this.GetObjectInfoOperationCompleted == null)) {
                this.GetObjectInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectInfoOperationCompleted);
            }
            // Starts the call asynchronously and returns.
            this.InvokeAsync("GetObjectInfo", new object[] {
                        objectId}, this.GetObjectInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectInfoCompletedEvent on the captured context when subscribed.
        /// </summary>
        private void OnGetObjectInfoOperationCompleted(object arg) {
            if ((this.GetObjectInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is passed on rather than thrown, so handlers must check it.
                this.GetObjectInfoCompletedEvent(this, new GetObjectInfoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetDriverInfo", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDriverInfo(int clientId, int objectId) {
            // Sends the client id first and the object id second; swapping them sends the wrong
            // values, because both are int and the mapping follows position.
            object[] results = this.Invoke("GetDriverInfo", new object[] {
                        clientId,
                        objectId});
            // The DataSet is read from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDriverInfoAsync(int clientId, int objectId) {
            // Forwards with a null user state.
            this.GetDriverInfoAsync(clientId, objectId, null);
        }
        
        /// <remarks/>
        public void GetDriverInfoAsync(int clientId, int objectId, object userState) {
            // Cached completion delegate for GetDriverInfo.
            if ((this.GetDriverInfoOperationCompleted == null)) {
                this.GetDriverInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDriverInfoOperationCompleted);
            }
            // The same argument order as the blocking call is kept.
            this.InvokeAsync("GetDriverInfo", new object[] {
                        clientId,
                        objectId}, this.GetDriverInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetDriverInfoCompletedEvent when the call completes and a handler is attached.
        /// </summary>
        private void OnGetDriverInfoOperationCompleted(object arg) {
            if ((this.GetDriverInfoCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps results, error, cancellation and user state for subscribers.
                this.GetDriverInfoCompletedEvent(this, new GetDriverInfoCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetSmsCommands", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSmsCommands() {
            // Takes no arguments, so an empty array is passed; the session and authentication
            // headers still go out.
            object[] results = this.Invoke("GetSmsCommands", new object[0]);
            // The DataSet is element zero of the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSmsCommandsAsync() {
            // Forwards with a null user state.
            this.GetSmsCommandsAsync(null);
        }
        
        /// <remarks/>
        public void GetSmsCommandsAsync(object userState) {
            // Builds the GetSmsCommands delegate the first time only.
            if ((this.GetSmsCommandsOperationCompleted == null)) {
                this.GetSmsCommandsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSmsCommandsOperationCompleted);
            }
            // Starts the call with no arguments; with a non-null userState, that value identifies
            // the call for cancellation.
            this.InvokeAsync("GetSmsCommands", new object[0], this.GetSmsCommandsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetSmsCommandsCompletedEvent on completion, if there are subscribers.
        /// </summary>
        private void OnGetSmsCommandsOperationCompleted(object arg) {
            if ((this.GetSmsCommandsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the raw results through GetSmsCommandsCompletedEventArgs.
                this.GetSmsCommandsCompletedEvent(this, new GetSmsCommandsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectsFilterNoData", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public System.Data.DataSet GetObjectsFilterNoData(int clientId, System.DateTime dateFrom, DataChannel dataChannel, int groupId) {
            // The DateTime is written in XML dateTime form, so its Kind decides whether a
            // time-zone offset is sent. The DataChannel enum is written by member name, so a value
            // that is not a defined member fails serialization before anything is sent.
            object[] results = this.Invoke("GetObjectsFilterNoData", new object[] {
                        clientId,
                        dateFrom,
                        dataChannel,
                        groupId});
            // The DataSet is read from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectsFilterNoDataAsync(int clientId, System.DateTime dateFrom, DataChannel dataChannel, int groupId) {
            // Forwards with a null user state.
            this.GetObjectsFilterNoDataAsync(clientId, dateFrom, dataChannel, groupId, null);
        }
        
        /// <remarks/>
        public void GetObjectsFilterNoDataAsync(int clientId, System.DateTime dateFrom, DataChannel dataChannel, int groupId, object userState) {
            // Cached delegate for GetObjectsFilterNoData completions.
            if ((this.GetObjectsFilterNoDataOperationCompleted == null)) {
                this.GetObjectsFilterNoDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectsFilterNoDataOperationCompleted);
            }
            // The enum and date are serialized when the request is written, with the same rules as
            // in the blocking call.
            this.InvokeAsync("GetObjectsFilterNoData", new object[] {
                        clientId,
                        dateFrom,
                        dataChannel,
                        groupId}, this.GetObjectsFilterNoDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectsFilterNoDataCompletedEvent when the reply has been handled.
        /// </summary>
        private void OnGetObjectsFilterNoDataOperationCompleted(object arg) {
            if ((this.GetObjectsFilterNoDataCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An enum serialization failure also arrives here, as Error, instead of being
                // thrown to the caller.
                this.GetObjectsFilterNoDataCompletedEvent(this, new GetObjectsFilterNoDataCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectsByLastRecordInPeriodOfTime", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectsByLastRecordInPeriodOfTime(int clientId, System.DateTime dateFrom, System.DateTime dateTo, DataChannel dataChannel, int groupId) {
            // Sends two dates in order, dateFrom then dateTo. Nothing here checks that dateFrom is
            // not later than dateTo.
            object[] results = this.Invoke("GetObjectsByLastRecordInPeriodOfTime", new object[] {
                        clientId,
                        dateFrom,
                        dateTo,
                        dataChannel,
                        groupId});
            // The DataSet is read from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectsByLastRecordInPeriodOfTimeAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, DataChannel dataChannel, int groupId) {
            // Forwards with a null user state.
            this.GetObjectsByLastRecordInPeriodOfTimeAsync(clientId, dateFrom, dateTo, dataChannel, groupId, null);
        }
        
        /// <remarks/>
        public void GetObjectsByLastRecordInPeriodOfTimeAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, DataChannel dataChannel, int groupId, object userState) {
            // One-time delegate creation for this operation.
            if ((this.GetObjectsByLastRecordInPeriodOfTimeOperationCompleted == null)) {
                this.GetObjectsByLastRecordInPeriodOfTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectsByLastRecordInPeriodOfTimeOperationCompleted);
            }
            // The five arguments keep signature order.
            this.InvokeAsync("GetObjectsByLastRecordInPeriodOfTime", new object[] {
                        clientId,
                        dateFrom,
                        dateTo,
                        dataChannel,
                        groupId}, this.GetObjectsByLastRecordInPeriodOfTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectsByLastRecordInPeriodOfTimeCompletedEvent, if subscribed.
        /// </summary>
        private void OnGetObjectsByLastRecordInPeriodOfTimeOperationCompleted(object arg) {
            if ((this.GetObjectsByLastRecordInPeriodOfTimeCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raw results, error, cancellation and user state go to subscribers.
                this.GetObjectsByLastRecordInPeriodOfTimeCompletedEvent(this, new GetObjectsByLastRecordInPeriodOfTimeCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectsFilterNoSms", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectsFilterNoSms(int clientId, System.DateTime dateFrom, SmsType smsType, bool smsSentToObject, int groupId) {
            // The SmsType enum is written by member name and the bool as an XML boolean, in
            // signature order with the other values.
            object[] results = this.Invoke("GetObjectsFilterNoSms", new object[] {
                        clientId,
                        dateFrom,
                        smsType,
                        smsSentToObject,
                        groupId});
            // The DataSet is read from element zero.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectsFilterNoSmsAsync(int clientId, System.DateTime dateFrom, SmsType smsType, bool smsSentToObject, int groupId) {
            // Forwards with a null user state.
            this.GetObjectsFilterNoSmsAsync(clientId, dateFrom, smsType, smsSentToObject, groupId, null);
        }
        
        /// <remarks/>
        public void GetObjectsFilterNoSmsAsync(int clientId, System.DateTime dateFrom, SmsType smsType, bool smsSentToObject, int groupId, object userState) {
            // Cached delegate for GetObjectsFilterNoSms completions.
            if ((this.GetObjectsFilterNoSmsOperationCompleted == null)) {
                this.GetObjectsFilterNoSmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectsFilterNoSmsOperationCompleted);
            }
            // Starts the call and returns without waiting for the reply.
            this.InvokeAsync("GetObjectsFilterNoSms", new object[] {
                        clientId,
                        dateFrom,
                        smsType,
                        smsSentToObject,
                        groupId}, this.GetObjectsFilterNoSmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectsFilterNoSmsCompletedEvent on the context captured at the start, only if
        /// a handler is attached.
        /// </summary>
        private void OnGetObjectsFilterNoSmsOperationCompleted(object arg) {
            if ((this.GetObjectsFilterNoSmsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs args = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args wrap the outcome; a failed call is reported through Error, not
                // thrown.
                this.GetObjectsFilterNoSmsCompletedEvent(this, new GetObjectsFilterNoSmsCompletedEventArgs(args.Results, args.Error, args.Cancelled, args.UserState));
            }
        }
    }
}

#pragma warning restore 1591
