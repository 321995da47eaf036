#pragma warning disable 1591

namespace tavl.WebRef {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/AddGarminDestination", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddGarminDestination(int clientId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> destinationListId, int objectId, int zoneId, int priority, string comment) {
            // Invoke finds the SOAP metadata by the operation name and serializes the array
            // against this method's parameters position by position, so the six values must stay
            // in declared order. Swapping zoneId and objectId still compiles but sends each value
            // under the other's element. Because of IsNullable=true, a null destinationListId is
            // written as an explicit nil element instead of being left out. The call blocks until
            // the reply arrives. A SOAP error reply is thrown as SoapException and a transport
            // failure as WebException.
            object[] results = this.Invoke("AddGarminDestination", new object[] {
                        clientId,
                        destinationListId,
                        objectId,
                        zoneId,
                        priority,
                        comment});
            // results holds the return value first and then any out parameters. This operation has
            // only an int return, so index 0 is unboxed. The unbox needs the boxed value to be
            // exactly an int, which the deserializer produces from the declared return type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AddGarminDestinationAsync(int clientId, System.Nullable<int> destinationListId, int objectId, int zoneId, int priority, string comment) {
            // Passes a null userState, so the completion event reports null in UserState and
            // cannot tell overlapping calls apart. Use the longer overload with a distinct object
            // when more than one call may be in flight.
            this.AddGarminDestinationAsync(clientId, destinationListId, objectId, zoneId, priority, comment, null);
        }
        
        /// <remarks/>
        public void AddGarminDestinationAsync(int clientId, System.Nullable<int> destinationListId, int objectId, int zoneId, int priority, string comment, object userState) {
            // The delegate is created on first use and then kept in the field, so every later
            // asynchronous AddGarminDestination call reuses it instead of allocating a new one.
            if ((this.AddGarminDestinationOperationCompleted == null)) {
                // The callback wraps OnAddGarminDestinationOperationCompleted. InvokeAsync posts
                // it through the AsyncOperation it creates for the call, so it runs on the
                // synchronization context that was current when the call started, such as a UI
                // thread.
                this.AddGarminDestinationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddGarminDestinationOperationCompleted);
            }
            // Starts the request and returns at once. The argument order must match the
            // synchronous AddGarminDestination, because InvokeAsync finds the same SOAP metadata
            // from the name string. userState also identifies the pending call for CancelAsync,
            // and a userState that still belongs to an unfinished call is rejected with an
            // ArgumentException.
            this.InvokeAsync("AddGarminDestination", new object[] {
                        clientId,
                        destinationListId,
                        objectId,
                        zoneId,
                        priority,
                        comment}, this.AddGarminDestinationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted for an AddGarminDestination call. arg is the
        /// InvokeCompletedEventArgs built by the base class; it carries the results array, any
        /// error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnAddGarminDestinationOperationCompleted(object arg) {
            // With no subscriber the completion is dropped silently, including any Error. A failed
            // asynchronous call therefore leaves no trace unless a handler is attached to
            // AddGarminDestinationCompleted before the call completes.
            if ((this.AddGarminDestinationCompleted != null)) {
                // The cast cannot fail for completions started by InvokeAsync above, since the
                // base class always posts this argument type to the callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw results array to AddGarminDestinationCompletedEventArgs along
                // with Error and Cancelled. When Error is set the array has no usable return
                // value, so handlers should check Error before reading a result.
                this.AddGarminDestinationCompleted(this, new AddGarminDestinationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/AddTradePoint", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddTradePoint(int zoneId, int index, int tradeRouteId, int tradePointItemId) {
            // The operation is void, so the returned array is discarded and success shows only as
            // the absence of an exception. zoneId, index, tradeRouteId and tradePointItemId are
            // all plain ints, so the compiler cannot catch them being passed in the wrong order.
            this.Invoke("AddTradePoint", new object[] {
                        zoneId,
                        index,
                        tradeRouteId,
                        tradePointItemId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/AddTradePointItem", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddTradePointItem(System.Data.DataSet dataSet) {
            // A DataSet argument is written as its schema followed by a diffgram, so each row
            // carries its row state and original values. Rows already accepted with AcceptChanges
            // go out as unchanged rows.
            object[] results = this.Invoke("AddTradePointItem", new object[] {
                        dataSet});
            // The int at position 0 is the operation's return value. The service decides its
            // meaning; the proxy only unboxes it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/AddUserLocalGroupObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddUserLocalGroupObject(int localGroupId, int objectId) {
            // Sends localGroupId and then objectId. Both are ints, so only this array matching the
            // parameter list keeps them apart; reordering the parameters here without changing the
            // array would silently swap them.
            this.Invoke("AddUserLocalGroupObject", new object[] {
                        localGroupId,
                        objectId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CheckIfSmsSendingAllowed", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckIfSmsSendingAllowed(int clientId, out SmsSendingStatus status) {
            // Only clientId goes into the request. The out parameter status is not part of the
            // outgoing message; it is filled from the response.
            object[] results = this.Invoke("CheckIfSmsSendingAllowed", new object[] {
                        clientId});
            // Out values follow the return value in results, so status is at index 1 and the bool
            // return at index 0. For example, a reply carrying true and a status gives results = {
            // true, status }: status is assigned from [1], then true is returned from [0].
            status = ((SmsSendingStatus)(results[1]));
            // status has already been set from the same reply, whether the returned bool is true
            // or false. It is left unassigned only when Invoke throws.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CheckTimeInterval", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime CheckTimeInterval(System.DateTime dateFrom, System.DateTime dateTo) {
            // DateTime values are written as xsd:dateTime with their Kind kept. A Utc value gets a
            // Z suffix, a Local value gets the local offset, and an Unspecified value gets none,
            // so the service may read the same clock time differently depending on how dateFrom
            // and dateTo were built.
            object[] results = this.Invoke("CheckTimeInterval", new object[] {
                        dateFrom,
                        dateTo});
            // The returned DateTime is parsed from the reply text. A value that carries an offset
            // is converted to local time, while one with no offset comes back as Unspecified.
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ConfirmConsoleWarning", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConfirmConsoleWarning(int warningId) {
            // Sends the single warningId and blocks for a bool answer. Like every synchronous call
            // here, it ties up the calling thread for the whole round trip.
            object[] results = this.Invoke("ConfirmConsoleWarning", new object[] {
                        warningId});
            // The bool is the wrapped return element. An exception rather than false reports a
            // failed transport or a SOAP error reply.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateAlarmRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateAlarmRule(System.Data.DataSet dataSet) {
            // The whole DataSet is serialized into the request, every table and row it holds, not
            // only the row meant for the new rule. Trimming the DataSet before the call shortens
            // the message.
            object[] results = this.Invoke("CreateAlarmRule", new object[] {
                        dataSet});
            // The int unboxed from index 0 is what the service returns for the created rule. The
            // proxy attaches no meaning to it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateCameraImage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable CreateCameraImage(int clientId, int objectId) {
            // Sends clientId and objectId and expects a DataTable back. A DataTable serializes
            // with its own schema, so the table produced from the reply already has its columns
            // defined.
            object[] results = this.Invoke("CreateCameraImage", new object[] {
                        clientId,
                        objectId});
            // If the reply omits the return element, the array slot stays null and the cast passes
            // null on, so callers should check for null before using the table.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateGeofencingRule(System.Data.DataSet dataSet) {
            // Same shape as CreateAlarmRule: one DataSet out and one int back. Row states in the
            // diffgram are sent as they stand.
            object[] results = this.Invoke("CreateGeofencingRule", new object[] {
                        dataSet});
            // Unboxing to int throws InvalidCastException only if the slot holds another type,
            // which the declared return type of this method prevents.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateGeofencingZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateGeofencingZone(System.Data.DataSet dataSet) {
            // The zone data travels as a DataSet. Any pending changes in it are serialized with
            // their row states, and the DataSet itself is not modified by the call.
            object[] results = this.Invoke("CreateGeofencingZone", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateGeofencingZoneGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateGeofencingZoneGroup(System.Data.DataSet dataSet) {
            // Another DataSet-in, int-out operation. The int read below comes straight from the
            // reply's return element.
            object[] results = this.Invoke("CreateGeofencingZoneGroup", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateMaintenanceServiceObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateMaintenanceServiceObject(System.Data.DataSet dataSet) {
            // The DataSet argument is serialized by value into the message. Changes the service
            // makes on its side do not flow back into the caller's DataSet, because only an int is
            // returned.
            object[] results = this.Invoke("CreateMaintenanceServiceObject", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreatePointOfInterest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePointOfInterest(System.Data.DataSet dataSet) {
            // The DataSet is sent whole. The caller's copy keeps its current row states after the
            // call, since nothing here calls AcceptChanges.
            object[] results = this.Invoke("CreatePointOfInterest", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateSmsTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateSmsTemplate(System.Data.DataSet dataSet) {
            // Sends the template DataSet and reads back an int. As with the other Create
            // operations, the array holds a single argument, so there is no ordering risk.
            object[] results = this.Invoke("CreateSmsTemplate", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateUserLocalGroupsByClient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateUserLocalGroupsByClient(System.Data.DataSet dataSet) {
            // Void operation taking a DataSet. Nothing is read from the reply, so completion
            // without an exception is the only sign of success.
            this.Invoke("CreateUserLocalGroupsByClient", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateWarningRecipient(System.Data.DataSet dataSet) {
            // DataSet in, int back. Calling this on a thread with a message loop blocks that loop
            // until the service replies.
            object[] results = this.Invoke("CreateWarningRecipient", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateWarningPolicy(System.Data.DataSet dataSet) {
            // The policy DataSet is serialized with schema and diffgram. The returned int is taken
            // from index 0 below.
            object[] results = this.Invoke("CreateWarningPolicy", new object[] {
                        dataSet});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateWarningPolicy(System.Data.DataSet dataSet) {
            // For an update, the diffgram matters: modified rows carry both current and original
            // values, and rows already accepted travel as unchanged. Calling AcceptChanges before
            // this call hides the edits in the row states the service receives.
            this.Invoke("UpdateWarningPolicy", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteWarningPolicy", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWarningPolicy(int warningPolicyId) {
            // Sends only warningPolicyId and discards the empty reply. Success means no exception
            // was thrown.
            this.Invoke("DeleteWarningPolicy", new object[] {
                        warningPolicyId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteAlarmRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteAlarmRule(int alarmRuleId) {
            // The single int id goes out as the only element of the wrapped request. A void reply
            // is expected.
            this.Invoke("DeleteAlarmRule", new object[] {
                        alarmRuleId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteClientDriver", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteClientDriver(int driverId) {
            // Void call keyed by driverId. Because the parameter is an int, an id of another kind
            // passed by mistake still compiles.
            this.Invoke("DeleteClientDriver", new object[] {
                        driverId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteConfigurationTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteConfigurationTemplate(int configurationId) {
            // Sends configurationId alone. Errors such as an unknown id can only surface as an
            // exception, since nothing is returned.
            this.Invoke("DeleteConfigurationTemplate", new object[] {
                        configurationId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGeofencingRule(int geofencingRuleId) {
            // One int out, nothing back. The request carries the auth header and the session
            // header as well.
            this.Invoke("DeleteGeofencingRule", new object[] {
                        geofencingRuleId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGeofencingZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGeofencingZone(int zoneId) {
            // Sends zoneId and waits for the void reply. The session header returned by the
            // service replaces SessionHeaderValue after the call.
            this.Invoke("DeleteGeofencingZone", new object[] {
                        zoneId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGeofencingZoneGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGeofencingZoneGroup(int zoneGroupId) {
            // Void operation taking zoneGroupId. It has no asynchronous form here, so it always
            // blocks the caller.
            this.Invoke("DeleteGeofencingZoneGroup", new object[] {
                        zoneGroupId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteMachinist", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMachinist(int machinistId) {
            // Synchronous form. DeleteMachinistAsync below reuses this method's SOAP metadata
            // through the shared name string.
            this.Invoke("DeleteMachinist", new object[] {
                        machinistId});
        }
        
        /// <remarks/>
        public void DeleteMachinistAsync(int machinistId) {
            // Forwards with a null userState, so two overlapping calls through this overload
            // collide on the same pending-call key.
            this.DeleteMachinistAsync(machinistId, null);
        }
        
        /// <remarks/>
        public void DeleteMachinistAsync(int machinistId, object userState) {
            // The cached delegate is created once per instance. Without the null check, every call
            // would allocate a fresh callback.
            if ((this.DeleteMachinistOperationCompleted == null)) {
                // Binds the callback to OnDeleteMachinistOperationCompleted, which turns the
                // base-class completion into the DeleteMachinistCompleted event.
                this.DeleteMachinistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMachinistOperationCompleted);
            }
            // Returns immediately. The int argument is serialized when the request is sent, and
            // the reply is later posted back through the cached callback with userState attached.
            this.InvokeAsync("DeleteMachinist", new object[] {
                        machinistId}, this.DeleteMachinistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for DeleteMachinistAsync. It runs on the context captured when the
        /// call began.
        /// </summary>
        private void OnDeleteMachinistOperationCompleted(object arg) {
            // With no handler attached the completion, including any error, is discarded.
            if ((this.DeleteMachinistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so the plain AsyncCompletedEventArgs is used,
                // carrying only Error, Cancelled and UserState; the results array is not passed
                // on.
                this.DeleteMachinistCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteMaintenanceService", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMaintenanceService(int maintenanceServiceId) {
            // Sends maintenanceServiceId with a void reply. An exception is the only failure
            // signal.
            this.Invoke("DeleteMaintenanceService", new object[] {
                        maintenanceServiceId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteMaintenanceServiceObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMaintenanceServiceObject(int maintenanceServiceObjectId) {
            // Void call keyed by maintenanceServiceObjectId. The object array has one element to
            // match the single parameter.
            this.Invoke("DeleteMaintenanceServiceObject", new object[] {
                        maintenanceServiceObjectId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteSmsTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSmsTemplate(int userSmsId) {
            // The parameter is named userSmsId while the operation is DeleteSmsTemplate. The value
            // is sent unchanged whatever it refers to.
            this.Invoke("DeleteSmsTemplate", new object[] {
                        userSmsId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteTradeRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteTradeRoute(int tradeRouteId) {
            // Sends tradeRouteId and discards the empty reply.
            this.Invoke("DeleteTradeRoute", new object[] {
                        tradeRouteId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteUser", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteUser(int loginId) {
            // Void call keyed by loginId. If this deletes the login behind the current session,
            // later calls on this instance still send the same headers.
            this.Invoke("DeleteUser", new object[] {
                        loginId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteUserLocalGroupObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteUserLocalGroupObject(int localGroupId, int objectId) {
            // Same argument shape as AddUserLocalGroupObject, localGroupId then objectId. Calling
            // the wrong one compiles equally well.
            this.Invoke("DeleteUserLocalGroupObject", new object[] {
                        localGroupId,
                        objectId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWarningRecipient(int warningRecipientId) {
            // Sends warningRecipientId and waits for the void reply.
            this.Invoke("DeleteWarningRecipient", new object[] {
                        warningRecipientId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteWorkTimeWindow", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteWorkTimeWindow(int workTimeWindowId) {
            // Synchronous form. The asynchronous overloads below reuse its metadata by name.
            this.Invoke("DeleteWorkTimeWindow", new object[] {
                        workTimeWindowId});
        }
        
        /// <remarks/>
        public void DeleteWorkTimeWindowAsync(int workTimeWindowId) {
            // Forwards to the full overload with a null userState, as the other short overloads
            // do.
            this.DeleteWorkTimeWindowAsync(workTimeWindowId, null);
        }
        
        /// <remarks/>
        public void DeleteWorkTimeWindowAsync(int workTimeWindowId, object userState) {
            // The delegate for this operation is created once and reused for every later call on
            // this instance.
            if ((this.DeleteWorkTimeWindowOperationCompleted == null)) {
                this.DeleteWorkTimeWindowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteWorkTimeWindowOperationCompleted);
            }
            // Starts the request and returns. Cancelling it means passing the same userState to
            // CancelAsync.
            this.InvokeAsync("DeleteWorkTimeWindow", new object[] {
                        workTimeWindowId}, this.DeleteWorkTimeWindowOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for DeleteWorkTimeWindowAsync, invoked through the posted callback.
        /// </summary>
        private void OnDeleteWorkTimeWindowOperationCompleted(object arg) {
            if ((this.DeleteWorkTimeWindowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only the error, cancellation flag and user state reach the
                // handler.
                this.DeleteWorkTimeWindowCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DisableUserFeature", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DisableUserFeature(int loginId, int featureId) {
            // Sends loginId then featureId. The shape is identical to EnableUserFeature, so the
            // method name alone selects which operation runs.
            this.Invoke("DisableUserFeature", new object[] {
                        loginId,
                        featureId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/EnableUserFeature", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnableUserFeature(int loginId, int featureId) {
            // Mirror of DisableUserFeature with the same two ints in the same order.
            this.Invoke("EnableUserFeature", new object[] {
                        loginId,
                        featureId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/EndLoginSession", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EndLoginSession() {
            // An empty array, since the operation has no parameters. The headers are still sent,
            // and the InOut session header that comes back replaces SessionHeaderValue.
            this.Invoke("EndLoginSession", new object[0]);
        }
        
        /// <remarks/>
        public void EndLoginSessionAsync() {
            // Null userState. Only one such call can be pending at a time.
            this.EndLoginSessionAsync(null);
        }
        
        /// <remarks/>
        public void EndLoginSessionAsync(object userState) {
            // Lazily creates the callback, as every asynchronous method in this class does.
            if ((this.EndLoginSessionOperationCompleted == null)) {
                this.EndLoginSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEndLoginSessionOperationCompleted);
            }
            // Starts the parameterless request. Its completion later goes through
            // OnEndLoginSessionOperationCompleted.
            this.InvokeAsync("EndLoginSession", new object[0], this.EndLoginSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion into the EndLoginSessionCompleted event.
        /// </summary>
        private void OnEndLoginSessionOperationCompleted(object arg) {
            if ((this.EndLoginSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Nothing is returned by the operation, so the plain AsyncCompletedEventArgs is
                // raised.
                this.EndLoginSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/Enter", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ClientContext Enter() {
            // Parameterless call whose headers carry the identity. The returned ClientContext is
            // deserialized from the reply by the XmlSerializer.
            object[] results = this.Invoke("Enter", new object[0]);
            // The cast yields null if the reply had no return element.
            return ((ClientContext)(results[0]));
        }
        
        /// <remarks/>
        public void EnterAsync() {
            // Short overload with null userState.
            this.EnterAsync(null);
        }
        
        /// <remarks/>
        public void EnterAsync(object userState) {
            // The callback field is filled once and kept for the instance's lifetime.
            if ((this.EnterOperationCompleted == null)) {
                this.EnterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnterOperationCompleted);
            }
            // Starts Enter asynchronously with no arguments.
            this.InvokeAsync("Enter", new object[0], this.EnterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for EnterAsync.
        /// </summary>
        private void OnEnterOperationCompleted(object arg) {
            if ((this.EnterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on so EnterCompletedEventArgs can expose the
                // ClientContext from index 0.
                this.EnterCompleted(this, new EnterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetAddressFromCoordinates", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAddressFromCoordinates(int clientId, int loginId, double longitude, double latitude, int reverseGeocodingSourceId) {
            // The order is longitude before latitude. Passing them swapped compiles but asks about
            // the mirrored point: a call meant for longitude 10.0 and latitude 50.0 would send
            // longitude=50.0 and latitude=10.0. Doubles are written in invariant culture, whatever
            // the thread culture.
            object[] results = this.Invoke("GetAddressFromCoordinates", new object[] {
                        clientId,
                        loginId,
                        longitude,
                        latitude,
                        reverseGeocodingSourceId});
            // The string reply is taken from index 0 and may be null if the element is absent.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAddressFromCoordinatesAsync(int clientId, int loginId, double longitude, double latitude, int reverseGeocodingSourceId) {
            // Null userState, so overlapping calls through this overload collide.
            this.GetAddressFromCoordinatesAsync(clientId, loginId, longitude, latitude, reverseGeocodingSourceId, null);
        }
        
        /// <remarks/>
        public void GetAddressFromCoordinatesAsync(int clientId, int loginId, double longitude, double latitude, int reverseGeocodingSourceId, object userState) {
            // The cached delegate is shared by all asynchronous address lookups on this instance.
            if ((this.GetAddressFromCoordinatesOperationCompleted == null)) {
                this.GetAddressFromCoordinatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAddressFromCoordinatesOperationCompleted);
            }
            // Same five values in the same order as the synchronous method, since both use one set
            // of metadata.
            this.InvokeAsync("GetAddressFromCoordinates", new object[] {
                        clientId,
                        loginId,
                        longitude,
                        latitude,
                        reverseGeocodingSourceId}, this.GetAddressFromCoordinatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetAddressFromCoordinatesAsync.
        /// </summary>
        private void OnGetAddressFromCoordinatesOperationCompleted(object arg) {
            if ((this.GetAddressFromCoordinatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array goes to GetAddressFromCoordinatesCompletedEventArgs, where the
                // string sits at index 0.
                this.GetAddressFromCoordinatesCompleted(this, new GetAddressFromCoordinatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCameraImage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetCameraImage(int cameraImageId) {
            // The return is declared base64Binary, so the reply's base64 text is decoded into the
            // byte array before this line returns.
            object[] results = this.Invoke("GetCameraImage", new object[] {
                        cameraImageId});
            // The byte array is the full decoded image, held in memory at once, so very large
            // images cost a matching amount of memory.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCameraImageMetadataItem", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCameraImageMetadataItem(int clientId, int objectId, int imageId) {
            // Sends clientId, objectId and imageId in that order. All three are ints, so order is
            // the only thing that distinguishes them.
            object[] results = this.Invoke("GetCameraImageMetadataItem", new object[] {
                        clientId,
                        objectId,
                        imageId});
            // The returned DataSet is rebuilt from the schema and data in the reply.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCameraImageMetadataList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCameraImageMetadataList(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // dateFrom and dateTo go out as xsd:dateTime with their Kind kept. Mixing a Utc bound
            // with a Local one gives a range whose ends are in different reference frames.
            object[] results = this.Invoke("GetCameraImageMetadataList", new object[] {
                        clientId,
                        objectId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCameraImageThumbnailList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCameraImageThumbnailList(int[] cameraImageIdList) {
            // A null array is left out of the message, while an empty array produces an empty
            // element, so the two can reach the service differently.
            object[] results = this.Invoke("GetCameraImageThumbnailList", new object[] {
                        cameraImageIdList});
            // A DataTable comes back rather than a DataSet, with its schema carried inside the
            // reply.
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientAlarmRules", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientAlarmRules(int clientId) {
            // Sends clientId and returns the rule DataSet from index 0.
            object[] results = this.Invoke("GetClientAlarmRules", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientConsoleWarnings", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientConsoleWarnings(int clientId) {
            // Synchronous form of GetClientConsoleWarnings. The asynchronous overloads that follow
            // depend on its metadata.
            object[] results = this.Invoke("GetClientConsoleWarnings", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientConsoleWarningsAsync(int clientId) {
            // Null userState forwarded to the full overload.
            this.GetClientConsoleWarningsAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientConsoleWarningsAsync(int clientId, object userState) {
            // Creates the callback once, on first asynchronous use.
            if ((this.GetClientConsoleWarningsOperationCompleted == null)) {
                this.GetClientConsoleWarningsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientConsoleWarningsOperationCompleted);
            }
            // Starts the request and returns at once.
            this.InvokeAsync("GetClientConsoleWarnings", new object[] {
                        clientId}, this.GetClientConsoleWarningsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientConsoleWarningsAsync.
        /// </summary>
        private void OnGetClientConsoleWarningsOperationCompleted(object arg) {
            // The event is named GetClientConsoleWarningsCompletedEvent; with no subscriber the
            // completion and any error are dropped.
            if ((this.GetClientConsoleWarningsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on for GetClientConsoleWarningsCompletedEventArgs to
                // expose.
                this.GetClientConsoleWarningsCompletedEvent(this, new GetClientConsoleWarningsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientDrivers", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientDrivers(int clientId) {
            // Sends clientId and returns the DataSet produced from the reply.
            object[] results = this.Invoke("GetClientDrivers", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGarminETA", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGarminETA(int clientId) {
            // Synchronous form; the asynchronous overloads below share its metadata through the
            // name string.
            object[] results = this.Invoke("GetClientGarminETA", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGarminETAAsync(int clientId) {
            // Forwards with a null userState.
            this.GetClientGarminETAAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientGarminETAAsync(int clientId, object userState) {
            // The delegate is created once and reused.
            if ((this.GetClientGarminETAOperationCompleted == null)) {
                this.GetClientGarminETAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGarminETAOperationCompleted);
            }
            // Starts the request; the reply is posted back through the cached callback.
            this.InvokeAsync("GetClientGarminETA", new object[] {
                        clientId}, this.GetClientGarminETAOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGarminETAAsync.
        /// </summary>
        private void OnGetClientGarminETAOperationCompleted(object arg) {
            if ((this.GetClientGarminETACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetClientGarminETACompleted with the raw results array.
                this.GetClientGarminETACompleted(this, new GetClientGarminETACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGarminMessages", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGarminMessages(System.DateTime dateFrom, System.DateTime dateTo, int clientId) {
            // Here dates come first and clientId last, unlike several other operations that lead
            // with clientId. The array order follows this method's own parameter list.
            object[] results = this.Invoke("GetClientGarminMessages", new object[] {
                        dateFrom,
                        dateTo,
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGarminMessagesAsync(System.DateTime dateFrom, System.DateTime dateTo, int clientId) {
            // Null userState forwarded.
            this.GetClientGarminMessagesAsync(dateFrom, dateTo, clientId, null);
        }
        
        /// <remarks/>
        public void GetClientGarminMessagesAsync(System.DateTime dateFrom, System.DateTime dateTo, int clientId, object userState) {
            if ((this.GetClientGarminMessagesOperationCompleted == null)) {
                this.GetClientGarminMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGarminMessagesOperationCompleted);
            }
            // Same order as the synchronous call: dateFrom, dateTo, clientId.
            this.InvokeAsync("GetClientGarminMessages", new object[] {
                        dateFrom,
                        dateTo,
                        clientId}, this.GetClientGarminMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGarminMessagesAsync.
        /// </summary>
        private void OnGetClientGarminMessagesOperationCompleted(object arg) {
            if ((this.GetClientGarminMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The results array reaches the handler through
                // GetClientGarminMessagesCompletedEventArgs.
                this.GetClientGarminMessagesCompleted(this, new GetClientGarminMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGarminMessagesFromId", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGarminMessagesFromId(int lastMessageId, int clientId) {
            // lastMessageId comes before clientId. Both are ints, so a swapped call compiles and
            // sends each under the other's element.
            object[] results = this.Invoke("GetClientGarminMessagesFromId", new object[] {
                        lastMessageId,
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGarminMessagesFromIdAsync(int lastMessageId, int clientId) {
            // Short overload with null userState.
            this.GetClientGarminMessagesFromIdAsync(lastMessageId, clientId, null);
        }
        
        /// <remarks/>
        public void GetClientGarminMessagesFromIdAsync(int lastMessageId, int clientId, object userState) {
            if ((this.GetClientGarminMessagesFromIdOperationCompleted == null)) {
                this.GetClientGarminMessagesFromIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGarminMessagesFromIdOperationCompleted);
            }
            // Starts the request with the two ints in the synchronous order.
            this.InvokeAsync("GetClientGarminMessagesFromId", new object[] {
                        lastMessageId,
                        clientId}, this.GetClientGarminMessagesFromIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGarminMessagesFromIdAsync.
        /// </summary>
        private void OnGetClientGarminMessagesFromIdOperationCompleted(object arg) {
            if ((this.GetClientGarminMessagesFromIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array, the error and the user state.
                this.GetClientGarminMessagesFromIdCompleted(this, new GetClientGarminMessagesFromIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGroupList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGroupList(int clientId) {
            // Sends clientId and returns the DataSet from index 0.
            object[] results = this.Invoke("GetClientGroupList", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGeofencingRules", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGeofencingRules(int clientId) {
            // One int in, DataSet out. Blocks until the reply is read.
            object[] results = this.Invoke("GetClientGeofencingRules", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGeofencingZoneGroups", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGeofencingZoneGroups(int clientId) {
            // Sends clientId and returns the zone-group DataSet.
            object[] results = this.Invoke("GetClientGeofencingZoneGroups", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGeofencingZones", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGeofencingZones(int clientId) {
            // Synchronous form shared by the asynchronous overloads below.
            object[] results = this.Invoke("GetClientGeofencingZones", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGeofencingZonesAsync(int clientId) {
            // Null userState forwarded.
            this.GetClientGeofencingZonesAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientGeofencingZonesAsync(int clientId, object userState) {
            if ((this.GetClientGeofencingZonesOperationCompleted == null)) {
                this.GetClientGeofencingZonesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGeofencingZonesOperationCompleted);
            }
            // Starts the request and returns without waiting.
            this.InvokeAsync("GetClientGeofencingZones", new object[] {
                        clientId}, this.GetClientGeofencingZonesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGeofencingZonesAsync.
        /// </summary>
        private void OnGetClientGeofencingZonesOperationCompleted(object arg) {
            if ((this.GetClientGeofencingZonesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on for the event args to expose.
                this.GetClientGeofencingZonesCompleted(this, new GetClientGeofencingZonesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGeofencingZonesWithoutCoordinates", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGeofencingZonesWithoutCoordinates(int clientId) {
            // Sends clientId only. The reply DataSet is shaped by the service, not by this proxy.
            object[] results = this.Invoke("GetClientGeofencingZonesWithoutCoordinates", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGeofencingZonesWithoutCoordinatesAsync(int clientId) {
            // Short overload with null userState.
            this.GetClientGeofencingZonesWithoutCoordinatesAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientGeofencingZonesWithoutCoordinatesAsync(int clientId, object userState) {
            if ((this.GetClientGeofencingZonesWithoutCoordinatesOperationCompleted == null)) {
                this.GetClientGeofencingZonesWithoutCoordinatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGeofencingZonesWithoutCoordinatesOperationCompleted);
            }
            // Starts the request, reusing the cached callback.
            this.InvokeAsync("GetClientGeofencingZonesWithoutCoordinates", new object[] {
                        clientId}, this.GetClientGeofencingZonesWithoutCoordinatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGeofencingZonesWithoutCoordinatesAsync.
        /// </summary>
        private void OnGetClientGeofencingZonesWithoutCoordinatesOperationCompleted(object arg) {
            if ((this.GetClientGeofencingZonesWithoutCoordinatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetClientGeofencingZonesWithoutCoordinatesCompleted(this, new GetClientGeofencingZonesWithoutCoordinatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGprsMessages", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGprsMessages(int clientId, System.DateTime dateFrom, System.DateTime dateTo, int[] objectIds) {
            // objectIds goes last. A null array is left out of the message while an empty one is
            // sent as an empty element, which the service may treat differently.
            object[] results = this.Invoke("GetClientGprsMessages", new object[] {
                        clientId,
                        dateFrom,
                        dateTo,
                        objectIds});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGprsMessagesAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, int[] objectIds) {
            // Null userState forwarded with the four arguments.
            this.GetClientGprsMessagesAsync(clientId, dateFrom, dateTo, objectIds, null);
        }
        
        /// <remarks/>
        public void GetClientGprsMessagesAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, int[] objectIds, object userState) {
            if ((this.GetClientGprsMessagesOperationCompleted == null)) {
                this.GetClientGprsMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGprsMessagesOperationCompleted);
            }
            // Same argument order as the synchronous form.
            this.InvokeAsync("GetClientGprsMessages", new object[] {
                        clientId,
                        dateFrom,
                        dateTo,
                        objectIds}, this.GetClientGprsMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGprsMessagesAsync.
        /// </summary>
        private void OnGetClientGprsMessagesOperationCompleted(object arg) {
            // The event is named GetClientGprsMessagesCompletedEvent. Without a subscriber the
            // outcome is lost.
            if ((this.GetClientGprsMessagesCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on for the DataSet to be read from.
                this.GetClientGprsMessagesCompletedEvent(this, new GetClientGprsMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGprsResponses", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGprsResponses(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            // clientId, then the two dates. The date values keep their Kind on the wire.
            object[] results = this.Invoke("GetClientGprsResponses", new object[] {
                        clientId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientGprsResponsesAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Null userState forwarded.
            this.GetClientGprsResponsesAsync(clientId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetClientGprsResponsesAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetClientGprsResponsesOperationCompleted == null)) {
                this.GetClientGprsResponsesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientGprsResponsesOperationCompleted);
            }
            // Starts the request in the synchronous argument order.
            this.InvokeAsync("GetClientGprsResponses", new object[] {
                        clientId,
                        dateFrom,
                        dateTo}, this.GetClientGprsResponsesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientGprsResponsesAsync.
        /// </summary>
        private void OnGetClientGprsResponsesOperationCompleted(object arg) {
            if ((this.GetClientGprsResponsesCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetClientGprsResponsesCompletedEvent with the results array.
                this.GetClientGprsResponsesCompletedEvent(this, new GetClientGprsResponsesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientLastMsg", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientLastMsg(int clientId, int groupId, bool flag1, bool flag2) {
            // flag1 and flag2 are two bools next to each other, so swapping them compiles. The
            // array must keep them in declared order.
            object[] results = this.Invoke("GetClientLastMsg", new object[] {
                        clientId,
                        groupId,
                        flag1,
                        flag2});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientLastMsgAsync(int clientId, int groupId, bool flag1, bool flag2) {
            // Forwards all four values with a null userState.
            this.GetClientLastMsgAsync(clientId, groupId, flag1, flag2, null);
        }
        
        /// <remarks/>
        public void GetClientLastMsgAsync(int clientId, int groupId, bool flag1, bool flag2, object userState) {
            if ((this.GetClientLastMsgOperationCompleted == null)) {
                this.GetClientLastMsgOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientLastMsgOperationCompleted);
            }
            // Starts the request; clientId, groupId, flag1 and flag2 keep their order.
            this.InvokeAsync("GetClientLastMsg", new object[] {
                        clientId,
                        groupId,
                        flag1,
                        flag2}, this.GetClientLastMsgOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientLastMsgAsync.
        /// </summary>
        private void OnGetClientLastMsgOperationCompleted(object arg) {
            if ((this.GetClientLastMsgCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetClientLastMsgCompleted(this, new GetClientLastMsgCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientLastMsgByFilter", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientLastMsgByFilter(int clientId, int groupId, int[] objectIds, bool flag1, long[] lastMessageIds) {
            // Two arrays go out: objectIds as int[] and lastMessageIds as long[]. Each is
            // serialized independently, so matching positions between them are not checked here.
            object[] results = this.Invoke("GetClientLastMsgByFilter", new object[] {
                        clientId,
                        groupId,
                        objectIds,
                        flag1,
                        lastMessageIds});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientLastMsgByFilterAsync(int clientId, int groupId, int[] objectIds, bool flag1, long[] lastMessageIds) {
            // Null userState forwarded with all five arguments.
            this.GetClientLastMsgByFilterAsync(clientId, groupId, objectIds, flag1, lastMessageIds, null);
        }
        
        /// <remarks/>
        public void GetClientLastMsgByFilterAsync(int clientId, int groupId, int[] objectIds, bool flag1, long[] lastMessageIds, object userState) {
            if ((this.GetClientLastMsgByFilterOperationCompleted == null)) {
                this.GetClientLastMsgByFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientLastMsgByFilterOperationCompleted);
            }
            // Same argument order as the synchronous form.
            this.InvokeAsync("GetClientLastMsgByFilter", new object[] {
                        clientId,
                        groupId,
                        objectIds,
                        flag1,
                        lastMessageIds}, this.GetClientLastMsgByFilterOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientLastMsgByFilterAsync.
        /// </summary>
        private void OnGetClientLastMsgByFilterOperationCompleted(object arg) {
            if ((this.GetClientLastMsgByFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on for the event args to expose.
                this.GetClientLastMsgByFilterCompleted(this, new GetClientLastMsgByFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientLastMsgDiff", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientLastMsgDiff(int clientId, int groupId, long[] lastMessageIds, bool flag1, bool flag2) {
            // lastMessageIds sits between groupId and the two bools. It is a long array, so values
            // beyond the int range go out intact.
            object[] results = this.Invoke("GetClientLastMsgDiff", new object[] {
                        clientId,
                        groupId,
                        lastMessageIds,
                        flag1,
                        flag2});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientLastMsgDiffAsync(int clientId, int groupId, long[] lastMessageIds, bool flag1, bool flag2) {
            // Short overload with null userState.
            this.GetClientLastMsgDiffAsync(clientId, groupId, lastMessageIds, flag1, flag2, null);
        }
        
        /// <remarks/>
        public void GetClientLastMsgDiffAsync(int clientId, int groupId, long[] lastMessageIds, bool flag1, bool flag2, object userState) {
            if ((this.GetClientLastMsgDiffOperationCompleted == null)) {
                this.GetClientLastMsgDiffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientLastMsgDiffOperationCompleted);
            }
            // Starts the request in the synchronous order.
            this.InvokeAsync("GetClientLastMsgDiff", new object[] {
                        clientId,
                        groupId,
                        lastMessageIds,
                        flag1,
                        flag2}, this.GetClientLastMsgDiffOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientLastMsgDiffAsync.
        /// </summary>
        private void OnGetClientLastMsgDiffOperationCompleted(object arg) {
            if ((this.GetClientLastMsgDiffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetClientLastMsgDiffCompleted with the results array.
                this.GetClientLastMsgDiffCompleted(this, new GetClientLastMsgDiffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientList() {
            // Parameterless call; the caller's identity travels only in the headers.
            object[] results = this.Invoke("GetClientList", new object[0]);
            // The DataSet is taken from index 0, or null if the reply lacks it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientMaintenanceServices", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientMaintenanceServices(int clientId) {
            // Synchronous form; the asynchronous overloads below share its metadata.
            object[] results = this.Invoke("GetClientMaintenanceServices", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientMaintenanceServicesAsync(int clientId) {
            // Null userState forwarded.
            this.GetClientMaintenanceServicesAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetClientMaintenanceServicesAsync(int clientId, object userState) {
            if ((this.GetClientMaintenanceServicesOperationCompleted == null)) {
                this.GetClientMaintenanceServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientMaintenanceServicesOperationCompleted);
            }
            // Starts the request and returns immediately.
            this.InvokeAsync("GetClientMaintenanceServices", new object[] {
                        clientId}, this.GetClientMaintenanceServicesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientMaintenanceServicesAsync.
        /// </summary>
        private void OnGetClientMaintenanceServicesOperationCompleted(object arg) {
            if ((this.GetClientMaintenanceServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetClientMaintenanceServicesCompleted(this, new GetClientMaintenanceServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientObjectsExt", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientObjectsExt(int clientId, bool flag) {
            // The bool is sent under the element name flag, so its meaning is settled only by the
            // service.
            object[] results = this.Invoke("GetClientObjectsExt", new object[] {
                        clientId,
                        flag});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientObjectsExtAsync(int clientId, bool flag) {
            // Forwards clientId and flag with a null userState.
            this.GetClientObjectsExtAsync(clientId, flag, null);
        }
        
        /// <remarks/>
        public void GetClientObjectsExtAsync(int clientId, bool flag, object userState) {
            if ((this.GetClientObjectsExtOperationCompleted == null)) {
                this.GetClientObjectsExtOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientObjectsExtOperationCompleted);
            }
            // Starts the request with the two values in order.
            this.InvokeAsync("GetClientObjectsExt", new object[] {
                        clientId,
                        flag}, this.GetClientObjectsExtOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientObjectsExtAsync.
        /// </summary>
        private void OnGetClientObjectsExtOperationCompleted(object arg) {
            if ((this.GetClientObjectsExtCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on to GetClientObjectsExtCompletedEventArgs.
                this.GetClientObjectsExtCompleted(this, new GetClientObjectsExtCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientSmsMessages", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientSmsMessages(System.DateTime dateFrom, System.DateTime dateTo, int clientId, int groupId) {
            // Dates first, then clientId and groupId. The two trailing ints can be swapped without
            // a compile error.
            object[] results = this.Invoke("GetClientSmsMessages", new object[] {
                        dateFrom,
                        dateTo,
                        clientId,
                        groupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientSmsMessagesAsync(System.DateTime dateFrom, System.DateTime dateTo, int clientId, int groupId) {
            // Null userState forwarded.
            this.GetClientSmsMessagesAsync(dateFrom, dateTo, clientId, groupId, null);
        }
        
        /// <remarks/>
        public void GetClientSmsMessagesAsync(System.DateTime dateFrom, System.DateTime dateTo, int clientId, int groupId, object userState) {
            if ((this.GetClientSmsMessagesOperationCompleted == null)) {
                this.GetClientSmsMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientSmsMessagesOperationCompleted);
            }
            // Starts the request in the synchronous order.
            this.InvokeAsync("GetClientSmsMessages", new object[] {
                        dateFrom,
                        dateTo,
                        clientId,
                        groupId}, this.GetClientSmsMessagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientSmsMessagesAsync.
        /// </summary>
        private void OnGetClientSmsMessagesOperationCompleted(object arg) {
            if ((this.GetClientSmsMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetClientSmsMessagesCompleted(this, new GetClientSmsMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientSmsMessagesFromId", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientSmsMessagesFromId(int minSmsMessageId, int clientId, int groupId) {
            // minSmsMessageId leads, followed by clientId and groupId. All three are ints, so
            // position is what separates them.
            object[] results = this.Invoke("GetClientSmsMessagesFromId", new object[] {
                        minSmsMessageId,
                        clientId,
                        groupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetClientSmsMessagesFromIdAsync(int minSmsMessageId, int clientId, int groupId) {
            // Short overload with null userState.
            this.GetClientSmsMessagesFromIdAsync(minSmsMessageId, clientId, groupId, null);
        }
        
        /// <remarks/>
        public void GetClientSmsMessagesFromIdAsync(int minSmsMessageId, int clientId, int groupId, object userState) {
            if ((this.GetClientSmsMessagesFromIdOperationCompleted == null)) {
                this.GetClientSmsMessagesFromIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClientSmsMessagesFromIdOperationCompleted);
            }
            // Same three ints in the same order as the synchronous form.
            this.InvokeAsync("GetClientSmsMessagesFromId", new object[] {
                        minSmsMessageId,
                        clientId,
                        groupId}, this.GetClientSmsMessagesFromIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetClientSmsMessagesFromIdAsync.
        /// </summary>
        private void OnGetClientSmsMessagesFromIdOperationCompleted(object arg) {
            if ((this.GetClientSmsMessagesFromIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetClientSmsMessagesFromIdCompleted(this, new GetClientSmsMessagesFromIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientWarningPolicies", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientWarningPolicies(int clientId) {
            // Sends clientId and returns the policy DataSet.
            object[] results = this.Invoke("GetClientWarningPolicies", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientWarningRecipients", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientWarningRecipients(int clientId) {
            // One int in, DataSet out, blocking until the reply arrives.
            object[] results = this.Invoke("GetClientWarningRecipients", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConfiguration2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfiguration2(int objectId) {
            // Keyed by objectId rather than clientId. Each call returns its own deserialized
            // DataSet.
            object[] results = this.Invoke("GetConfiguration2", new object[] {
                        objectId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConfiguration3", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfiguration3(int objectId) {
            // Same shape as GetConfiguration2 but a distinct operation name, so the two go to
            // different service operations.
            object[] results = this.Invoke("GetConfiguration3", new object[] {
                        objectId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConfigurationList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfigurationList(int clientId, int[] objectIds) {
            // clientId plus an int array; a null objectIds is left out of the message, unlike an
            // empty array.
            object[] results = this.Invoke("GetConfigurationList", new object[] {
                        clientId,
                        objectIds});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConfigurationParameters", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConfigurationParameters() {
            // Parameterless; only the headers identify the caller.
            object[] results = this.Invoke("GetConfigurationParameters", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConsoleWarningDetails", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConsoleWarningDetails(int warningId) {
            // Synchronous form used as the metadata source for the asynchronous overloads.
            object[] results = this.Invoke("GetConsoleWarningDetails", new object[] {
                        warningId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetConsoleWarningDetailsAsync(int warningId) {
            // Null userState forwarded.
            this.GetConsoleWarningDetailsAsync(warningId, null);
        }
        
        /// <remarks/>
        public void GetConsoleWarningDetailsAsync(int warningId, object userState) {
            if ((this.GetConsoleWarningDetailsOperationCompleted == null)) {
                this.GetConsoleWarningDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsoleWarningDetailsOperationCompleted);
            }
            // Starts the request and returns immediately.
            this.InvokeAsync("GetConsoleWarningDetails", new object[] {
                        warningId}, this.GetConsoleWarningDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetConsoleWarningDetailsAsync.
        /// </summary>
        private void OnGetConsoleWarningDetailsOperationCompleted(object arg) {
            // The event is named GetConsoleWarningDetailsCompletedEvent; with no subscriber the
            // result is discarded.
            if ((this.GetConsoleWarningDetailsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on for the DataSet to be read.
                this.GetConsoleWarningDetailsCompletedEvent(this, new GetConsoleWarningDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetConsoleWarningsByDate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetConsoleWarningsByDate(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            // clientId then the date range. The dates keep their Kind on the wire.
            object[] results = this.Invoke("GetConsoleWarningsByDate", new object[] {
                        clientId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetConsoleWarningsByDateAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Null userState forwarded.
            this.GetConsoleWarningsByDateAsync(clientId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetConsoleWarningsByDateAsync(int clientId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetConsoleWarningsByDateOperationCompleted == null)) {
                this.GetConsoleWarningsByDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetConsoleWarningsByDateOperationCompleted);
            }
            // Starts the request with the same three values.
            this.InvokeAsync("GetConsoleWarningsByDate", new object[] {
                        clientId,
                        dateFrom,
                        dateTo}, this.GetConsoleWarningsByDateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetConsoleWarningsByDateAsync.
        /// </summary>
        private void OnGetConsoleWarningsByDateOperationCompleted(object arg) {
            if ((this.GetConsoleWarningsByDateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetConsoleWarningsByDateCompletedEvent with the results array.
                this.GetConsoleWarningsByDateCompletedEvent(this, new GetConsoleWarningsByDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCustomerRoutePointsByRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomerRoutePointsByRoute(int routeId) {
            // Sends routeId alone and returns the DataSet from index 0.
            object[] results = this.Invoke("GetCustomerRoutePointsByRoute", new object[] {
                        routeId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetCustomers", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomers(int clientId) {
            // Sends clientId and returns the DataSet from the reply.
            object[] results = this.Invoke("GetCustomers", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetDrivenDistanceInfoThisMonth", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrivenDistanceInfoThisMonth(int clientId, System.Data.DataSet dataSet) {
            // Sends a DataSet as input and gets a DataSet back. The returned one is a new object
            // rebuilt from the reply, not the one passed in.
            object[] results = this.Invoke("GetDrivenDistanceInfoThisMonth", new object[] {
                        clientId,
                        dataSet});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrivenDistanceInfoThisMonthAsync(int clientId, System.Data.DataSet dataSet) {
            // Null userState forwarded with both arguments.
            this.GetDrivenDistanceInfoThisMonthAsync(clientId, dataSet, null);
        }
        
        /// <remarks/>
        public void GetDrivenDistanceInfoThisMonthAsync(int clientId, System.Data.DataSet dataSet, object userState) {
            if ((this.GetDrivenDistanceInfoThisMonthOperationCompleted == null)) {
                this.GetDrivenDistanceInfoThisMonthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrivenDistanceInfoThisMonthOperationCompleted);
            }
            // The DataSet is serialized only when the request is written, so changing it while the
            // call is still starting can affect what gets sent.
            this.InvokeAsync("GetDrivenDistanceInfoThisMonth", new object[] {
                        clientId,
                        dataSet}, this.GetDrivenDistanceInfoThisMonthOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetDrivenDistanceInfoThisMonthAsync.
        /// </summary>
        private void OnGetDrivenDistanceInfoThisMonthOperationCompleted(object arg) {
            if ((this.GetDrivenDistanceInfoThisMonthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetDrivenDistanceInfoThisMonthCompleted(this, new GetDrivenDistanceInfoThisMonthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetDrivenDistanceInfoToday", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDrivenDistanceInfoToday(int clientId, System.Data.DataSet dataSet) {
            // Same shape as the ThisMonth variant; only the operation name differs.
            object[] results = this.Invoke("GetDrivenDistanceInfoToday", new object[] {
                        clientId,
                        dataSet});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDrivenDistanceInfoTodayAsync(int clientId, System.Data.DataSet dataSet) {
            // Short overload with null userState.
            this.GetDrivenDistanceInfoTodayAsync(clientId, dataSet, null);
        }
        
        /// <remarks/>
        public void GetDrivenDistanceInfoTodayAsync(int clientId, System.Data.DataSet dataSet, object userState) {
            if ((this.GetDrivenDistanceInfoTodayOperationCompleted == null)) {
                this.GetDrivenDistanceInfoTodayOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDrivenDistanceInfoTodayOperationCompleted);
            }
            // Starts the request; avoid editing the DataSet until the call completes.
            this.InvokeAsync("GetDrivenDistanceInfoToday", new object[] {
                        clientId,
                        dataSet}, this.GetDrivenDistanceInfoTodayOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetDrivenDistanceInfoTodayAsync.
        /// </summary>
        private void OnGetDrivenDistanceInfoTodayOperationCompleted(object arg) {
            if ((this.GetDrivenDistanceInfoTodayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on to the event args.
                this.GetDrivenDistanceInfoTodayCompleted(this, new GetDrivenDistanceInfoTodayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetFirmwareList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFirmwareList(int clientId) {
            // Sends clientId and returns the firmware DataSet.
            object[] results = this.Invoke("GetFirmwareList", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGeofencingZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGeofencingZone(int zoneId) {
            // Synchronous form for a single zoneId.
            object[] results = this.Invoke("GetGeofencingZone", new object[] {
                        zoneId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGeofencingZoneAsync(int zoneId) {
            // Null userState forwarded.
            this.GetGeofencingZoneAsync(zoneId, null);
        }
        
        /// <remarks/>
        public void GetGeofencingZoneAsync(int zoneId, object userState) {
            if ((this.GetGeofencingZoneOperationCompleted == null)) {
                this.GetGeofencingZoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGeofencingZoneOperationCompleted);
            }
            // Starts the request with zoneId.
            this.InvokeAsync("GetGeofencingZone", new object[] {
                        zoneId}, this.GetGeofencingZoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetGeofencingZoneAsync.
        /// </summary>
        private void OnGetGeofencingZoneOperationCompleted(object arg) {
            if ((this.GetGeofencingZoneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetGeofencingZoneCompleted with the results array.
                this.GetGeofencingZoneCompleted(this, new GetGeofencingZoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGlobalConfiguration", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGlobalConfiguration(int clientId, int moduleType, int configurationId) {
            // clientId, moduleType and configurationId, all ints in a fixed order.
            object[] results = this.Invoke("GetGlobalConfiguration", new object[] {
                        clientId,
                        moduleType,
                        configurationId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGlobalConfiguration2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGlobalConfiguration2(int clientId, int moduleType, int configurationId) {
            // Same three parameters as GetGlobalConfiguration but a different operation name, so
            // the service handles them separately.
            object[] results = this.Invoke("GetGlobalConfiguration2", new object[] {
                        clientId,
                        moduleType,
                        configurationId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGlobalConfiguration3", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGlobalConfiguration3(int clientId, int moduleType, int moduleTypeModification, int configurationId) {
            // Adds moduleTypeModification between moduleType and configurationId, so its arguments
            // do not line up with the two-suffix version.
            object[] results = this.Invoke("GetGlobalConfiguration3", new object[] {
                        clientId,
                        moduleType,
                        moduleTypeModification,
                        configurationId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGprsCommands", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGprsCommands() {
            // Parameterless call returning a DataSet.
            object[] results = this.Invoke("GetGprsCommands", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetGprsCommandsAsync() {
            // Null userState forwarded.
            this.GetGprsCommandsAsync(null);
        }
        
        /// <remarks/>
        public void GetGprsCommandsAsync(object userState) {
            if ((this.GetGprsCommandsOperationCompleted == null)) {
                this.GetGprsCommandsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGprsCommandsOperationCompleted);
            }
            // Starts the parameterless request.
            this.InvokeAsync("GetGprsCommands", new object[0], this.GetGprsCommandsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetGprsCommandsAsync.
        /// </summary>
        private void OnGetGprsCommandsOperationCompleted(object arg) {
            if ((this.GetGprsCommandsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetGprsCommandsCompletedEvent with the results array.
                this.GetGprsCommandsCompletedEvent(this, new GetGprsCommandsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetLoginLocations", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetLoginLocations(int clientId) {
            // Sends clientId and returns the DataSet from index 0.
            object[] results = this.Invoke("GetLoginLocations", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectCanMileage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetObjectCanMileage(int objectId) {
            // Returns a double from the reply. Doubles are parsed in invariant culture, so the
            // thread culture does not affect the value.
            object[] results = this.Invoke("GetObjectCanMileage", new object[] {
                        objectId});
            // Unboxing requires a double exactly, which the declared return type guarantees.
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectCanMileageAsync(int objectId) {
            // Null userState forwarded.
            this.GetObjectCanMileageAsync(objectId, null);
        }
        
        /// <remarks/>
        public void GetObjectCanMileageAsync(int objectId, object userState) {
            if ((this.GetObjectCanMileageOperationCompleted == null)) {
                this.GetObjectCanMileageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectCanMileageOperationCompleted);
            }
            // Starts the request with objectId.
            this.InvokeAsync("GetObjectCanMileage", new object[] {
                        objectId}, this.GetObjectCanMileageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetObjectCanMileageAsync.
        /// </summary>
        private void OnGetObjectCanMileageOperationCompleted(object arg) {
            if ((this.GetObjectCanMileageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on so the double can be read from index 0.
                this.GetObjectCanMileageCompleted(this, new GetObjectCanMileageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectCommands", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectCommands(int objectId) {
            // Sends objectId and returns the DataSet.
            object[] results = this.Invoke("GetObjectCommands", new object[] {
                        objectId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectEvents", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectEvents(int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // objectId then the date range, with each date keeping its Kind.
            object[] results = this.Invoke("GetObjectEvents", new object[] {
                        objectId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectGpsMileage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetObjectGpsMileage(int objectId) {
            // Another double-valued query keyed by objectId.
            object[] results = this.Invoke("GetObjectGpsMileage", new object[] {
                        objectId});
            // The double at index 0 is returned unchanged.
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectGpsMileageAsync(int objectId) {
            // Null userState forwarded.
            this.GetObjectGpsMileageAsync(objectId, null);
        }
        
        /// <remarks/>
        public void GetObjectGpsMileageAsync(int objectId, object userState) {
            if ((this.GetObjectGpsMileageOperationCompleted == null)) {
                this.GetObjectGpsMileageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectGpsMileageOperationCompleted);
            }
            // Starts the request and returns.
            this.InvokeAsync("GetObjectGpsMileage", new object[] {
                        objectId}, this.GetObjectGpsMileageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetObjectGpsMileageAsync.
        /// </summary>
        private void OnGetObjectGpsMileageOperationCompleted(object arg) {
            if ((this.GetObjectGpsMileageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetObjectGpsMileageCompleted(this, new GetObjectGpsMileageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectIButtonData", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectIButtonData(int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // objectId, dateFrom, dateTo in order. The DataSet comes back from index 0.
            object[] results = this.Invoke("GetObjectIButtonData", new object[] {
                        objectId,
                        dateFrom,
                        dateTo});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectIButtonDataAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo) {
            // Short overload with null userState.
            this.GetObjectIButtonDataAsync(objectId, dateFrom, dateTo, null);
        }
        
        /// <remarks/>
        public void GetObjectIButtonDataAsync(int objectId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            if ((this.GetObjectIButtonDataOperationCompleted == null)) {
                this.GetObjectIButtonDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectIButtonDataOperationCompleted);
            }
            // Same three values as the synchronous form.
            this.InvokeAsync("GetObjectIButtonData", new object[] {
                        objectId,
                        dateFrom,
                        dateTo}, this.GetObjectIButtonDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetObjectIButtonDataAsync.
        /// </summary>
        private void OnGetObjectIButtonDataOperationCompleted(object arg) {
            if ((this.GetObjectIButtonDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.GetObjectIButtonDataCompleted(this, new GetObjectIButtonDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectIgnitionWorktime", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetObjectIgnitionWorktime(int objectId, System.DateTime sinceDateTime) {
            // sinceDateTime is sent with its Kind, so a Local value carries the machine's offset.
            object[] results = this.Invoke("GetObjectIgnitionWorktime", new object[] {
                        objectId,
                        sinceDateTime});
            // Returns the double from index 0.
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectIgnitionWorktimeAsync(int objectId, System.DateTime sinceDateTime) {
            // Null userState forwarded.
            this.GetObjectIgnitionWorktimeAsync(objectId, sinceDateTime, null);
        }
        
        /// <remarks/>
        public void GetObjectIgnitionWorktimeAsync(int objectId, System.DateTime sinceDateTime, object userState) {
            if ((this.GetObjectIgnitionWorktimeOperationCompleted == null)) {
                this.GetObjectIgnitionWorktimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectIgnitionWorktimeOperationCompleted);
            }
            // Starts the request with objectId and sinceDateTime.
            this.InvokeAsync("GetObjectIgnitionWorktime", new object[] {
                        objectId,
                        sinceDateTime}, this.GetObjectIgnitionWorktimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetObjectIgnitionWorktimeAsync.
        /// </summary>
        private void OnGetObjectIgnitionWorktimeOperationCompleted(object arg) {
            if ((this.GetObjectIgnitionWorktimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetObjectIgnitionWorktimeCompleted(this, new GetObjectIgnitionWorktimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectOdometerMileage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public double GetObjectOdometerMileage(int objectId) {
            // objectId in, double out.
            object[] results = this.Invoke("GetObjectOdometerMileage", new object[] {
                        objectId});
            // Unboxes the double return value.
            return ((double)(results[0]));
        }
        
        /// <remarks/>
        public void GetObjectOdometerMileageAsync(int objectId) {
            // Null userState forwarded.
            this.GetObjectOdometerMileageAsync(objectId, null);
        }
        
        /// <remarks/>
        public void GetObjectOdometerMileageAsync(int objectId, object userState) {
            if ((this.GetObjectOdometerMileageOperationCompleted == null)) {
                this.GetObjectOdometerMileageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetObjectOdometerMileageOperationCompleted);
            }
            // Starts the request and returns immediately.
            this.InvokeAsync("GetObjectOdometerMileage", new object[] {
                        objectId}, this.GetObjectOdometerMileageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetObjectOdometerMileageAsync.
        /// </summary>
        private void OnGetObjectOdometerMileageOperationCompleted(object arg) {
            if ((this.GetObjectOdometerMileageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.GetObjectOdometerMileageCompleted(this, new GetObjectOdometerMileageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjects", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjects(int clientId) {
            // Sends clientId and returns the DataSet.
            object[] results = this.Invoke("GetObjects", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetObjectsIdListBySmsCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetObjectsIdListBySmsCommand(int commandId) {
            // Sends commandId and returns the DataSet.
            object[] results = this.Invoke("GetObjectsIdListBySmsCommand", new object[] {
                        commandId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetPointsOfInterest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPointsOfInterest(int clientId, bool flag) {
            // clientId plus a bool sent as flag.
            object[] results = this.Invoke("GetPointsOfInterest", new object[] {
                        clientId,
                        flag});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetSmsTemplates", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSmsTemplates(int clientId) {
            // Sends clientId and returns the template DataSet.
            object[] results = this.Invoke("GetSmsTemplates", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetTrackTimeInterval", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTrackTimeInterval() {
            // Parameterless call with a string reply.
            object[] results = this.Invoke("GetTrackTimeInterval", new object[0]);
            // The string may be null if the reply lacks the element.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetUser", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUser(int loginId) {
            // Sends loginId and returns the DataSet.
            object[] results = this.Invoke("GetUser", new object[] {
                        loginId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetUserFeatures", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserFeatures(int loginId) {
            // Sends loginId and returns the feature DataSet.
            object[] results = this.Invoke("GetUserFeatures", new object[] {
                        loginId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetUserLocalGroupsByClient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserLocalGroupsByClient(int clientId) {
            // Sends clientId and returns the DataSet.
            object[] results = this.Invoke("GetUserLocalGroupsByClient", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetUsers", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUsers(int clientId) {
            // Sends clientId and returns the DataSet of users.
            object[] results = this.Invoke("GetUsers", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetWarningConfiguration", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWarningConfiguration(int clientId) {
            // Synchronous form; the asynchronous overloads below share its metadata.
            object[] results = this.Invoke("GetWarningConfiguration", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetWarningConfigurationAsync(int clientId) {
            // Null userState forwarded.
            this.GetWarningConfigurationAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetWarningConfigurationAsync(int clientId, object userState) {
            if ((this.GetWarningConfigurationOperationCompleted == null)) {
                this.GetWarningConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWarningConfigurationOperationCompleted);
            }
            // Starts the request with clientId.
            this.InvokeAsync("GetWarningConfiguration", new object[] {
                        clientId}, this.GetWarningConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetWarningConfigurationAsync.
        /// </summary>
        private void OnGetWarningConfigurationOperationCompleted(object arg) {
            // The event is named GetWarningConfigurationCompletedEvent; with no subscriber the
            // outcome is dropped.
            if ((this.GetWarningConfigurationCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetWarningConfigurationCompletedEvent(this, new GetWarningConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetWorkingTime", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetWorkingTime(int clientId) {
            // Sends clientId and returns the DataSet.
            object[] results = this.Invoke("GetWorkingTime", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkingTimeAsync(int clientId) {
            // Null userState forwarded.
            this.GetWorkingTimeAsync(clientId, null);
        }
        
        /// <remarks/>
        public void GetWorkingTimeAsync(int clientId, object userState) {
            if ((this.GetWorkingTimeOperationCompleted == null)) {
                this.GetWorkingTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkingTimeOperationCompleted);
            }
            // Starts the request and returns.
            this.InvokeAsync("GetWorkingTime", new object[] {
                        clientId}, this.GetWorkingTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetWorkingTimeAsync.
        /// </summary>
        private void OnGetWorkingTimeOperationCompleted(object arg) {
            if ((this.GetWorkingTimeCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetWorkingTimeCompletedEvent with the results array.
                this.GetWorkingTimeCompletedEvent(this, new GetWorkingTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ImportAvlData", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ImportAvlData(string imei, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // data is declared base64Binary, so the byte array is base64-encoded into the message,
            // growing by about a third: 300 bytes become 400 characters.
            this.Invoke("ImportAvlData", new object[] {
                        imei,
                        data});
        }
        
        /// <remarks/>
        public void ImportAvlDataAsync(string imei, byte[] data) {
            // Null userState forwarded with imei and data.
            this.ImportAvlDataAsync(imei, data, null);
        }
        
        /// <remarks/>
        public void ImportAvlDataAsync(string imei, byte[] data, object userState) {
            if ((this.ImportAvlDataOperationCompleted == null)) {
                this.ImportAvlDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportAvlDataOperationCompleted);
            }
            // The array is encoded when the request is written, so changing its contents before
            // the send completes can change what is sent.
            this.InvokeAsync("ImportAvlData", new object[] {
                        imei,
                        data}, this.ImportAvlDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ImportAvlDataAsync.
        /// </summary>
        private void OnImportAvlDataOperationCompleted(object arg) {
            // The event is named ImportAvlDataCompletedEvent; without a subscriber any error is
            // lost.
            if ((this.ImportAvlDataCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only the error, cancellation and user state are passed on.
                this.ImportAvlDataCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/InsertServiceStatus", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertServiceStatus(int serviceStatusTypeId, int objectId, string comment) {
            // serviceStatusTypeId, objectId, comment. A null comment is omitted from the message.
            object[] results = this.Invoke("InsertServiceStatus", new object[] {
                        serviceStatusTypeId,
                        objectId,
                        comment});
            // Returns the int from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void InsertServiceStatusAsync(int serviceStatusTypeId, int objectId, string comment) {
            // Null userState forwarded.
            this.InsertServiceStatusAsync(serviceStatusTypeId, objectId, comment, null);
        }
        
        /// <remarks/>
        public void InsertServiceStatusAsync(int serviceStatusTypeId, int objectId, string comment, object userState) {
            if ((this.InsertServiceStatusOperationCompleted == null)) {
                this.InsertServiceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertServiceStatusOperationCompleted);
            }
            // Starts the request with the same three values.
            this.InvokeAsync("InsertServiceStatus", new object[] {
                        serviceStatusTypeId,
                        objectId,
                        comment}, this.InsertServiceStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for InsertServiceStatusAsync.
        /// </summary>
        private void OnInsertServiceStatusOperationCompleted(object arg) {
            if ((this.InsertServiceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on so the int can be read.
                this.InsertServiceStatusCompleted(this, new InsertServiceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/InsertTradeRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InsertTradeRoute(int agentId, int dayOfWeek, string name) {
            // Void call with agentId, dayOfWeek and name. dayOfWeek is a plain int, so its
            // numbering is set by the service, not by System.DayOfWeek.
            this.Invoke("InsertTradeRoute", new object[] {
                        agentId,
                        dayOfWeek,
                        name});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/InsertUser", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertUser(string userName, string comment, string password, int clientId, int role, int masterGroupId) {
            // password is sent as a plain string element inside the SOAP body. Any protection
            // depends on the transport configured for Url.
            object[] results = this.Invoke("InsertUser", new object[] {
                        userName,
                        comment,
                        password,
                        clientId,
                        role,
                        masterGroupId});
            // Returns the int from the reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ManageGeofencingZones", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ManageGeofencingZones(System.Data.DataSet dataSet) {
            // Void operation carrying the DataSet with its row states.
            this.Invoke("ManageGeofencingZones", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        public void ManageGeofencingZonesAsync(System.Data.DataSet dataSet) {
            // Null userState forwarded.
            this.ManageGeofencingZonesAsync(dataSet, null);
        }
        
        /// <remarks/>
        public void ManageGeofencingZonesAsync(System.Data.DataSet dataSet, object userState) {
            if ((this.ManageGeofencingZonesOperationCompleted == null)) {
                this.ManageGeofencingZonesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnManageGeofencingZonesOperationCompleted);
            }
            // Starts the request; keep the DataSet unchanged until it completes.
            this.InvokeAsync("ManageGeofencingZones", new object[] {
                        dataSet}, this.ManageGeofencingZonesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ManageGeofencingZonesAsync.
        /// </summary>
        private void OnManageGeofencingZonesOperationCompleted(object arg) {
            if ((this.ManageGeofencingZonesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the plain AsyncCompletedEventArgs is raised.
                this.ManageGeofencingZonesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/NewClientDriver", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void NewClientDriver(string name, string gsmNumber, string notes, int clientId, long iButton, System.DateTime iButtonExpirationDate, string driverId, System.DateTime driverIdExpirationDate, long rfid, System.DateTime rfidExpirationDate) {
            // Ten arguments whose order must match the parameter list exactly. name, gsmNumber,
            // notes and driverId are all strings, and the three DateTime values keep their Kind on
            // the wire.
            this.Invoke("NewClientDriver", new object[] {
                        name,
                        gsmNumber,
                        notes,
                        clientId,
                        iButton,
                        iButtonExpirationDate,
                        driverId,
                        driverIdExpirationDate,
                        rfid,
                        rfidExpirationDate});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ObjectKeySave", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ObjectKeySave(System.Data.DataSet dataSet) {
            // Void call carrying the DataSet.
            this.Invoke("ObjectKeySave", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ObjectUpdate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ObjectUpdate(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet diffgram, so row states decide what reaches the
            // service as changed.
            this.Invoke("ObjectUpdate", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/Ping", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Ping() {
            // Parameterless void call; completing without an exception shows the service was
            // reachable with these headers.
            this.Invoke("Ping", new object[0]);
        }
        
        /// <remarks/>
        public void PingAsync() {
            // Null userState forwarded.
            this.PingAsync(null);
        }
        
        /// <remarks/>
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            // Starts the request with no arguments.
            this.InvokeAsync("Ping", new object[0], this.PingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for PingAsync.
        /// </summary>
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only the error, cancellation and user state are passed on.
                this.PingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadAT1000DebugLog", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadAT1000DebugLog(int objectId) {
            // Sends objectId and returns the DataSet.
            object[] results = this.Invoke("ReadAT1000DebugLog", new object[] {
                        objectId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadClientMachinists", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadClientMachinists(int clientId) {
            // Synchronous form for ReadClientMachinists.
            object[] results = this.Invoke("ReadClientMachinists", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadClientMachinistsAsync(int clientId) {
            // Null userState forwarded.
            this.ReadClientMachinistsAsync(clientId, null);
        }
        
        /// <remarks/>
        public void ReadClientMachinistsAsync(int clientId, object userState) {
            if ((this.ReadClientMachinistsOperationCompleted == null)) {
                this.ReadClientMachinistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadClientMachinistsOperationCompleted);
            }
            // Starts the request with clientId.
            this.InvokeAsync("ReadClientMachinists", new object[] {
                        clientId}, this.ReadClientMachinistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadClientMachinistsAsync.
        /// </summary>
        private void OnReadClientMachinistsOperationCompleted(object arg) {
            if ((this.ReadClientMachinistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.ReadClientMachinistsCompleted(this, new ReadClientMachinistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadClientStatic", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadClientStatic(int clientId) {
            // Sends clientId and returns the DataSet.
            object[] results = this.Invoke("ReadClientStatic", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadCommand(int id) {
            // Sends the single id and returns the DataSet.
            object[] results = this.Invoke("ReadCommand", new object[] {
                        id});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadCommands", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadCommands(int objectId, bool allUsers) {
            // objectId plus allUsers, sent in that order.
            object[] results = this.Invoke("ReadCommands", new object[] {
                        objectId,
                        allUsers});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadCommandsAsync(int objectId, bool allUsers) {
            // Null userState forwarded.
            this.ReadCommandsAsync(objectId, allUsers, null);
        }
        
        /// <remarks/>
        public void ReadCommandsAsync(int objectId, bool allUsers, object userState) {
            if ((this.ReadCommandsOperationCompleted == null)) {
                this.ReadCommandsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadCommandsOperationCompleted);
            }
            // Starts the request with the same two values.
            this.InvokeAsync("ReadCommands", new object[] {
                        objectId,
                        allUsers}, this.ReadCommandsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadCommandsAsync.
        /// </summary>
        private void OnReadCommandsOperationCompleted(object arg) {
            if ((this.ReadCommandsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.ReadCommandsCompleted(this, new ReadCommandsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadLastServiceStatus", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadLastServiceStatus(int clientId, int groupId) {
            // clientId then groupId, both ints.
            object[] results = this.Invoke("ReadLastServiceStatus", new object[] {
                        clientId,
                        groupId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadLastServiceStatusAsync(int clientId, int groupId) {
            // Short overload with null userState.
            this.ReadLastServiceStatusAsync(clientId, groupId, null);
        }
        
        /// <remarks/>
        public void ReadLastServiceStatusAsync(int clientId, int groupId, object userState) {
            if ((this.ReadLastServiceStatusOperationCompleted == null)) {
                this.ReadLastServiceStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadLastServiceStatusOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("ReadLastServiceStatus", new object[] {
                        clientId,
                        groupId}, this.ReadLastServiceStatusOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadLastServiceStatusAsync.
        /// </summary>
        private void OnReadLastServiceStatusOperationCompleted(object arg) {
            if ((this.ReadLastServiceStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.ReadLastServiceStatusCompleted(this, new ReadLastServiceStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadObjectSettings", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadObjectSettings(int objectId) {
            // Sends objectId and returns the DataSet.
            object[] results = this.Invoke("ReadObjectSettings", new object[] {
                        objectId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadRailroadStations", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] ReadRailroadStations() {
            // Parameterless call returning a string array.
            object[] results = this.Invoke("ReadRailroadStations", new object[0]);
            // The array comes back null rather than empty if the reply has no return element.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void ReadRailroadStationsAsync() {
            // Null userState forwarded.
            this.ReadRailroadStationsAsync(null);
        }
        
        /// <remarks/>
        public void ReadRailroadStationsAsync(object userState) {
            if ((this.ReadRailroadStationsOperationCompleted == null)) {
                this.ReadRailroadStationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadRailroadStationsOperationCompleted);
            }
            // Starts the parameterless request.
            this.InvokeAsync("ReadRailroadStations", new object[0], this.ReadRailroadStationsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadRailroadStationsAsync.
        /// </summary>
        private void OnReadRailroadStationsOperationCompleted(object arg) {
            if ((this.ReadRailroadStationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.ReadRailroadStationsCompleted(this, new ReadRailroadStationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadServiceStatusTypeList", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadServiceStatusTypeList() {
            // Parameterless call returning a DataSet.
            object[] results = this.Invoke("ReadServiceStatusTypeList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadServiceStatusTypeListAsync() {
            // Null userState forwarded.
            this.ReadServiceStatusTypeListAsync(null);
        }
        
        /// <remarks/>
        public void ReadServiceStatusTypeListAsync(object userState) {
            if ((this.ReadServiceStatusTypeListOperationCompleted == null)) {
                this.ReadServiceStatusTypeListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadServiceStatusTypeListOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("ReadServiceStatusTypeList", new object[0], this.ReadServiceStatusTypeListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadServiceStatusTypeListAsync.
        /// </summary>
        private void OnReadServiceStatusTypeListOperationCompleted(object arg) {
            if ((this.ReadServiceStatusTypeListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.ReadServiceStatusTypeListCompleted(this, new ReadServiceStatusTypeListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadTradePointItemsByClient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadTradePointItemsByClient(int clientId) {
            // Sends clientId and returns the DataSet.
            object[] results = this.Invoke("ReadTradePointItemsByClient", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadTradePointItemsByZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadTradePointItemsByZone(int zoneId) {
            // Sends zoneId and returns the DataSet.
            object[] results = this.Invoke("ReadTradePointItemsByZone", new object[] {
                        zoneId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadTradeRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadTradeRoute(int clientId) {
            // Synchronous form keyed by clientId.
            object[] results = this.Invoke("ReadTradeRoute", new object[] {
                        clientId});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadTradeRouteAsync(int clientId) {
            // Null userState forwarded.
            this.ReadTradeRouteAsync(clientId, null);
        }
        
        /// <remarks/>
        public void ReadTradeRouteAsync(int clientId, object userState) {
            if ((this.ReadTradeRouteOperationCompleted == null)) {
                this.ReadTradeRouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadTradeRouteOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("ReadTradeRoute", new object[] {
                        clientId}, this.ReadTradeRouteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadTradeRouteAsync.
        /// </summary>
        private void OnReadTradeRouteOperationCompleted(object arg) {
            if ((this.ReadTradeRouteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.ReadTradeRouteCompleted(this, new ReadTradeRouteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ReadWorkTimeWindowByDateAndGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet ReadWorkTimeWindowByDateAndGroup(int loginId, int groupId, int clientId, System.DateTime date) {
            // loginId, groupId, clientId and date. Three adjacent ints mean a wrong order compiles
            // silently.
            object[] results = this.Invoke("ReadWorkTimeWindowByDateAndGroup", new object[] {
                        loginId,
                        groupId,
                        clientId,
                        date});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void ReadWorkTimeWindowByDateAndGroupAsync(int loginId, int groupId, int clientId, System.DateTime date) {
            // Null userState forwarded.
            this.ReadWorkTimeWindowByDateAndGroupAsync(loginId, groupId, clientId, date, null);
        }
        
        /// <remarks/>
        public void ReadWorkTimeWindowByDateAndGroupAsync(int loginId, int groupId, int clientId, System.DateTime date, object userState) {
            if ((this.ReadWorkTimeWindowByDateAndGroupOperationCompleted == null)) {
                this.ReadWorkTimeWindowByDateAndGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadWorkTimeWindowByDateAndGroupOperationCompleted);
            }
            // Same four values as the synchronous form.
            this.InvokeAsync("ReadWorkTimeWindowByDateAndGroup", new object[] {
                        loginId,
                        groupId,
                        clientId,
                        date}, this.ReadWorkTimeWindowByDateAndGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for ReadWorkTimeWindowByDateAndGroupAsync.
        /// </summary>
        private void OnReadWorkTimeWindowByDateAndGroupOperationCompleted(object arg) {
            if ((this.ReadWorkTimeWindowByDateAndGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.ReadWorkTimeWindowByDateAndGroupCompleted(this, new ReadWorkTimeWindowByDateAndGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RefreshImages", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshImages(int clientId, int[] objectIds, int imageId, int offset, int count, bool flag) {
            // Six arguments; offset, count and imageId are all ints, so position alone tells them
            // apart.
            this.Invoke("RefreshImages", new object[] {
                        clientId,
                        objectIds,
                        imageId,
                        offset,
                        count,
                        flag});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RemoveTradePoint", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveTradePoint(int tradePointId) {
            // Void call keyed by tradePointId.
            this.Invoke("RemoveTradePoint", new object[] {
                        tradePointId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RemoveTradePointItem", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveTradePointItem(int tradePointItemId) {
            // Void call keyed by tradePointItemId.
            this.Invoke("RemoveTradePointItem", new object[] {
                        tradePointItemId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RenameConfigurationTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameConfigurationTemplate(int configurationId, string name) {
            // configurationId then name, with a void reply.
            this.Invoke("RenameConfigurationTemplate", new object[] {
                        configurationId,
                        name});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RequestAT1000DebugLog", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RequestAT1000DebugLog(int objectId) {
            // Sends objectId and reads back a bool.
            object[] results = this.Invoke("RequestAT1000DebugLog", new object[] {
                        objectId});
            // Unboxes the bool return.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RewriteCustomerRoutePoints", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RewriteCustomerRoutePoints(int routeId, System.Data.DataSet routePoints) {
            // routeId then a DataSet named routePoints, serialized with its row states.
            this.Invoke("RewriteCustomerRoutePoints", new object[] {
                        routeId,
                        routePoints});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveBulkConfiguration", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveBulkConfiguration(int configurationId, bool differential, int sendMethod, int[] objectIds) {
            // differential and sendMethod sit between configurationId and objectIds. A null
            // objectIds is left out of the message.
            object[] results = this.Invoke("SaveBulkConfiguration", new object[] {
                        configurationId,
                        differential,
                        sendMethod,
                        objectIds});
            // Returns the int from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SaveBulkConfigurationAsync(int configurationId, bool differential, int sendMethod, int[] objectIds) {
            // Null userState forwarded.
            this.SaveBulkConfigurationAsync(configurationId, differential, sendMethod, objectIds, null);
        }
        
        /// <remarks/>
        public void SaveBulkConfigurationAsync(int configurationId, bool differential, int sendMethod, int[] objectIds, object userState) {
            if ((this.SaveBulkConfigurationOperationCompleted == null)) {
                this.SaveBulkConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveBulkConfigurationOperationCompleted);
            }
            // Starts the request with the four values in order.
            this.InvokeAsync("SaveBulkConfiguration", new object[] {
                        configurationId,
                        differential,
                        sendMethod,
                        objectIds}, this.SaveBulkConfigurationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SaveBulkConfigurationAsync.
        /// </summary>
        private void OnSaveBulkConfigurationOperationCompleted(object arg) {
            if ((this.SaveBulkConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.SaveBulkConfigurationCompleted(this, new SaveBulkConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfiguration2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfiguration2(int objectId, System.Data.DataSet configuration, int statusId, bool activeConfigurationPresent) {
            // objectId, configuration, statusId, activeConfigurationPresent in declared order.
            object[] results = this.Invoke("SaveConfiguration2", new object[] {
                        objectId,
                        configuration,
                        statusId,
                        activeConfigurationPresent});
            // Returns the int from the reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfigurationAsGlobalTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfigurationAsGlobalTemplate(int configurationId, int clientId, string name, System.Data.DataSet configuration, int statusId, int moduleType, bool differential, int sendMethod) {
            // Eight arguments in a fixed order; moduleType and sendMethod are ints that differ
            // only by position.
            object[] results = this.Invoke("SaveConfigurationAsGlobalTemplate", new object[] {
                        configurationId,
                        clientId,
                        name,
                        configuration,
                        statusId,
                        moduleType,
                        differential,
                        sendMethod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfigurationAsGlobalTemplate2", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfigurationAsGlobalTemplate2(int configurationId, int clientId, string name, System.Data.DataSet configuration, int statusId, int moduleType, int moduleTypeModification, bool differential, int sendMethod) {
            // Adds moduleTypeModification after moduleType, so its argument list does not line up
            // with the earlier eight-argument version.
            object[] results = this.Invoke("SaveConfigurationAsGlobalTemplate2", new object[] {
                        configurationId,
                        clientId,
                        name,
                        configuration,
                        statusId,
                        moduleType,
                        moduleTypeModification,
                        differential,
                        sendMethod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfigurationAsTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfigurationAsTemplate(int[] objectIds, System.Data.DataSet configuration, int statusId) {
            // objectIds goes first here, unlike the other save calls that lead with an id.
            object[] results = this.Invoke("SaveConfigurationAsTemplate", new object[] {
                        objectIds,
                        configuration,
                        statusId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfigurationTemplateWithType", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfigurationTemplateWithType(int configurationId, int clientId, string name, System.Data.DataSet configuration, int statusId, int configurationType, int modification, bool differential, int sendMethod, int flag) {
            // Ten arguments ending in an int flag. Every int pair is open to silent swaps, so the
            // array must follow the parameter list exactly.
            object[] results = this.Invoke("SaveConfigurationTemplateWithType", new object[] {
                        configurationId,
                        clientId,
                        name,
                        configuration,
                        statusId,
                        configurationType,
                        modification,
                        differential,
                        sendMethod,
                        flag});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveConfigurationWithPollParameter", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConfigurationWithPollParameter(int objectId, System.Data.DataSet configuration, int statusId, bool activeConfigurationPresent, string pollParameter) {
            // Adds the string pollParameter after the four values used by SaveConfiguration2.
            object[] results = this.Invoke("SaveConfigurationWithPollParameter", new object[] {
                        objectId,
                        configuration,
                        statusId,
                        activeConfigurationPresent,
                        pollParameter});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveFm4Configuration", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveFm4Configuration(int objectId, System.Data.DataSet configuration, int statusId, bool differential, int sendMethod) {
            // objectId, configuration, statusId, differential and sendMethod in order.
            object[] results = this.Invoke("SaveFm4Configuration", new object[] {
                        objectId,
                        configuration,
                        statusId,
                        differential,
                        sendMethod});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SaveObjectTrailerStates", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveObjectTrailerStates(int clientId, System.Data.DataTable dataTable) {
            // A DataTable argument serializes with its own schema, separately from any DataSet it
            // belongs to.
            object[] results = this.Invoke("SaveObjectTrailerStates", new object[] {
                        clientId,
                        dataTable});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/ScheduleFirmwareUpdate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int ScheduleFirmwareUpdate(int objectId, int firmwareId) {
            // objectId then firmwareId, returning an int.
            object[] results = this.Invoke("ScheduleFirmwareUpdate", new object[] {
                        objectId,
                        firmwareId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendGarminEtaRequest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendGarminEtaRequest(int[] objectIds) {
            // Only the int array goes out; a null array is left out of the message.
            object[] results = this.Invoke("SendGarminEtaRequest", new object[] {
                        objectIds});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SendGarminEtaRequestAsync(int[] objectIds) {
            // Null userState forwarded.
            this.SendGarminEtaRequestAsync(objectIds, null);
        }
        
        /// <remarks/>
        public void SendGarminEtaRequestAsync(int[] objectIds, object userState) {
            if ((this.SendGarminEtaRequestOperationCompleted == null)) {
                this.SendGarminEtaRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendGarminEtaRequestOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("SendGarminEtaRequest", new object[] {
                        objectIds}, this.SendGarminEtaRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SendGarminEtaRequestAsync.
        /// </summary>
        private void OnSendGarminEtaRequestOperationCompleted(object arg) {
            if ((this.SendGarminEtaRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results array on.
                this.SendGarminEtaRequestCompleted(this, new SendGarminEtaRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendGarminMessage", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendGarminMessage(int[] objectIds, string message) {
            // objectIds then message; a null message is omitted.
            object[] results = this.Invoke("SendGarminMessage", new object[] {
                        objectIds,
                        message});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SendGarminMessageAsync(int[] objectIds, string message) {
            // Short overload with null userState.
            this.SendGarminMessageAsync(objectIds, message, null);
        }
        
        /// <remarks/>
        public void SendGarminMessageAsync(int[] objectIds, string message, object userState) {
            if ((this.SendGarminMessageOperationCompleted == null)) {
                this.SendGarminMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendGarminMessageOperationCompleted);
            }
            // Starts the request with both values.
            this.InvokeAsync("SendGarminMessage", new object[] {
                        objectIds,
                        message}, this.SendGarminMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for SendGarminMessageAsync.
        /// </summary>
        private void OnSendGarminMessageOperationCompleted(object arg) {
            if ((this.SendGarminMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.SendGarminMessageCompleted(this, new SendGarminMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendGprsCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendGprsCommand(int objectId, int commandId, string parameter) {
            // objectId, commandId and parameter, with a void reply.
            this.Invoke("SendGprsCommand", new object[] {
                        objectId,
                        commandId,
                        parameter});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendSMS2Driver", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SendSMS2Driver(int driverId, string message, int clientId) {
            // driverId, message, clientId; returns an int.
            object[] results = this.Invoke("SendSMS2Driver", new object[] {
                        driverId,
                        message,
                        clientId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendSMSCommand", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte SendSMSCommand(int objectId, int commandId, string parameter, int clientId) {
            // Four arguments with clientId last.
            object[] results = this.Invoke("SendSMSCommand", new object[] {
                        objectId,
                        commandId,
                        parameter,
                        clientId});
            // The return value is a single byte, unboxed exactly as byte.
            return ((byte)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/SendSMSCommandArray", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] SendSMSCommandArray(int[] objectIds, int commandId, string parameter, int clientId) {
            // Returns base64Binary, so the reply is decoded into a byte array.
            object[] results = this.Invoke("SendSMSCommandArray", new object[] {
                        objectIds,
                        commandId,
                        parameter,
                        clientId});
            // The decoded byte array is returned as is.
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateAlarmRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAlarmRule(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet diffgram.
            this.Invoke("UpdateAlarmRule", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateClientDriver", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateClientDriver(int id, string name, string gsmNumber, string notes, long iButton, System.DateTime iButtonExpirationDate, string driverId, System.DateTime driverIdExpirationDate, long rfid, System.DateTime rfidExpirationDate) {
            // Ten arguments with id first and no clientId, unlike NewClientDriver; the order
            // differs between the two calls.
            this.Invoke("UpdateClientDriver", new object[] {
                        id,
                        name,
                        gsmNumber,
                        notes,
                        iButton,
                        iButtonExpirationDate,
                        driverId,
                        driverIdExpirationDate,
                        rfid,
                        rfidExpirationDate});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGarminDestination", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGarminDestination(int destinationId, int zoneId, string comment) {
            // destinationId, zoneId and comment, with a void reply.
            this.Invoke("UpdateGarminDestination", new object[] {
                        destinationId,
                        zoneId,
                        comment});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGeofencingRule", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGeofencingRule(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateGeofencingRule", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGeofencingZone", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGeofencingZone(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet with its row states.
            this.Invoke("UpdateGeofencingZone", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGeofencingZoneGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGeofencingZoneGroup(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateGeofencingZoneGroup", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateLoginLocations", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateLoginLocations(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateLoginLocations", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateMachinistDataset", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMachinistDataset(System.Data.DataSet dataSet) {
            // Synchronous form; the asynchronous overloads below share its metadata.
            this.Invoke("UpdateMachinistDataset", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        public void UpdateMachinistDatasetAsync(System.Data.DataSet dataSet) {
            // Null userState forwarded.
            this.UpdateMachinistDatasetAsync(dataSet, null);
        }
        
        /// <remarks/>
        public void UpdateMachinistDatasetAsync(System.Data.DataSet dataSet, object userState) {
            if ((this.UpdateMachinistDatasetOperationCompleted == null)) {
                this.UpdateMachinistDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMachinistDatasetOperationCompleted);
            }
            // Starts the request; keep the DataSet unchanged until it completes.
            this.InvokeAsync("UpdateMachinistDataset", new object[] {
                        dataSet}, this.UpdateMachinistDatasetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for UpdateMachinistDatasetAsync.
        /// </summary>
        private void OnUpdateMachinistDatasetOperationCompleted(object arg) {
            if ((this.UpdateMachinistDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the plain AsyncCompletedEventArgs is raised.
                this.UpdateMachinistDatasetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateMaintenanceServiceObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMaintenanceServiceObject(System.Data.DataSet dataSet) {
            // Synchronous form for UpdateMaintenanceServiceObject.
            this.Invoke("UpdateMaintenanceServiceObject", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        public void UpdateMaintenanceServiceObjectAsync(System.Data.DataSet dataSet) {
            // Null userState forwarded.
            this.UpdateMaintenanceServiceObjectAsync(dataSet, null);
        }
        
        /// <remarks/>
        public void UpdateMaintenanceServiceObjectAsync(System.Data.DataSet dataSet, object userState) {
            if ((this.UpdateMaintenanceServiceObjectOperationCompleted == null)) {
                this.UpdateMaintenanceServiceObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMaintenanceServiceObjectOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("UpdateMaintenanceServiceObject", new object[] {
                        dataSet}, this.UpdateMaintenanceServiceObjectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for UpdateMaintenanceServiceObjectAsync.
        /// </summary>
        private void OnUpdateMaintenanceServiceObjectOperationCompleted(object arg) {
            if ((this.UpdateMaintenanceServiceObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so no results array is passed on.
                this.UpdateMaintenanceServiceObjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateObjectSettings", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateObjectSettings(System.Data.DataSet dataSet) {
            // Unlike most Update calls, this one returns an int.
            object[] results = this.Invoke("UpdateObjectSettings", new object[] {
                        dataSet});
            // Unboxes the int return.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdatePointOfInterest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePointOfInterest(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdatePointOfInterest", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateSmsTemplate", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSmsTemplate(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateSmsTemplate", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateTradePoint", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTradePoint(int tradePointId, int zoneId, int index, int tradeRouteId) {
            // tradePointId, zoneId, index and tradeRouteId; this order differs from AddTradePoint,
            // which starts with zoneId.
            this.Invoke("UpdateTradePoint", new object[] {
                        tradePointId,
                        zoneId,
                        index,
                        tradeRouteId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateTradePointItem", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTradePointItem(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateTradePointItem", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateTradeRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateTradeRoute(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateTradeRoute", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateUser", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateUser(int clientId, int loginId, string userName, string comment, string password, int role, int masterGroupId) {
            // clientId leads here, while InsertUser places clientId after password, so the two
            // calls do not share an argument order.
            object[] results = this.Invoke("UpdateUser", new object[] {
                        clientId,
                        loginId,
                        userName,
                        comment,
                        password,
                        role,
                        masterGroupId});
            // Returns the int from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWarningConfiguration", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateWarningConfiguration(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateWarningConfiguration", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWarningRecipient", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateWarningRecipient(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateWarningRecipient", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWorkTimeWindowDataset", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateWorkTimeWindowDataset(System.Data.DataSet dataSet) {
            // Synchronous form; the asynchronous overloads below share its metadata.
            this.Invoke("UpdateWorkTimeWindowDataset", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        public void UpdateWorkTimeWindowDatasetAsync(System.Data.DataSet dataSet) {
            // Null userState forwarded.
            this.UpdateWorkTimeWindowDatasetAsync(dataSet, null);
        }
        
        /// <remarks/>
        public void UpdateWorkTimeWindowDatasetAsync(System.Data.DataSet dataSet, object userState) {
            if ((this.UpdateWorkTimeWindowDatasetOperationCompleted == null)) {
                this.UpdateWorkTimeWindowDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateWorkTimeWindowDatasetOperationCompleted);
            }
            // Starts the request.
            this.InvokeAsync("UpdateWorkTimeWindowDataset", new object[] {
                        dataSet}, this.UpdateWorkTimeWindowDatasetOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for UpdateWorkTimeWindowDatasetAsync.
        /// </summary>
        private void OnUpdateWorkTimeWindowDatasetOperationCompleted(object arg) {
            if ((this.UpdateWorkTimeWindowDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so only the error, cancellation and user state are passed on.
                this.UpdateWorkTimeWindowDatasetCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateWorkingTime", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateWorkingTime(System.Data.DataSet dataSet) {
            // Void update carrying the DataSet.
            this.Invoke("UpdateWorkingTime", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UploadFirmware", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UploadFirmware(int clientId, int moduleType, int moduleTypeModification, string version, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] firmware) {
            // The firmware bytes are base64-encoded in the message, which makes the request about
            // a third larger than the file.
            object[] results = this.Invoke("UploadFirmware", new object[] {
                        clientId,
                        moduleType,
                        moduleTypeModification,
                        version,
                        firmware});
            // Returns the int from the reply.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/Version", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Version() {
            // Parameterless call with a string reply.
            object[] results = this.Invoke("Version", new object[0]);
            // Returns the string, which may be null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTrackLengthAndFuelAsync(int clientId, int objectId, System.DateTime dateFrom, System.DateTime dateTo, object userState) {
            // Only the overload taking userState exists for this operation, so callers must pass
            // one, even if null.
            if ((this.GetTrackLengthAndFuelOperationCompleted == null)) {
                this.GetTrackLengthAndFuelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrackLengthAndFuelOperationCompleted);
            }
            // InvokeAsync finds the metadata by the name GetTrackLengthAndFuel, so a method of
            // that name carrying the SOAP attributes must be present in the class.
            this.InvokeAsync("GetTrackLengthAndFuel", new object[] {
                        clientId,
                        objectId,
                        dateFrom,
                        dateTo}, this.GetTrackLengthAndFuelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for GetTrackLengthAndFuelAsync.
        /// </summary>
        private void OnGetTrackLengthAndFuelOperationCompleted(object arg) {
            if ((this.GetTrackLengthAndFuelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the event with the results array.
                this.GetTrackLengthAndFuelCompleted(this, new GetTrackLengthAndFuelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public void RewritePointOfInterestRoutePointsAsync(int routeId, System.Data.DataSet routePoints, object userState) {
            // The callback is cached on first use, as for every other asynchronous operation.
            if ((this.RewritePointOfInterestRoutePointsOperationCompleted == null)) {
                this.RewritePointOfInterestRoutePointsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRewritePointOfInterestRoutePointsOperationCompleted);
            }
            // The metadata is found by the name RewritePointOfInterestRoutePoints, which must
            // match a method of this class carrying the SOAP attributes.
            this.InvokeAsync("RewritePointOfInterestRoutePoints", new object[] {
                        routeId,
                        routePoints}, this.RewritePointOfInterestRoutePointsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion target for RewritePointOfInterestRoutePointsAsync.
        /// </summary>
        private void OnRewritePointOfInterestRoutePointsOperationCompleted(object arg) {
            // The event is named RewritePointOfInterestRoutePointsCompletedEvent; with no
            // subscriber any error is lost.
            if ((this.RewritePointOfInterestRoutePointsCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the plain AsyncCompletedEventArgs is raised.
                this.RewritePointOfInterestRoutePointsCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
#pragma warning restore 1591
