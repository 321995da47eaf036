#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://localhost/webservices/map2")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted;
        
        /// <remarks/>
        public event UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted;
        
        /// <remarks/>
        public event GetObjectsAdvancedCompletedEventHandler GetObjectsAdvancedCompleted;
        
        /// <remarks/>
        public event ImportObjectsCommentsCompletedEventHandler ImportObjectsCommentsCompleted;
        
        /// <remarks/>
        public event GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted;

        /// <remarks/>
        public event AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted;
        
        /// <remarks/>
        public event RemoveLoginObjectCompletedEventHandler RemoveLoginObjectCompleted;

        /// <remarks/>
        public event LoginContainsObjectCompletedEventHandler LoginContainsObjectCompleted;
        
        /// <remarks/>
        public event CheckIfSmsSendingAllowedCompletedEventHandler CheckIfSmsSendingAllowedCompleted;
        
        /// <remarks/>
        public event GetObjectIButtonDataCompletedEventHandler GetObjectIButtonDataCompleted;
        
        /// <remarks/>
        public event InsertGroupCompletedEventHandler InsertGroupCompleted;
        
        /// <remarks/>
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted;
        
        /// <remarks/>
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted;
        
        /// <remarks/>
        public event GetClientGroupListCompletedEventHandler GetClientGroupListCompleted;
        
        /// <remarks/>
        public event GetObjectGroupListCompletedEventHandler GetObjectGroupListCompleted;
        
        /// <remarks/>
        public event GetClientGeofencingZoneGroupsCompletedEventHandler GetClientGeofencingZoneGroupsCompleted;
        
        /// <remarks/>
        public event CreateGeofencingZoneGroupCompletedEventHandler CreateGeofencingZoneGroupCompleted;
        
        /// <remarks/>
        public event UpdateGeofencingZoneGroupCompletedEventHandler UpdateGeofencingZoneGroupCompleted;
        
        /// <remarks/>
        public event DeleteGeofencingZoneGroupCompletedEventHandler DeleteGeofencingZoneGroupCompleted;
        
        /// <remarks/>
        public event GetClientGeofencingZonesCompletedEventHandler GetClientGeofencingZonesCompleted;
        
        /// <remarks/>
        public event GetClientGeofencingZonesWithoutCoordinatesCompletedEventHandler GetClientGeofencingZonesWithoutCoordinatesCompleted;
        
        /// <remarks/>
        public event GetGeofencingZoneCompletedEventHandler GetGeofencingZoneCompleted;
        
        /// <remarks/>
        public event CreateGeofencingZoneCompletedEventHandler CreateGeofencingZoneCompleted;
        
        /// <remarks/>
        public event UpdateGeofencingZoneCompletedEventHandler UpdateGeofencingZoneCompleted;
        
        /// <remarks/>
        public event DeleteGeofencingZoneCompletedEventHandler DeleteGeofencingZoneCompleted;
        
        /// <remarks/>
        public event GetNewGeofencingZoneDataSetCompletedEventHandler GetNewGeofencingZoneDataSetCompleted;
    }
}

#pragma warning restore 1591
