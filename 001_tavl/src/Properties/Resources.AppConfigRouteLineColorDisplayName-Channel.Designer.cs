namespace tavl.Properties {
    public partial class Resources {
        
        public static string AppConfigRouteLineColorDisplayName {
            get {
                return ResourceManager.GetString("AppConfigRouteLineColorDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigRouteLineOpacityDescription {
            get {
                return ResourceManager.GetString("AppConfigRouteLineOpacityDescription", resourceCulture);
            }
        }
        
        public static string AppConfigRouteLineOpacityDisplayName {
            get {
                return ResourceManager.GetString("AppConfigRouteLineOpacityDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigRouteLineWidthDescription {
            get {
                return ResourceManager.GetString("AppConfigRouteLineWidthDescription", resourceCulture);
            }
        }
        
        public static string AppConfigRouteLineWidthDisplayName {
            get {
                return ResourceManager.GetString("AppConfigRouteLineWidthDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShovelingLineColorDescription {
            get {
                return ResourceManager.GetString("AppConfigShovelingLineColorDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShovelingLineColorDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShovelingLineColorDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShovelingLineWidthDescription {
            get {
                return ResourceManager.GetString("AppConfigShovelingLineWidthDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShovelingLineWidthDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShovelingLineWidthDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowAddressOnMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowAddressOnMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowCameraPhotosOnMapDescription {
            get {
                return ResourceManager.GetString("AppConfigShowCameraPhotosOnMapDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowCameraPhotosOnMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowCameraPhotosOnMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowCoordinatesOnMapDescription {
            get {
                return ResourceManager.GetString("AppConfigShowCoordinatesOnMapDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowCoordinatesOnMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowCoordinatesOnMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowDirectionsDescription {
            get {
                return ResourceManager.GetString("AppConfigShowDirectionsDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowDirectionsDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowDirectionsDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowInfoForAllStopsDescription {
            get {
                return ResourceManager.GetString("AppConfigShowInfoForAllStopsDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowInfoForAllStopsDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowInfoForAllStopsDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowIntermediateStopsDescription {
            get {
                return ResourceManager.GetString("AppConfigShowIntermediateStopsDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowIntermediateStopsDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowIntermediateStopsDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowLastKnownLocationDescription {
            get {
                return ResourceManager.GetString("AppConfigShowLastKnownLocationDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowLastKnownLocationDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowLastKnownLocationDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowLineInGraphicDescription {
            get {
                return ResourceManager.GetString("AppConfigShowLineInGraphicDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowLineInGraphicDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowLineInGraphicDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectListNumberingDescription {
            get {
                return ResourceManager.GetString("AppConfigShowObjectListNumberingDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectListNumberingDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowObjectListNumberingDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectOnMapDescription {
            get {
                return ResourceManager.GetString("AppConfigShowObjectOnMapDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectOnMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowObjectOnMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectsNumbersInMapDescription {
            get {
                return ResourceManager.GetString("AppConfigShowObjectsNumbersInMapDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectsNumbersInMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowObjectsNumbersInMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectTrailerDescription {
            get {
                return ResourceManager.GetString("AppConfigShowObjectTrailerDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowObjectTrailerDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowObjectTrailerDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowTrackGeoZoneEntiresDescription {
            get {
                return ResourceManager.GetString("AppConfigShowTrackGeoZoneEntiresDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowTrackGeoZoneEntiresDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowTrackGeoZoneEntiresDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigShowZoneNamesOnMapDescription {
            get {
                return ResourceManager.GetString("AppConfigShowZoneNamesOnMapDescription", resourceCulture);
            }
        }
        
        public static string AppConfigShowZoneNamesOnMapDisplayName {
            get {
                return ResourceManager.GetString("AppConfigShowZoneNamesOnMapDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSkipCasualJumpDistanceWhenIgnitionOffDescription {
            get {
                return ResourceManager.GetString("AppConfigSkipCasualJumpDistanceWhenIgnitionOffDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSkipCasualJumpDistanceWhenIgnitionOffDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSkipCasualJumpDistanceWhenIgnitionOffDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingAndShovelingLineColorDescription {
            get {
                return ResourceManager.GetString("AppConfigSpreadingAndShovelingLineColorDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingAndShovelingLineColorDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSpreadingAndShovelingLineColorDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingAndShovelingLineWidthDescription {
            get {
                return ResourceManager.GetString("AppConfigSpreadingAndShovelingLineWidthDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingAndShovelingLineWidthDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSpreadingAndShovelingLineWidthDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingLineColorDescription {
            get {
                return ResourceManager.GetString("AppConfigSpreadingLineColorDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingLineColorDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSpreadingLineColorDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingLineWidthDescription {
            get {
                return ResourceManager.GetString("AppConfigSpreadingLineWidthDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSpreadingLineWidthDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSpreadingLineWidthDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigStepTypeInGraphicDescription {
            get {
                return ResourceManager.GetString("AppConfigStepTypeInGraphicDescription", resourceCulture);
            }
        }
        
        public static string AppConfigStepTypeInGraphicDisplayName {
            get {
                return ResourceManager.GetString("AppConfigStepTypeInGraphicDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigStopSpeedDescriptionFormat {
            get {
                return ResourceManager.GetString("AppConfigStopSpeedDescriptionFormat", resourceCulture);
            }
        }
        
        public static string AppConfigStopSpeedDisplayName {
            get {
                return ResourceManager.GetString("AppConfigStopSpeedDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSymbolSizeInGraphicDescription {
            get {
                return ResourceManager.GetString("AppConfigSymbolSizeInGraphicDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSymbolSizeInGraphicDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSymbolSizeInGraphicDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigSymbolTypeInGraphicDescription {
            get {
                return ResourceManager.GetString("AppConfigSymbolTypeInGraphicDescription", resourceCulture);
            }
        }
        
        public static string AppConfigSymbolTypeInGraphicDisplayName {
            get {
                return ResourceManager.GetString("AppConfigSymbolTypeInGraphicDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigThemeDescription {
            get {
                return ResourceManager.GetString("AppConfigThemeDescription", resourceCulture);
            }
        }
        
        public static string AppConfigThemeName {
            get {
                return ResourceManager.GetString("AppConfigThemeName", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsDescription {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsIntervalDescription {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsIntervalDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsIntervalDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsIntervalDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsWindowOnTopDescription {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsWindowOnTopDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTraceEventsWindowOnTopDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTraceEventsWindowOnTopDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigTrackCategory {
            get {
                return ResourceManager.GetString("AppConfigTrackCategory", resourceCulture);
            }
        }
        
        public static string AppConfigTrackColoringTypeDescription {
            get {
                return ResourceManager.GetString("AppConfigTrackColoringTypeDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTrackColoringTypeDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTrackColoringTypeDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigTrackReplayCategory {
            get {
                return ResourceManager.GetString("AppConfigTrackReplayCategory", resourceCulture);
            }
        }
        
        public static string AppConfigTrackReplayPauseDescription {
            get {
                return ResourceManager.GetString("AppConfigTrackReplayPauseDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTrackReplayPauseDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTrackReplayPauseDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigTrackReplayShowInfoBalloonDescription {
            get {
                return ResourceManager.GetString("AppConfigTrackReplayShowInfoBalloonDescription", resourceCulture);
            }
        }
        
        public static string AppConfigTrackReplayShowInfoBalloonDisplayName {
            get {
                return ResourceManager.GetString("AppConfigTrackReplayShowInfoBalloonDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigUseIButtonDescription {
            get {
                return ResourceManager.GetString("AppConfigUseIButtonDescription", resourceCulture);
            }
        }
        
        public static string AppConfigUseIButtonDisplayName {
            get {
                return ResourceManager.GetString("AppConfigUseIButtonDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigUseMedianTrackSpeedFilterDescription {
            get {
                return ResourceManager.GetString("AppConfigUseMedianTrackSpeedFilterDescription", resourceCulture);
            }
        }
        
        public static string AppConfigUseMedianTrackSpeedFilterDisplayName {
            get {
                return ResourceManager.GetString("AppConfigUseMedianTrackSpeedFilterDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigUseRfidDescription {
            get {
                return ResourceManager.GetString("AppConfigUseRfidDescription", resourceCulture);
            }
        }
        
        public static string AppConfigUseRfidDisplayName {
            get {
                return ResourceManager.GetString("AppConfigUseRfidDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigUserInterfaceCategory {
            get {
                return ResourceManager.GetString("AppConfigUserInterfaceCategory", resourceCulture);
            }
        }
        
        public static string AppConfigUseTachographDescription {
            get {
                return ResourceManager.GetString("AppConfigUseTachographDescription", resourceCulture);
            }
        }
        
        public static string AppConfigUseTachographDisplayName {
            get {
                return ResourceManager.GetString("AppConfigUseTachographDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigWorkTimeGraphicMinSpeedDescriptionFormat {
            get {
                return ResourceManager.GetString("AppConfigWorkTimeGraphicMinSpeedDescriptionFormat", resourceCulture);
            }
        }
        
        public static string AppConfigWorktimeGraphicMinSpeedDisplayName {
            get {
                return ResourceManager.GetString("AppConfigWorktimeGraphicMinSpeedDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigWorkTimeGraphicMinTimeDescription {
            get {
                return ResourceManager.GetString("AppConfigWorkTimeGraphicMinTimeDescription", resourceCulture);
            }
        }
        
        public static string AppConfigWorkTimeGraphicMinTimeDisplayName {
            get {
                return ResourceManager.GetString("AppConfigWorkTimeGraphicMinTimeDisplayName", resourceCulture);
            }
        }
        
        public static string AppConfigWorktimeGraphicShowActivityTimeSpanDescription {
            get {
                return ResourceManager.GetString("AppConfigWorktimeGraphicShowActivityTimeSpanDescription", resourceCulture);
            }
        }
        
        public static string AppConfigWorktimeGraphicShowActivityTimeSpanDisplayName {
            get {
                return ResourceManager.GetString("AppConfigWorktimeGraphicShowActivityTimeSpanDisplayName", resourceCulture);
            }
        }
        
        public static string AppendToRouteTitle {
            get {
                return ResourceManager.GetString("AppendToRouteTitle", resourceCulture);
            }
        }
        
        public static string ApplicationExitPrompt {
            get {
                return ResourceManager.GetString("ApplicationExitPrompt", resourceCulture);
            }
        }
        
        public static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        public static string ApplyCurentValues {
            get {
                return ResourceManager.GetString("ApplyCurentValues", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap AppWindowWithDetails {
            get {
                object obj = ResourceManager.GetObject("AppWindowWithDetails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string AT_Debug_PendingRequestSince {
            get {
                return ResourceManager.GetString("AT_Debug_PendingRequestSince", resourceCulture);
            }
        }
        
        public static string AT_Debug_Request {
            get {
                return ResourceManager.GetString("AT_Debug_Request", resourceCulture);
            }
        }
        
        public static string AT_Debug_RequestFailed {
            get {
                return ResourceManager.GetString("AT_Debug_RequestFailed", resourceCulture);
            }
        }
        
        public static string AT2000Commands {
            get {
                return ResourceManager.GetString("AT2000Commands", resourceCulture);
            }
        }
        
        public static string Attach {
            get {
                return ResourceManager.GetString("Attach", resourceCulture);
            }
        }
        
        public static string AttachedTo {
            get {
                return ResourceManager.GetString("AttachedTo", resourceCulture);
            }
        }
        
        public static string Authorized_Phone_Numbers {
            get {
                return ResourceManager.GetString("Authorized_Phone_Numbers", resourceCulture);
            }
        }
        
        public static string AuthorizedDriving {
            get {
                return ResourceManager.GetString("AuthorizedDriving", resourceCulture);
            }
        }
        
        public static string Auto {
            get {
                return ResourceManager.GetString("Auto", resourceCulture);
            }
        }
        
        public static string AutoCanOfflinePanel {
            get {
                return ResourceManager.GetString("AutoCanOfflinePanel", resourceCulture);
            }
        }
        
        public static string AutoCanOfflinePanel2 {
            get {
                return ResourceManager.GetString("AutoCanOfflinePanel2", resourceCulture);
            }
        }
        
        public static string AutoGeofenceActivate {
            get {
                return ResourceManager.GetString("AutoGeofenceActivate", resourceCulture);
            }
        }
        
        public static string AutoGeofenceLabel {
            get {
                return ResourceManager.GetString("AutoGeofenceLabel", resourceCulture);
            }
        }
        
        public static string AutoGeofencingPanel {
            get {
                return ResourceManager.GetString("AutoGeofencingPanel", resourceCulture);
            }
        }
        
        public static string AutoRefreshDisabled {
            get {
                return ResourceManager.GetString("AutoRefreshDisabled", resourceCulture);
            }
        }
        
        public static string AutoRefreshSuperTipInterval {
            get {
                return ResourceManager.GetString("AutoRefreshSuperTipInterval", resourceCulture);
            }
        }
        
        public static string AxlLabel {
            get {
                return ResourceManager.GetString("AxlLabel", resourceCulture);
            }
        }
        
        public static string BallonWindowCounter {
            get {
                return ResourceManager.GetString("BallonWindowCounter", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap bar_blue_good {
            get {
                object obj = ResourceManager.GetObject("bar_blue_good", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Baudrate_10400 {
            get {
                return ResourceManager.GetString("Baudrate_10400", resourceCulture);
            }
        }
        
        public static string Baudrate_115200 {
            get {
                return ResourceManager.GetString("Baudrate_115200", resourceCulture);
            }
        }
        
        public static string Baudrate_19200 {
            get {
                return ResourceManager.GetString("Baudrate_19200", resourceCulture);
            }
        }
        
        public static string Baudrate_250 {
            get {
                return ResourceManager.GetString("Baudrate_250", resourceCulture);
            }
        }
        
        public static string Baudrate_500 {
            get {
                return ResourceManager.GetString("Baudrate_500", resourceCulture);
            }
        }
        
        public static string Baudrate_56000 {
            get {
                return ResourceManager.GetString("Baudrate_56000", resourceCulture);
            }
        }
        
        public static string Baudrate_57600 {
            get {
                return ResourceManager.GetString("Baudrate_57600", resourceCulture);
            }
        }
        
        public static string Baudrate_9600 {
            get {
                return ResourceManager.GetString("Baudrate_9600", resourceCulture);
            }
        }
        
        public static string Bit11ID {
            get {
                return ResourceManager.GetString("Bit11ID", resourceCulture);
            }
        }
        
        public static string Bit29ID {
            get {
                return ResourceManager.GetString("Bit29ID", resourceCulture);
            }
        }
        
        public static string Boolean_False {
            get {
                return ResourceManager.GetString("Boolean_False", resourceCulture);
            }
        }
        
        public static string Boolean_True {
            get {
                return ResourceManager.GetString("Boolean_True", resourceCulture);
            }
        }
        
        public static string Both {
            get {
                return ResourceManager.GetString("Both", resourceCulture);
            }
        }
        
        public static string Boudrate100k {
            get {
                return ResourceManager.GetString("Boudrate100k", resourceCulture);
            }
        }
        
        public static string Boudrate125k {
            get {
                return ResourceManager.GetString("Boudrate125k", resourceCulture);
            }
        }
        
        public static string Boudrate250k {
            get {
                return ResourceManager.GetString("Boudrate250k", resourceCulture);
            }
        }
        
        public static string Boudrate500k {
            get {
                return ResourceManager.GetString("Boudrate500k", resourceCulture);
            }
        }
        
        public static string Boudrate50k {
            get {
                return ResourceManager.GetString("Boudrate50k", resourceCulture);
            }
        }
        
        public static string BoudrateAuto {
            get {
                return ResourceManager.GetString("BoudrateAuto", resourceCulture);
            }
        }
        
        public static string btn_Cancel_Text {
            get {
                return ResourceManager.GetString("btn_Cancel_Text", resourceCulture);
            }
        }
        
        public static string btn_Ok_Text {
            get {
                return ResourceManager.GetString("btn_Ok_Text", resourceCulture);
            }
        }
        
        public static string BulkConfiguration_Processing {
            get {
                return ResourceManager.GetString("BulkConfiguration_Processing", resourceCulture);
            }
        }
        
        public static string BulkConfigurationCompleted {
            get {
                return ResourceManager.GetString("BulkConfigurationCompleted", resourceCulture);
            }
        }
        
        public static string BulkConfigurationError {
            get {
                return ResourceManager.GetString("BulkConfigurationError", resourceCulture);
            }
        }
        
        public static string ButtonID {
            get {
                return ResourceManager.GetString("ButtonID", resourceCulture);
            }
        }
        
        public static string ByIgnition {
            get {
                return ResourceManager.GetString("ByIgnition", resourceCulture);
            }
        }
        
        public static string BySpeed {
            get {
                return ResourceManager.GetString("BySpeed", resourceCulture);
            }
        }
        
        public static string BySpeedAndIgnition {
            get {
                return ResourceManager.GetString("BySpeedAndIgnition", resourceCulture);
            }
        }
        
        public static string BySpeedOrIgnition {
            get {
                return ResourceManager.GetString("BySpeedOrIgnition", resourceCulture);
            }
        }
        
        public static string Byte256Records {
            get {
                return ResourceManager.GetString("Byte256Records", resourceCulture);
            }
        }
        
        public static string Byte64Records {
            get {
                return ResourceManager.GetString("Byte64Records", resourceCulture);
            }
        }
        
        public static string CalcDataPleaseWait {
            get {
                return ResourceManager.GetString("CalcDataPleaseWait", resourceCulture);
            }
        }
        
        public static string CalculateByNormValue {
            get {
                return ResourceManager.GetString("CalculateByNormValue", resourceCulture);
            }
        }
        
        public static string CalculateByObdData {
            get {
                return ResourceManager.GetString("CalculateByObdData", resourceCulture);
            }
        }
        
        public static string CalculatingDistanceText {
            get {
                return ResourceManager.GetString("CalculatingDistanceText", resourceCulture);
            }
        }
        
        public static string Call {
            get {
                return ResourceManager.GetString("Call", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_CameraBusy {
            get {
                return ResourceManager.GetString("CameraImage_Error_CameraBusy", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_CardFull {
            get {
                return ResourceManager.GetString("CameraImage_Error_CardFull", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_CodeCheckFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_CodeCheckFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_CreateImageFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_CreateImageFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_ErrorFileRead {
            get {
                return ResourceManager.GetString("CameraImage_Error_ErrorFileRead", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_ErrorFileUpdate {
            get {
                return ResourceManager.GetString("CameraImage_Error_ErrorFileUpdate", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_FormatCardFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_FormatCardFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_GetCardFreeSpaceFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_GetCardFreeSpaceFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_GetImageSizeFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_GetImageSizeFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_ImageNotFound {
            get {
                return ResourceManager.GetString("CameraImage_Error_ImageNotFound", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_ListCardFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_ListCardFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Long_Pending {
            get {
                return ResourceManager.GetString("CameraImage_Error_Long_Pending", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_MemoryAllocationFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_MemoryAllocationFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_NoCamera {
            get {
                return ResourceManager.GetString("CameraImage_Error_NoCamera", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_NoCard {
            get {
                return ResourceManager.GetString("CameraImage_Error_NoCard", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_OpenImageFailed {
            get {
                return ResourceManager.GetString("CameraImage_Error_OpenImageFailed", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_POpenMove {
            get {
                return ResourceManager.GetString("CameraImage_Error_POpenMove", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Short_Ok {
            get {
                return ResourceManager.GetString("CameraImage_Error_Short_Ok", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Short_Pending {
            get {
                return ResourceManager.GetString("CameraImage_Error_Short_Pending", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Short_Unknown {
            get {
                return ResourceManager.GetString("CameraImage_Error_Short_Unknown", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Timeout {
            get {
                return ResourceManager.GetString("CameraImage_Error_Timeout", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_Unknown {
            get {
                return ResourceManager.GetString("CameraImage_Error_Unknown", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_UnknownCommand {
            get {
                return ResourceManager.GetString("CameraImage_Error_UnknownCommand", resourceCulture);
            }
        }
        
        public static string CameraImage_Error_WriteImageToCard {
            get {
                return ResourceManager.GetString("CameraImage_Error_WriteImageToCard", resourceCulture);
            }
        }
        
        public static string CameraImage_ImageFormTitleFormat {
            get {
                return ResourceManager.GetString("CameraImage_ImageFormTitleFormat", resourceCulture);
            }
        }
        
        public static string CameraImage_LoadingImageFromServer {
            get {
                return ResourceManager.GetString("CameraImage_LoadingImageFromServer", resourceCulture);
            }
        }
        
        public static string CameraImage_LoadingImageMetadataFor {
            get {
                return ResourceManager.GetString("CameraImage_LoadingImageMetadataFor", resourceCulture);
            }
        }
        
        public static string CameraImage_LoadingImageMetadataForPeriod {
            get {
                return ResourceManager.GetString("CameraImage_LoadingImageMetadataForPeriod", resourceCulture);
            }
        }
        
        public static string CameraImage_LoadingMissingImageThumbnails {
            get {
                return ResourceManager.GetString("CameraImage_LoadingMissingImageThumbnails", resourceCulture);
            }
        }
        
        public static string CameraImage_Message_NewImageRequestCreated {
            get {
                return ResourceManager.GetString("CameraImage_Message_NewImageRequestCreated", resourceCulture);
            }
        }
        
        public static string CameraImage_Preview_ToolTip_Body {
            get {
                return ResourceManager.GetString("CameraImage_Preview_ToolTip_Body", resourceCulture);
            }
        }
        
        public static string CameraImage_Preview_ToolTip_Footer {
            get {
                return ResourceManager.GetString("CameraImage_Preview_ToolTip_Footer", resourceCulture);
            }
        }
        
        public static string CameraImage_Preview_ToolTip_Title {
            get {
                return ResourceManager.GetString("CameraImage_Preview_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Can {
            get {
                return ResourceManager.GetString("Can", resourceCulture);
            }
        }
        
        public static string CAN_Distance {
            get {
                return ResourceManager.GetString("CAN_Distance", resourceCulture);
            }
        }
        
        public static string CAN_In_Use {
            get {
                return ResourceManager.GetString("CAN_In_Use", resourceCulture);
            }
        }
        
        public static string CAN_Speed {
            get {
                return ResourceManager.GetString("CAN_Speed", resourceCulture);
            }
        }
        
        public static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        public static string CanFuelIfExists {
            get {
                return ResourceManager.GetString("CanFuelIfExists", resourceCulture);
            }
        }
        
        public static string CANInputPropertiesTitle {
            get {
                return ResourceManager.GetString("CANInputPropertiesTitle", resourceCulture);
            }
        }
        
        public static string CannotDelKeyDetails {
            get {
                return ResourceManager.GetString("CannotDelKeyDetails", resourceCulture);
            }
        }
        
        public static string CannotDelKeyTitle {
            get {
                return ResourceManager.GetString("CannotDelKeyTitle", resourceCulture);
            }
        }
        
        public static string CantBeEmpty {
            get {
                return ResourceManager.GetString("CantBeEmpty", resourceCulture);
            }
        }
        
        public static string CantLoginRoleSupport {
            get {
                return ResourceManager.GetString("CantLoginRoleSupport", resourceCulture);
            }
        }
        
        public static string CantOpenSite {
            get {
                return ResourceManager.GetString("CantOpenSite", resourceCulture);
            }
        }
        
        public static string CantSendEmptyMsg {
            get {
                return ResourceManager.GetString("CantSendEmptyMsg", resourceCulture);
            }
        }
        
        public static string CanUsed {
            get {
                return ResourceManager.GetString("CanUsed", resourceCulture);
            }
        }
        
        public static string Changes {
            get {
                return ResourceManager.GetString("Changes", resourceCulture);
            }
        }
        
        public static string Channel {
            get {
                return ResourceManager.GetString("Channel", resourceCulture);
            }
        }
    }
}
