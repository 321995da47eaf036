namespace tavl.WebRef {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34209")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://localhost/webservices/map2")]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private SessionHeader sessionHeaderValueField;

        private AuthHeader authHeaderValueField;

        private System.Threading.SendOrPostCallback DeletePointOfInterestOperationCompleted;

        private System.Threading.SendOrPostCallback GetPointOfInterestRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback CreatePointOfInterestRouteOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePointOfInterestRouteOperationCompleted;

        private System.Threading.SendOrPostCallback DeletePointOfInterestRouteOperationCompleted;

        private System.Threading.SendOrPostCallback GetPointOfInterestRoutePointsByRouteOperationCompleted;

        private System.Threading.SendOrPostCallback RewritePointOfInterestRoutePointsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadObjectPointOfInterestRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateObjectPointOfInterestRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback ImportAvlDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGprsResponsesOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectGprsCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGprsMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback SendGprsCommandOperationCompleted;

        private System.Threading.SendOrPostCallback GetMobileOpertorsListOperationCompleted;

        private System.Threading.SendOrPostCallback GetGprsCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback GetLoginLocationsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateLoginLocationsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserLocalGroupsByClientOperationCompleted;

        private System.Threading.SendOrPostCallback CreateUserLocalGroupsByClientOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteUserLocalGroupObjectOperationCompleted;

        private System.Threading.SendOrPostCallback AddUserLocalGroupObjectOperationCompleted;

        private System.Threading.SendOrPostCallback GetHardwareKeyOperationCompleted;

        private System.Threading.SendOrPostCallback SaveObjectTrailerStatesOperationCompleted;

        private System.Threading.SendOrPostCallback ReadClientObjectSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadObjectSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateObjectSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteObjectSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadCommandOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback GetFirmwareListOperationCompleted;

        private System.Threading.SendOrPostCallback ScheduleFirmwareUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback UploadFirmwareOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientMaintenanceServicesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateMaintenanceServiceOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMaintenanceServiceOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMaintenanceServiceOperationCompleted;

        private System.Threading.SendOrPostCallback CreateMaintenanceServiceObjectOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMaintenanceServiceObjectOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMaintenanceServiceObjectOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportQueryDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetReportDataOperationCompleted;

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

        private System.Threading.SendOrPostCallback GetClientAlarmRulesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateAlarmRuleOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateAlarmRuleOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteAlarmRuleOperationCompleted;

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

        private System.Threading.SendOrPostCallback GetClientGarminETAOperationCompleted;

        private System.Threading.SendOrPostCallback SendGarminEtaRequestOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGarminDestinationsListOperationCompleted;

        private System.Threading.SendOrPostCallback SendGarminDestinationListOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGarminDestinationsOperationCompleted;

        private System.Threading.SendOrPostCallback AddGarminDestinationOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteGarminDestinationOperationCompleted;

        private System.Threading.SendOrPostCallback ChangeGarminDestinationPositionOperationCompleted;

        private System.Threading.SendOrPostCallback SynchronizGarminDestinationListOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateGarminDestinationOperationCompleted;

        private System.Threading.SendOrPostCallback GetAddressFromCoordinatesOperationCompleted;

        private System.Threading.SendOrPostCallback GetPlannedActionsByObjectOperationCompleted;

        private System.Threading.SendOrPostCallback DeletePlannedActionsOperationCompleted;

        private System.Threading.SendOrPostCallback CreatePlannedActionsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePlannedActionsOperationCompleted;

        private System.Threading.SendOrPostCallback RequestAT1000DebugLogOperationCompleted;

        private System.Threading.SendOrPostCallback ReadAT1000DebugLogOperationCompleted;

        private System.Threading.SendOrPostCallback ReadTradeRouteOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateTradeRouteOperationCompleted;

        private System.Threading.SendOrPostCallback InsertTradeRouteOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteTradeRouteOperationCompleted;

        private System.Threading.SendOrPostCallback AddTradePointOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateTradePointOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveTradePointOperationCompleted;

        private System.Threading.SendOrPostCallback ReadTradePointItemsByClientOperationCompleted;

        private System.Threading.SendOrPostCallback ReadTradePointItemsByZoneOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveTradePointItemOperationCompleted;

        private System.Threading.SendOrPostCallback AddTradePointItemOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateTradePointItemOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateWorkTimeWindowDatasetOperationCompleted;

        private System.Threading.SendOrPostCallback ReadWorkTimeWindowByDateAndGroupOperationCompleted;

        private System.Threading.SendOrPostCallback ReadRailroadStationsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadClientMachinistsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateMachinistDatasetOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMachinistOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteWorkTimeWindowOperationCompleted;

        private System.Threading.SendOrPostCallback CheckTimeIntervalOperationCompleted;

        private System.Threading.SendOrPostCallback GetTrackTimeIntervalOperationCompleted;

        private System.Threading.SendOrPostCallback GetCustomersOperationCompleted;

        private System.Threading.SendOrPostCallback CreateCustomerOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateCustomerOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteCustomerOperationCompleted;

        private System.Threading.SendOrPostCallback GetCustomerRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback CreateCustomerRouteOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateCustomerRouteOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteCustomerRouteOperationCompleted;

        private System.Threading.SendOrPostCallback GetCustomerRoutePointsByRouteOperationCompleted;

        private System.Threading.SendOrPostCallback RewriteCustomerRoutePointsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadObjectCustomerRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateObjectCustomerRoutesOperationCompleted;

        private System.Threading.SendOrPostCallback GetPointsOfInterestOperationCompleted;

        private System.Threading.SendOrPostCallback CreatePointOfInterestOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePointOfInterestOperationCompleted;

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

        private System.Threading.SendOrPostCallback SendSMSCommandToSpecifiedSimCardOperationCompleted;

        private System.Threading.SendOrPostCallback GetSimCardInfoOperationCompleted;

        private System.Threading.SendOrPostCallback SendSMSCommandArrayOperationCompleted;

        private System.Threading.SendOrPostCallback SendInitSmsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAvailablePinsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserOperationCompleted;

        private System.Threading.SendOrPostCallback InsertUserOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateUserOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateUserGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserFeaturesOperationCompleted;

        private System.Threading.SendOrPostCallback EnableUserFeatureOperationCompleted;

        private System.Threading.SendOrPostCallback DisableUserFeatureOperationCompleted;

        private System.Threading.SendOrPostCallback GetConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetConfiguration2OperationCompleted;

        private System.Threading.SendOrPostCallback GetConfiguration3OperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfiguration2OperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationWithPollParameterOperationCompleted;

        private System.Threading.SendOrPostCallback SaveFm4ConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback SaveBulkConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback RenameConfigurationTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteConfigurationTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback GetConfigurationListOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationAsTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationTemplateWithTypeOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationAsGlobalTemplate2OperationCompleted;

        private System.Threading.SendOrPostCallback SaveConfigurationAsGlobalTemplateOperationCompleted;

        private System.Threading.SendOrPostCallback GetGlobalConfigurationOperationCompleted;

        private System.Threading.SendOrPostCallback GetGlobalConfiguration2OperationCompleted;

        private System.Threading.SendOrPostCallback GetGlobalConfiguration3OperationCompleted;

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

        private System.Threading.SendOrPostCallback GetObjectsAdvancedOperationCompleted;

        private System.Threading.SendOrPostCallback ImportObjectsCommentsOperationCompleted;

        private System.Threading.SendOrPostCallback GetLoginObjectsOperationCompleted;

        private System.Threading.SendOrPostCallback AttachLoginObjectOperationCompleted;

        private System.Threading.SendOrPostCallback RemoveLoginObjectOperationCompleted;

        private System.Threading.SendOrPostCallback LoginContainsObjectOperationCompleted;

        private System.Threading.SendOrPostCallback CheckIfSmsSendingAllowedOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectIButtonDataOperationCompleted;

        private System.Threading.SendOrPostCallback InsertGroupOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateGroupOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGroupListOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectGroupListOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGeofencingZoneGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback CreateGeofencingZoneGroupOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateGeofencingZoneGroupOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteGeofencingZoneGroupOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGeofencingZonesOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientGeofencingZonesWithoutCoordinatesOperationCompleted;

        private System.Threading.SendOrPostCallback GetGeofencingZoneOperationCompleted;

        private System.Threading.SendOrPostCallback CreateGeofencingZoneOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateGeofencingZoneOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteGeofencingZoneOperationCompleted;

        private System.Threading.SendOrPostCallback GetNewGeofencingZoneDataSetOperationCompleted;

        private System.Threading.SendOrPostCallback ManageGeofencingZonesOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientWarningRecipientsOperationCompleted;

        private System.Threading.SendOrPostCallback CreateWarningRecipientOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraImageMetadataItemOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraImageMetadataListOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraImageThumbnailOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraImageThumbnailListOperationCompleted;

        private System.Threading.SendOrPostCallback GetCameraImageOperationCompleted;

        private System.Threading.SendOrPostCallback CreateCameraImageOperationCompleted;

        private System.Threading.SendOrPostCallback VersionOperationCompleted;

        private System.Threading.SendOrPostCallback RegisterOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectCanMileageOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectGpsMileageOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectOdometerMileageOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectIgnitionWorktimeOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectLatestDeductionPointsOperationCompleted;

        private System.Threading.SendOrPostCallback CreateDeductionPointOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateDeductionPointOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectEventsOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientEventsOperationCompleted;

        private System.Threading.SendOrPostCallback ReadClientEventLastIdOperationCompleted;

        private System.Threading.SendOrPostCallback ReadClientEventsNewOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmEventLogOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmAlarmEventLogOperationCompleted;

        private System.Threading.SendOrPostCallback ConfirmHelpSentOperationCompleted;

        private System.Threading.SendOrPostCallback ReadLastAlarmsOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectMessagesOnlyOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectMessagesOnlyWihoutDistOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectBasicTrackOperationCompleted;

        private System.Threading.SendOrPostCallback GetGeoZoneEntriesOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectTrackOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectTrackDataSetBinGZipOperationCompleted;

        private System.Threading.SendOrPostCallback GetTrackLengthOperationCompleted;

        private System.Threading.SendOrPostCallback GetTrackLengthAndFuelOperationCompleted;

        private System.Threading.SendOrPostCallback GetDrivenDistanceInfoTodayOperationCompleted;

        private System.Threading.SendOrPostCallback GetDrivenDistanceInfoThisMonthOperationCompleted;

        private System.Threading.SendOrPostCallback GetRevGeoInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetGeozoneInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientLastMsgOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientLastMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback GetClientLastMsgDiffOperationCompleted;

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

        private System.Threading.SendOrPostCallback SendSpecifiedRequestCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback GetParametersOperationCompleted;

        private System.Threading.SendOrPostCallback SaveParametersOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetDriverInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetSmsCommandsOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectsFilterNoDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectsByLastRecordInPeriodOfTimeOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectsFilterNoSmsOperationCompleted;

        private System.Threading.SendOrPostCallback GetObjectsFilterLessDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetGoogleMapsCommonKeyOperationCompleted;

        private System.Threading.SendOrPostCallback GetMessagesByInputTypesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        private DeletePointOfInterestCompletedEventHandler DeletePointOfInterestCompletedEvent;

        /// <remarks/>
        private GetPointOfInterestRoutesCompletedEventHandler GetPointOfInterestRoutesCompletedEvent;

        /// <remarks/>
        private CreatePointOfInterestRouteCompletedEventHandler CreatePointOfInterestRouteCompletedEvent;

        /// <remarks/>
        private UpdatePointOfInterestRouteCompletedEventHandler UpdatePointOfInterestRouteCompletedEvent;

        /// <remarks/>
        private DeletePointOfInterestRouteCompletedEventHandler DeletePointOfInterestRouteCompletedEvent;

        /// <remarks/>
        private GetPointOfInterestRoutePointsByRouteCompletedEventHandler GetPointOfInterestRoutePointsByRouteCompletedEvent;

        /// <remarks/>
        private RewritePointOfInterestRoutePointsCompletedEventHandler RewritePointOfInterestRoutePointsCompletedEvent;

        /// <remarks/>
        private ReadObjectPointOfInterestRoutesCompletedEventHandler ReadObjectPointOfInterestRoutesCompletedEvent;

        /// <remarks/>
        private UpdateObjectPointOfInterestRoutesCompletedEventHandler UpdateObjectPointOfInterestRoutesCompletedEvent;

        /// <remarks/>
        private ImportAvlDataCompletedEventHandler ImportAvlDataCompletedEvent;

        /// <remarks/>
        private GetClientGprsResponsesCompletedEventHandler GetClientGprsResponsesCompletedEvent;

        /// <remarks/>
        private GetObjectGprsCommandsCompletedEventHandler GetObjectGprsCommandsCompletedEvent;

        /// <remarks/>
        private GetClientGprsMessagesCompletedEventHandler GetClientGprsMessagesCompletedEvent;

        /// <remarks/>
        private SendGprsCommandCompletedEventHandler SendGprsCommandCompletedEvent;

        /// <remarks/>
        private GetMobileOpertorsListCompletedEventHandler GetMobileOpertorsListCompletedEvent;

        /// <remarks/>
        private GetGprsCommandsCompletedEventHandler GetGprsCommandsCompletedEvent;

        /// <remarks/>
        private GetLoginLocationsCompletedEventHandler GetLoginLocationsCompletedEvent;

        /// <remarks/>
        private UpdateLoginLocationsCompletedEventHandler UpdateLoginLocationsCompletedEvent;

        /// <remarks/>
        public event GetUserLocalGroupsByClientCompletedEventHandler GetUserLocalGroupsByClientCompleted;

        /// <remarks/>
        public event CreateUserLocalGroupsByClientCompletedEventHandler CreateUserLocalGroupsByClientCompleted;

        /// <remarks/>
        public event DeleteUserLocalGroupObjectCompletedEventHandler DeleteUserLocalGroupObjectCompleted;

        /// <remarks/>
        public event AddUserLocalGroupObjectCompletedEventHandler AddUserLocalGroupObjectCompleted;

        /// <remarks/>
        public event GetHardwareKeyCompletedEventHandler GetHardwareKeyCompleted;

        /// <remarks/>
        public event SaveObjectTrailerStatesCompletedEventHandler SaveObjectTrailerStatesCompleted;

        /// <remarks/>
        public event ReadClientObjectSettingsCompletedEventHandler ReadClientObjectSettingsCompleted;

        /// <remarks/>
        public event ReadObjectSettingsCompletedEventHandler ReadObjectSettingsCompleted;

        /// <remarks/>
        public event UpdateObjectSettingsCompletedEventHandler UpdateObjectSettingsCompleted;

        /// <remarks/>
        public event DeleteObjectSettingsCompletedEventHandler DeleteObjectSettingsCompleted;

        /// <remarks/>
        public event ReadCommandsCompletedEventHandler ReadCommandsCompleted;

        /// <remarks/>
        public event ReadCommandCompletedEventHandler ReadCommandCompleted;

        /// <remarks/>
        public event UpdateCommandsCompletedEventHandler UpdateCommandsCompleted;

        /// <remarks/>
        public event DeleteCommandsCompletedEventHandler DeleteCommandsCompleted;

        /// <remarks/>
        public event GetFirmwareListCompletedEventHandler GetFirmwareListCompleted;

        /// <remarks/>
        public event ScheduleFirmwareUpdateCompletedEventHandler ScheduleFirmwareUpdateCompleted;

        /// <remarks/>
        public event UploadFirmwareCompletedEventHandler UploadFirmwareCompleted;

        /// <remarks/>
        public event GetClientMaintenanceServicesCompletedEventHandler GetClientMaintenanceServicesCompleted;

        /// <remarks/>
        public event CreateMaintenanceServiceCompletedEventHandler CreateMaintenanceServiceCompleted;

        /// <remarks/>
        public event UpdateMaintenanceServiceCompletedEventHandler UpdateMaintenanceServiceCompleted;

        /// <remarks/>
        public event DeleteMaintenanceServiceCompletedEventHandler DeleteMaintenanceServiceCompleted;

        /// <remarks/>
        public event CreateMaintenanceServiceObjectCompletedEventHandler CreateMaintenanceServiceObjectCompleted;

        /// <remarks/>
        public event UpdateMaintenanceServiceObjectCompletedEventHandler UpdateMaintenanceServiceObjectCompleted;

        /// <remarks/>
        public event DeleteMaintenanceServiceObjectCompletedEventHandler DeleteMaintenanceServiceObjectCompleted;

        /// <remarks/>
        public event GetReportQueryDataCompletedEventHandler GetReportQueryDataCompleted;

        /// <remarks/>
        public event GetReportDataCompletedEventHandler GetReportDataCompleted;

        /// <remarks/>
        public event ReadLastServiceStatusCompletedEventHandler ReadLastServiceStatusCompleted;

        /// <remarks/>
        public event InsertServiceStatusCompletedEventHandler InsertServiceStatusCompleted;

        /// <remarks/>
        public event ReadServiceStatusTypeListCompletedEventHandler ReadServiceStatusTypeListCompleted;

        /// <remarks/>
        public event GetClientGarminMessagesCompletedEventHandler GetClientGarminMessagesCompleted;

        /// <remarks/>
        public event GetClientGarminMessagesFromIdCompletedEventHandler GetClientGarminMessagesFromIdCompleted;

        /// <remarks/>
        public event SendGarminMessageCompletedEventHandler SendGarminMessageCompleted;

        /// <remarks/>
        public event GetClientGarminETACompletedEventHandler GetClientGarminETACompleted;

        /// <remarks/>
        public event SendGarminEtaRequestCompletedEventHandler SendGarminEtaRequestCompleted;

        /// <remarks/>
        public event GetClientGarminDestinationsListCompletedEventHandler GetClientGarminDestinationsListCompleted;

        /// <remarks/>
        public event SendGarminDestinationListCompletedEventHandler SendGarminDestinationListCompleted;

        /// <remarks/>
        public event GetClientGarminDestinationsCompletedEventHandler GetClientGarminDestinationsCompleted;

        /// <remarks/>
        public event AddGarminDestinationCompletedEventHandler AddGarminDestinationCompleted;

        /// <remarks/>
        public event DeleteGarminDestinationCompletedEventHandler DeleteGarminDestinationCompleted;

        /// <remarks/>
        public event ChangeGarminDestinationPositionCompletedEventHandler ChangeGarminDestinationPositionCompleted;

        /// <remarks/>
        public event SynchronizGarminDestinationListCompletedEventHandler SynchronizGarminDestinationListCompleted;

        /// <remarks/>
        public event UpdateGarminDestinationCompletedEventHandler UpdateGarminDestinationCompleted;

        /// <remarks/>
        public event GetAddressFromCoordinatesCompletedEventHandler GetAddressFromCoordinatesCompleted;

        /// <remarks/>
        public event GetPlannedActionsByObjectCompletedEventHandler GetPlannedActionsByObjectCompleted;

        /// <remarks/>
        public event DeletePlannedActionsCompletedEventHandler DeletePlannedActionsCompleted;

        /// <remarks/>
        public event CreatePlannedActionsCompletedEventHandler CreatePlannedActionsCompleted;

        /// <remarks/>
        public event UpdatePlannedActionsCompletedEventHandler UpdatePlannedActionsCompleted;

        /// <remarks/>
        public event RequestAT1000DebugLogCompletedEventHandler RequestAT1000DebugLogCompleted;

        /// <remarks/>
        public event ReadAT1000DebugLogCompletedEventHandler ReadAT1000DebugLogCompleted;

        /// <remarks/>
        public event ReadTradeRouteCompletedEventHandler ReadTradeRouteCompleted;

        /// <remarks/>
        public event UpdateTradeRouteCompletedEventHandler UpdateTradeRouteCompleted;

        /// <remarks/>
        public event InsertTradeRouteCompletedEventHandler InsertTradeRouteCompleted;

        /// <remarks/>
        public event DeleteTradeRouteCompletedEventHandler DeleteTradeRouteCompleted;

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

        /// <remarks/>
        public event ReadObjectCustomerRoutesCompletedEventHandler ReadObjectCustomerRoutesCompleted;

        /// <remarks/>
        public event UpdateObjectCustomerRoutesCompletedEventHandler UpdateObjectCustomerRoutesCompleted;

        /// <remarks/>
        public event GetPointsOfInterestCompletedEventHandler GetPointsOfInterestCompleted;

        /// <remarks/>
        public event CreatePointOfInterestCompletedEventHandler CreatePointOfInterestCompleted;

        /// <remarks/>
        public event UpdatePointOfInterestCompletedEventHandler UpdatePointOfInterestCompleted;

        /// <remarks/>
        public event GetClientDriversCompletedEventHandler GetClientDriversCompleted;

        /// <remarks/>
        public event NewClientDriverCompletedEventHandler NewClientDriverCompleted;

        /// <remarks/>
        public event UpdateClientDriverCompletedEventHandler UpdateClientDriverCompleted;

        /// <remarks/>
        public event DeleteClientDriverCompletedEventHandler DeleteClientDriverCompleted;

        /// <remarks/>
        public event UpdateDriverGroupsCompletedEventHandler UpdateDriverGroupsCompleted;

        /// <remarks/>
        public event GetObjectCommandsCompletedEventHandler GetObjectCommandsCompleted;

        /// <remarks/>
        public event GetClientSmsMessagesCompletedEventHandler GetClientSmsMessagesCompleted;

        /// <remarks/>
        public event GetClientSmsMessagesFromIdCompletedEventHandler GetClientSmsMessagesFromIdCompleted;

        /// <remarks/>
        public event SendSMS2DriverCompletedEventHandler SendSMS2DriverCompleted;

        /// <remarks/>
        public event SendSMSCommandCompletedEventHandler SendSMSCommandCompleted;

        /// <remarks/>
        public event SendSMSCommandToSpecifiedSimCardCompletedEventHandler SendSMSCommandToSpecifiedSimCardCompleted;

        /// <remarks/>
        public event GetSimCardInfoCompletedEventHandler GetSimCardInfoCompleted;

        /// <remarks/>
        public event SendSMSCommandArrayCompletedEventHandler SendSMSCommandArrayCompleted;

        /// <remarks/>
        public event SendInitSmsCompletedEventHandler SendInitSmsCompleted;

        /// <remarks/>
        public event GetAvailablePinsCompletedEventHandler GetAvailablePinsCompleted;

        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted;

        /// <remarks/>
        public event GetUserCompletedEventHandler GetUserCompleted;

        /// <remarks/>
        public event InsertUserCompletedEventHandler InsertUserCompleted;

        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted;

        /// <remarks/>
        public event DeleteUserCompletedEventHandler DeleteUserCompleted;

        /// <remarks/>
        public event UpdateUserGroupsCompletedEventHandler UpdateUserGroupsCompleted;

        /// <remarks/>
        public event GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted;

        /// <remarks/>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted;

        /// <remarks/>
        public event DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted;

        /// <remarks/>
        public event GetConfigurationCompletedEventHandler GetConfigurationCompleted;

        /// <remarks/>
        public event GetConfiguration2CompletedEventHandler GetConfiguration2Completed;

        /// <remarks/>
        public event GetConfiguration3CompletedEventHandler GetConfiguration3Completed;

        /// <remarks/>
        public event SaveConfigurationCompletedEventHandler SaveConfigurationCompleted;

        /// <remarks/>
        public event SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed;

        /// <remarks/>
        public event SaveConfigurationWithPollParameterCompletedEventHandler SaveConfigurationWithPollParameterCompleted;

        /// <remarks/>
        public event SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted;

        /// <remarks/>
        public event SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted;

        /// <remarks/>
        public event RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted;

        /// <remarks/>
        public event DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted;

        /// <remarks/>
        public event GetConfigurationListCompletedEventHandler GetConfigurationListCompleted;

        /// <remarks/>
        public event SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted;

        /// <remarks/>
        public event SaveConfigurationTemplateWithTypeCompletedEventHandler SaveConfigurationTemplateWithTypeCompleted;

        /// <remarks/>
        public event SaveConfigurationAsGlobalTemplate2CompletedEventHandler SaveConfigurationAsGlobalTemplate2Completed;

        /// <remarks/>
        public event SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted;

        /// <remarks/>
        public event GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted;

        /// <remarks/>
        public event GetGlobalConfiguration2CompletedEventHandler GetGlobalConfiguration2Completed;

        /// <remarks/>
        public event GetGlobalConfiguration3CompletedEventHandler GetGlobalConfiguration3Completed;

        /// <remarks/>
        public event GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted;

        /// <remarks/>
        public event GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted;

        /// <remarks/>
        public event ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted;

        /// <remarks/>
        public event KeySaveCompletedEventHandler KeySaveCompleted;

        /// <remarks/>
        public event ObjectUpdateCompletedEventHandler ObjectUpdateCompleted;

        /// <remarks/>
        public event GetClientObjectsCompletedEventHandler GetClientObjectsCompleted;

        /// <remarks/>
        public event GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted;

        /// <remarks/>
        public event GetObjectsCompletedEventHandler GetObjectsCompleted;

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

        /// <remarks/>
        public event GetObjectMessagesOnlyCompletedEventHandler GetObjectMessagesOnlyCompleted;

        /// <remarks/>
        public event GetObjectMessagesOnlyWihoutDistCompletedEventHandler GetObjectMessagesOnlyWihoutDistCompleted;

        /// <remarks/>
        public event GetObjectBasicTrackCompletedEventHandler GetObjectBasicTrackCompleted;

        /// <remarks/>
        public event GetGeoZoneEntriesCompletedEventHandler GetGeoZoneEntriesCompleted;

        /// <remarks/>
        public event GetObjectTrackCompletedEventHandler GetObjectTrackCompleted;

        /// <remarks/>
        public event GetObjectTrackDataSetBinGZipCompletedEventHandler GetObjectTrackDataSetBinGZipCompleted;

        /// <remarks/>
        public event GetTrackLengthCompletedEventHandler GetTrackLengthCompleted;

        /// <remarks/>
        public event GetTrackLengthAndFuelCompletedEventHandler GetTrackLengthAndFuelCompleted;

        /// <remarks/>
        public event GetDrivenDistanceInfoTodayCompletedEventHandler GetDrivenDistanceInfoTodayCompleted;

        /// <remarks/>
        public event GetDrivenDistanceInfoThisMonthCompletedEventHandler GetDrivenDistanceInfoThisMonthCompleted;

        /// <remarks/>
        public event GetRevGeoInfoCompletedEventHandler GetRevGeoInfoCompleted;

        /// <remarks/>
        public event GetGeozoneInfoCompletedEventHandler GetGeozoneInfoCompleted;

        /// <remarks/>
        public event GetClientLastMsgCompletedEventHandler GetClientLastMsgCompleted;

        /// <remarks/>
        public event GetClientLastMessagesCompletedEventHandler GetClientLastMessagesCompleted;

        /// <remarks/>
        public event GetClientLastMsgDiffCompletedEventHandler GetClientLastMsgDiffCompleted;

        /// <remarks/>
        public event GetClientLastMsgByFilterCompletedEventHandler GetClientLastMsgByFilterCompleted;

        /// <remarks/>
        public event GetClientListCompletedEventHandler GetClientListCompleted;

        /// <remarks/>
        public event GetClientCompletedEventHandler GetClientCompleted;

        /// <remarks/>
        public event GetClientIdCompletedEventHandler GetClientIdCompleted;

        /// <remarks/>
        public event EnterCompletedEventHandler EnterCompleted;

        /// <remarks/>
        public event EndLoginSessionCompletedEventHandler EndLoginSessionCompleted;

        /// <remarks/>
        public event PingCompletedEventHandler PingCompleted;

        /// <remarks/>
        public event ReadClientStaticCompletedEventHandler ReadClientStaticCompleted;

        /// <remarks/>
        public event GetObjectGeofencingCompletedEventHandler GetObjectGeofencingCompleted;

        /// <remarks/>
        public event GetObjectGeofencing2CompletedEventHandler GetObjectGeofencing2Completed;

        /// <remarks/>
        public event SetObjectGeofencingCompletedEventHandler SetObjectGeofencingCompleted;

        /// <remarks/>
        public event SetObjectGeofencing2CompletedEventHandler SetObjectGeofencing2Completed;

        /// <remarks/>
        private GetClientLastRequestCompletedEventHandler GetClientLastRequestCompletedEvent;

        /// <remarks/>
        private GetClientLastRequestByObjCompletedEventHandler GetClientLastRequestByObjCompletedEvent;

        /// <remarks/>
        private SendRequestCommandCompletedEventHandler SendRequestCommandCompletedEvent;

        /// <remarks/>
        private SendSpecifiedRequestCommandCompletedEventHandler SendSpecifiedRequestCommandCompletedEvent;

        /// <remarks/>
        private SendSpecifiedRequestCommandsCompletedEventHandler SendSpecifiedRequestCommandsCompletedEvent;

        /// <remarks/>
        private GetParametersCompletedEventHandler GetParametersCompletedEvent;

        /// <remarks/>
        private SaveParametersCompletedEventHandler SaveParametersCompletedEvent;

        /// <remarks/>
        private GetObjectInfoCompletedEventHandler GetObjectInfoCompletedEvent;

        /// <remarks/>
        private GetDriverInfoCompletedEventHandler GetDriverInfoCompletedEvent;

        /// <remarks/>
        private GetSmsCommandsCompletedEventHandler GetSmsCommandsCompletedEvent;

        /// <remarks/>
        private GetObjectsFilterNoDataCompletedEventHandler GetObjectsFilterNoDataCompletedEvent;

        /// <remarks/>
        private GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler GetObjectsByLastRecordInPeriodOfTimeCompletedEvent;

        /// <remarks/>
        private GetObjectsFilterNoSmsCompletedEventHandler GetObjectsFilterNoSmsCompletedEvent;

        /// <remarks/>
        private GetObjectsFilterLessDataCompletedEventHandler GetObjectsFilterLessDataCompletedEvent;

        /// <remarks/>
        private GetGoogleMapsCommonKeyCompletedEventHandler GetGoogleMapsCommonKeyCompletedEvent;

        /// <remarks/>
        private GetMessagesByInputTypesCompletedEventHandler GetMessagesByInputTypesCompletedEvent;
    }
}
