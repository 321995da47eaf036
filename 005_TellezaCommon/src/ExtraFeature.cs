/*
 * Numbers the optional features a client or master group can have; IClientContext.HasExtraFeature
 * and GetExtraFeatureForMasterGroup take these values. After None (0), the members run
 * consecutively from 1 to 106, one number each.
 */
namespace Telleza.Common
{
	/// <summary>
	/// IClientContext exposes ExtraFeatures as int[], so each member's number is what is held
	/// there. Changing a number would make existing ints refer to another feature, so a new member
	/// takes the next number after the last one.
	/// </summary>
	public enum ExtraFeature
	{
		/// <summary>
		/// None is the default of an unset ExtraFeature variable and names no feature.
		/// </summary>
		None = 0
		, TripStopReport = 1
		, ObjectDetailsDailyReport = 2
		, FuelTankCarReport = 3
		, GeofencingZones = 4
		, GeofencingReport = 5
		, SmsWarning = 6
		, ObjectsAutoRefresh = 7
		, ObjectsExtraTracking = 8
		, RevGeoNearestPlaces = 9
		, DrivenObjectDistanceInfo = 10
		, GoogleMaps = 11
		, ObjectActivityReports = 12
		, Map24ReverseGeocoding = 13
		, AllowMultipleLoginSessions = 14
		, GroupReport = 15
		, TemperatureReport = 16
		, Grouping = 17
		, ServiceHistory = 18
		, DataPrecalculation = 19
		, SpecialUnitReport = 20
		, MapXReverseGeocoding = 21
		, WebMapAkis = 22
		, WebMapOSMOrig = 23
		, WebMapOSMJalterex = 24
		, Branding = 25
		, LoadUnloadReport = 26
		, FuelGroupReport = 27
		, DataSourceDailyReport = 28
		, WebMapGoogle = 29
		, MapCenterReverseGeocoding = 30
		, MapCenterMaps = 31
		, ObjectPlannedActions = 32
		, VisitedZonesWorkReports = 33
		, GeomaticMaps = 34
		, WebMapAtlasCT = 35
		, MapXtremeWMS = 36
		, TripJournal = 37
		, AtlasMaps = 38
		, DriverLogbook = 39
		, OsmReverseGeocoding = 40
		, MapXtremeReverseGeocoding = 41
		, RevGeoNearestPlacesDetailed = 42
		, GeneralWorkTimeDailyReport = 43
		, TripsReport = 44
		, StopsReport = 45
		, TradePointReport = 46
		, TradeRouteReport = 47
		, RailroadWorkTime = 48
		, RailroadWorkingTimesDaily = 49
		, CustomersRoutes = 50
		, MultiSensorTemperatureReport = 51
		, TrackHistory = 52
		, StopDuration = 53
		, WebMapCenterMaps = 54
		, TrackRequestLogging = 55
		, GoogleReverseGeocoding = 56
		, NoDataTimeout = 57
		, DIN2WorktimeReports = 58
		, RailwayWorktimeReports = 59
		, IdleTimeReport = 60
		, WorkTimeBySpeedReport = 61
		, PouringOffAlarmRules = 62
		, WorkTimeWithDriversReport = 63
		, DrawGeozoneByTrack = 64
		, FuelPouringAlarm = 65
		, EngineWorkTimeWarning = 66
		, TachographReports = 67
		, DriverLogBookExportXML = 68
		, DrivenDistanceReport = 69
		, DrivenDistanceDailyReport = 70
		, TankFillingReport = 71
		, MotoHoursDailyReport = 72
		, TrackPlay = 73
		, DriverLogbookDailyReports = 74
		, EncodeLogBookExportXML = 75
		, AutoSaveDrivenDistance = 76
		, WebMapBing = 77
		, ImportAvlData = 78
		, SendGprsCommandsUsingCodec12 = 79
		, CheckVisitorsOnZoneCreation = 80
		, ObjectCommentImport = 81
		, ShowGlobalPOI = 82
		, ShowAdditionalWarningTypes = 83
		, Web4 = 84
		, MaintenanceService = 85
		, MaintenanceServiceEdit = 86
		, Tavl3Routing = 87
		, EcoDrivingReport = 88
		, ExtendedGeofenceReport = 89
		, Web4Reporting = 90
		, Trailers = 91
		, HelpSend = 92
		, ShowCameraImages = 93
		, TakeCameraPhotos = 94
		, DebugInfo = 95
		, UseDefaultReportParameters = 96
		, UseAutoSource = 97
		, RevGeoOutsideStopsOnMap = 98
		, EcoDriving = 99
		, TripStopWorkTimeReport = 100
		, Spreader = 101
		, NoDataNoFix = 102
		, GlobalGeofencing = 103
		, NavCitiesMap = 104
		, DisableTavl4OSM = 105
		, DrivingQualityByObjectReports = 106
	}
}
