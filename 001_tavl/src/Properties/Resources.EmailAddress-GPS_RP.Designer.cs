namespace tavl.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Email address.
        /// </summary>
        public static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty coordinate is not allowed.
        /// </summary>
        public static string EmptyCoordinateIsNotAllowed {
            get {
                return ResourceManager.GetString("EmptyCoordinateIsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable AIN 1.
        /// </summary>
        public static string Enable_AIN1 {
            get {
                return ResourceManager.GetString("Enable_AIN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable DIN 2.
        /// </summary>
        public static string Enable_DIN2 {
            get {
                return ResourceManager.GetString("Enable_DIN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable DIN 3.
        /// </summary>
        public static string Enable_DIN3 {
            get {
                return ResourceManager.GetString("Enable_DIN3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled by default.
        /// </summary>
        public static string EnabledDefault {
            get {
                return ResourceManager.GetString("EnabledDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled:.
        /// </summary>
        public static string EnabledLabel {
            get {
                return ResourceManager.GetString("EnabledLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable errors:.
        /// </summary>
        public static string EnableErrorsLabel {
            get {
                return ResourceManager.GetString("EnableErrorsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Engine RPM.
        /// </summary>
        public static string EngineRpm {
            get {
                return ResourceManager.GetString("EngineRpm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Engine volume.
        /// </summary>
        public static string EngineVolume {
            get {
                return ResourceManager.GetString("EngineVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Also detailed information is available in log.
        /// </summary>
        public static string Error_DetailedInfoInLog {
            get {
                return ResourceManager.GetString("Error_DetailedInfoInLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error. Firmware update failed.
        /// </summary>
        public static string Error_FirmwareUpdateFailed {
            get {
                return ResourceManager.GetString("Error_FirmwareUpdateFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error. Firmware uploading failed.
        /// </summary>
        public static string Error_FirmwareUploadFailed {
            get {
                return ResourceManager.GetString("Error_FirmwareUploadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while getting firmware list.
        /// </summary>
        public static string Error_GetFirmwareListFailed {
            get {
                return ResourceManager.GetString("Error_GetFirmwareListFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error on decoding selected data.
        /// </summary>
        public static string Error_OnDecodingSelectedData {
            get {
                return ResourceManager.GetString("Error_OnDecodingSelectedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to export zones.
        /// </summary>
        public static string Error_UnableToExportZones {
            get {
                return ResourceManager.GetString("Error_UnableToExportZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to import zones.
        /// </summary>
        public static string Error_UnableToImportZones {
            get {
                return ResourceManager.GetString("Error_UnableToImportZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error code.
        /// </summary>
        public static string ErrorCode {
            get {
                return ResourceManager.GetString("ErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error:.
        /// </summary>
        public static string ErrorCodeParams {
            get {
                return ResourceManager.GetString("ErrorCodeParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have to many params with same id: &apos;{0}&apos;. Please contact your distributor.
        /// </summary>
        public static string ErrorDublicateParams {
            get {
                return ResourceManager.GetString("ErrorDublicateParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exception has occured while {0} column was formatting the data. See logs to find error message and correct the problem.
        /// </summary>
        public static string ErrorInDataGridFieldFormat {
            get {
                return ResourceManager.GetString("ErrorInDataGridFieldFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Even..
        /// </summary>
        public static string Even {
            get {
                return ResourceManager.GetString("Even", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event address.
        /// </summary>
        public static string EventAddress {
            get {
                return ResourceManager.GetString("EventAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event name.
        /// </summary>
        public static string EventName {
            get {
                return ResourceManager.GetString("EventName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On both.
        /// </summary>
        public static string EventOnBoth {
            get {
                return ResourceManager.GetString("EventOnBoth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On entrance.
        /// </summary>
        public static string EventOnEntrance {
            get {
                return ResourceManager.GetString("EventOnEntrance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On exit.
        /// </summary>
        public static string EventOnExit {
            get {
                return ResourceManager.GetString("EventOnExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}: {1}.
        /// </summary>
        public static string EventPointLabelFormat {
            get {
                return ResourceManager.GetString("EventPointLabelFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events from all.
        /// </summary>
        public static string EventsFromAll {
            get {
                return ResourceManager.GetString("EventsFromAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events from:.
        /// </summary>
        public static string EventsFromParams {
            get {
                return ResourceManager.GetString("EventsFromParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error for {0}: &lt;font color="red"&gt;transport error&lt;/color&gt; {1}.
        /// </summary>
        public static string EventTransportError {
            get {
                return ResourceManager.GetString("EventTransportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Exit16 {
            get {
                object obj = ResourceManager.GetObject("Exit16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Exit32 {
            get {
                object obj = ResourceManager.GetObject("Exit32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ExitGnome {
            get {
                object obj = ResourceManager.GetObject("ExitGnome", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ExitGnome1 {
            get {
                object obj = ResourceManager.GetObject("ExitGnome1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand.
        /// </summary>
        public static string Expand {
            get {
                return ResourceManager.GetString("Expand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ExportIcon16 {
            get {
                object obj = ResourceManager.GetObject("ExportIcon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ExportIcon24 {
            get {
                object obj = ResourceManager.GetObject("ExportIcon24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ExportIcon36 {
            get {
                object obj = ResourceManager.GetObject("ExportIcon36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended ID.
        /// </summary>
        public static string ExtendedID {
            get {
                return ResourceManager.GetString("ExtendedID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External voltage.
        /// </summary>
        public static string ExternalVoltage {
            get {
                return ResourceManager.GetString("ExternalVoltage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished.
        /// </summary>
        public static string ExtraTrackingStatusFinished {
            get {
                return ResourceManager.GetString("ExtraTrackingStatusFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not started.
        /// </summary>
        public static string ExtraTrackingStatusNone {
            get {
                return ResourceManager.GetString("ExtraTrackingStatusNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running.
        /// </summary>
        public static string ExtraTrackingStatusRunning {
            get {
                return ResourceManager.GetString("ExtraTrackingStatusRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stopped.
        /// </summary>
        public static string ExtraTrackingStatusStopped {
            get {
                return ResourceManager.GetString("ExtraTrackingStatusStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fail.
        /// </summary>
        public static string Fail {
            get {
                return ResourceManager.GetString("Fail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load configuration.
        /// </summary>
        public static string FailedConfigLoad_General {
            get {
                return ResourceManager.GetString("FailedConfigLoad_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to load configuration, update failed.
        /// </summary>
        public static string FailedConfigLoad_VersionMismatch {
            get {
                return ResourceManager.GetString("FailedConfigLoad_VersionMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure.
        /// </summary>
        public static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failure!.
        /// </summary>
        public static string FailureDialogCaption {
            get {
                return ResourceManager.GetString("FailureDialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Social networks.
        /// </summary>
        public static string feature_1 {
            get {
                return ResourceManager.GetString("feature_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BiBi taxi.
        /// </summary>
        public static string feature_10 {
            get {
                return ResourceManager.GetString("feature_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Two-way communication.
        /// </summary>
        public static string feature_11 {
            get {
                return ResourceManager.GetString("feature_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Garmin.
        /// </summary>
        public static string feature_12 {
            get {
                return ResourceManager.GetString("feature_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FM3000 &amp; VT1000.
        /// </summary>
        public static string feature_13 {
            get {
                return ResourceManager.GetString("feature_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Static navigation cluster.
        /// </summary>
        public static string feature_14 {
            get {
                return ResourceManager.GetString("feature_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Predicted navigation cluster.
        /// </summary>
        public static string feature_15 {
            get {
                return ResourceManager.GetString("feature_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FM4.
        /// </summary>
        public static string feature_17 {
            get {
                return ResourceManager.GetString("feature_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FM5.
        /// </summary>
        public static string feature_18 {
            get {
                return ResourceManager.GetString("feature_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAN Data Management System.
        /// </summary>
        public static string feature_19 {
            get {
                return ResourceManager.GetString("feature_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object&apos;s image management.
        /// </summary>
        public static string feature_2 {
            get {
                return ResourceManager.GetString("feature_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to video server.
        /// </summary>
        public static string feature_20 {
            get {
                return ResourceManager.GetString("feature_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geozones.
        /// </summary>
        public static string feature_3 {
            get {
                return ResourceManager.GetString("feature_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera.
        /// </summary>
        public static string feature_4 {
            get {
                return ResourceManager.GetString("feature_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Micro internet access.
        /// </summary>
        public static string feature_5 {
            get {
                return ResourceManager.GetString("feature_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote configuration.
        /// </summary>
        public static string feature_7 {
            get {
                return ResourceManager.GetString("feature_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Emergency button.
        /// </summary>
        public static string feature_8 {
            get {
                return ResourceManager.GetString("feature_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LoJack.
        /// </summary>
        public static string feature_9 {
            get {
                return ResourceManager.GetString("feature_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Feature is not available for particular web service version.
        /// </summary>
        public static string FeatureNotAvailableForParticularWebServiceVersion {
            get {
                return ResourceManager.GetString("FeatureNotAvailableForParticularWebServiceVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max.
        /// </summary>
        public static string FieldMax {
            get {
                return ResourceManager.GetString("FieldMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min.
        /// </summary>
        public static string FieldMin {
            get {
                return ResourceManager.GetString("FieldMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fields in red cant be blank.
        /// </summary>
        public static string FieldsCantBeBlank {
            get {
                return ResourceManager.GetString("FieldsCantBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File not found.
        /// </summary>
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill messages.
        /// </summary>
        public static string FillMessages {
            get {
                return ResourceManager.GetString("FillMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap filter_32 {
            get {
                object obj = ResourceManager.GetObject("filter_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Filter2HS {
            get {
                object obj = ResourceManager.GetObject("Filter2HS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by (insufficient data).
        /// </summary>
        public static string filterRegimeToolStripComboBox_LessData {
            get {
                return ResourceManager.GetString("filterRegimeToolStripComboBox_LessData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by (no position).
        /// </summary>
        public static string filterRegimeToolStripComboBox_NoData {
            get {
                return ResourceManager.GetString("filterRegimeToolStripComboBox_NoData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter by (no SMS).
        /// </summary>
        public static string filterRegimeToolStripComboBox_NoSMS {
            get {
                return ResourceManager.GetString("filterRegimeToolStripComboBox_NoSMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find address.
        /// </summary>
        public static string FindAddress {
            get {
                return ResourceManager.GetString("FindAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Append to route.
        /// </summary>
        public static string FindAddressAppendToRoute {
            get {
                return ResourceManager.GetString("FindAddressAppendToRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string FindAddressDelete {
            get {
                return ResourceManager.GetString("FindAddressDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No results.
        /// </summary>
        public static string FindAddressNoResults {
            get {
                return ResourceManager.GetString("FindAddressNoResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        public static string FindAddressRename {
            get {
                return ResourceManager.GetString("FindAddressRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search returned too many results. Input your destination showed below.
        /// </summary>
        public static string FindAddressTooManyLocationsPrompt {
            get {
                return ResourceManager.GetString("FindAddressTooManyLocationsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware.
        /// </summary>
        public static string Firmware {
            get {
                return ResourceManager.GetString("Firmware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention! The device will be fully configured with Easy Profile configuration template. The operation cannot be undone!.
        /// </summary>
        public static string FirstTimeAt1KConfigurationMessage {
            get {
                return ResourceManager.GetString("FirstTimeAt1KConfigurationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microphone level.
        /// </summary>
        public static string FM4_GlobalCall_MicLevel {
            get {
                return ResourceManager.GetString("FM4_GlobalCall_MicLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speaker level.
        /// </summary>
        public static string FM4_GlobalCall_SpeakerLevel {
            get {
                return ResourceManager.GetString("FM4_GlobalCall_SpeakerLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SIM card PIN.
        /// </summary>
        public static string FM4_GlobalSys_PIN {
            get {
                return ResourceManager.GetString("FM4_GlobalSys_PIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For distance counting IO Odometer must be enabled.
        /// </summary>
        public static string ForDistanceCountingIOOdometerMustBeEnabled {
            get {
                return ResourceManager.GetString("ForDistanceCountingIOOdometerMustBeEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For distance counting IO Trip distance must be enabled.
        /// </summary>
        public static string ForDistanceCountingIOTripDistanceMustBeEnabled {
            get {
                return ResourceManager.GetString("ForDistanceCountingIOTripDistanceMustBeEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format error.
        /// </summary>
        public static string FormatError {
            get {
                return ResourceManager.GetString("FormatError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For object.
        /// </summary>
        public static string ForObject {
            get {
                return ResourceManager.GetString("ForObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found.
        /// </summary>
        public static string Found {
            get {
                return ResourceManager.GetString("Found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found/Lost.
        /// </summary>
        public static string FoundLost {
            get {
                return ResourceManager.GetString("FoundLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Found objects: .
        /// </summary>
        public static string FoundObjCount {
            get {
                return ResourceManager.GetString("FoundObjCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free elements available.
        /// </summary>
        public static string FreeElementsAvailable {
            get {
                return ResourceManager.GetString("FreeElementsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fri.
        /// </summary>
        public static string FRIDAY_ABBR {
            get {
                return ResourceManager.GetString("FRIDAY_ABBR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can input from.
        /// </summary>
        public static string frm_CanInputFrom_Text {
            get {
                return ResourceManager.GetString("frm_CanInputFrom_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OdometerLayoutCtrl.
        /// </summary>
        public static string FrmEditDeductionPoints_OdometerLayoutCtrl_Text {
            get {
                return ResourceManager.GetString("FrmEditDeductionPoints_OdometerLayoutCtrl_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arrival time.
        /// </summary>
        public static string FrmGarminDestinationList_ArrivalTime {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_ArrivalTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string FrmGarminDestinationList_Comment {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string FrmGarminDestinationList_Delete {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string FrmGarminDestinationList_Description {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destinations.
        /// </summary>
        public static string FrmGarminDestinationList_Destinations {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Destinations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        public static string FrmGarminDestinationList_Down {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Down", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geozone.
        /// </summary>
        public static string FrmGarminDestinationList_Geozone {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Geozone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New destination.
        /// </summary>
        public static string FrmGarminDestinationList_NewDestination {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_NewDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object.
        /// </summary>
        public static string FrmGarminDestinationList_Object {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objects with Garmin.
        /// </summary>
        public static string FrmGarminDestinationList_ObjectsWithGarmin {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_ObjectsWithGarmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public static string FrmGarminDestinationList_Position {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        public static string FrmGarminDestinationList_Refresh {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string FrmGarminDestinationList_Status {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronize.
        /// </summary>
        public static string FrmGarminDestinationList_Synchronize {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Synchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destinations.
        /// </summary>
        public static string FrmGarminDestinationList_Title_Destinations {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Title_Destinations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up.
        /// </summary>
        public static string FrmGarminDestinationList_Up {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_Up", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        public static string FrmGarminDestinationList_View {
            get {
                return ResourceManager.GetString("FrmGarminDestinationList_View", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current worktime:.
        /// </summary>
        public static string FrmMaintenanceSevObjIgnition_CurrentWorktime {
            get {
                return ResourceManager.GetString("FrmMaintenanceSevObjIgnition_CurrentWorktime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm all.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_Confirm {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create service.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_CreateService {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_CreateService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create service type.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_CreateServiceType {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_CreateServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit deduction point.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_EditDeductionPoint {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_EditDeductionPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit service.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_EditService {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_EditService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit service type.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_EditServiceType {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_EditServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove service.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_RemoveService {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_RemoveService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove service type.
        /// </summary>
        public static string FrmMaintenanceSrvManagement_MenuItem_RemoveServiceType {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvManagement_MenuItem_RemoveServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjDate_AlarmLimit {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjDate_AlarmLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjDate_ExpirationLimit {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjDate_ExpirationLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service by CAN mileage.
        /// </summary>
        public static string FrmMaintenanceSrvObjFactory_SrvByCANMileage_Caption {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjFactory_SrvByCANMileage_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service by date.
        /// </summary>
        public static string FrmMaintenanceSrvObjFactory_SrvByDate_Caption {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjFactory_SrvByDate_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service by GPS mileage.
        /// </summary>
        public static string FrmMaintenanceSrvObjFactory_SrvByGPSMileage_Caption {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjFactory_SrvByGPSMileage_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service by ignition worktime.
        /// </summary>
        public static string FrmMaintenanceSrvObjFactory_SrvByIgnitionWorktime_Caption {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjFactory_SrvByIgnitionWorktime_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service by odometer mileage.
        /// </summary>
        public static string FrmMaintenanceSrvObjFactory_SrvByOdometerMileage_Caption {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjFactory_SrvByOdometerMileage_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjIgnition_AlarmLimit {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjIgnition_AlarmLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deduction point.
        /// </summary>
        public static string FrmMaintenanceSrvObjIgnition_DeductionPoint {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjIgnition_DeductionPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjIgnition_ExpirationLimit {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjIgnition_ExpirationLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alarm limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjMileage_AlarmLimitText {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjMileage_AlarmLimitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current mileage:.
        /// </summary>
        public static string FrmMaintenanceSrvObjMileage_CurrentMileage {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjMileage_CurrentMileage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiration limit.
        /// </summary>
        public static string FrmMaintenanceSrvObjMileage_ExpirationLimit {
            get {
                return ResourceManager.GetString("FrmMaintenanceSrvObjMileage_ExpirationLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Since.
        /// </summary>
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From newest.
        /// </summary>
        public static string from_newest {
            get {
                return ResourceManager.GetString("from_newest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From oldest.
        /// </summary>
        public static string from_oldest {
            get {
                return ResourceManager.GetString("from_oldest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Attention! Fuel refueling or draining adjustment calculations will be added to the object&apos;s fuel level or draining in corresponding variables generated by Input-1 or Input-2 only if this object has UserAdjustFuel3 profile. It must be set in &quot;Units&quot; tab of &quot;Object properties&quot; form..
        /// </summary>
        public static string fueladjpints1_info {
            get {
                return ResourceManager.GetString("fueladjpints1_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Attention! Fuel refueling or draining adjustment calculations will be added to the object&apos;s fuel level or draining  in corresponding variables generated by Input-1 or Input-2 only if this object has UserAdjustFuel3 profile. It must be set in &quot;Units&quot; tab of &quot;Object properties&quot; form..
        /// </summary>
        public static string fueladjpints2_info {
            get {
                return ResourceManager.GetString("fueladjpints2_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attention! Fuel refueling/draining calculations are available only for objects that have AdjustFuel3 or AdjustFuelTime3 profile. Corresponding profile must be chosen in &quot;Units&quot; tab of &quot;Object properties&quot; form..
        /// </summary>
        public static string fueladjtime_info {
            get {
                return ResourceManager.GetString("fueladjtime_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel consumption calculation method.
        /// </summary>
        public static string FuelConsumptionCalculationMethod {
            get {
                return ResourceManager.GetString("FuelConsumptionCalculationMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel counter (if exists).
        /// </summary>
        public static string FuelCounterIfExists {
            get {
                return ResourceManager.GetString("FuelCounterIfExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel level.
        /// </summary>
        public static string FuelLevel {
            get {
                return ResourceManager.GetString("FuelLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel level (if exists).
        /// </summary>
        public static string FuelLevelIfExists {
            get {
                return ResourceManager.GetString("FuelLevelIfExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Attention! Tank-delta calculations are available only for objects that have tank-delta IO (DIN1, DIN2 or AIN1). Corresponding IO link must be chosen in &quot;Units&quot; tab of &quot;Object properties&quot; form..
        /// </summary>
        public static string fuelsource_info {
            get {
                return ResourceManager.GetString("fuelsource_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel type.
        /// </summary>
        public static string FuelType {
            get {
                return ResourceManager.GetString("FuelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full.
        /// </summary>
        public static string Full {
            get {
                return ResourceManager.GetString("Full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Garmin.
        /// </summary>
        public static string Garmin {
            get {
                return ResourceManager.GetString("Garmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Garmin A602 destination list for {0} already sent.
        /// </summary>
        public static string GarminA602ListAlreadySent {
            get {
                return ResourceManager.GetString("GarminA602ListAlreadySent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivery time.
        /// </summary>
        public static string GarminMessageDeliveryTime {
            get {
                return ResourceManager.GetString("GarminMessageDeliveryTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string GarminMessageStatus {
            get {
                return ResourceManager.GetString("GarminMessageStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delivered.
        /// </summary>
        public static string GarminMessageStatus_Delivered {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Delivered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string GarminMessageStatus_Failed {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Failed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string GarminMessageStatus_New {
            get {
                return ResourceManager.GetString("GarminMessageStatus_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing.
        /// </summary>
        public static string GarminMessageStatus_Processing {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Processing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requested.
        /// </summary>
        public static string GarminMessageStatus_Requested {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Requested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requesting.
        /// </summary>
        public static string GarminMessageStatus_Requesting {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Requesting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronizing.
        /// </summary>
        public static string GarminMessageStatus_Synchronizing {
            get {
                return ResourceManager.GetString("GarminMessageStatus_Synchronizing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gasoline.
        /// </summary>
        public static string Gasoline {
            get {
                return ResourceManager.GetString("Gasoline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Attention! Tank-delta calculations are available only for objects that have tank-delta IO (DIN1, DIN2 or AIN1). Corresponding IO link must be chosen in &quot;Units&quot; tab of &quot;Object properties&quot; form..
        /// </summary>
        public static string gastankdelta_info {
            get {
                return ResourceManager.GetString("gastankdelta_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate event.
        /// </summary>
        public static string GenerateEvent {
            get {
                return ResourceManager.GetString("GenerateEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report generation... Please wait.
        /// </summary>
        public static string GenReportPlsWait {
            get {
                return ResourceManager.GetString("GenReportPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Track generation... Please wait.
        /// </summary>
        public static string GenTrackPlsWait {
            get {
                return ResourceManager.GetString("GenTrackPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geofence template.
        /// </summary>
        public static string GeofenceTemplate {
            get {
                return ResourceManager.GetString("GeofenceTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geofencing.
        /// </summary>
        public static string Geofencing {
            get {
                return ResourceManager.GetString("Geofencing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFF.
        /// </summary>
        public static string GeofencingOFF {
            get {
                return ResourceManager.GetString("GeofencingOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ON.
        /// </summary>
        public static string GeofencingON {
            get {
                return ResourceManager.GetString("GeofencingON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned objects.
        /// </summary>
        public static string GeofencingRuleGridColAssignedObjects {
            get {
                return ResourceManager.GetString("GeofencingRuleGridColAssignedObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned zone groups.
        /// </summary>
        public static string GeofencingRuleGridColAssignedZoneGr {
            get {
                return ResourceManager.GetString("GeofencingRuleGridColAssignedZoneGr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assigned zones.
        /// </summary>
        public static string GeofencingRuleGridColAssignedZones {
            get {
                return ResourceManager.GetString("GeofencingRuleGridColAssignedZones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string GeofencingRuleGridColComment {
            get {
                return ResourceManager.GetString("GeofencingRuleGridColComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string GeofencingRuleGridColName {
            get {
                return ResourceManager.GetString("GeofencingRuleGridColName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geofencing selection.
        /// </summary>
        public static string GeofencingSelection {
            get {
                return ResourceManager.GetString("GeofencingSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geoinfo generating format.
        /// </summary>
        public static string geoinfoformat_info {
            get {
                return ResourceManager.GetString("geoinfoformat_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format for address type geoinfo. E.g., for address type it might be like this: #property1##htag;#property2##postal# #colocality#, #street_type# #street_name#
        ///
        ///.
        /// </summary>
        public static string geoinfoformatForAddress_info {
            get {
                return ResourceManager.GetString("geoinfoformatForAddress_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format for place type geoinfo. E.g., for place type it might be like this: #property1#! #property2##htag#POI #type#Place #name#
        ///.
        /// </summary>
        public static string geoinfoformatForPlace_info {
            get {
                return ResourceManager.GetString("geoinfoformatForPlace_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geozone.
        /// </summary>
        public static string Geozone {
            get {
                return ResourceManager.GetString("Geozone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client name has been changed by user.
        /// </summary>
        public static string GetClientNameIndexChanged {
            get {
                return ResourceManager.GetString("GetClientNameIndexChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get object location.
        /// </summary>
        public static string GetObjectLocation {
            get {
                return ResourceManager.GetString("GetObjectLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global template.
        /// </summary>
        public static string GlobalTemplate {
            get {
                return ResourceManager.GetString("GlobalTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GNSS.
        /// </summary>
        public static string GNSS {
            get {
                return ResourceManager.GetString("GNSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No GNSS.
        /// </summary>
        public static string GNSS_0 {
            get {
                return ResourceManager.GetString("GNSS_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPS.
        /// </summary>
        public static string GNSS_1 {
            get {
                return ResourceManager.GetString("GNSS_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GLONASS.
        /// </summary>
        public static string GNSS_2 {
            get {
                return ResourceManager.GetString("GNSS_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPS &amp; GLONASS.
        /// </summary>
        public static string GNSS_3 {
            get {
                return ResourceManager.GetString("GNSS_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Galileo &amp; GPS.
        /// </summary>
        public static string GNSS_4 {
            get {
                return ResourceManager.GetString("GNSS_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All available.
        /// </summary>
        public static string GnssAllAvailable {
            get {
                return ResourceManager.GetString("GnssAllAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS.
        /// </summary>
        public static string GPRS {
            get {
                return ResourceManager.GetString("GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command, sent to multiple devices. Serial numbers of devices that command was sent to: &lt;br/&gt;.
        /// </summary>
        public static string GprsCommandSent_SuccessMessage {
            get {
                return ResourceManager.GetString("GprsCommandSent_SuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to iButton:.
        /// </summary>
        public static string GprsCommandsIButtonLabel {
            get {
                return ResourceManager.GetString("GprsCommandsIButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select profile to use.
        /// </summary>
        public static string GprsCommandsProfileNotSelected {
            get {
                return ResourceManager.GetString("GprsCommandsProfileNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending command:.
        /// </summary>
        public static string GprsCommandsSendingCommandLabel {
            get {
                return ResourceManager.GetString("GprsCommandsSendingCommandLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending configuration:.
        /// </summary>
        public static string GprsCommandsSendingConfigurationLabel {
            get {
                return ResourceManager.GetString("GprsCommandsSendingConfigurationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation errors:.
        /// </summary>
        public static string GprsCommandsValidationErrorsPrompt {
            get {
                return ResourceManager.GetString("GprsCommandsValidationErrorsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GPRS.
        /// </summary>
        public static string GPRSLabel {
            get {
                return ResourceManager.GetString("GPRSLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command: {0}.
        /// </summary>
        public static string GprsMsgBox_Command {
            get {
                return ResourceManager.GetString("GprsMsgBox_Command", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value: {0}.
        /// </summary>
        public static string GprsMsgBox_Value {
            get {
                return ResourceManager.GetString("GprsMsgBox_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter value.
        /// </summary>
        public static string GprsValidateNoValue {
            get {
                return ResourceManager.GetString("GprsValidateNoValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap GPS {
            get {
                object obj = ResourceManager.GetObject("GPS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GNSS.
        /// </summary>
        public static string GPS_RP {
            get {
                return ResourceManager.GetString("GPS_RP", resourceCulture);
            }
        }
    }
}
