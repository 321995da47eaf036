/*
 * Client-side calls to a remote SOAP service for event logs, alarms, object messages, tracks and
 * track statistics, each offered as a blocking method and as a pair of callback-based methods. A
 * blocking method passes the operation name and an ordered argument array to the base protocol's
 * Invoke, which serializes the arguments, sends them with the authentication header and the
 * session header, and returns the response values; the first value is cast to the declared return
 * type. Each asynchronous overload caches one SendOrPostCallback per operation and starts
 * InvokeAsync. On completion, a private handler wraps the base completion data in
 * operation-specific event arguments and raises that operation's Completed event. The session
 * header is declared InOut, so a reply can overwrite the SessionHeaderValue used by later calls on
 * the same proxy instance.
 */
namespace tavl.WebRef {
    using System.Data;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientEvents", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetClientEvents(int clientID, System.DateTime dateFrom, System.DateTime dateTo) {
            // Invoke finds the operation by this string, which has to match the C# method name, so
            // renaming the method without changing the string breaks the call. The array values
            // are matched to the request parameters by position, so their order has to follow the
            // method signature.
            object[] results = this.Invoke("GetClientEvents", new object[] {
                        clientID,
                        dateFrom,
                        dateTo});
            // The first element of results holds the deserialized return value. Casting a null
            // reference to DataSet gives null rather than throwing, so a reply without a DataSet
            // reaches the caller as null.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void GetClientEventsAsync(int clientID, System.DateTime dateFrom, System.DateTime dateTo) {
            // Passes a null user state. With several GetClientEvents calls in flight, a handler
            // cannot use the user state to tell their completions apart.
            this.GetClientEventsAsync(clientID, dateFrom, dateTo, null);
        }

        /// <remarks/>
        public void GetClientEventsAsync(int clientID, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            // The callback delegate is created on the first asynchronous call and kept in a field,
            // so later calls reuse the same delegate instead of allocating a new one.
            if ((this.GetClientEventsOperationCompleted == null)) {
                this.GetClientEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientEventsOperationCompleted);
            }
            // InvokeAsync returns at once. The cached callback runs later through the
            // synchronization context captured when this call started, so in a UI application the
            // completion comes back on the thread that made the request.
            this.InvokeAsync("GetClientEvents", new object[] {
                        clientID,
                        dateFrom,
                        dateTo}, this.GetClientEventsOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the base completion object into GetClientEventsCompletedEventArgs and passes
        /// results, error, cancellation flag and user state through unchanged.
        /// </summary>
        private void OnGetClientEventsOperationCompleted(object arg) {
            // If nothing is subscribed, the outcome is dropped, including any error, because no
            // other code here keeps it.
            if ((this.GetClientEventsCompleted != null)) {
                // The cast holds because InvokeAsync hands this callback an
                // InvokeCompletedEventArgs describing the finished request.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is the sender, so a handler shared by several proxy instances
                // can tell which instance finished.
                this.GetClientEventsCompleted(this, new GetClientEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadClientEventLastId", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public long ReadClientEventLastId(int clientID) {
            // The attributes on this method list the headers in a different order from
            // GetClientEvents. Attribute order has no effect, so both headers are attached in the
            // same way.
            object[] results = this.Invoke("ReadClientEventLastId", new object[] {
                        clientID});
            // The result is unboxed to long. That throws if the element is null or a different
            // boxed type, unlike the DataSet casts, which let null through. The long type matches
            // the lastEventId parameter of ReadClientEventsNew, so the value can be passed
            // straight to that call.
            return ((long)(results[0]));
        }
        
        /// <remarks/>
        public void ReadClientEventLastIdAsync(int clientID) {
            // Passes a null user state, so overlapping calls cannot be told apart in a
            // ReadClientEventLastIdCompleted handler.
            this.ReadClientEventLastIdAsync(clientID, null);
        }
        
        /// <remarks/>
        public void ReadClientEventLastIdAsync(int clientID, object userState) {
            // Each operation has its own callback field and its own event, so completions of
            // ReadClientEventLastId are raised only on ReadClientEventLastIdCompleted.
            if ((this.ReadClientEventLastIdOperationCompleted == null)) {
                this.ReadClientEventLastIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadClientEventLastIdOperationCompleted);
            }
            // The single clientID is boxed into a one-element array. InvokeAsync ties the cached
            // callback and userState to this pending request.
            this.InvokeAsync("ReadClientEventLastId", new object[] {
                        clientID}, this.ReadClientEventLastIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// The long result stays inside invokeArgs.Results and is not unboxed here, so this path
        /// reads no value before raising the event.
        /// </summary>
        private void OnReadClientEventLastIdOperationCompleted(object arg) {
            // When no handler is attached, the last event id returned by the server is discarded.
            if ((this.ReadClientEventLastIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadClientEventLastIdCompleted(this, new ReadClientEventLastIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadClientEventsNew", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public System.Data.DataSet ReadClientEventsNew(int clientID, long lastEventId) {
            // lastEventId is sent as a 64-bit long with no checks here. Zero, a negative value or
            // any other number reaches the server as given.
            object[] results = this.Invoke("ReadClientEventsNew", new object[] {
                        clientID,
                        lastEventId});
            // Like GetClientEvents, a null DataSet element comes back as null rather than raising
            // an exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadClientEventsNewAsync(int clientID, long lastEventId) {
            // Passes a null user state to the three-parameter overload.
            this.ReadClientEventsNewAsync(clientID, lastEventId, null);
        }
        
        /// <remarks/>
        public void ReadClientEventsNewAsync(int clientID, long lastEventId, object userState) {
            // The callback is created only once per proxy instance, however many
            // ReadClientEventsNew calls are started.
            if ((this.ReadClientEventsNewOperationCompleted == null)) {
                this.ReadClientEventsNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadClientEventsNewOperationCompleted);
            }
            // The argument order is clientID first and then lastEventId, matching the blocking
            // method, because both reach the server by position.
            this.InvokeAsync("ReadClientEventsNew", new object[] {
                        clientID,
                        lastEventId}, this.ReadClientEventsNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReadClientEventsNewCompleted with the raw completion data. The DataSet inside
        /// Results is not cast here.
        /// </summary>
        private void OnReadClientEventsNewOperationCompleted(object arg) {
            if ((this.ReadClientEventsNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadClientEventsNewCompleted(this, new ReadClientEventsNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ConfirmEventLog", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConfirmEventLog(long eventLogId) {
            // A record is identified only by its long id. The caller's session and auth headers
            // are sent with the request as for the other operations in this class.
            object[] results = this.Invoke("ConfirmEventLog", new object[] {
                        eventLogId});
            // The bool is unboxed, so a missing result element throws a NullReferenceException
            // here instead of reading as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ConfirmEventLogAsync(long eventLogId) {
            // Passes a null user state to the two-parameter overload.
            this.ConfirmEventLogAsync(eventLogId, null);
        }
        
        /// <remarks/>
        public void ConfirmEventLogAsync(long eventLogId, object userState) {
            // The callback is cached in its own field, separate from the other confirmation
            // operations.
            if ((this.ConfirmEventLogOperationCompleted == null)) {
                this.ConfirmEventLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmEventLogOperationCompleted);
            }
            // The eventLogId is passed through unchanged. The outcome is reported through
            // ConfirmEventLogCompleted and is not returned from this method.
            this.InvokeAsync("ConfirmEventLog", new object[] {
                        eventLogId}, this.ConfirmEventLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a ConfirmEventLogCompleted subscriber, neither the success flag nor an error
        /// reaches any caller.
        /// </summary>
        private void OnConfirmEventLogOperationCompleted(object arg) {
            if ((this.ConfirmEventLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmEventLogCompleted(this, new ConfirmEventLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ConfirmAlarmEventLog", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public bool ConfirmAlarmEventLog(long eventLogId) {
            // Same signature and return handling as ConfirmEventLog; only the operation string and
            // SOAP action differ. Passing the id to the wrong one of the two reaches a different
            // server operation with no error on the client side.
            object[] results = this.Invoke("ConfirmAlarmEventLog", new object[] {
                        eventLogId});
            // Unboxing works as in ConfirmEventLog: a null element throws rather than reading as
            // false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ConfirmAlarmEventLogAsync(long eventLogId) {
            // Passes a null user state to the two-parameter overload.
            this.ConfirmAlarmEventLogAsync(eventLogId, null);
        }
        
        /// <remarks/>
        public void ConfirmAlarmEventLogAsync(long eventLogId, object userState) {
            // Lazily creates the callback used only for ConfirmAlarmEventLog completions.
            if ((this.ConfirmAlarmEventLogOperationCompleted == null)) {
                this.ConfirmAlarmEventLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmAlarmEventLogOperationCompleted);
            }
            this.InvokeAsync("ConfirmAlarmEventLog", new object[] {
                        eventLogId}, this.ConfirmAlarmEventLogOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ConfirmAlarmEventLogCompleted, whose sender is this proxy and whose user state is
        /// the value passed to the asynchronous call.
        /// </summary>
        private void OnConfirmAlarmEventLogOperationCompleted(object arg) {
            if ((this.ConfirmAlarmEventLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmAlarmEventLogCompleted(this, new ConfirmAlarmEventLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ConfirmHelpSent", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public bool ConfirmHelpSent(long eventLogId) {
            // Takes the same long id as the two confirmation operations above, and the same bool
            // unboxing applies to its reply.
            object[] results = this.Invoke("ConfirmHelpSent", new object[] {
                        eventLogId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ConfirmHelpSentAsync(long eventLogId) {
            // Passes a null user state to the two-parameter overload.
            this.ConfirmHelpSentAsync(eventLogId, null);
        }
        
        /// <remarks/>
        public void ConfirmHelpSentAsync(long eventLogId, object userState) {
            // The callback is created on first use and reused for every later ConfirmHelpSent call
            // on this instance.
            if ((this.ConfirmHelpSentOperationCompleted == null)) {
                this.ConfirmHelpSentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmHelpSentOperationCompleted);
            }
            this.InvokeAsync("ConfirmHelpSent", new object[] {
                        eventLogId}, this.ConfirmHelpSentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to ConfirmHelpSentCompleted, or drops it when nothing is
        /// subscribed.
        /// </summary>
        private void OnConfirmHelpSentOperationCompleted(object arg) {
            if ((this.ConfirmHelpSentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmHelpSentCompleted(this, new ConfirmHelpSentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadLastAlarms", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadLastAlarms(int clientId, int groupId) {
            // These parameters are named clientId and groupId rather than clientID. In wrapped
            // literal style the parameter names become the request element names, so renaming a
            // parameter changes what the server receives.
            object[] results = this.Invoke("ReadLastAlarms", new object[] {
                        clientId,
                        groupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadLastAlarmsAsync(int clientId, int groupId) {
            // Passes a null user state to the three-parameter overload.
            this.ReadLastAlarmsAsync(clientId, groupId, null);
        }
        
        /// <remarks/>
        public void ReadLastAlarmsAsync(int clientId, int groupId, object userState) {
            if ((this.ReadLastAlarmsOperationCompleted == null)) {
                this.ReadLastAlarmsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadLastAlarmsOperationCompleted);
            }
            // clientId is placed before groupId, in the same positional order as the blocking
            // ReadLastAlarms call.
            this.InvokeAsync("ReadLastAlarms", new object[] {
                        clientId,
                        groupId}, this.ReadLastAlarmsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The DataSet result of ReadLastAlarms goes to handlers inside the completion arguments
        /// without being cast here.
        /// </summary>
        private void OnReadLastAlarmsOperationCompleted(object arg) {
            if ((this.ReadLastAlarmsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadLastAlarmsCompleted(this, new ReadLastAlarmsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectMessages", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectMessages(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // The dates are written with time-zone information that depends on each DateTime's
            // Kind: a Utc value carries a Z suffix, a Local value the machine's offset, and an
            // Unspecified value no offset. minDist goes through as a double with no range check.
            object[] results = this.Invoke("GetObjectMessages", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist});
            // A null DataSet element comes back as null, as in the other DataSet operations.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectMessagesAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // Passes a null user state to the five-parameter overload.
            this.GetObjectMessagesAsync(objectId, dateFrom, dateTo, minDist, null);
        }
        
        /// <remarks/>
        public void GetObjectMessagesAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist, object userState) {
            if ((this.GetObjectMessagesOperationCompleted == null)) {
                this.GetObjectMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectMessagesOperationCompleted);
            }
            // The four values are boxed in signature order: objectId, dateFrom, dateTo, minDist.
            this.InvokeAsync("GetObjectMessages", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist}, this.GetObjectMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectMessagesCompleted with the completion data as received.
        /// </summary>
        private void OnGetObjectMessagesOperationCompleted(object arg) {
            if ((this.GetObjectMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectMessagesCompleted(this, new GetObjectMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectMessagesOnly", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectMessagesOnly(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // Same four-parameter shape and DataSet handling as GetObjectMessages. Only the
            // operation string and SOAP action differ.
            object[] results = this.Invoke("GetObjectMessagesOnly", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectMessagesOnlyAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            this.GetObjectMessagesOnlyAsync(objectId, dateFrom, dateTo, minDist, null);
        }
        
        /// <remarks/>
        public void GetObjectMessagesOnlyAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist, object userState) {
            // Has its own callback field, so its completions never go to GetObjectMessages
            // handlers.
            if ((this.GetObjectMessagesOnlyOperationCompleted == null)) {
                this.GetObjectMessagesOnlyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectMessagesOnlyOperationCompleted);
            }
            this.InvokeAsync("GetObjectMessagesOnly", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist}, this.GetObjectMessagesOnlyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to GetObjectMessagesOnlyCompleted when at least one handler is attached.
        /// </summary>
        private void OnGetObjectMessagesOnlyOperationCompleted(object arg) {
            if ((this.GetObjectMessagesOnlyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectMessagesOnlyCompleted(this, new GetObjectMessagesOnlyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectMessagesOnlyWihoutDist", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectMessagesOnlyWihoutDist(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // The operation string keeps the exact spelling GetObjectMessagesOnlyWihoutDist,
            // because it has to equal both the C# method name and the server operation. minDist is
            // still part of the request payload.
            object[] results = this.Invoke("GetObjectMessagesOnlyWihoutDist", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectMessagesOnlyWihoutDistAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            this.GetObjectMessagesOnlyWihoutDistAsync(objectId, dateFrom, dateTo, minDist, null);
        }
        
        /// <remarks/>
        public void GetObjectMessagesOnlyWihoutDistAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist, object userState) {
            // The callback is created on first use and reused afterwards, like the other
            // asynchronous operations.
            if ((this.GetObjectMessagesOnlyWihoutDistOperationCompleted == null)) {
                this.GetObjectMessagesOnlyWihoutDistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectMessagesOnlyWihoutDistOperationCompleted);
            }
            this.InvokeAsync("GetObjectMessagesOnlyWihoutDist", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist}, this.GetObjectMessagesOnlyWihoutDistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetObjectMessagesOnlyWihoutDistCompleted, passing the error and cancellation flag
        /// through unchanged.
        /// </summary>
        private void OnGetObjectMessagesOnlyWihoutDistOperationCompleted(object arg) {
            if ((this.GetObjectMessagesOnlyWihoutDistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectMessagesOnlyWihoutDistCompleted(this, new GetObjectMessagesOnlyWihoutDistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectBasicTrack", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetObjectBasicTrack(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDistance) {
            // The last parameter is named minDistance here, not minDist, so the request carries an
            // element with that name rather than minDist.
            object[] results = this.Invoke("GetObjectBasicTrack", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDistance});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectBasicTrackAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDistance) {
            // Passes a null user state to the five-parameter overload.
            this.GetObjectBasicTrackAsync(objectId, dateFrom, dateTo, minDistance, null);
        }
        
        /// <remarks/>
        public void GetObjectBasicTrackAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDistance, object userState) {
            if ((this.GetObjectBasicTrackOperationCompleted == null)) {
                this.GetObjectBasicTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectBasicTrackOperationCompleted);
            }
            // minDistance is sent in fourth position, after the two dates, as in the blocking
            // call.
            this.InvokeAsync("GetObjectBasicTrack", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDistance}, this.GetObjectBasicTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// The DataSet track result reaches GetObjectBasicTrackCompleted handlers inside the
        /// completion arguments.
        /// </summary>
        private void OnGetObjectBasicTrackOperationCompleted(object arg) {
            if ((this.GetObjectBasicTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectBasicTrackCompleted(this, new GetObjectBasicTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGeoZoneEntries", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGeoZoneEntries(int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Sends only the object id and the date range, with no distance argument, and returns
            // the first response element as a DataSet.
            object[] results = this.Invoke("GetGeoZoneEntries", new object[] {
                        objectId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGeoZoneEntriesAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Passes a null user state to the four-parameter overload.
            this.GetGeoZoneEntriesAsync(objectId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetGeoZoneEntriesAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetGeoZoneEntriesOperationCompleted == null)) {
                this.GetGeoZoneEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGeoZoneEntriesOperationCompleted);
            }
            // The three values are boxed in signature order for the pending request.
            this.InvokeAsync("GetGeoZoneEntries", new object[] {
                        objectId,
                        dateFrom,
                        dateTo}, this.GetGeoZoneEntriesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGeoZoneEntriesCompleted, or drops the result when nothing is subscribed.
        /// </summary>
        private void OnGetGeoZoneEntriesOperationCompleted(object arg) {
            if ((this.GetGeoZoneEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGeoZoneEntriesCompleted(this, new GetGeoZoneEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectTrack", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public TrackMessagePacket GetObjectTrack(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // The reply is deserialized into TrackMessagePacket instead of a DataSet. The
            // serializer picks that type from this method's declared return type, so changing the
            // return type changes how the reply is read.
            object[] results = this.Invoke("GetObjectTrack", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist});
            // A reference cast, so a null element comes back as null instead of throwing.
            return ((TrackMessagePacket)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectTrackAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            this.GetObjectTrackAsync(objectId, dateFrom, dateTo, minDist, null);
        }
        
        /// <remarks/>
        public void GetObjectTrackAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist, object userState) {
            if ((this.GetObjectTrackOperationCompleted == null)) {
                this.GetObjectTrackOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectTrackOperationCompleted);
            }
            // Sends the same four arguments as the blocking GetObjectTrack. The TrackMessagePacket
            // result is delivered later through the completion event.
            this.InvokeAsync("GetObjectTrack", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist}, this.GetObjectTrackOperationCompleted, userState);
        }
        
        /// <summary>
        /// The TrackMessagePacket stays inside the Results array of the completion data passed to
        /// GetObjectTrackCompleted.
        /// </summary>
        private void OnGetObjectTrackOperationCompleted(object arg) {
            if ((this.GetObjectTrackCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectTrackCompleted(this, new GetObjectTrackCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectTrackDataSetBinGZip", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetObjectTrackDataSetBinGZip(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            // The return attribute marks the reply element as base64Binary, so the serializer
            // decodes the base64 text into raw bytes.
            object[] results = this.Invoke("GetObjectTrackDataSetBinGZip", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist});
            // The bytes are returned as received. Nothing in this method decompresses them or
            // turns them into a DataSet, so any unpacking is left to the caller.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectTrackDataSetBinGZipAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist) {
            this.GetObjectTrackDataSetBinGZipAsync(objectId, dateFrom, dateTo, minDist, null);
        }
        
        /// <remarks/>
        public void GetObjectTrackDataSetBinGZipAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, double minDist, object userState) {
            if ((this.GetObjectTrackDataSetBinGZipOperationCompleted == null)) {
                this.GetObjectTrackDataSetBinGZipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectTrackDataSetBinGZipOperationCompleted);
            }
            // Same arguments as GetObjectTrack. The byte payload comes back through
            // GetObjectTrackDataSetBinGZipCompleted.
            this.InvokeAsync("GetObjectTrackDataSetBinGZip", new object[] {
                        objectId,
                        dateFrom,
                        dateTo,
                        minDist}, this.GetObjectTrackDataSetBinGZipOperationCompleted, userState);
        }
        
        /// <summary>
        /// The decoded byte array is handed to handlers without any unpacking.
        /// </summary>
        private void OnGetObjectTrackDataSetBinGZipOperationCompleted(object arg) {
            if ((this.GetObjectTrackDataSetBinGZipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetObjectTrackDataSetBinGZipCompleted(this, new GetObjectTrackDataSetBinGZipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetTrackLength", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetTrackLength(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Unlike the track queries, this call takes clientId first and sends no distance
            // argument.
            object[] results = this.Invoke("GetTrackLength", new object[] {
                        clientId,
                        objectId,
                        dateFrom,
                        dateTo});
            // The double is unboxed, so a null or differently typed element throws here rather
            // than giving zero.
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetTrackLengthAsync(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Passes a null user state to the five-parameter overload.
            this.GetTrackLengthAsync(clientId, objectId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetTrackLengthAsync(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetTrackLengthOperationCompleted == null)) {
                this.GetTrackLengthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrackLengthOperationCompleted);
            }
            // clientId, objectId and the two dates are boxed in signature order.
            this.InvokeAsync("GetTrackLength", new object[] {
                        clientId,
                        objectId,
                        dateFrom,
                        dateTo}, this.GetTrackLengthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetTrackLengthCompleted. The boxed double in Results is not unboxed on this path.
        /// </summary>
        private void OnGetTrackLengthOperationCompleted(object arg) {
            if ((this.GetTrackLengthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrackLengthCompleted(this, new GetTrackLengthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetTrackLengthAndFuel", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public double[] GetTrackLengthAndFuel(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Same four arguments as GetTrackLength, but the reply is an array of doubles rather
            // than a single value.
            object[] results = this.Invoke("GetTrackLengthAndFuel", new object[] {
                        clientId,
                        objectId,
                        dateFrom,
                        dateTo});
            // A reference cast to double[], so a null element comes back as a null array. How many
            // entries the array has and what each one means are not checked here.
            return ((double[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTrackLengthAndFuelAsync(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Forwards the four arguments with a null user state to the overload that also takes a
            // userState.
            this.GetTrackLengthAndFuelAsync(clientId, objectId, dateFrom, dateTo, null);
        }
    }
}
