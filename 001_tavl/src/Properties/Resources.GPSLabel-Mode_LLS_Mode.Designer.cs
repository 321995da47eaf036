namespace tavl.Properties {
    public partial class Resources {
        
        public static string GPSLabel {
            get {
                return ResourceManager.GetString("GPSLabel", resourceCulture);
            }
        }
        
        public static string GPSSleep {
            get {
                return ResourceManager.GetString("GPSSleep", resourceCulture);
            }
        }
        
        public static string Graph_Context_copy {
            get {
                return ResourceManager.GetString("Graph_Context_copy", resourceCulture);
            }
        }
        
        public static string Graph_Context_page_setup {
            get {
                return ResourceManager.GetString("Graph_Context_page_setup", resourceCulture);
            }
        }
        
        public static string Graph_Context_print {
            get {
                return ResourceManager.GetString("Graph_Context_print", resourceCulture);
            }
        }
        
        public static string Graph_Context_save_as {
            get {
                return ResourceManager.GetString("Graph_Context_save_as", resourceCulture);
            }
        }
        
        public static string Graph_Context_set_default {
            get {
                return ResourceManager.GetString("Graph_Context_set_default", resourceCulture);
            }
        }
        
        public static string Graph_Context_show_val {
            get {
                return ResourceManager.GetString("Graph_Context_show_val", resourceCulture);
            }
        }
        
        public static string Graph_Context_undo_all {
            get {
                return ResourceManager.GetString("Graph_Context_undo_all", resourceCulture);
            }
        }
        
        public static string Graph_Context_unzoom {
            get {
                return ResourceManager.GetString("Graph_Context_unzoom", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Fill {
            get {
                return ResourceManager.GetString("GraphMenuItem_Fill", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Line {
            get {
                return ResourceManager.GetString("GraphMenuItem_Line", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Show {
            get {
                return ResourceManager.GetString("GraphMenuItem_Show", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_ShowActivitySpans {
            get {
                return ResourceManager.GetString("GraphMenuItem_ShowActivitySpans", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Size {
            get {
                return ResourceManager.GetString("GraphMenuItem_Size", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_StepType {
            get {
                return ResourceManager.GetString("GraphMenuItem_StepType", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Symbol {
            get {
                return ResourceManager.GetString("GraphMenuItem_Symbol", resourceCulture);
            }
        }
        
        public static string GraphMenuItem_Type {
            get {
                return ResourceManager.GetString("GraphMenuItem_Type", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap graphs {
            get {
                object obj = ResourceManager.GetObject("graphs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Green_Driving {
            get {
                return ResourceManager.GetString("Green_Driving", resourceCulture);
            }
        }
        
        public static string GreenDriving {
            get {
                return ResourceManager.GetString("GreenDriving", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap grid_edit {
            get {
                object obj = ResourceManager.GetObject("grid_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string GroupManagementColumnComment {
            get {
                return ResourceManager.GetString("GroupManagementColumnComment", resourceCulture);
            }
        }
        
        public static string GroupManagementColumnMaxVehicleSpeed {
            get {
                return ResourceManager.GetString("GroupManagementColumnMaxVehicleSpeed", resourceCulture);
            }
        }
        
        public static string GroupManagementColumnName {
            get {
                return ResourceManager.GetString("GroupManagementColumnName", resourceCulture);
            }
        }
        
        public static string GroupToolStripLabelText {
            get {
                return ResourceManager.GetString("GroupToolStripLabelText", resourceCulture);
            }
        }
        
        public static string GRuleObjectCol1 {
            get {
                return ResourceManager.GetString("GRuleObjectCol1", resourceCulture);
            }
        }
        
        public static string GRuleObjectCol2 {
            get {
                return ResourceManager.GetString("GRuleObjectCol2", resourceCulture);
            }
        }
        
        public static string GRuleObjectTitle {
            get {
                return ResourceManager.GetString("GRuleObjectTitle", resourceCulture);
            }
        }
        
        public static string GRuleWarningConfirmation {
            get {
                return ResourceManager.GetString("GRuleWarningConfirmation", resourceCulture);
            }
        }
        
        public static string GRuleWarningConsole {
            get {
                return ResourceManager.GetString("GRuleWarningConsole", resourceCulture);
            }
        }
        
        public static string GRuleWarningPolicy {
            get {
                return ResourceManager.GetString("GRuleWarningPolicy", resourceCulture);
            }
        }
        
        public static string GRuleWarningRecipient {
            get {
                return ResourceManager.GetString("GRuleWarningRecipient", resourceCulture);
            }
        }
        
        public static string GRuleWarningRejectStale {
            get {
                return ResourceManager.GetString("GRuleWarningRejectStale", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransition {
            get {
                return ResourceManager.GetString("GRuleWarningTransition", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransitionAny {
            get {
                return ResourceManager.GetString("GRuleWarningTransitionAny", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransitionInside {
            get {
                return ResourceManager.GetString("GRuleWarningTransitionInside", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransitionOutside {
            get {
                return ResourceManager.GetString("GRuleWarningTransitionOutside", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransitionOverSpeeding {
            get {
                return ResourceManager.GetString("GRuleWarningTransitionOverSpeeding", resourceCulture);
            }
        }
        
        public static string GRuleWarningTransitionStopOutside {
            get {
                return ResourceManager.GetString("GRuleWarningTransitionStopOutside", resourceCulture);
            }
        }
        
        public static string GRuleWarningValidFrom {
            get {
                return ResourceManager.GetString("GRuleWarningValidFrom", resourceCulture);
            }
        }
        
        public static string GRuleWarningValidTo {
            get {
                return ResourceManager.GetString("GRuleWarningValidTo", resourceCulture);
            }
        }
        
        public static string GRuleZoneCol1 {
            get {
                return ResourceManager.GetString("GRuleZoneCol1", resourceCulture);
            }
        }
        
        public static string GRuleZoneCol2 {
            get {
                return ResourceManager.GetString("GRuleZoneCol2", resourceCulture);
            }
        }
        
        public static string GRuleZoneGrCol1 {
            get {
                return ResourceManager.GetString("GRuleZoneGrCol1", resourceCulture);
            }
        }
        
        public static string GRuleZoneGrCol2 {
            get {
                return ResourceManager.GetString("GRuleZoneGrCol2", resourceCulture);
            }
        }
        
        public static string GRuleZoneGrTitle {
            get {
                return ResourceManager.GetString("GRuleZoneGrTitle", resourceCulture);
            }
        }
        
        public static string GRuleZoneTitle {
            get {
                return ResourceManager.GetString("GRuleZoneTitle", resourceCulture);
            }
        }
        
        public static string GSMLabel {
            get {
                return ResourceManager.GetString("GSMLabel", resourceCulture);
            }
        }
        
        public static string GsmNumber {
            get {
                return ResourceManager.GetString("GsmNumber", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap hand {
            get {
                object obj = ResourceManager.GetObject("hand", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string HangUpAndReportPositionWithSms {
            get {
                return ResourceManager.GetString("HangUpAndReportPositionWithSms", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap HelpNew {
            get {
                object obj = ResourceManager.GetObject("HelpNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string HideButtonCaption {
            get {
                return ResourceManager.GetString("HideButtonCaption", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        public static string HighLevelLowLevelWarning {
            get {
                return ResourceManager.GetString("HighLevelLowLevelWarning", resourceCulture);
            }
        }
        
        public static string HighPriorityEvent {
            get {
                return ResourceManager.GetString("HighPriorityEvent", resourceCulture);
            }
        }
        
        public static string HighSensitivity {
            get {
                return ResourceManager.GetString("HighSensitivity", resourceCulture);
            }
        }
        
        public static string Hours {
            get {
                return ResourceManager.GetString("Hours", resourceCulture);
            }
        }
        
        public static string Hyphen {
            get {
                return ResourceManager.GetString("Hyphen", resourceCulture);
            }
        }
        
        public static string Hysteresis {
            get {
                return ResourceManager.GetString("Hysteresis", resourceCulture);
            }
        }
        
        public static string IBDataFromParams {
            get {
                return ResourceManager.GetString("IBDataFromParams", resourceCulture);
            }
        }
        
        public static string IBRecvDataFor {
            get {
                return ResourceManager.GetString("IBRecvDataFor", resourceCulture);
            }
        }
        
        public static string IButton {
            get {
                return ResourceManager.GetString("IButton", resourceCulture);
            }
        }
        
        public static string iButton_ {
            get {
                return ResourceManager.GetString("iButton_", resourceCulture);
            }
        }
        
        public static string IButtonAssignErrorMessage {
            get {
                return ResourceManager.GetString("IButtonAssignErrorMessage", resourceCulture);
            }
        }
        
        public static string IButtonIDDoesNotMatchRequiredFormat {
            get {
                return ResourceManager.GetString("IButtonIDDoesNotMatchRequiredFormat", resourceCulture);
            }
        }
        
        public static string IButtonIndexLabel {
            get {
                return ResourceManager.GetString("IButtonIndexLabel", resourceCulture);
            }
        }
        
        public static string IButtonLabel {
            get {
                return ResourceManager.GetString("IButtonLabel", resourceCulture);
            }
        }
        
        public static string IButtonLabel1 {
            get {
                return ResourceManager.GetString("IButtonLabel1", resourceCulture);
            }
        }
        
        public static string IButtonListPanel {
            get {
                return ResourceManager.GetString("IButtonListPanel", resourceCulture);
            }
        }
        
        public static string IButtonMessageDetails {
            get {
                return ResourceManager.GetString("IButtonMessageDetails", resourceCulture);
            }
        }
        
        public static string IButtonNoToShort {
            get {
                return ResourceManager.GetString("IButtonNoToShort", resourceCulture);
            }
        }
        
        public static string IButtonNotValidHexNum {
            get {
                return ResourceManager.GetString("IButtonNotValidHexNum", resourceCulture);
            }
        }
        
        public static string IButtonPointLabelFormat {
            get {
                return ResourceManager.GetString("IButtonPointLabelFormat", resourceCulture);
            }
        }
        
        public static string IButtonValueFormat {
            get {
                return ResourceManager.GetString("IButtonValueFormat", resourceCulture);
            }
        }
        
        public static string ignition {
            get {
                return ResourceManager.GetString("ignition", resourceCulture);
            }
        }
        
        public static string Ignore {
            get {
                return ResourceManager.GetString("Ignore", resourceCulture);
            }
        }
        
        public static string Immobilizer {
            get {
                return ResourceManager.GetString("Immobilizer", resourceCulture);
            }
        }
        
        public static string Imobilizer {
            get {
                return ResourceManager.GetString("Imobilizer", resourceCulture);
            }
        }
        
        public static string ImportAvlData_BoostingPreCalculatePriority {
            get {
                return ResourceManager.GetString("ImportAvlData_BoostingPreCalculatePriority", resourceCulture);
            }
        }
        
        public static string ImportAvlData_Cancelling {
            get {
                return ResourceManager.GetString("ImportAvlData_Cancelling", resourceCulture);
            }
        }
        
        public static string ImportAvlData_DoneReading {
            get {
                return ResourceManager.GetString("ImportAvlData_DoneReading", resourceCulture);
            }
        }
        
        public static string ImportAvlData_DoneSending {
            get {
                return ResourceManager.GetString("ImportAvlData_DoneSending", resourceCulture);
            }
        }
        
        public static string ImportAvlData_ErrorReading {
            get {
                return ResourceManager.GetString("ImportAvlData_ErrorReading", resourceCulture);
            }
        }
        
        public static string ImportAvlData_ErrorReadingDataFromFile {
            get {
                return ResourceManager.GetString("ImportAvlData_ErrorReadingDataFromFile", resourceCulture);
            }
        }
        
        public static string ImportAvlData_ErrorSending {
            get {
                return ResourceManager.GetString("ImportAvlData_ErrorSending", resourceCulture);
            }
        }
        
        public static string ImportAvlData_ErrorSendingDataToServer {
            get {
                return ResourceManager.GetString("ImportAvlData_ErrorSendingDataToServer", resourceCulture);
            }
        }
        
        public static string ImportAvlData_Reading {
            get {
                return ResourceManager.GetString("ImportAvlData_Reading", resourceCulture);
            }
        }
        
        public static string ImportAvlData_Sending {
            get {
                return ResourceManager.GetString("ImportAvlData_Sending", resourceCulture);
            }
        }
        
        public static string ImportAvlData_WaitingForData {
            get {
                return ResourceManager.GetString("ImportAvlData_WaitingForData", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap ImportIcon16 {
            get {
                object obj = ResourceManager.GetObject("ImportIcon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ImportIcon24 {
            get {
                object obj = ResourceManager.GetObject("ImportIcon24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ImportIcon36 {
            get {
                object obj = ResourceManager.GetObject("ImportIcon36", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap info {
            get {
                object obj = ResourceManager.GetObject("info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string InfoButtonCaption {
            get {
                return ResourceManager.GetString("InfoButtonCaption", resourceCulture);
            }
        }
        
        public static string InternetAddressLabel {
            get {
                return ResourceManager.GetString("InternetAddressLabel", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap InternetConnectionError {
            get {
                object obj = ResourceManager.GetObject("InternetConnectionError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon InternetConnectionErrorIcon {
            get {
                object obj = ResourceManager.GetObject("InternetConnectionErrorIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static string InvalidCoords {
            get {
                return ResourceManager.GetString("InvalidCoords", resourceCulture);
            }
        }
        
        public static string InvalidIButtonIndex {
            get {
                return ResourceManager.GetString("InvalidIButtonIndex", resourceCulture);
            }
        }
        
        public static string InvalidLatitudeValueMustBeBetween {
            get {
                return ResourceManager.GetString("InvalidLatitudeValueMustBeBetween", resourceCulture);
            }
        }
        
        public static string InvalidLongitudeValueMustBeBetween {
            get {
                return ResourceManager.GetString("InvalidLongitudeValueMustBeBetween", resourceCulture);
            }
        }
        
        public static string InvalidValueMustBeBetweenFormat {
            get {
                return ResourceManager.GetString("InvalidValueMustBeBetweenFormat", resourceCulture);
            }
        }
        
        public static string InvalidValueMustBeFloatingPointNumber {
            get {
                return ResourceManager.GetString("InvalidValueMustBeFloatingPointNumber", resourceCulture);
            }
        }
        
        public static string IoElementIdLabel {
            get {
                return ResourceManager.GetString("IoElementIdLabel", resourceCulture);
            }
        }
        
        public static string IOLabel {
            get {
                return ResourceManager.GetString("IOLabel", resourceCulture);
            }
        }
        
        public static string JammingDetection {
            get {
                return ResourceManager.GetString("JammingDetection", resourceCulture);
            }
        }
        
        public static string JustHangUp {
            get {
                return ResourceManager.GetString("JustHangUp", resourceCulture);
            }
        }
        
        public static string KillMapPoint {
            get {
                return ResourceManager.GetString("KillMapPoint", resourceCulture);
            }
        }
        
        public static string Kline {
            get {
                return ResourceManager.GetString("Kline", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap kml {
            get {
                object obj = ResourceManager.GetObject("kml", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap kml1 {
            get {
                object obj = ResourceManager.GetObject("kml1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string KMLFile {
            get {
                return ResourceManager.GetString("KMLFile", resourceCulture);
            }
        }
        
        public static string KMLFileNotAssociated {
            get {
                return ResourceManager.GetString("KMLFileNotAssociated", resourceCulture);
            }
        }
        
        public static string LastMessage {
            get {
                return ResourceManager.GetString("LastMessage", resourceCulture);
            }
        }
        
        public static string LastObjectLocation {
            get {
                return ResourceManager.GetString("LastObjectLocation", resourceCulture);
            }
        }
        
        public static string LastStop {
            get {
                return ResourceManager.GetString("LastStop", resourceCulture);
            }
        }
        
        public static string Lat {
            get {
                return ResourceManager.GetString("Lat", resourceCulture);
            }
        }
        
        public static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        public static string LatitudeMustBeBetween {
            get {
                return ResourceManager.GetString("LatitudeMustBeBetween", resourceCulture);
            }
        }
        
        public static string lbl_CanId {
            get {
                return ResourceManager.GetString("lbl_CanId", resourceCulture);
            }
        }
        
        public static string lbl_CanIdType {
            get {
                return ResourceManager.GetString("lbl_CanIdType", resourceCulture);
            }
        }
        
        public static string lbl_LSB_ToolTip {
            get {
                return ResourceManager.GetString("lbl_LSB_ToolTip", resourceCulture);
            }
        }
        
        public static string lbl_MSB_ToolTip {
            get {
                return ResourceManager.GetString("lbl_MSB_ToolTip", resourceCulture);
            }
        }
        
        public static string lbl_OutputDataMask {
            get {
                return ResourceManager.GetString("lbl_OutputDataMask", resourceCulture);
            }
        }
        
        public static string Legend {
            get {
                return ResourceManager.GetString("Legend", resourceCulture);
            }
        }
        
        public static string Liters {
            get {
                return ResourceManager.GetString("Liters", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string LoadedTrackDurationExceeds {
            get {
                return ResourceManager.GetString("LoadedTrackDurationExceeds", resourceCulture);
            }
        }
        
        public static string LoadingCameraImagesPlsWait {
            get {
                return ResourceManager.GetString("LoadingCameraImagesPlsWait", resourceCulture);
            }
        }
        
        public static string LoadingFirmwareListFromServer {
            get {
                return ResourceManager.GetString("LoadingFirmwareListFromServer", resourceCulture);
            }
        }
        
        public static string LocalGrouping {
            get {
                return ResourceManager.GetString("LocalGrouping", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string LocationNA {
            get {
                return ResourceManager.GetString("LocationNA", resourceCulture);
            }
        }
        
        public static string LoginLabel {
            get {
                return ResourceManager.GetString("LoginLabel", resourceCulture);
            }
        }
        
        public static string LoginTitle {
            get {
                return ResourceManager.GetString("LoginTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Logo_Jalterex {
            get {
                object obj = ResourceManager.GetObject("Logo_Jalterex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Jalterex_old {
            get {
                object obj = ResourceManager.GetObject("Logo_Jalterex_old", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Logo_Jalterex_png {
            get {
                object obj = ResourceManager.GetObject("Logo_Jalterex_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Lon {
            get {
                return ResourceManager.GetString("Lon", resourceCulture);
            }
        }
        
        public static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        public static string LongitudeMustBeBetween {
            get {
                return ResourceManager.GetString("LongitudeMustBeBetween", resourceCulture);
            }
        }
        
        public static string LookingForAlarms {
            get {
                return ResourceManager.GetString("LookingForAlarms", resourceCulture);
            }
        }
        
        public static string Lost {
            get {
                return ResourceManager.GetString("Lost", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string LowPriorityEvent {
            get {
                return ResourceManager.GetString("LowPriorityEvent", resourceCulture);
            }
        }
        
        public static string LowSensitivity {
            get {
                return ResourceManager.GetString("LowSensitivity", resourceCulture);
            }
        }
        
        public static string Lpg {
            get {
                return ResourceManager.GetString("Lpg", resourceCulture);
            }
        }
        
        public static string LSB {
            get {
                return ResourceManager.GetString("LSB", resourceCulture);
            }
        }
        
        public static string LvCan {
            get {
                return ResourceManager.GetString("LvCan", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap MailBox_32 {
            get {
                object obj = ResourceManager.GetObject("MailBox_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MainErrorCode {
            get {
                return ResourceManager.GetString("MainErrorCode", resourceCulture);
            }
        }
        
        public static string MainFrmCaption {
            get {
                return ResourceManager.GetString("MainFrmCaption", resourceCulture);
            }
        }
        
        public static string MainFrmTitleSupervisor {
            get {
                return ResourceManager.GetString("MainFrmTitleSupervisor", resourceCulture);
            }
        }
        
        public static string MainTitle {
            get {
                return ResourceManager.GetString("MainTitle", resourceCulture);
            }
        }
        
        public static string ManualCAN {
            get {
                return ResourceManager.GetString("ManualCAN", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Map {
            get {
                object obj = ResourceManager.GetObject("Map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MapLoadTimeout {
            get {
                return ResourceManager.GetString("MapLoadTimeout", resourceCulture);
            }
        }
        
        public static string mapname_info {
            get {
                return ResourceManager.GetString("mapname_info", resourceCulture);
            }
        }
        
        public static string MapPointAddress {
            get {
                return ResourceManager.GetString("MapPointAddress", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap maps {
            get {
                object obj = ResourceManager.GetObject("maps", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        public static string maxfuelrate_info {
            get {
                return ResourceManager.GetString("maxfuelrate_info", resourceCulture);
            }
        }
        
        public static string MaximumOperators {
            get {
                return ResourceManager.GetString("MaximumOperators", resourceCulture);
            }
        }
        
        public static string maxroutesegmlen_info {
            get {
                return ResourceManager.GetString("maxroutesegmlen_info", resourceCulture);
            }
        }
        
        public static string maxroutesegmtime_info {
            get {
                return ResourceManager.GetString("maxroutesegmtime_info", resourceCulture);
            }
        }
        
        public static string MaxSpeed {
            get {
                return ResourceManager.GetString("MaxSpeed", resourceCulture);
            }
        }
        
        public static string MaxStopDuration {
            get {
                return ResourceManager.GetString("MaxStopDuration", resourceCulture);
            }
        }
        
        public static string maxstopspeed_info {
            get {
                return ResourceManager.GetString("maxstopspeed_info", resourceCulture);
            }
        }
        
        public static string maxstoptimehours_info {
            get {
                return ResourceManager.GetString("maxstoptimehours_info", resourceCulture);
            }
        }
        
        public static string maxstoptimeminutes_info {
            get {
                return ResourceManager.GetString("maxstoptimeminutes_info", resourceCulture);
            }
        }
        
        public static string maxtemp_info {
            get {
                return ResourceManager.GetString("maxtemp_info", resourceCulture);
            }
        }
        
        public static string maxtempspan_info {
            get {
                return ResourceManager.GetString("maxtempspan_info", resourceCulture);
            }
        }
        
        public static string maxtimegap_info {
            get {
                return ResourceManager.GetString("maxtimegap_info", resourceCulture);
            }
        }
        
        public static string Measurement_16G {
            get {
                return ResourceManager.GetString("Measurement_16G", resourceCulture);
            }
        }
        
        public static string Measurement_2G {
            get {
                return ResourceManager.GetString("Measurement_2G", resourceCulture);
            }
        }
        
        public static string Measurement_4G {
            get {
                return ResourceManager.GetString("Measurement_4G", resourceCulture);
            }
        }
        
        public static string Measurement_8G {
            get {
                return ResourceManager.GetString("Measurement_8G", resourceCulture);
            }
        }
        
        public static string MenuColumnBestFit {
            get {
                return ResourceManager.GetString("MenuColumnBestFit", resourceCulture);
            }
        }
        
        public static string MenuColumnBestFitAllColumns {
            get {
                return ResourceManager.GetString("MenuColumnBestFitAllColumns", resourceCulture);
            }
        }
        
        public static string MenuColumnClearSorting {
            get {
                return ResourceManager.GetString("MenuColumnClearSorting", resourceCulture);
            }
        }
        
        public static string MenuColumnColumnCustomization {
            get {
                return ResourceManager.GetString("MenuColumnColumnCustomization", resourceCulture);
            }
        }
        
        public static string MenuColumnFindFilterHide {
            get {
                return ResourceManager.GetString("MenuColumnFindFilterHide", resourceCulture);
            }
        }
        
        public static string MenuColumnFindFilterShow {
            get {
                return ResourceManager.GetString("MenuColumnFindFilterShow", resourceCulture);
            }
        }
        
        public static string MenuColumnRemoveColumn {
            get {
                return ResourceManager.GetString("MenuColumnRemoveColumn", resourceCulture);
            }
        }
        
        public static string MenuColumnSortAscending {
            get {
                return ResourceManager.GetString("MenuColumnSortAscending", resourceCulture);
            }
        }
        
        public static string MenuColumnSortDescending {
            get {
                return ResourceManager.GetString("MenuColumnSortDescending", resourceCulture);
            }
        }
        
        public static string MessageCount {
            get {
                return ResourceManager.GetString("MessageCount", resourceCulture);
            }
        }
        
        public static string MessageSendSuccess {
            get {
                return ResourceManager.GetString("MessageSendSuccess", resourceCulture);
            }
        }
        
        public static string MessageText {
            get {
                return ResourceManager.GetString("MessageText", resourceCulture);
            }
        }
        
        public static string MessagetZoneDirecCreatedSuccess {
            get {
                return ResourceManager.GetString("MessagetZoneDirecCreatedSuccess", resourceCulture);
            }
        }
        
        public static string MessageZoneCreatedSuccessfuly {
            get {
                return ResourceManager.GetString("MessageZoneCreatedSuccessfuly", resourceCulture);
            }
        }
        
        public static string MessageZoneCreationFail {
            get {
                return ResourceManager.GetString("MessageZoneCreationFail", resourceCulture);
            }
        }
        
        public static string Meters {
            get {
                return ResourceManager.GetString("Meters", resourceCulture);
            }
        }
        
        public static string MethodNotImplemented {
            get {
                return ResourceManager.GetString("MethodNotImplemented", resourceCulture);
            }
        }
        
        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }
        
        public static string MinAngleLabel {
            get {
                return ResourceManager.GetString("MinAngleLabel", resourceCulture);
            }
        }
        
        public static string minchangetemptime_info {
            get {
                return ResourceManager.GetString("minchangetemptime_info", resourceCulture);
            }
        }
        
        public static string MinDistanceLabel {
            get {
                return ResourceManager.GetString("MinDistanceLabel", resourceCulture);
            }
        }
        
        public static string minenginetime_info {
            get {
                return ResourceManager.GetString("minenginetime_info", resourceCulture);
            }
        }
        
        public static string minfuelamount_info {
            get {
                return ResourceManager.GetString("minfuelamount_info", resourceCulture);
            }
        }
        
        public static string MinPeriodLabel {
            get {
                return ResourceManager.GetString("MinPeriodLabel", resourceCulture);
            }
        }
        
        public static string MinRecordsLabel {
            get {
                return ResourceManager.GetString("MinRecordsLabel", resourceCulture);
            }
        }
        
        public static string minspeedtime_info {
            get {
                return ResourceManager.GetString("minspeedtime_info", resourceCulture);
            }
        }
        
        public static string minstopinzone_info {
            get {
                return ResourceManager.GetString("minstopinzone_info", resourceCulture);
            }
        }
        
        public static string minstoptime_info {
            get {
                return ResourceManager.GetString("minstoptime_info", resourceCulture);
            }
        }
        
        public static string minstoptimehours_info {
            get {
                return ResourceManager.GetString("minstoptimehours_info", resourceCulture);
            }
        }
        
        public static string minstoptimeminutes_info {
            get {
                return ResourceManager.GetString("minstoptimeminutes_info", resourceCulture);
            }
        }
        
        public static string mintemp_info {
            get {
                return ResourceManager.GetString("mintemp_info", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap minus {
            get {
                object obj = ResourceManager.GetObject("minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        public static string MobileOpSelectionFailedDetails {
            get {
                return ResourceManager.GetString("MobileOpSelectionFailedDetails", resourceCulture);
            }
        }
        
        public static string MobileOpSelectionFailedTitle {
            get {
                return ResourceManager.GetString("MobileOpSelectionFailedTitle", resourceCulture);
            }
        }
        
        public static string MobileProfileName {
            get {
                return ResourceManager.GetString("MobileProfileName", resourceCulture);
            }
        }
        
        public static string Mode_Accelerometer_Log_Mode {
            get {
                return ResourceManager.GetString("Mode_Accelerometer_Log_Mode", resourceCulture);
            }
        }
        
        public static string Mode_CAN_Sniff_Mode {
            get {
                return ResourceManager.GetString("Mode_CAN_Sniff_Mode", resourceCulture);
            }
        }
        
        public static string Mode_Default {
            get {
                return ResourceManager.GetString("Mode_Default", resourceCulture);
            }
        }
        
        public static string Mode_FM_Log_Mode {
            get {
                return ResourceManager.GetString("Mode_FM_Log_Mode", resourceCulture);
            }
        }
        
        public static string Mode_Garmin_Mode {
            get {
                return ResourceManager.GetString("Mode_Garmin_Mode", resourceCulture);
            }
        }
        
        public static string Mode_LCD_Mode {
            get {
                return ResourceManager.GetString("Mode_LCD_Mode", resourceCulture);
            }
        }
        
        public static string Mode_LLS_Mode {
            get {
                return ResourceManager.GetString("Mode_LLS_Mode", resourceCulture);
            }
        }
    }
}
