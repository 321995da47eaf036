namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event AddTradePointCompletedEventHandler AddTradePointCompleted;
        
        /// <remarks/>
        public event UpdateTradePointCompletedEventHandler UpdateTradePointCompleted;
        
        /// <remarks/>
        public event RemoveTradePointCompletedEventHandler RemoveTradePointCompleted;
        
        /// <remarks/>
        public event ReadTradePointItemsByClientCompletedEventHandler ReadTradePointItemsByClientCompleted;
        
        /// <remarks/>
        public event ReadTradePointItemsByZoneCompletedEventHandler ReadTradePointItemsByZoneCompleted;
        
        /// <remarks/>
        public event RemoveTradePointItemCompletedEventHandler RemoveTradePointItemCompleted;
        
        /// <remarks/>
        public event AddTradePointItemCompletedEventHandler AddTradePointItemCompleted;
        
        /// <remarks/>
        public event UpdateTradePointItemCompletedEventHandler UpdateTradePointItemCompleted;
        
        /// <remarks/>
        public event UpdateWorkTimeWindowDatasetCompletedEventHandler UpdateWorkTimeWindowDatasetCompleted;
        
        /// <remarks/>
        public event ReadWorkTimeWindowByDateAndGroupCompletedEventHandler ReadWorkTimeWindowByDateAndGroupCompleted;
        
        /// <remarks/>
        public event ReadRailroadStationsCompletedEventHandler ReadRailroadStationsCompleted;
        
        /// <remarks/>
        public event ReadClientMachinistsCompletedEventHandler ReadClientMachinistsCompleted;
        
        /// <remarks/>
        public event UpdateMachinistDatasetCompletedEventHandler UpdateMachinistDatasetCompleted;
        
        /// <remarks/>
        public event DeleteMachinistCompletedEventHandler DeleteMachinistCompleted;
        
        /// <remarks/>
        public event DeleteWorkTimeWindowCompletedEventHandler DeleteWorkTimeWindowCompleted;
        
        /// <remarks/>
        public event CheckTimeIntervalCompletedEventHandler CheckTimeIntervalCompleted;
        
        /// <remarks/>
        public event GetTrackTimeIntervalCompletedEventHandler GetTrackTimeIntervalCompleted;
        
        /// <remarks/>
        public event GetCustomersCompletedEventHandler GetCustomersCompleted;
        
        /// <remarks/>
        public event CreateCustomerCompletedEventHandler CreateCustomerCompleted;
        
        /// <remarks/>
        public event UpdateCustomerCompletedEventHandler UpdateCustomerCompleted;
        
        /// <remarks/>
        public event DeleteCustomerCompletedEventHandler DeleteCustomerCompleted;
        
        /// <remarks/>
        public event GetCustomerRoutesCompletedEventHandler GetCustomerRoutesCompleted;
        
        /// <remarks/>
        public event CreateCustomerRouteCompletedEventHandler CreateCustomerRouteCompleted;
        
        /// <remarks/>
        public event UpdateCustomerRouteCompletedEventHandler UpdateCustomerRouteCompleted;
        
        /// <remarks/>
        public event DeleteCustomerRouteCompletedEventHandler DeleteCustomerRouteCompleted;
        
        /// <remarks/>
        public event GetCustomerRoutePointsByRouteCompletedEventHandler GetCustomerRoutePointsByRouteCompleted;
        
        /// <remarks/>
        public event RewriteCustomerRoutePointsCompletedEventHandler RewriteCustomerRoutePointsCompleted;
    }
}
