#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://localhost/webservices/map2")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ManageGeofencingZonesCompletedEventHandler ManageGeofencingZonesCompleted;
        
        /// <remarks/>
        public event GetClientWarningRecipientsCompletedEventHandler GetClientWarningRecipientsCompleted;
        
        /// <remarks/>
        public event CreateWarningRecipientCompletedEventHandler CreateWarningRecipientCompleted;
        
        /// <remarks/>
        public event GetCameraImageMetadataItemCompletedEventHandler GetCameraImageMetadataItemCompleted;
        
        /// <remarks/>
        public event GetCameraImageMetadataListCompletedEventHandler GetCameraImageMetadataListCompleted;
        
        /// <remarks/>
        public event GetCameraImageThumbnailCompletedEventHandler GetCameraImageThumbnailCompleted;
        
        /// <remarks/>
        public event GetCameraImageThumbnailListCompletedEventHandler GetCameraImageThumbnailListCompleted;
        
        /// <remarks/>
        public event GetCameraImageCompletedEventHandler GetCameraImageCompleted;
        
        /// <remarks/>
        public event CreateCameraImageCompletedEventHandler CreateCameraImageCompleted;
        
        /// <remarks/>
        public event VersionCompletedEventHandler VersionCompleted;
        
        /// <remarks/>
        public event RegisterCompletedEventHandler RegisterCompleted;
        
        /// <remarks/>
        public event GetObjectCanMileageCompletedEventHandler GetObjectCanMileageCompleted;
        
        /// <remarks/>
        public event GetObjectGpsMileageCompletedEventHandler GetObjectGpsMileageCompleted;
        
        /// <remarks/>
        public event GetObjectOdometerMileageCompletedEventHandler GetObjectOdometerMileageCompleted;
        
        /// <remarks/>
        public event GetObjectIgnitionWorktimeCompletedEventHandler GetObjectIgnitionWorktimeCompleted;
        
        /// <remarks/>
        public event GetObjectLatestDeductionPointsCompletedEventHandler GetObjectLatestDeductionPointsCompleted;
        
        /// <remarks/>
        public event CreateDeductionPointCompletedEventHandler CreateDeductionPointCompleted;
        
        /// <remarks/>
        public event UpdateDeductionPointCompletedEventHandler UpdateDeductionPointCompleted;
        
        /// <remarks/>
        public event GetObjectEventsCompletedEventHandler GetObjectEventsCompleted;
        
        /// <remarks/>
        public event GetClientEventsCompletedEventHandler GetClientEventsCompleted;
        
        /// <remarks/>
        public event ReadClientEventLastIdCompletedEventHandler ReadClientEventLastIdCompleted;
        
        /// <remarks/>
        public event ReadClientEventsNewCompletedEventHandler ReadClientEventsNewCompleted;
        
        /// <remarks/>
        public event ConfirmEventLogCompletedEventHandler ConfirmEventLogCompleted;
        
        /// <remarks/>
        public event ConfirmAlarmEventLogCompletedEventHandler ConfirmAlarmEventLogCompleted;
        
        /// <remarks/>
        public event ConfirmHelpSentCompletedEventHandler ConfirmHelpSentCompleted;
        
        /// <remarks/>
        public event ReadLastAlarmsCompletedEventHandler ReadLastAlarmsCompleted;

        /// <remarks/>
        public event GetObjectMessagesCompletedEventHandler GetObjectMessagesCompleted;
    }

    #pragma warning restore 1591
}
