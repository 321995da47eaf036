namespace tavl.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Receiving.
        /// </summary>
        public static string Receiving {
            get {
                return ResourceManager.GetString("Receiving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recipient.
        /// </summary>
        public static string Recipient {
            get {
                return ResourceManager.GetString("Recipient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        public static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto refresh timeout.
        /// </summary>
        public static string RecordRefreshTimeoutLabel {
            get {
                return ResourceManager.GetString("RecordRefreshTimeoutLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Records.
        /// </summary>
        public static string RecordsLabel {
            get {
                return ResourceManager.GetString("RecordsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose menu item in object information to read data from object.
        /// </summary>
        public static string RecvAvailableCmdObj {
            get {
                return ResourceManager.GetString("RecvAvailableCmdObj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive data for {0}.
        /// </summary>
        public static string RecvDataFor {
            get {
                return ResourceManager.GetString("RecvDataFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive data for all unit ID&apos;s of the selected object.
        /// </summary>
        public static string RecvDataForAll {
            get {
                return ResourceManager.GetString("RecvDataForAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First, receive data from RF!.
        /// </summary>
        public static string RecvDataFromRF {
            get {
                return ResourceManager.GetString("RecvDataFromRF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receiving data is in progress.
        /// </summary>
        public static string RecvDataInProgress {
            get {
                return ResourceManager.GetString("RecvDataInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receiving data, please wait!.
        /// </summary>
        public static string RecvDataPlsWait {
            get {
                return ResourceManager.GetString("RecvDataPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receiving data in progress.
        /// </summary>
        public static string RecvDataProgress {
            get {
                return ResourceManager.GetString("RecvDataProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap refresh2 {
            get {
                object obj = ResourceManager.GetObject("refresh2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request Interval.
        /// </summary>
        public static string RefreshInterval {
            get {
                return ResourceManager.GetString("RefreshInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Region.
        /// </summary>
        public static string Region1 {
            get {
                return ResourceManager.GetString("Region1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regional Area.
        /// </summary>
        public static string Region2 {
            get {
                return ResourceManager.GetString("Region2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Province.
        /// </summary>
        public static string Region3 {
            get {
                return ResourceManager.GetString("Region3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Driver.
        /// </summary>
        public static string RemoveDriver {
            get {
                return ResourceManager.GetString("RemoveDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering graphs, please wait!.
        /// </summary>
        public static string RenderingGraphicPlsWait {
            get {
                return ResourceManager.GetString("RenderingGraphicPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering objects, please wait!.
        /// </summary>
        public static string RenderingObjsPlsWait {
            get {
                return ResourceManager.GetString("RenderingObjsPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rendering zones, please wait!.
        /// </summary>
        public static string RenderingZonesPlsWait {
            get {
                return ResourceManager.GetString("RenderingZonesPlsWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Report {
            get {
                object obj = ResourceManager.GetObject("Report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance, speed report elements.
        /// </summary>
        public static string ReportPage_DISTANCE_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_DISTANCE_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fuel report elements.
        /// </summary>
        public static string ReportPage_FUEL_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_FUEL_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other report elements.
        /// </summary>
        public static string ReportPage_OTHER_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_OTHER_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Route report elements.
        /// </summary>
        public static string ReportPage_ROUTE_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_ROUTE_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tachograph report elements.
        /// </summary>
        public static string ReportPage_TACHOGRAPH_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_TACHOGRAPH_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trip, stop report elements.
        /// </summary>
        public static string ReportPage_TRIPSTOPS_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_TRIPSTOPS_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Worktime report elements.
        /// </summary>
        public static string ReportPage_WORKTIME_PageGroup {
            get {
                return ResourceManager.GetString("ReportPage_WORKTIME_PageGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ReportSmall {
            get {
                object obj = ResourceManager.GetObject("ReportSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request.
        /// </summary>
        public static string Request {
            get {
                return ResourceManager.GetString("Request", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending commands to {0} is forbidden.
        /// </summary>
        public static string RequestedFeatureDisabled {
            get {
                return ResourceManager.GetString("RequestedFeatureDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request failed.
        /// </summary>
        public static string RequestFailed {
            get {
                return ResourceManager.GetString("RequestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request failed.
        /// </summary>
        public static string RequestFailed2 {
            get {
                return ResourceManager.GetString("RequestFailed2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requests.
        /// </summary>
        public static string Requests {
            get {
                return ResourceManager.GetString("Requests", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request was successful, but some additional information was not sent to all objects.
        /// </summary>
        public static string RequestSuccess {
            get {
                return ResourceManager.GetString("RequestSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment must be have value!.
        /// </summary>
        public static string RequiredCommentValidationMessage {
            get {
                return ResourceManager.GetString("RequiredCommentValidationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset layout for all tree lists.
        /// </summary>
        public static string reset_all_to_default {
            get {
                return ResourceManager.GetString("reset_all_to_default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset layout for current tree list.
        /// </summary>
        public static string reset_to_default {
            get {
                return ResourceManager.GetString("reset_to_default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ResetFilter {
            get {
                object obj = ResourceManager.GetObject("ResetFilter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application will be restarted.
        /// </summary>
        public static string RestartAppMsg {
            get {
                return ResourceManager.GetString("RestartAppMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart application.
        /// </summary>
        public static string RestartAppTitle {
            get {
                return ResourceManager.GetString("RestartAppTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results.
        /// </summary>
        public static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrieving vehicle current settings..
        /// </summary>
        public static string RetrievingSettings {
            get {
                return ResourceManager.GetString("RetrievingSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        public static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse geocoding is frocably blocked for subuser because subuser can&apos;t have google license!.
        /// </summary>
        public static string ReversGeocoding {
            get {
                return ResourceManager.GetString("ReversGeocoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rewind.
        /// </summary>
        public static string Rewind {
            get {
                return ResourceManager.GetString("Rewind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID.
        /// </summary>
        public static string RFID {
            get {
                return ResourceManager.GetString("RFID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFID from parameters.
        /// </summary>
        public static string RFIDFromParams {
            get {
                return ResourceManager.GetString("RFIDFromParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string RFIDNumValue {
            get {
                return ResourceManager.GetString("RFIDNumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string RfidValueFormat {
            get {
                return ResourceManager.GetString("RfidValueFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse geocoding info.
        /// </summary>
        public static string rgeoinfo_info {
            get {
                return ResourceManager.GetString("rgeoinfo_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ringtone.
        /// </summary>
        public static string ringtone {
            get {
                return ResourceManager.GetString("ringtone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Road.
        /// </summary>
        public static string Road1 {
            get {
                return ResourceManager.GetString("Road1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regional Road.
        /// </summary>
        public static string Road2 {
            get {
                return ResourceManager.GetString("Road2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Highway.
        /// </summary>
        public static string Road3 {
            get {
                return ResourceManager.GetString("Road3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Road32 {
            get {
                object obj = ResourceManager.GetObject("Road32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Traffic.
        /// </summary>
        public static string roadTrafficText {
            get {
                return ResourceManager.GetString("roadTrafficText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show traffic for map only on latest point time!.
        /// </summary>
        public static string roadTrafficTooltip {
            get {
                return ResourceManager.GetString("roadTrafficTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User is disabled!.
        /// </summary>
        public static string RoleDisabledUser {
            get {
                return ResourceManager.GetString("RoleDisabledUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced user.
        /// </summary>
        public static string RolePowerUser {
            get {
                return ResourceManager.GetString("RolePowerUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administrator.
        /// </summary>
        public static string RoleSysAdmin {
            get {
                return ResourceManager.GetString("RoleSysAdmin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        public static string RoleUser {
            get {
                return ResourceManager.GetString("RoleUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Routes.
        /// </summary>
        public static string RouteControlTitle {
            get {
                return ResourceManager.GetString("RouteControlTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place or double-click at the map location for creating route stop.
        /// </summary>
        public static string RoutesPlaceSelecteObjectPrompt {
            get {
                return ResourceManager.GetString("RoutesPlaceSelecteObjectPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add route stop.
        /// </summary>
        public static string RouteStopControlAddRouteStop {
            get {
                return ResourceManager.GetString("RouteStopControlAddRouteStop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create geo tunnel.
        /// </summary>
        public static string RouteStopControlCreateGeotunnel {
            get {
                return ResourceManager.GetString("RouteStopControlCreateGeotunnel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search route.
        /// </summary>
        public static string RouteStopControlSearchForRoute {
            get {
                return ResourceManager.GetString("RouteStopControlSearchForRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Route stop coordinates have not been set. Please set them by selecting map location and double-clicking on selected location..
        /// </summary>
        public static string RouteStopCoordinatesNotSet {
            get {
                return ResourceManager.GetString("RouteStopCoordinatesNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Route stop latitude is out of valid range of -90 to 90 degrees..
        /// </summary>
        public static string RouteStopLatitudeOutOfRange {
            get {
                return ResourceManager.GetString("RouteStopLatitudeOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Route stop longitude is out of valid range of -180 to 180 degrees..
        /// </summary>
        public static string RouteStopLongitudeOutOfRange {
            get {
                return ResourceManager.GetString("RouteStopLongitudeOutOfRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device (TAT400).
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_0 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Google.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_1 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tavl.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_2 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unavailable for further processing.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_3 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Should be pushed into the LQS.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_4 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_5 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Global nominatim.
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_6 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string naming a regional geocoding source (Croatia).
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_7 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string naming a regional geocoding source (Serbia).
        /// </summary>
        public static string RP_GL_RGEOINFOSOURCE_8 {
            get {
                return ResourceManager.GetString("RP_GL_RGEOINFOSOURCE_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RPM Records.
        /// </summary>
        public static string RpmRecords {
            get {
                return ResourceManager.GetString("RpmRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RS485.
        /// </summary>
        public static string RS485 {
            get {
                return ResourceManager.GetString("RS485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is old LLS protocol and it is not advised to be used during the normal workflow. Old LLS protocol is also not compatible with new devices..
        /// </summary>
        public static string RS485LlsModeCompatibilityWarning {
            get {
                return ResourceManager.GetString("RS485LlsModeCompatibilityWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap satelite {
            get {
                object obj = ResourceManager.GetObject("satelite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Satellites.
        /// </summary>
        public static string Satellites {
            get {
                return ResourceManager.GetString("Satellites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sat..
        /// </summary>
        public static string SATURDAY_ABBR {
            get {
                return ResourceManager.GetString("SATURDAY_ABBR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap save1 {
            get {
                object obj = ResourceManager.GetObject("save1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as new configuration?.
        /// </summary>
        public static string SaveAsNewConfigQ {
            get {
                return ResourceManager.GetString("SaveAsNewConfigQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save data to CSV for {0}.
        /// </summary>
        public static string SaveCSVForObj {
            get {
                return ResourceManager.GetString("SaveCSVForObj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Data.
        /// </summary>
        public static string SaveData {
            get {
                return ResourceManager.GetString("SaveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save configured values.
        /// </summary>
        public static string SaveDataToolTip {
            get {
                return ResourceManager.GetString("SaveDataToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Data.
        /// </summary>
        public static string SaveDriver {
            get {
                return ResourceManager.GetString("SaveDriver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save driver logbook data to XML file.
        /// </summary>
        public static string SaveDriverLogbookToXMLFileName {
            get {
                return ResourceManager.GetString("SaveDriverLogbookToXMLFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap saveGeoRule {
            get {
                object obj = ResourceManager.GetObject("saveGeoRule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save as KML file.
        /// </summary>
        public static string SaveKMLFile {
            get {
                return ResourceManager.GetString("SaveKMLFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save my place.
        /// </summary>
        public static string SaveMyPlaceTitle {
            get {
                return ResourceManager.GetString("SaveMyPlaceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Point of Interest.
        /// </summary>
        public static string SavePointOfInterest {
            get {
                return ResourceManager.GetString("SavePointOfInterest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save point of interest.
        /// </summary>
        public static string savePointOfInterestText {
            get {
                return ResourceManager.GetString("savePointOfInterestText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save RFID.
        /// </summary>
        public static string SaveRFID {
            get {
                return ResourceManager.GetString("SaveRFID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save row.
        /// </summary>
        public static string SaveRow {
            get {
                return ResourceManager.GetString("SaveRow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save current row.
        /// </summary>
        public static string SaveSelectedRowToolTip {
            get {
                return ResourceManager.GetString("SaveSelectedRowToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save User.
        /// </summary>
        public static string SaveUser {
            get {
                return ResourceManager.GetString("SaveUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Values?.
        /// </summary>
        public static string SaveValuesQ {
            get {
                return ResourceManager.GetString("SaveValuesQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saving route information to database, please wait!.
        /// </summary>
        public static string SavingRoute {
            get {
                return ResourceManager.GetString("SavingRoute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scenarios.
        /// </summary>
        public static string Scenarios {
            get {
                return ResourceManager.GetString("Scenarios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheduling update.
        /// </summary>
        public static string SchedulingUpdate {
            get {
                return ResourceManager.GetString("SchedulingUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap Search_icon {
            get {
                object obj = ResourceManager.GetObject("Search-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SearchAdvanced {
            get {
                object obj = ResourceManager.GetObject("SearchAdvanced", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        public static string SearchCleareButtonTitle {
            get {
                return ResourceManager.GetString("SearchCleareButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Find.
        /// </summary>
        public static string SearchFindButtonCaption {
            get {
                return ResourceManager.GetString("SearchFindButtonCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Find.
        /// </summary>
        public static string SearchFindButtonTitle {
            get {
                return ResourceManager.GetString("SearchFindButtonTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching.
        /// </summary>
        public static string Searching {
            get {
                return ResourceManager.GetString("Searching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for the following address.
        /// </summary>
        public static string SearchingAddressOperationDescription {
            get {
                return ResourceManager.GetString("SearchingAddressOperationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for address.
        /// </summary>
        public static string SearchingAddressOperationTitle {
            get {
                return ResourceManager.GetString("SearchingAddressOperationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for unknown location, please wait..
        /// </summary>
        public static string SearchingAddressUnknownLocation {
            get {
                return ResourceManager.GetString("SearchingAddressUnknownLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for ....
        /// </summary>
        public static string SearchingFor {
            get {
                return ResourceManager.GetString("SearchingFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for the following route.
        /// </summary>
        public static string SearchingRouteOperationDescription {
            get {
                return ResourceManager.GetString("SearchingRouteOperationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching for route.
        /// </summary>
        public static string SearchingRouteOperationTitle {
            get {
                return ResourceManager.GetString("SearchingRouteOperationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searching route too long.
        /// </summary>
        public static string SearchingRouteTooLong {
            get {
                return ResourceManager.GetString("SearchingRouteTooLong", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection restored.
        /// </summary>
        public static string SelChanged {
            get {
                return ResourceManager.GetString("SelChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap select {
            get {
                object obj = ResourceManager.GetObject("select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select driver from list!.
        /// </summary>
        public static string SelectDriverPleaseMsgBox {
            get {
                return ResourceManager.GetString("SelectDriverPleaseMsgBox", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command to {0}.
        /// </summary>
        public static string SelectedObjCmd {
            get {
                return ResourceManager.GetString("SelectedObjCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected object: {0}.
        /// </summary>
        public static string SelectedObject {
            get {
                return ResourceManager.GetString("SelectedObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message to {0}.
        /// </summary>
        public static string SelectedObjText {
            get {
                return ResourceManager.GetString("SelectedObjText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select object command to send.
        /// </summary>
        public static string SelectObjectCommandToSend {
            get {
                return ResourceManager.GetString("SelectObjectCommandToSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select an object.
        /// </summary>
        public static string SelectObjPls {
            get {
                return ResourceManager.GetString("SelectObjPls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select sound file.
        /// </summary>
        public static string SelectSoundFile {
            get {
                return ResourceManager.GetString("SelectSoundFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send To Server with Alarm.
        /// </summary>
        public static string SendAlarmHelp {
            get {
                return ResourceManager.GetString("SendAlarmHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The unit will send data to the server immediately after the end of the current Min Period of the selected profile, if data for encoding is available, regardless of whether it is inside GPS mask or not. After GPS fix is lost, the unit will continue to send data with an Alarm flag set on.
        ///
        ///By Clicking &apos;Send&apos; you will trigger the following command: &lt;b&gt;{0}&lt;/b&gt;.
        ///.
        /// </summary>
        public static string SendAlarmHelpDescription {
            get {
                return ResourceManager.GetString("SendAlarmHelpDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Command.
        /// </summary>
        public static string SendCommand {
            get {
                return ResourceManager.GetString("SendCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string SendCommand_ResHeader_Message {
            get {
                return ResourceManager.GetString("SendCommand_ResHeader_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object.
        /// </summary>
        public static string SendCommand_ResHeader_Object {
            get {
                return ResourceManager.GetString("SendCommand_ResHeader_Object", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send command.
        /// </summary>
        public static string SendCommandDialogCaption {
            get {
                return ResourceManager.GetString("SendCommandDialogCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sender.
        /// </summary>
        public static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Garmin destinations.
        /// </summary>
        public static string SendGarminMessageConfirmMessageCaption {
            get {
                return ResourceManager.GetString("SendGarminMessageConfirmMessageCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send destination list to selected object{0}.
        /// </summary>
        public static string SendGarminMessageConfirmMessageFormat {
            get {
                return ResourceManager.GetString("SendGarminMessageConfirmMessageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message successfully sent.
        /// </summary>
        public static string SendGarminMessageSuccessMessage {
            get {
                return ResourceManager.GetString("SendGarminMessageSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending data successfully completed.
        /// </summary>
        public static string SendingDataCompletedText {
            get {
                return ResourceManager.GetString("SendingDataCompletedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sending data, please wait!.
        /// </summary>
        public static string SendingDataText {
            get {
                return ResourceManager.GetString("SendingDataText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired.
        /// </summary>
        public static string SendingExpiredOROutOfSms {
            get {
                return ResourceManager.GetString("SendingExpiredOROutOfSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expired.
        /// </summary>
        public static string SendingExpiredOutOfSms {
            get {
                return ResourceManager.GetString("SendingExpiredOutOfSms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination list succesfully send..
        /// </summary>
        public static string SendingGarminDestinationsListSuccess {
            get {
                return ResourceManager.GetString("SendingGarminDestinationsListSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ETA succesfully send..
        /// </summary>
        public static string SendingGarminEtaSuccess {
            get {
                return ResourceManager.GetString("SendingGarminEtaSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SendMail {
            get {
                object obj = ResourceManager.GetObject("SendMail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send message.
        /// </summary>
        public static string SendMessageTitle {
            get {
                return ResourceManager.GetString("SendMessageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only GPRS.
        /// </summary>
        public static string SendMethod_GPRS {
            get {
                return ResourceManager.GetString("SendMethod_GPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferably GPRS.
        /// </summary>
        public static string SendMethod_GPRSorSMS {
            get {
                return ResourceManager.GetString("SendMethod_GPRSorSMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only SMS.
        /// </summary>
        public static string SendMethod_SMS {
            get {
                return ResourceManager.GetString("SendMethod_SMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send parameters.
        /// </summary>
        public static string SendParamsLabel {
            get {
                return ResourceManager.GetString("SendParamsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send period.
        /// </summary>
        public static string SendPeriodLabel {
            get {
                return ResourceManager.GetString("SendPeriodLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Request?.
        /// </summary>
        public static string SendRequestQ {
            get {
                return ResourceManager.GetString("SendRequestQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send request to selected objects?.
        /// </summary>
        public static string SendRequestToObjectsQ {
            get {
                return ResourceManager.GetString("SendRequestToObjectsQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When reaching high temperature parameter value.
        /// </summary>
        public static string SendToServer_OnHigh {
            get {
                return ResourceManager.GetString("SendToServer_OnHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When reaching low temperature parameter value.
        /// </summary>
        public static string SendToServer_OnLow {
            get {
                return ResourceManager.GetString("SendToServer_OnLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panic button activation message type.
        /// </summary>
        public static string SendToServer_OnPanic {
            get {
                return ResourceManager.GetString("SendToServer_OnPanic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sensor.
        /// </summary>
        public static string SensorName {
            get {
                return ResourceManager.GetString("SensorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Separate worktime is based on per day per driver worktime distribution and an aggregation of separate driver worktime results to an object total worktime. For driver worktime calculation, driver card or iButton RFID only shall be counted, but RFID or driver ID numbers that are not present in a driver list shall not be included..
        /// </summary>
        public static string separateworktime_info {
            get {
                return ResourceManager.GetString("separateworktime_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server error! Details:.
        /// </summary>
        public static string ServerError {
            get {
                return ResourceManager.GetString("ServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server has problems. Please set valid request parameters!.
        /// </summary>
        public static string ServerErrorParams {
            get {
                return ResourceManager.GetString("ServerErrorParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string ServiceStatusCommentColumnHeaderText {
            get {
                return ResourceManager.GetString("ServiceStatusCommentColumnHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string ServiceStatusTypeColumnHeaderText {
            get {
                return ResourceManager.GetString("ServiceStatusTypeColumnHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap settings16x16 {
            get {
                object obj = ResourceManager.GetObject("settings16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settlement.
        /// </summary>
        public static string Settlement {
            get {
                return ResourceManager.GetString("Settlement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show current point information.
        /// </summary>
        public static string ShowCurrentPointInfo {
            get {
                return ResourceManager.GetString("ShowCurrentPointInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        public static string showCurrentPointInformationText {
            get {
                return ResourceManager.GetString("showCurrentPointInformationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show doors.
        /// </summary>
        public static string showdoors_info {
            get {
                return ResourceManager.GetString("showdoors_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show last stop.
        /// </summary>
        public static string showlaststop_info {
            get {
                return ResourceManager.GetString("showlaststop_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Static IP.
        /// </summary>
        public static string ShowLog {
            get {
                return ResourceManager.GetString("ShowLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show active.
        /// </summary>
        public static string showonlyactive_info {
            get {
                return ResourceManager.GetString("showonlyactive_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show on Map.
        /// </summary>
        public static string ShowOnMapToolStripButtonText {
            get {
                return ResourceManager.GetString("ShowOnMapToolStripButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show temperature errors.
        /// </summary>
        public static string showtemperr_info {
            get {
                return ResourceManager.GetString("showtemperr_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SIM GPRS mask.
        /// </summary>
        public static string SIMGPRS {
            get {
                return ResourceManager.GetString("SIMGPRS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Simple.
        /// </summary>
        public static string Simple {
            get {
                return ResourceManager.GetString("Simple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting separator value must be in 251 to 255 range.
        ///Last separator value must be in 252 to 256 range.
        ///Single value form can be 252, 253, 254, 255 or 256..
        /// </summary>
        public static string SiteCodeNumValues {
            get {
                return ResourceManager.GetString("SiteCodeNumValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap slim_colbar {
            get {
                object obj = ResourceManager.GetObject("slim_colbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Small town.
        /// </summary>
        public static string SmallTown {
            get {
                return ResourceManager.GetString("SmallTown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS.
        /// </summary>
        public static string Sms {
            get {
                return ResourceManager.GetString("Sms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send SMS to {0} failed. Error: {1}.
        /// </summary>
        public static string SMS2DriverResult_0 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send SMS to {0} successfully sent.
        /// </summary>
        public static string SMS2DriverResult_1 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Some drivers were not selected.
        /// </summary>
        public static string SMS2DriverResult_2 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver does not have phone number.
        /// </summary>
        public static string SMS2DriverResult_3 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS service disabled by administrator.
        /// </summary>
        public static string SMS2DriverResult_5 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are out of temporary message credits. Global balance is {0}.
        /// </summary>
        public static string SMS2DriverResult_6 {
            get {
                return ResourceManager.GetString("SMS2DriverResult_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error{0}: {1}.
        /// </summary>
        public static string SMS2DriverResult_UnknownError {
            get {
                return ResourceManager.GetString("SMS2DriverResult_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to send SMS: {0} to {1}.
        /// </summary>
        public static string SMS2DriversConfirmMsg {
            get {
                return ResourceManager.GetString("SMS2DriversConfirmMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string SMS2DriverTo {
            get {
                return ResourceManager.GetString("SMS2DriverTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone numbers.
        /// </summary>
        public static string SmsConfig_PhoneNumbers {
            get {
                return ResourceManager.GetString("SmsConfig_PhoneNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Each phone number should be on separate row. 
        ///--------------------------------
        ///Use following format for defining phone number:
        /// [SMSType] [Phone number] [Description]
        ///Example for one event:
        /// 1 15550100000 Event
        /// 
        /// [SMSTemplateNumber][SMSType][Phone number][Description]
        /// 
        /// I. Record events
        ///SMS Template number:
        /// 1  – Panic Button
        /// 2  - Low Power
        /// 3  - Low Power Restore
        /// 4  - Power Off
        /// 5  - Power On
        /// 6  – Trip over
        /// 7  - Key Ignition On
        /// 8  – Log On
        /// 9  – Log Off
        /// 10 – System Report
        /// 11 – Std. Alarm: Forceful acceleration
        /// 12 – Std. Alarm: Forceful braking
        /// 13 – Std. Alarm: Forceful turn
        /// 14 – Temp1 High
        /// 15 – Temp1 Low
        /// 16 – Temp2 High
        /// 17 – Temp2 Low
        /// 18 – Temp3 High
        /// 19 – Temp3 Low
        /// 20 – Temp4 High
        /// 21 – Temp4 Low
        /// 22 – Door Unlock (static movement)
        /// 23 – Door Unlock (dynamic movement)
        /// 24 – Temp1 High end
        /// 25 – Temp1 Low end
        /// 26 – Temp2 High end
        /// 27 – Temp2 Low end
        /// 28 – Temp3 High end
        /// 29 – Temp3 Low end
        /// 30 – Temp4 High end
        /// 31 – Temp4 Low end
        /// 32 – Door lock (static)
        /// 33 – Door lock (dynamic)
        /// 34 – GSM module jamming
        /// 35 – GSM module jamming restored
        /// 36 – Startup baseline SMS
        /// 37 – Intro telephony SMS
        /// 38 – Answer to widget requests
        /// 39 – Backup SMS
        /// 40 – Max drive exceeded
        /// 41 – Daily driving exceeded
        /// 42 – Driving without interruption
        /// 43 – Antenna disconnect
        /// 44 – Antenna reconnect
        /// 45 – Error PTi
        /// 46 – Remote Control Wireless Input State
        /// 47 – Low Charge
        /// 48 – Low Charge Restore
        /// 49 – Cable Cut
        /// 50 – Cable Cut Restore
        /// 51 – Magnetic Contact Open
        /// 52 – Magnetic Contact Closed
        /// 53 – Harsh Acceleration
        /// 54 – Harsh Acceleration End
        /// 55 – Harsh Deceleration
        /// 56 – Harsh Deceleration End
        /// 57 – Harsh Turn
        /// 58 – Harsh Turn End
        /// 59 – Digital Input 1 On
        /// 60 – Digital Input 1 Off
        /// 61 – Digital Input 2 On
        /// 62 – Digital Input 2 Off
        /// 63 – Digital Input 3 On
        /// 64 – Digital Input 3 Off
        /// 65 – Digital Input 4 On
        /// 66 – Digital Input 4 Off
        /// 67 – Digital Output 1 Off
        /// 68 – Digital Output 1 On
        /// 69 – Digital Output 2 Off
        /// 70 – Digital Output 2 On
        /// 71 – Trip over accepted
        /// 72 – Trip over rejected
        /// 73 – Advanced POI (Point of Intere [rest of string was truncated]&quot;;.
        /// </summary>
        public static string SMSEventNumbers {
            get {
                return ResourceManager.GetString("SMSEventNumbers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMS Events.
        /// </summary>
        public static string SmsEvents {
            get {
                return ResourceManager.GetString("SmsEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sms:.
        /// </summary>
        public static string SMSLabel {
            get {
                return ResourceManager.GetString("SMSLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send limit reached.
        /// </summary>
        public static string SmsLimitReached {
            get {
                return ResourceManager.GetString("SmsLimitReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap SMSMail {
            get {
                object obj = ResourceManager.GetObject("SMSMail", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Command not supported by message perform.
        /// </summary>
        public static string SmsResult_CmdNotSupported {
            get {
                return ResourceManager.GetString("SmsResult_CmdNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database error.
        /// </summary>
        public static string SmsResult_DbError {
            get {
                return ResourceManager.GetString("SmsResult_DbError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error in a message.
        /// </summary>
        public static string SmsResult_GeneralError {
            get {
                return ResourceManager.GetString("SmsResult_GeneralError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resource not found.
        /// </summary>
        public static string SmsResult_ResNotFound {
            get {
                return ResourceManager.GetString("SmsResult_ResNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server error.
        /// </summary>
        public static string SmsResult_ServerError {
            get {
                return ResourceManager.GetString("SmsResult_ServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string SmsResult_Success {
            get {
                return ResourceManager.GetString("SmsResult_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown error:{0}.
        /// </summary>
        public static string SmsResult_UnknownError {
            get {
                return ResourceManager.GetString("SmsResult_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send SMS disabled. Contact administrator for more information!.
        /// </summary>
        public static string SmsSendingDisabled {
            get {
                return ResourceManager.GetString("SmsSendingDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send sms expired. Contact administrator for more information!.
        /// </summary>
        public static string SmsSendingExpired {
            get {
                return ResourceManager.GetString("SmsSendingExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string SMSTemplateDescription {
            get {
                return ResourceManager.GetString("SMSTemplateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string SMSTemplateName {
            get {
                return ResourceManager.GetString("SMSTemplateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message text.
        /// </summary>
        public static string SMSTemplateText {
            get {
                return ResourceManager.GetString("SMSTemplateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Space.
        /// </summary>
        public static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        public static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed from {0} to {1}:.
        /// </summary>
        public static string SpeedDateFromTo {
            get {
                return ResourceManager.GetString("SpeedDateFromTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ==0km/h.
        /// </summary>
        public static string SpeedEqualTo0 {
            get {
                return ResourceManager.GetString("SpeedEqualTo0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to (0#km/h).
        /// </summary>
        public static string SpeedKmHFormat {
            get {
                return ResourceManager.GetString("SpeedKmHFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;10km/h.
        /// </summary>
        public static string SpeedLessThan10 {
            get {
                return ResourceManager.GetString("SpeedLessThan10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;15km/h.
        /// </summary>
        public static string SpeedLessThan15 {
            get {
                return ResourceManager.GetString("SpeedLessThan15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;5km/h.
        /// </summary>
        public static string SpeedLessThan5 {
            get {
                return ResourceManager.GetString("SpeedLessThan5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speed source.
        /// </summary>
        public static string SpeedSource {
            get {
                return ResourceManager.GetString("SpeedSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to What measurements unit source to use as speed instantaneous value greater than the max. valid speed to eliminate non valid value peaks..
        /// </summary>
        public static string speedsource_info {
            get {
                return ResourceManager.GetString("speedsource_info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading...
        /// </summary>
        public static string Splash_LoadingText {
            get {
                return ResourceManager.GetString("Splash_LoadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spreader.
        /// </summary>
        public static string Spreader {
            get {
                return ResourceManager.GetString("Spreader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        public static string Standard {
            get {
                return ResourceManager.GetString("Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard ID.
        /// </summary>
        public static string StandardID {
            get {
                return ResourceManager.GetString("StandardID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You must login at Garmin web application to activate Extra Tracker feature!.
        /// </summary>
        public static string StartExtraTracker {
            get {
                return ResourceManager.GetString("StartExtraTracker", resourceCulture);
            }
        }
    }
}
