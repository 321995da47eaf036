namespace Telleza.Reporting.Reports.WebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://localhost/webservices/map2")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        private SessionHeader sessionHeaderValueField;
        
        private AuthHeader authHeaderValueField;
        
        private System.Threading.SendOrPostCallback SendSpecifiedRequestCommandsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSmsCommandsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsFilterNoDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsFilterNoSmsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsFilterLessDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback VersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserFeaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableUserFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableUserFeatureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfiguration2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveConfiguration2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveFm4ConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveBulkConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameConfigurationTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteConfigurationTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigurationListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveConfigurationAsTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveConfigurationAsGlobalTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGlobalConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigurationParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConfigurationParametersByModuleTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObjectKeySaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback KeySaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObjectUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientObjectsExtOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectsIdListBySmsCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateObjectGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLoginObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AttachLoginObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveLoginObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginContainsObjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectIButtonDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGroupListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientEventsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadClientEventLastIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadClientEventsNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectTrackOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientLastMsgOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientLastMsgByDSNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientLastMsgByFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnterOperationCompleted;
        
        private System.Threading.SendOrPostCallback EndLoginSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadClientStaticOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectGeofencingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectGeofencing2OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetObjectGeofencingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetObjectGeofencing2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientLastRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientLastRequestByObjOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendRequestCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSpecifiedRequestCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportQueryDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReportDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGeofencingZoneGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGeofencingZoneGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGeofencingZoneGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGeofencingZoneGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGeofencingZonesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGeofencingZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGeofencingZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGeofencingZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGeofencingZoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientWarningRecipientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateWarningRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWarningRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWarningRecipientOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientWarningPoliciesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateWarningPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWarningPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteWarningPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGeofencingRulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateGeofencingRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGeofencingRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteGeofencingRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientConsoleWarningsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConsoleWarningsByDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmConsoleWarningOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetConsoleWarningDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWarningConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWarningConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSmsTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSmsTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSmsTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSmsTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkingTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateWorkingTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadLastServiceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertServiceStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadServiceStatusTypeListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGarminMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientGarminMessagesFromIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendGarminMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientDriversOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewClientDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateClientDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteClientDriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDriverGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectCommandsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientSmsMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientSmsMessagesFromIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSMS2DriverOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSMSCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSMSCommandArrayOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailablePinsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetClientRfidsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetObjectRfidsDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertRfidOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRfidOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRfidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserGroupsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Service() {
            this.Url = global::Telleza.Reporting.Reports.Properties.Settings.Default.Tavl_Reporting_Reports_WebService_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public SessionHeader SessionHeaderValue {
            get {
                return this.sessionHeaderValueField;
            }
            set {
                this.sessionHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SendSpecifiedRequestCommandsCompletedEventHandler SendSpecifiedRequestCommandsCompleted;
        
        /// <remarks/>
        public event GetParametersCompletedEventHandler GetParametersCompleted;
        
        /// <remarks/>
        public event SaveParametersCompletedEventHandler SaveParametersCompleted;
        
        /// <remarks/>
        public event GetObjectInfoCompletedEventHandler GetObjectInfoCompleted;
        
        /// <remarks/>
        public event GetSmsCommandsCompletedEventHandler GetSmsCommandsCompleted;
        
        /// <remarks/>
        public event GetObjectsFilterNoDataCompletedEventHandler GetObjectsFilterNoDataCompleted;
        
        /// <remarks/>
        public event GetObjectsFilterNoSmsCompletedEventHandler GetObjectsFilterNoSmsCompleted;
        
        /// <remarks/>
        public event GetObjectsFilterLessDataCompletedEventHandler GetObjectsFilterLessDataCompleted;
        
        /// <remarks/>
        public event VersionCompletedEventHandler VersionCompleted;
        
        /// <remarks/>
        public event RegisterCompletedEventHandler RegisterCompleted;
    }
}
