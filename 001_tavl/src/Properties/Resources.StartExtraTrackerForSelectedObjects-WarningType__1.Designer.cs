namespace tavl.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string StartExtraTrackerForSelectedObjects {
            get {
                return ResourceManager.GetString("StartExtraTrackerForSelectedObjects", resourceCulture);
            }
        }
        
        public static string StaticNavigation {
            get {
                return ResourceManager.GetString("StaticNavigation", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusOff {
            get {
                return ResourceManager.GetString("StatusOff", resourceCulture);
            }
        }
        
        public static string StatusOn {
            get {
                return ResourceManager.GetString("StatusOn", resourceCulture);
            }
        }
        
        public static string StepType_ForwardSegment {
            get {
                return ResourceManager.GetString("StepType_ForwardSegment", resourceCulture);
            }
        }
        
        public static string StepType_ForwardStep {
            get {
                return ResourceManager.GetString("StepType_ForwardStep", resourceCulture);
            }
        }
        
        public static string StepType_NonStep {
            get {
                return ResourceManager.GetString("StepType_NonStep", resourceCulture);
            }
        }
        
        public static string StepType_RearwardSegment {
            get {
                return ResourceManager.GetString("StepType_RearwardSegment", resourceCulture);
            }
        }
        
        public static string StepType_RearwardStep {
            get {
                return ResourceManager.GetString("StepType_RearwardStep", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject("Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Stop_32 {
            get {
                object obj = ResourceManager.GetObject("Stop_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Stopped {
            get {
                return ResourceManager.GetString("Stopped", resourceCulture);
            }
        }
        
        public static string StopPointLabelFormat {
            get {
                return ResourceManager.GetString("StopPointLabelFormat", resourceCulture);
            }
        }
        
        public static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string SuccessDialogCaption {
            get {
                return ResourceManager.GetString("SuccessDialogCaption", resourceCulture);
            }
        }
        
        public static string SUNDAY_ABBR {
            get {
                return ResourceManager.GetString("SUNDAY_ABBR", resourceCulture);
            }
        }
        
        public static string SW21 {
            get {
                return ResourceManager.GetString("SW21", resourceCulture);
            }
        }
        
        public static string SW22 {
            get {
                return ResourceManager.GetString("SW22", resourceCulture);
            }
        }
        
        public static string SW23 {
            get {
                return ResourceManager.GetString("SW23", resourceCulture);
            }
        }
        
        public static string SW24 {
            get {
                return ResourceManager.GetString("SW24", resourceCulture);
            }
        }
        
        public static string SwitchCount {
            get {
                return ResourceManager.GetString("SwitchCount", resourceCulture);
            }
        }
        
        public static string SymbolType_Circle {
            get {
                return ResourceManager.GetString("SymbolType_Circle", resourceCulture);
            }
        }
        
        public static string SymbolType_Default {
            get {
                return ResourceManager.GetString("SymbolType_Default", resourceCulture);
            }
        }
        
        public static string SymbolType_Diamond {
            get {
                return ResourceManager.GetString("SymbolType_Diamond", resourceCulture);
            }
        }
        
        public static string SymbolType_HDash {
            get {
                return ResourceManager.GetString("SymbolType_HDash", resourceCulture);
            }
        }
        
        public static string SymbolType_None {
            get {
                return ResourceManager.GetString("SymbolType_None", resourceCulture);
            }
        }
        
        public static string SymbolType_Plus {
            get {
                return ResourceManager.GetString("SymbolType_Plus", resourceCulture);
            }
        }
        
        public static string SymbolType_Square {
            get {
                return ResourceManager.GetString("SymbolType_Square", resourceCulture);
            }
        }
        
        public static string SymbolType_Star {
            get {
                return ResourceManager.GetString("SymbolType_Star", resourceCulture);
            }
        }
        
        public static string SymbolType_Triangle {
            get {
                return ResourceManager.GetString("SymbolType_Triangle", resourceCulture);
            }
        }
        
        public static string SymbolType_TriangleDown {
            get {
                return ResourceManager.GetString("SymbolType_TriangleDown", resourceCulture);
            }
        }
        
        public static string SymbolType_UserDefined {
            get {
                return ResourceManager.GetString("SymbolType_UserDefined", resourceCulture);
            }
        }
        
        public static string SymbolType_VDash {
            get {
                return ResourceManager.GetString("SymbolType_VDash", resourceCulture);
            }
        }
        
        public static string SymbolType_XCross {
            get {
                return ResourceManager.GetString("SymbolType_XCross", resourceCulture);
            }
        }
        
        public static string Synchronizing {
            get {
                return ResourceManager.GetString("Synchronizing", resourceCulture);
            }
        }
        
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        public static string SystemLabel {
            get {
                return ResourceManager.GetString("SystemLabel", resourceCulture);
            }
        }
        
        public static string TachoBackwardDirection {
            get {
                return ResourceManager.GetString("TachoBackwardDirection", resourceCulture);
            }
        }
        
        public static string TachoCardNotPresent {
            get {
                return ResourceManager.GetString("TachoCardNotPresent", resourceCulture);
            }
        }
        
        public static string TachoCardPresent {
            get {
                return ResourceManager.GetString("TachoCardPresent", resourceCulture);
            }
        }
        
        public static string TachoDirection {
            get {
                return ResourceManager.GetString("TachoDirection", resourceCulture);
            }
        }
        
        public static string TachoDirectionTooltip {
            get {
                return ResourceManager.GetString("TachoDirectionTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver1 {
            get {
                return ResourceManager.GetString("TachoDriver1", resourceCulture);
            }
        }
        
        public static string TachoDriver1CardPresent {
            get {
                return ResourceManager.GetString("TachoDriver1CardPresent", resourceCulture);
            }
        }
        
        public static string TachoDriver1CardPresentTooltip {
            get {
                return ResourceManager.GetString("TachoDriver1CardPresentTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver1TimeRelatedState {
            get {
                return ResourceManager.GetString("TachoDriver1TimeRelatedState", resourceCulture);
            }
        }
        
        public static string TachoDriver1TimeRelatedState_Pushpin {
            get {
                return ResourceManager.GetString("TachoDriver1TimeRelatedState_Pushpin", resourceCulture);
            }
        }
        
        public static string TachoDriver1TimeRelatedStateTooltip {
            get {
                return ResourceManager.GetString("TachoDriver1TimeRelatedStateTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver1Tooltip {
            get {
                return ResourceManager.GetString("TachoDriver1Tooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver1WorkingState {
            get {
                return ResourceManager.GetString("TachoDriver1WorkingState", resourceCulture);
            }
        }
        
        public static string TachoDriver1WorkingStateTooltip {
            get {
                return ResourceManager.GetString("TachoDriver1WorkingStateTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver2 {
            get {
                return ResourceManager.GetString("TachoDriver2", resourceCulture);
            }
        }
        
        public static string TachoDriver2CardPresent {
            get {
                return ResourceManager.GetString("TachoDriver2CardPresent", resourceCulture);
            }
        }
        
        public static string TachoDriver2CardPresentTooltip {
            get {
                return ResourceManager.GetString("TachoDriver2CardPresentTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver2TimeRelatedState {
            get {
                return ResourceManager.GetString("TachoDriver2TimeRelatedState", resourceCulture);
            }
        }
        
        public static string TachoDriver2TimeRelatedState_Pushpin {
            get {
                return ResourceManager.GetString("TachoDriver2TimeRelatedState_Pushpin", resourceCulture);
            }
        }
        
        public static string TachoDriver2TimeRelatedStateTooltip {
            get {
                return ResourceManager.GetString("TachoDriver2TimeRelatedStateTooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver2Tooltip {
            get {
                return ResourceManager.GetString("TachoDriver2Tooltip", resourceCulture);
            }
        }
        
        public static string TachoDriver2WorkingState {
            get {
                return ResourceManager.GetString("TachoDriver2WorkingState", resourceCulture);
            }
        }
        
        public static string TachoDriver2WorkingStateTooltip {
            get {
                return ResourceManager.GetString("TachoDriver2WorkingStateTooltip", resourceCulture);
            }
        }
        
        public static string TachoEvent {
            get {
                return ResourceManager.GetString("TachoEvent", resourceCulture);
            }
        }
        
        public static string TachoForwardDirection {
            get {
                return ResourceManager.GetString("TachoForwardDirection", resourceCulture);
            }
        }
        
        public static string Tachograph {
            get {
                return ResourceManager.GetString("Tachograph", resourceCulture);
            }
        }
        
        public static string TachographTime {
            get {
                return ResourceManager.GetString("TachographTime", resourceCulture);
            }
        }
        
        public static string TachographTimeTooltip {
            get {
                return ResourceManager.GetString("TachographTimeTooltip", resourceCulture);
            }
        }
        
        public static string TachoHandling {
            get {
                return ResourceManager.GetString("TachoHandling", resourceCulture);
            }
        }
        
        public static string TachoHandlingInfo {
            get {
                return ResourceManager.GetString("TachoHandlingInfo", resourceCulture);
            }
        }
        
        public static string TachoHandlingInfoTooltip {
            get {
                return ResourceManager.GetString("TachoHandlingInfoTooltip", resourceCulture);
            }
        }
        
        public static string TachoKLineData {
            get {
                return ResourceManager.GetString("TachoKLineData", resourceCulture);
            }
        }
        
        public static string TachoMotionDetected {
            get {
                return ResourceManager.GetString("TachoMotionDetected", resourceCulture);
            }
        }
        
        public static string TachoMotionNotDetected {
            get {
                return ResourceManager.GetString("TachoMotionNotDetected", resourceCulture);
            }
        }
        
        public static string TachoNoEvent {
            get {
                return ResourceManager.GetString("TachoNoEvent", resourceCulture);
            }
        }
        
        public static string TachoNoHandling {
            get {
                return ResourceManager.GetString("TachoNoHandling", resourceCulture);
            }
        }
        
        public static string TachoNormalPerformance {
            get {
                return ResourceManager.GetString("TachoNormalPerformance", resourceCulture);
            }
        }
        
        public static string TachoNotOverspeeding {
            get {
                return ResourceManager.GetString("TachoNotOverspeeding", resourceCulture);
            }
        }
        
        public static string TachoOdometer {
            get {
                return ResourceManager.GetString("TachoOdometer", resourceCulture);
            }
        }
        
        public static string TachoOverspeed {
            get {
                return ResourceManager.GetString("TachoOverspeed", resourceCulture);
            }
        }
        
        public static string TachoOverspeeding {
            get {
                return ResourceManager.GetString("TachoOverspeeding", resourceCulture);
            }
        }
        
        public static string TachoOverspeedTooltip {
            get {
                return ResourceManager.GetString("TachoOverspeedTooltip", resourceCulture);
            }
        }
        
        public static string TachoPerformance {
            get {
                return ResourceManager.GetString("TachoPerformance", resourceCulture);
            }
        }
        
        public static string TachoPerformanceAnalysis {
            get {
                return ResourceManager.GetString("TachoPerformanceAnalysis", resourceCulture);
            }
        }
        
        public static string TachoPerformanceTooltip {
            get {
                return ResourceManager.GetString("TachoPerformanceTooltip", resourceCulture);
            }
        }
        
        public static string TachoSystemEvent {
            get {
                return ResourceManager.GetString("TachoSystemEvent", resourceCulture);
            }
        }
        
        public static string TachoSystemEventTooltip {
            get {
                return ResourceManager.GetString("TachoSystemEventTooltip", resourceCulture);
            }
        }
        
        public static string TachoTimestamp {
            get {
                return ResourceManager.GetString("TachoTimestamp", resourceCulture);
            }
        }
        
        public static string TachoVehicleMotionDetect {
            get {
                return ResourceManager.GetString("TachoVehicleMotionDetect", resourceCulture);
            }
        }
        
        public static string TachoVehicleMotionDetectTooltip {
            get {
                return ResourceManager.GetString("TachoVehicleMotionDetectTooltip", resourceCulture);
            }
        }
        
        public static string TachoVehicleSpeed {
            get {
                return ResourceManager.GetString("TachoVehicleSpeed", resourceCulture);
            }
        }
        
        public static string TachoVehicleSpeedTooltip {
            get {
                return ResourceManager.GetString("TachoVehicleSpeedTooltip", resourceCulture);
            }
        }
        
        public static string TAVL {
            get {
                return ResourceManager.GetString("TAVL", resourceCulture);
            }
        }
        
        public static string TCP {
            get {
                return ResourceManager.GetString("TCP", resourceCulture);
            }
        }
        
        public static string Jalterex {
            get {
                return ResourceManager.GetString("Jalterex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        public static System.Drawing.Icon jalterex_ico {
            get {
                object obj = ResourceManager.GetObject("jalterex_ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Jalterex_Icon {
            get {
                object obj = ResourceManager.GetObject("Jalterex Icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Jalterex_Icon2 {
            get {
                object obj = ResourceManager.GetObject("Jalterex Icon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Jalterex_Large {
            get {
                object obj = ResourceManager.GetObject("Jalterex_Large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        public static string tempshowperiod_info {
            get {
                return ResourceManager.GetString("tempshowperiod_info", resourceCulture);
            }
        }
        
        public static string TenVolts {
            get {
                return ResourceManager.GetString("TenVolts", resourceCulture);
            }
        }
        
        public static string Theme_Default {
            get {
                return ResourceManager.GetString("Theme_Default", resourceCulture);
            }
        }
        
        public static string Theme_Inverted {
            get {
                return ResourceManager.GetString("Theme_Inverted", resourceCulture);
            }
        }
        
        public static string TheMethodOrOperationIsNotImplemented {
            get {
                return ResourceManager.GetString("TheMethodOrOperationIsNotImplemented", resourceCulture);
            }
        }
        
        public static string ThirtyVolts {
            get {
                return ResourceManager.GetString("ThirtyVolts", resourceCulture);
            }
        }
        
        public static string THURSDAY_ABBR {
            get {
                return ResourceManager.GetString("THURSDAY_ABBR", resourceCulture);
            }
        }
        
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        public static string Time0_25 {
            get {
                return ResourceManager.GetString("Time0_25", resourceCulture);
            }
        }
        
        public static string Time0_5 {
            get {
                return ResourceManager.GetString("Time0_5", resourceCulture);
            }
        }
        
        public static string Time0_6 {
            get {
                return ResourceManager.GetString("Time0_6", resourceCulture);
            }
        }
        
        public static string Time0_7 {
            get {
                return ResourceManager.GetString("Time0_7", resourceCulture);
            }
        }
        
        public static string Time0_75 {
            get {
                return ResourceManager.GetString("Time0_75", resourceCulture);
            }
        }
        
        public static string Time0_8 {
            get {
                return ResourceManager.GetString("Time0_8", resourceCulture);
            }
        }
        
        public static string Time1_0 {
            get {
                return ResourceManager.GetString("Time1_0", resourceCulture);
            }
        }
        
        public static string Time1_2 {
            get {
                return ResourceManager.GetString("Time1_2", resourceCulture);
            }
        }
        
        public static string Time1_25 {
            get {
                return ResourceManager.GetString("Time1_25", resourceCulture);
            }
        }
        
        public static string Time1_4 {
            get {
                return ResourceManager.GetString("Time1_4", resourceCulture);
            }
        }
        
        public static string Time1_5 {
            get {
                return ResourceManager.GetString("Time1_5", resourceCulture);
            }
        }
        
        public static string Time1_6 {
            get {
                return ResourceManager.GetString("Time1_6", resourceCulture);
            }
        }
        
        public static string TimeAndDistanceparams2WithUnits {
            get {
                return ResourceManager.GetString("TimeAndDistanceparams2WithUnits", resourceCulture);
            }
        }
        
        public static string TimeAndDistanceParamsWithUnits {
            get {
                return ResourceManager.GetString("TimeAndDistanceParamsWithUnits", resourceCulture);
            }
        }
        
        public static string TimeIntervalCorrectionQuestion {
            get {
                return ResourceManager.GetString("TimeIntervalCorrectionQuestion", resourceCulture);
            }
        }
        
        public static string TimeIntervalCorrectionQuestionCaption {
            get {
                return ResourceManager.GetString("TimeIntervalCorrectionQuestionCaption", resourceCulture);
            }
        }
        
        public static string TimeStamp {
            get {
                return ResourceManager.GetString("TimeStamp", resourceCulture);
            }
        }
        
        public static string ToLabel {
            get {
                return ResourceManager.GetString("ToLabel", resourceCulture);
            }
        }
        
        public static string TotalActiveIdleTime {
            get {
                return ResourceManager.GetString("TotalActiveIdleTime", resourceCulture);
            }
        }
        
        public static string TotalFuelUsed {
            get {
                return ResourceManager.GetString("TotalFuelUsed", resourceCulture);
            }
        }
        
        public static string TotalVehicleDistance {
            get {
                return ResourceManager.GetString("TotalVehicleDistance", resourceCulture);
            }
        }
        
        public static string Track {
            get {
                return ResourceManager.GetString("Track", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Track2 {
            get {
                object obj = ResourceManager.GetObject("Track2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TrackColoringTitle {
            get {
                return ResourceManager.GetString("TrackColoringTitle", resourceCulture);
            }
        }
        
        public static string TrackerAllreadyStarted {
            get {
                return ResourceManager.GetString("TrackerAllreadyStarted", resourceCulture);
            }
        }
        
        public static string TrackFromTo {
            get {
                return ResourceManager.GetString("TrackFromTo", resourceCulture);
            }
        }
        
        public static string TrackGeoZoneEntryBegin {
            get {
                return ResourceManager.GetString("TrackGeoZoneEntryBegin", resourceCulture);
            }
        }
        
        public static string TrackGeoZoneEntryEnd {
            get {
                return ResourceManager.GetString("TrackGeoZoneEntryEnd", resourceCulture);
            }
        }
        
        public static string TrackGeoZoneEntryEndUnavailable {
            get {
                return ResourceManager.GetString("TrackGeoZoneEntryEndUnavailable", resourceCulture);
            }
        }
        
        public static string TrackInfoLabelTooltip {
            get {
                return ResourceManager.GetString("TrackInfoLabelTooltip", resourceCulture);
            }
        }
        
        public static string TrackLenParamsWithUnits {
            get {
                return ResourceManager.GetString("TrackLenParamsWithUnits", resourceCulture);
            }
        }
        
        public static string TrackMessageFrom {
            get {
                return ResourceManager.GetString("TrackMessageFrom", resourceCulture);
            }
        }
        
        public static string TrackSpeedFastDescription {
            get {
                return ResourceManager.GetString("TrackSpeedFastDescription", resourceCulture);
            }
        }
        
        public static string TrackSpeedFastDisplayName {
            get {
                return ResourceManager.GetString("TrackSpeedFastDisplayName", resourceCulture);
            }
        }
        
        public static string TrackSpeedNormalDescription {
            get {
                return ResourceManager.GetString("TrackSpeedNormalDescription", resourceCulture);
            }
        }
        
        public static string TrackSpeedNormalDisplayName {
            get {
                return ResourceManager.GetString("TrackSpeedNormalDisplayName", resourceCulture);
            }
        }
        
        public static string TrackSpeedSlowDescription {
            get {
                return ResourceManager.GetString("TrackSpeedSlowDescription", resourceCulture);
            }
        }
        
        public static string TrackSpeedSlowDisplayName {
            get {
                return ResourceManager.GetString("TrackSpeedSlowDisplayName", resourceCulture);
            }
        }
        
        public static string TrackSpeedVeryFastDescription {
            get {
                return ResourceManager.GetString("TrackSpeedVeryFastDescription", resourceCulture);
            }
        }
        
        public static string TrackSpeedVeryFastDisplayName {
            get {
                return ResourceManager.GetString("TrackSpeedVeryFastDisplayName", resourceCulture);
            }
        }
        
        public static string TrackSpeedVerySlowDescription {
            get {
                return ResourceManager.GetString("TrackSpeedVerySlowDescription", resourceCulture);
            }
        }
        
        public static string TrackSpeedVerySlowDisplayName {
            get {
                return ResourceManager.GetString("TrackSpeedVerySlowDisplayName", resourceCulture);
            }
        }
        
        public static string TrackTimeSpanCustom {
            get {
                return ResourceManager.GetString("TrackTimeSpanCustom", resourceCulture);
            }
        }
        
        public static string TrackUpdatedParams {
            get {
                return ResourceManager.GetString("TrackUpdatedParams", resourceCulture);
            }
        }
        
        public static string Trailer {
            get {
                return ResourceManager.GetString("Trailer", resourceCulture);
            }
        }
        
        public static string Trailer_Attach {
            get {
                return ResourceManager.GetString("Trailer_Attach", resourceCulture);
            }
        }
        
        public static string Trailer_Attach_Attached {
            get {
                return ResourceManager.GetString("Trailer_Attach_Attached", resourceCulture);
            }
        }
        
        public static string Trailer_NoTrailer {
            get {
                return ResourceManager.GetString("Trailer_NoTrailer", resourceCulture);
            }
        }
        
        public static string Trailers {
            get {
                return ResourceManager.GetString("Trailers", resourceCulture);
            }
        }
        
        public static string Trailers_Detach_Prompt {
            get {
                return ResourceManager.GetString("Trailers_Detach_Prompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap trash_delete {
            get {
                object obj = ResourceManager.GetObject("trash_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TripLabel {
            get {
                return ResourceManager.GetString("TripLabel", resourceCulture);
            }
        }
        
        public static string TripPanel {
            get {
                return ResourceManager.GetString("TripPanel", resourceCulture);
            }
        }
        
        public static string tripstop_info {
            get {
                return ResourceManager.GetString("tripstop_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap truck {
            get {
                object obj = ResourceManager.GetObject("truck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TUESDAY_ABBR {
            get {
                return ResourceManager.GetString("TUESDAY_ABBR", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string UDP {
            get {
                return ResourceManager.GetString("UDP", resourceCulture);
            }
        }
        
        public static string UnableCalculateRoute {
            get {
                return ResourceManager.GetString("UnableCalculateRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheck {
            get {
                object obj = ResourceManager.GetObject("uncheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap uncheck_16 {
            get {
                object obj = ResourceManager.GetObject("uncheck_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap UncheckMark {
            get {
                object obj = ResourceManager.GetObject("UncheckMark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UnhideAllButtonCaption {
            get {
                return ResourceManager.GetString("UnhideAllButtonCaption", resourceCulture);
            }
        }
        
        public static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap upArrow {
            get {
                object obj = ResourceManager.GetObject("upArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string UpdateObjList {
            get {
                return ResourceManager.GetString("UpdateObjList", resourceCulture);
            }
        }
        
        public static string UpdateRFID {
            get {
                return ResourceManager.GetString("UpdateRFID", resourceCulture);
            }
        }
        
        public static string Uploading {
            get {
                return ResourceManager.GetString("Uploading", resourceCulture);
            }
        }
        
        public static string usemaxstoptime_info {
            get {
                return ResourceManager.GetString("usemaxstoptime_info", resourceCulture);
            }
        }
        
        public static string useminstoptime_info {
            get {
                return ResourceManager.GetString("useminstoptime_info", resourceCulture);
            }
        }
        
        public static string UserGroupingForm_Users {
            get {
                return ResourceManager.GetString("UserGroupingForm_Users", resourceCulture);
            }
        }
        
        public static string UserNamePasswordCantBeSame {
            get {
                return ResourceManager.GetString("UserNamePasswordCantBeSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap users {
            get {
                object obj = ResourceManager.GetObject("users", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap users2 {
            get {
                object obj = ResourceManager.GetObject("users2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string UsersTitle {
            get {
                return ResourceManager.GetString("UsersTitle", resourceCulture);
            }
        }
        
        public static string ValdiateLoginInvalid {
            get {
                return ResourceManager.GetString("ValdiateLoginInvalid", resourceCulture);
            }
        }
        
        public static string ValidateAddressBlank {
            get {
                return ResourceManager.GetString("ValidateAddressBlank", resourceCulture);
            }
        }
        
        public static string ValidateAddressInvalidFormat {
            get {
                return ResourceManager.GetString("ValidateAddressInvalidFormat", resourceCulture);
            }
        }
        
        public static string ValidateApnInvalid {
            get {
                return ResourceManager.GetString("ValidateApnInvalid", resourceCulture);
            }
        }
        
        public static string ValidateDataOrderValueInvalid {
            get {
                return ResourceManager.GetString("ValidateDataOrderValueInvalid", resourceCulture);
            }
        }
        
        public static string ValidateDoResetModuleInvalid {
            get {
                return ResourceManager.GetString("ValidateDoResetModuleInvalid", resourceCulture);
            }
        }
        
        public static string ValidateExecBlank {
            get {
                return ResourceManager.GetString("ValidateExecBlank", resourceCulture);
            }
        }
        
        public static string ValidateIButtonInvalid {
            get {
                return ResourceManager.GetString("ValidateIButtonInvalid", resourceCulture);
            }
        }
        
        public static string ValidateIButtonWrongLength {
            get {
                return ResourceManager.GetString("ValidateIButtonWrongLength", resourceCulture);
            }
        }
        
        public static string ValidateIpInvalid {
            get {
                return ResourceManager.GetString("ValidateIpInvalid", resourceCulture);
            }
        }
        
        public static string ValidateOperatorBlank {
            get {
                return ResourceManager.GetString("ValidateOperatorBlank", resourceCulture);
            }
        }
        
        public static string ValidateOperatorInvalid {
            get {
                return ResourceManager.GetString("ValidateOperatorInvalid", resourceCulture);
            }
        }
        
        public static string ValidateOperatorTooLong {
            get {
                return ResourceManager.GetString("ValidateOperatorTooLong", resourceCulture);
            }
        }
        
        public static string ValidateOperatorTooShort {
            get {
                return ResourceManager.GetString("ValidateOperatorTooShort", resourceCulture);
            }
        }
        
        public static string ValidatePasswordInvalid {
            get {
                return ResourceManager.GetString("ValidatePasswordInvalid", resourceCulture);
            }
        }
        
        public static string ValidatePortInvalid {
            get {
                return ResourceManager.GetString("ValidatePortInvalid", resourceCulture);
            }
        }
        
        public static string ValidateProfileInvalid {
            get {
                return ResourceManager.GetString("ValidateProfileInvalid", resourceCulture);
            }
        }
        
        public static string ValidatorName {
            get {
                return ResourceManager.GetString("ValidatorName", resourceCulture);
            }
        }
        
        public static string ValidSettingsToImportNotFound {
            get {
                return ResourceManager.GetString("ValidSettingsToImportNotFound", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string ValueExceedCanTypeLimits {
            get {
                return ResourceManager.GetString("ValueExceedCanTypeLimits", resourceCulture);
            }
        }
        
        public static string VehicleDataSettings {
            get {
                return ResourceManager.GetString("VehicleDataSettings", resourceCulture);
            }
        }
        
        public static string VehicleDataSource {
            get {
                return ResourceManager.GetString("VehicleDataSource", resourceCulture);
            }
        }
        
        public static string VehicleParams {
            get {
                return ResourceManager.GetString("VehicleParams", resourceCulture);
            }
        }
        
        public static string VersionParams {
            get {
                return ResourceManager.GetString("VersionParams", resourceCulture);
            }
        }
        
        public static string Warning_CANDistanceDisabledManually {
            get {
                return ResourceManager.GetString("Warning_CANDistanceDisabledManually", resourceCulture);
            }
        }
        
        public static string Warning_CANDistanceManuallyIncreased {
            get {
                return ResourceManager.GetString("Warning_CANDistanceManuallyIncreased", resourceCulture);
            }
        }
        
        public static string Warning_EngineWorkTime {
            get {
                return ResourceManager.GetString("Warning_EngineWorkTime", resourceCulture);
            }
        }
        
        public static string Warning_Event {
            get {
                return ResourceManager.GetString("Warning_Event", resourceCulture);
            }
        }
        
        public static string Warning_Filling {
            get {
                return ResourceManager.GetString("Warning_Filling", resourceCulture);
            }
        }
        
        public static string Warning_MaintenanceService {
            get {
                return ResourceManager.GetString("Warning_MaintenanceService", resourceCulture);
            }
        }
        
        public static string Warning_NoDataTimeout {
            get {
                return ResourceManager.GetString("Warning_NoDataTimeout", resourceCulture);
            }
        }
        
        public static string Warning_NoGPSInfo {
            get {
                return ResourceManager.GetString("Warning_NoGPSInfo", resourceCulture);
            }
        }
        
        public static string Warning_PouringOff {
            get {
                return ResourceManager.GetString("Warning_PouringOff", resourceCulture);
            }
        }
        
        public static string WarningBalloonTitleNewWarnings {
            get {
                return ResourceManager.GetString("WarningBalloonTitleNewWarnings", resourceCulture);
            }
        }
        
        public static string WarningConfigurationNotificationRequired {
            get {
                return ResourceManager.GetString("WarningConfigurationNotificationRequired", resourceCulture);
            }
        }
        
        public static string WarningConfirmationResult {
            get {
                return ResourceManager.GetString("WarningConfirmationResult", resourceCulture);
            }
        }
        
        public static string WarningRecipientClient {
            get {
                return ResourceManager.GetString("WarningRecipientClient", resourceCulture);
            }
        }
        
        public static string WarningType__1 {
            get {
                return ResourceManager.GetString("WarningType__1", resourceCulture);
            }
        }
    }
}
