#pragma warning disable 1591

namespace tavl.WebRef {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateGroup(System.Data.DataSet dataSet) {
            // Invoke finds the calling method by this name string, so the string must stay equal
            // to the C# method name. It serializes the array as the wrapped request body and
            // blocks until the response arrives, and a server fault surfaces as an exception
            // instead of a result.
            object[] results = this.Invoke("CreateGroup", new object[] {
                        dataSet});
            // results[0] holds the deserialized return value, and any out parameters would follow
            // it. The cast unboxes it straight to int with no check of its value here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateGroup(System.Data.DataSet dataSet) {
            // No result is read, so the only sign of success is that Invoke returned without
            // throwing. The DataSet is sent whole, so the server sees every table and row it
            // holds.
            this.Invoke("UpdateGroup", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGroup", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGroup(int groupId) {
            // groupId goes out exactly as given; zero or negative ids are not filtered on the
            // client side, so any rejection comes back from the server as a fault.
            this.Invoke("DeleteGroup", new object[] {
                        groupId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetGroupMembers", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetGroupMembers(int groupId, int memberType) {
            // In wrapped style each array entry is written under the parameter name at the same
            // position, so the order must stay groupId then memberType. Swapping the two would
            // still compile, since both are int, but would send each value under the wrong
            // element.
            object[] results = this.Invoke("GetGroupMembers", new object[] {
                        groupId,
                        memberType});
            // Casting to DataSet lets a null result pass through as null instead of throwing, so
            // callers must check before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/AddGroupMember", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddGroupMember(int groupId, int memberType, int memberId) {
            // The three ints are matched to element names by position: groupId, memberType,
            // memberId. Reordering the array sends, for example, a memberId of 7 as the groupId
            // without any error on the client.
            this.Invoke("AddGroupMember", new object[] {
                        groupId,
                        memberType,
                        memberId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeleteGroupMember", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteGroupMember(int groupId, int memberType, int memberId) {
            // Uses the same argument layout as AddGroupMember, with the same three ints in the
            // same positional order.
            this.Invoke("DeleteGroupMember", new object[] {
                        groupId,
                        memberType,
                        memberId});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetClientGarminDestinations", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetClientGarminDestinations(int clientId) {
            // clientId is the only argument; the headers carry the auth and session values
            // alongside it.
            object[] results = this.Invoke("GetClientGarminDestinations", new object[] {
                        clientId});
            // As with GetGroupMembers, a missing result becomes null after the cast rather than
            // raising an error here.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreateMaintenanceService", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateMaintenanceService(System.Data.DataSet dataSet) {
            // Sends the DataSet describing the maintenance service, and the call blocks until the
            // server answers or faults.
            object[] results = this.Invoke("CreateMaintenanceService", new object[] {
                        dataSet});
            // The returned int is unboxed directly. Nothing here checks it before returning it to
            // the caller.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdateMaintenanceService", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateMaintenanceService(System.Data.DataSet dataSet) {
            // A void call, so failure shows only as an exception from Invoke. The caller's DataSet
            // is serialized as it stands at this moment.
            this.Invoke("UpdateMaintenanceService", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetPlannedActionsByObject", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPlannedActionsByObject(int objectId) {
            // objectId is sent as the single wrapped parameter, and the session header may be
            // refreshed by the response.
            object[] results = this.Invoke("GetPlannedActionsByObject", new object[] {
                        objectId});
            // The server's DataSet is returned without inspection. An empty one and a null are
            // both possible outcomes that callers must handle.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreatePlannedActions", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePlannedActions(System.Data.DataSet dataSet) {
            // The name is plural, but the call still sends exactly one DataSet, which may hold
            // several rows.
            object[] results = this.Invoke("CreatePlannedActions", new object[] {
                        dataSet});
            // Unboxes the server's int result the same way as the other create calls.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdatePlannedActions", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePlannedActions(System.Data.DataSet dataSet) {
            // Takes the same DataSet shape as the create call, but reads no result, so nothing
            // comes back to confirm what changed.
            this.Invoke("UpdatePlannedActions", new object[] {
                        dataSet});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeletePlannedActions", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePlannedActions(int plannedActionId) {
            // Takes a single plannedActionId even though the operation name is plural, so only
            // that id is sent in the request.
            this.Invoke("DeletePlannedActions", new object[] {
                        plannedActionId});
        }
        
    }
}
