namespace tavl.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string AddTracksGeoZone {
            get {
                return ResourceManager.GetString("AddTracksGeoZone", resourceCulture);
            }
        }
        
        public static string AddingTrackTrace {
            get {
                return ResourceManager.GetString("AddingTrackTrace", resourceCulture);
            }
        }
        
        public static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string ErrorInformation {
            get {
                return ResourceManager.GetString("ErrorInformation", resourceCulture);
            }
        }
        
        public static string Graphics {
            get {
                return ResourceManager.GetString("Graphics", resourceCulture);
            }
        }
        
        public static string GraphicsWindowToolTipConvertedFormat {
            get {
                return ResourceManager.GetString("GraphicsWindowToolTipConvertedFormat", resourceCulture);
            }
        }
        
        public static string GraphicsWindowToolTipConvertedFormatNote {
            get {
                return ResourceManager.GetString("GraphicsWindowToolTipConvertedFormatNote", resourceCulture);
            }
        }
        
        public static string LastUpdate {
            get {
                return ResourceManager.GetString("LastUpdate", resourceCulture);
            }
        }
        
        public static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        public static string NoObjectMessages {
            get {
                return ResourceManager.GetString("NoObjectMessages", resourceCulture);
            }
        }
        
        public static string ObjectsList_ExctensionsNeeded_Caption {
            get {
                return ResourceManager.GetString("ObjectsList_ExctensionsNeeded_Caption", resourceCulture);
            }
        }
        
        public static string ObjectsList_ExctensionsNeeded_Message {
            get {
                return ResourceManager.GetString("ObjectsList_ExctensionsNeeded_Message", resourceCulture);
            }
        }
        
        public static string PlayTrackReplayType {
            get {
                return ResourceManager.GetString("PlayTrackReplayType", resourceCulture);
            }
        }
        
        public static string PointLabel {
            get {
                return ResourceManager.GetString("PointLabel", resourceCulture);
            }
        }
        
        public static string Positioning {
            get {
                return ResourceManager.GetString("Positioning", resourceCulture);
            }
        }
        
        public static string ReceivedObj {
            get {
                return ResourceManager.GetString("ReceivedObj", resourceCulture);
            }
        }
        
        public static string Row {
            get {
                return ResourceManager.GetString("Row", resourceCulture);
            }
        }
        
        public static string SaveSettingCaption {
            get {
                return ResourceManager.GetString("SaveSettingCaption", resourceCulture);
            }
        }
        
        public static string SaveSettingPrompt {
            get {
                return ResourceManager.GetString("SaveSettingPrompt", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string SymColon {
            get {
                return ResourceManager.GetString("SymColon", resourceCulture);
            }
        }
        
        public static string TrackBalloonServer {
            get {
                return ResourceManager.GetString("TrackBalloonServer", resourceCulture);
            }
        }
        
        public static string WarnNotifyTypeEmail {
            get {
                return ResourceManager.GetString("WarnNotifyTypeEmail", resourceCulture);
            }
        }
        
        public static string WarnNotifyTypeSms {
            get {
                return ResourceManager.GetString("WarnNotifyTypeSms", resourceCulture);
            }
        }
        
        public static string WarnPolicyClient {
            get {
                return ResourceManager.GetString("WarnPolicyClient", resourceCulture);
            }
        }
        
        public static string WarnPolicyComment {
            get {
                return ResourceManager.GetString("WarnPolicyComment", resourceCulture);
            }
        }
        
        public static string WarnPolicyFloodTimeout {
            get {
                return ResourceManager.GetString("WarnPolicyFloodTimeout", resourceCulture);
            }
        }
        
        public static string WarnPolicyName {
            get {
                return ResourceManager.GetString("WarnPolicyName", resourceCulture);
            }
        }
        
        public static string WarnPolicyRetry {
            get {
                return ResourceManager.GetString("WarnPolicyRetry", resourceCulture);
            }
        }
        
        public static string WarnPolicyRetryTimeout {
            get {
                return ResourceManager.GetString("WarnPolicyRetryTimeout", resourceCulture);
            }
        }
        
        public static string WarnPolicyServiceCode {
            get {
                return ResourceManager.GetString("WarnPolicyServiceCode", resourceCulture);
            }
        }
        
        public static string WarnPolicy_ServiceCodeExist {
            get {
                return ResourceManager.GetString("WarnPolicy_ServiceCodeExist", resourceCulture);
            }
        }
        
        public static string WarnRecipientAddress {
            get {
                return ResourceManager.GetString("WarnRecipientAddress", resourceCulture);
            }
        }
        
        public static string WarnRecipientComment {
            get {
                return ResourceManager.GetString("WarnRecipientComment", resourceCulture);
            }
        }
        
        public static string WarnRecipientName {
            get {
                return ResourceManager.GetString("WarnRecipientName", resourceCulture);
            }
        }
        
        public static string WarnRecipientServiceCode {
            get {
                return ResourceManager.GetString("WarnRecipientServiceCode", resourceCulture);
            }
        }
        
        public static string WarnRecipientType {
            get {
                return ResourceManager.GetString("WarnRecipientType", resourceCulture);
            }
        }
        
        public static string WarnRecipientValidHourFrom {
            get {
                return ResourceManager.GetString("WarnRecipientValidHourFrom", resourceCulture);
            }
        }
        
        public static string WarnRecipientValidHourTo {
            get {
                return ResourceManager.GetString("WarnRecipientValidHourTo", resourceCulture);
            }
        }
        
        public static string WarningType_ForeColor {
            get {
                return ResourceManager.GetString("WarningType_ForeColor", resourceCulture);
            }
        }
        
        public static string WarningWasConfirmedSuccessufuly {
            get {
                return ResourceManager.GetString("WarningWasConfirmedSuccessufuly", resourceCulture);
            }
        }
        
        public static string WarningWasNotConfirmed {
            get {
                return ResourceManager.GetString("WarningWasNotConfirmed", resourceCulture);
            }
        }
        
        public static string WavFileFilter {
            get {
                return ResourceManager.GetString("WavFileFilter", resourceCulture);
            }
        }
        
        public static string WebError {
            get {
                return ResourceManager.GetString("WebError", resourceCulture);
            }
        }
        
        public static string WebRequestError {
            get {
                return ResourceManager.GetString("WebRequestError", resourceCulture);
            }
        }
        
        public static string WebRequestErrorOnRecv {
            get {
                return ResourceManager.GetString("WebRequestErrorOnRecv", resourceCulture);
            }
        }
        
        public static string WorkDay {
            get {
                return ResourceManager.GetString("WorkDay", resourceCulture);
            }
        }
        
        public static string WorkEndHour {
            get {
                return ResourceManager.GetString("WorkEndHour", resourceCulture);
            }
        }
        
        public static string WorkEndMin {
            get {
                return ResourceManager.GetString("WorkEndMin", resourceCulture);
            }
        }
        
        public static string WorkStartHour {
            get {
                return ResourceManager.GetString("WorkStartHour", resourceCulture);
            }
        }
        
        public static string WorkStartMin {
            get {
                return ResourceManager.GetString("WorkStartMin", resourceCulture);
            }
        }
        
        public static string WorkTime {
            get {
                return ResourceManager.GetString("WorkTime", resourceCulture);
            }
        }
        
        public static string WorkTimeTitle {
            get {
                return ResourceManager.GetString("WorkTimeTitle", resourceCulture);
            }
        }
        
        public static string WorkingState {
            get {
                return ResourceManager.GetString("WorkingState", resourceCulture);
            }
        }
        
        public static string WritingObjectStatus {
            get {
                return ResourceManager.GetString("WritingObjectStatus", resourceCulture);
            }
        }
        
        public static string X_TripsOfObjectY {
            get {
                return ResourceManager.GetString("X_TripsOfObjectY", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YouHaveGarminMessageFormat {
            get {
                return ResourceManager.GetString("YouHaveGarminMessageFormat", resourceCulture);
            }
        }
        
        public static string YouHaveMessages {
            get {
                return ResourceManager.GetString("YouHaveMessages", resourceCulture);
            }
        }
        
        public static string YouHaveNewGarminMessageFormat {
            get {
                return ResourceManager.GetString("YouHaveNewGarminMessageFormat", resourceCulture);
            }
        }
        
        public static string YouHaveNewMessages {
            get {
                return ResourceManager.GetString("YouHaveNewMessages", resourceCulture);
            }
        }
        
        public static string YouMustSelectClientFirst {
            get {
                return ResourceManager.GetString("YouMustSelectClientFirst", resourceCulture);
            }
        }
        
        public static string ZoneAndSoneGroupErrorMessage {
            get {
                return ResourceManager.GetString("ZoneAndSoneGroupErrorMessage", resourceCulture);
            }
        }
        
        public static string ZoneClientNotAssigned {
            get {
                return ResourceManager.GetString("ZoneClientNotAssigned", resourceCulture);
            }
        }
        
        public static string ZoneExplorerExportDialogTitle {
            get {
                return ResourceManager.GetString("ZoneExplorerExportDialogTitle", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnComment {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnComment", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnEnabled {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnEnabled", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnMargin {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnMargin", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnName {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnName", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnType {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnType", resourceCulture);
            }
        }
        
        public static string ZoneExplorerGridColumnZoneGroup {
            get {
                return ResourceManager.GetString("ZoneExplorerGridColumnZoneGroup", resourceCulture);
            }
        }
        
        public static string ZoneExplorerImportDialogTitle {
            get {
                return ResourceManager.GetString("ZoneExplorerImportDialogTitle", resourceCulture);
            }
        }
        
        public static string ZoneExplorer_ConflictingZoneNames {
            get {
                return ResourceManager.GetString("ZoneExplorer_ConflictingZoneNames", resourceCulture);
            }
        }
        
        public static string ZoneGroupExplorerGridCommentColumnHeaderText {
            get {
                return ResourceManager.GetString("ZoneGroupExplorerGridCommentColumnHeaderText", resourceCulture);
            }
        }
        
        public static string ZoneGroupExplorerGridNameColumnHeaderText {
            get {
                return ResourceManager.GetString("ZoneGroupExplorerGridNameColumnHeaderText", resourceCulture);
            }
        }
        
        public static string ZoneGroupExplorerGridZeroVelocityTimeHeaderText {
            get {
                return ResourceManager.GetString("ZoneGroupExplorerGridZeroVelocityTimeHeaderText", resourceCulture);
            }
        }
        
        public static string ZoneRenderingStop {
            get {
                return ResourceManager.GetString("ZoneRenderingStop", resourceCulture);
            }
        }
        
        public static string ZoneRenderingWarning {
            get {
                return ResourceManager.GetString("ZoneRenderingWarning", resourceCulture);
            }
        }
        
        public static string ZoneSelectOnMap {
            get {
                return ResourceManager.GetString("ZoneSelectOnMap", resourceCulture);
            }
        }
        
        public static string ZoneTypeCircle {
            get {
                return ResourceManager.GetString("ZoneTypeCircle", resourceCulture);
            }
        }
        
        public static string ZoneTypePolygon {
            get {
                return ResourceManager.GetString("ZoneTypePolygon", resourceCulture);
            }
        }
        
        public static string ZoneTypeRoad {
            get {
                return ResourceManager.GetString("ZoneTypeRoad", resourceCulture);
            }
        }
        
        public static string ZoneTypeSquare {
            get {
                return ResourceManager.GetString("ZoneTypeSquare", resourceCulture);
            }
        }
        
        public static string ZoneWithSpecifiedIdDoesNotExist {
            get {
                return ResourceManager.GetString("ZoneWithSpecifiedIdDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap x {
            get {
                object obj = ResourceManager.GetObject("x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap zoomin_16x16 {
            get {
                object obj = ResourceManager.GetObject("zoomin_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
