/*
 * Maps a report id to the query panel it is queried with and to an optional form of extra
 * parameters. Both methods are separate switches over the same id strings. Matching is exact and
 * case-sensitive, so "REPORT.GeofencingGlobal" and "REPORT.NoDataNoFix" must keep their mixed
 * case. The two methods differ on ids they do not list: GetQueryPanel throws
 * NotSupportedException, while GetParametersForm returns null. Every call builds a new panel or
 * form, and nothing is cached or shared between calls.
 */
using System;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Gives each report of this assembly, by its id, the query panel and the parameters form it
    /// is run with. The report description files name this class as their ReportSource.
    /// </summary>
    public sealed class TavlReportSource : IReportSource
    {
        /// <summary>
        /// Returns a new panel on every call. Many ids share one panel class.
        /// QueryPanelWithDateTimeAndMultipleObjects serves most of them, and its uses differ only
        /// in the QueryPanelFlags passed in. QueryPanelGeofencing and QueryPanelFuelTankCar receive
        /// the id itself. An id missing from every case list reaches the default and throws, so a
        /// new report id needs a case here before this method returns a panel for it.
        /// </summary>
        public QueryPanelBase GetQueryPanel(string reportId)
        {
            // A switch on a string compares ordinally, so "report.stops", or "REPORT.STOPS" with a
            // trailing space, falls to the default. A null reportId also goes to the default; the
            // switch does not throw NullReferenceException.
            switch (reportId)
            {
                case "REPORT.STOPS":
                case "REPORT.TANKFILLINGMULTIOBJECT":
                case "REPORT.MILK":
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects);
                case "REPORT.WORKTIME":
                    // Only REPORT.WORKTIME ORs all four flags into one value: Objects, Drivers,
                    // MinSpeed and MinTimeInMinutes. REPORT.DRIVINGQUALITY further down passes
                    // Objects and Drivers alone. Every other use of this class in the switch
                    // passes Objects only.
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects | QueryPanelFlags.Drivers | QueryPanelFlags.MinSpeed | QueryPanelFlags.MinTimeInMinutes);
                case "REPORT.TANKFILLING":
                    // REPORT.TANKFILLING gets QueryPanelDateTimeObject, not the class that
                    // REPORT.TANKFILLINGMULTIOBJECT gets above, so the two ids differ in panel
                    // class.
                    return new QueryPanelDateTimeObject();
                case "REPORT.SPEEDOMETERREWIND":
                    return new QueryPanelWithDateTimeAndMultipleObjectsRewind(QueryPanelFlags.Objects);
                case "REPORT.OVERSPEEDINGBYOBJECT":
                case "REPORT.OVERSPEEDINGBYOBJECTDAILY":
                    return new QueryPanelDateTimeAndMultipleObjectByGroup();
                case "REPORT.GEOFENCEEXTENDED":
                case "REPORT.GEOFENCEEXTENDEDDESCRIPTION":
                    // Both geofence ids get the same panel class, and the id is handed to its
                    // constructor. QueryPanelFuelTankCar further down receives its id the same
                    // way.
                    return new QueryPanelGeofencing(reportId);
                case "REPORT.TRADEROUTENOZONE":
                    // REPORT.TRADEROUTENOZONE and REPORT.TRADEROUTE both get QueryPanelTradeRoute.
                    // GetParametersForm gives both a TradeRouteParameters built with the key
                    // "RP_TRADEROUTE", so the two ids receive objects of the same types, built the
                    // same way.
                    return new QueryPanelTradeRoute();
                case "REPORT.ZONEVISITOR":
                    return new QueryPanelZoneVisitor();
                case "REPORT.TRIPSTOP":
                case "REPORT.TRIPSTOPBYSOURCENAME":
                case "REPORT.TRIPSTOPWORKTIME":
                case "REPORT.TRIPSTOPDAILY":
                case "REPORT.TRIPSTOPDAILYNOGEO":
                case "REPORT.TRIPSTOPDAILYDETAILED":
                case "REPORT.TRIPDRIVINGDAILY":
                case "REPORT.TRIPS":
                case "REPORT.TRIPJOURNAL":
                case "REPORT.VEHICLELOGBOOK":
                case "REPORT.VEHICLELOGBOOKDAILY":
                case "REPORT.WORKTIMEDETAILED":
                case "REPORT.WORKTIMEDETAILEDEXTENDED":
                case "REPORT.WORKTIMESPEED":
                case "REPORT.WORKHOURS":
                case "REPORT.MOTOHOURSDAILY":
                case "REPORT.IDLETIME":
                case "REPORT.DISTANCE":
                case "REPORT.DISTANCEDAILY":
                case "REPORT.DISTANCEFOREXPORT":
                case "REPORT.DRIVENDISTANCE":
                case "REPORT.SPEED":
                case "REPORT.DRIVINGQUALITYBYOBJECT":
                case "REPORT.DRIVINGQUALITYBYOBJECTADV":
                case "REPORT.ECODRIVING":
                case "REPORT.LOADUNLOAD":
                case "REPORT.MULTISENSORTEMPERATURE":
                case "REPORT.GeofencingGlobal":
                case "REPORT.ROUTE":
                case "REPORT.PROBLEMS":
                case "REPORT.SPECIALUNIT":
                case "REPORT.SPREADERDAILY":
                case "REPORT.SPREADERDETAILED":
                case "REPORT.OBJECTACTIVITYDAILY":
                case "REPORT.OBJECTDETAILSDAILY":
                case "REPORT.DATASOURCEDAILY":
                case "REPORT.ESWS":
                case "REPORT.ESIG":
                case "REPORT.ESOG":
                case "REPORT.NoDataNoFix":
                    // This is the same construction as the first case group. The two groups are
                    // separate only in the layout of the switch, so moving an id from one to the
                    // other changes nothing that is returned.
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects);
                case "REPORT.TRIPSTOPDRIVERS":
                case "REPORT.DRIVERLOGBOOK":
                case "REPORT.DRIVERLOGBOOKDAILY":
                case "REPORT.DRIVERLOGBOOKDAILYDETAILED":
                case "REPORT.WORKTIMEDRIVERS":
                case "REPORT.ROUTEBYDRIVER":
                case "REPORT.TACHOACTIVITY":
                case "REPORT.TACHOVIOLATION":
                case "REPORT.TACHOWORKTIMESUMMARY":
                case "REPORT.WARNINGSBYDRIVER":
                    // All driver ids share QueryPanelDateTimeAndMultipleDriver.
                    // REPORT.TRIPSTOPDRIVERS lands here, while REPORT.TRIPSTOP uses the objects
                    // panel. GetParametersForm still gives both the same "RP_TRIPSTOP" form.
                    return new QueryPanelDateTimeAndMultipleDriver();
                case "REPORT.GENERALWORKTIMEDAILY":
                case "REPORT.FUELGROUP":
                case "REPORT.GROUP":
                    return new QueryPanelWithDateAndGroup();
                case "REPORT.DIN2WORKTIMEDAILY":
                case "REPORT.DIN2WORKTIMEGEO":
                case "REPORT.ROUTEBYOBJECT":
                    return new QueryPanelWithDate();
                case "REPORT.RAILROADWORKTIME":
                case "REPORT.RAILROADWORKINGTIMES":
                case "REPORT.RAILWAYWORKTIMEDAILY":
                case "REPORT.RAILWAYWORKTIMEMONTHLY":
                    // These four railroad and railway ids share one panel. On the form side,
                    // REPORT.RAILROADWORKINGTIMES has no case and gets null, and the daily and
                    // monthly railway ids share the key "RP_RAILWAYWORKTIMEDAILY".
                    return new QueryPanelRailroadWorktime();
                case "REPORT.DRIVINGQUALITY":
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects | QueryPanelFlags.Drivers);
                case "REPORT.FUELTANKCAR":
                    return new QueryPanelFuelTankCar(reportId);
                case "REPORT.TEMPERATURE":
                case "REPORT.PERIODICTEMPERATURE":
                    return new QueryPanelDataTimeObjectSensorTemperature();
                case "REPORT.GEOFENCING":
                case "REPORT.ZONEVISITORDETAILED":
                case "REPORT.ACTIVITYBYGEOZONE":
                    return new QueryPanelDateTimeAndMultipleObjectAndZone();
                case "REPORT.TRADEPOINT":
                case "REPORT.TRADEPOINTDAILY":
                    return new QueryPanelTradePoint();
                case "REPORT.TRADEROUTE":
                    return new QueryPanelTradeRoute();
                case "REPORT.WARNINGSBYOBJECT":
                    return new QueryPanelWithWarningType();
                default:
                    // The message is built by concatenation, so for a null id the text ends right
                    // after "report ".
                    throw new NotSupportedException("No query panel for the report " + reportId);
            }
        }

        /// <summary>
        /// Null for a report that has no parameters of its own.
        /// </summary>
        public Telleza.Reporting.ReportParametersBase GetParametersForm(string reportId)
        {
            // Each case pairs an id with a parameters class and, for most ids, a key string handed
            // to its constructor. Keys are not unique per id: several ids reuse another id's key,
            // for example REPORT.OVERSPEEDINGBYOBJECTDAILY with "RP_OVERSPEEDINGBYOBJECT". The key
            // alone therefore does not identify the report. ZoneVisitorParameters,
            // GeneralWorkTimeDailyParameters, LoadUnloadParameters, ZoneVisitorDetailedParameters
            // and SpecialUnitParameters take no key.
            switch (reportId)
            {
                case "REPORT.SPEEDOMETERREWIND":
                    return new SpeedometerRewindParameters("RP_SPEEDOMETERREWIND");
                case "REPORT.OVERSPEEDINGBYOBJECT":
                case "REPORT.OVERSPEEDINGBYOBJECTDAILY":
                    return new OverSpeedingParameters("RP_OVERSPEEDINGBYOBJECT");
                case "REPORT.GEOFENCEEXTENDED":
                case "REPORT.GEOFENCEEXTENDEDDESCRIPTION":
                    return new ReportParameters.GeofenceExtendedParameters("RP_GEOFENCEEXTENDED");
                case "REPORT.TRADEROUTENOZONE":
                    return new TradeRouteParameters("RP_TRADEROUTE");
                case "REPORT.ZONEVISITOR":
                    return new ZoneVisitorParameters();
                case "REPORT.TRIPSTOP":
                case "REPORT.TRIPSTOPDRIVERS":
                    return new TripStopParameters("RP_TRIPSTOP");
                case "REPORT.TRIPSTOPDAILY":
                case "REPORT.TRIPDRIVINGDAILY":
                    // REPORT.TRIPDRIVINGDAILY reuses the "RP_TRIPSTOPDAILY" key. The other
                    // trip-stop variants further down each pass their own key to the same
                    // TripStopParameters class.
                    return new TripStopParameters("RP_TRIPSTOPDAILY");
                case "REPORT.TRIPSTOPDAILYNOGEO":
                    return new TripStopParameters("RP_TRIPSTOPDAILYNOGEO");
                case "REPORT.TRIPSTOPDAILYDETAILED":
                    return new TripStopParameters("RP_TRIPSTOPDAILYDETAILED");
                case "REPORT.TRIPS":
                    return new TripStopParameters("RP_TRIPS");
                case "REPORT.TRIPJOURNAL":
                    return new TripJournalParameters("RP_TRIPJOURNAL");
                case "REPORT.VEHICLELOGBOOK":
                    return new LogbookParameters("RP_VEHICLELOGBOOK");
                case "REPORT.VEHICLELOGBOOKDAILY":
                    return new LogbookParameters("RP_VEHICLELOGBOOKDAILY");
                case "REPORT.DRIVERLOGBOOKDAILY":
                case "REPORT.DRIVERLOGBOOKDAILYDETAILED":
                    // Both driver logbook variants share "RP_DRIVERLOGBOOK". REPORT.DRIVERLOGBOOK
                    // itself has no case here and gets null.
                    return new LogbookParameters("RP_DRIVERLOGBOOK");
                case "REPORT.WORKHOURS":
                    return new WorkTimeHoursParameters("RP_WORKHOURS");
                case "REPORT.GENERALWORKTIMEDAILY":
                    return new GeneralWorkTimeDailyParameters();
                case "REPORT.DIN2WORKTIMEGEO":
                    return new DistGeoParameters("RP_DIN2WORKTIMEGEO");
                case "REPORT.RAILROADWORKTIME":
                    return new RailroadWorkTimeParameters("RP_RAILROADWORKTIME");
                case "REPORT.RAILWAYWORKTIMEDAILY":
                case "REPORT.RAILWAYWORKTIMEMONTHLY":
                    return new RailwayWorktimeParameters("RP_RAILWAYWORKTIMEDAILY");
                case "REPORT.DISTANCE":
                    return new DistanceCalcParameters("RP_DISTANCE");
                case "REPORT.DISTANCEDAILY":
                    return new DistanceCalcParameters("RP_DISTANCEDAILY");
                case "REPORT.ECODRIVING":
                    return new EcoDrivingParameters("RP_ECODRIVING");
                case "REPORT.LOADUNLOAD":
                    return new LoadUnloadParameters();
                case "REPORT.MULTISENSORTEMPERATURE":
                    return new MultiSensorTemperatureParameters("RP_MULTISENSORTEMPERATURE");
                case "REPORT.ZONEVISITORDETAILED":
                    return new ZoneVisitorDetailedParameters();
                case "REPORT.TRADEPOINT":
                    return new TradePointParameters("RP_TRADEPOINT");
                case "REPORT.TRADEPOINTDAILY":
                    return new TradePointParameters("RP_TRADEPOINTDAILY");
                case "REPORT.TRADEROUTE":
                    return new TradeRouteParameters("RP_TRADEROUTE");
                case "REPORT.ROUTE":
                    return new RouteParameters("RP_ROUTE");
                case "REPORT.ROUTEBYOBJECT":
                    return new RouteByParameters("RP_ROUTEBYOBJECT");
                case "REPORT.ROUTEBYDRIVER":
                    return new RouteByParameters("RP_ROUTEBYDRIVER");
                case "REPORT.PROBLEMS":
                    return new ProblemsParameters("RP_PROBLEMS");
                case "REPORT.SPECIALUNIT":
                    return new SpecialUnitParameters();
                case "REPORT.SPREADERDAILY":
                    return new ReportParameters.SpreaderParameters("RP_SPREADERDAILY");
                case "REPORT.SPREADERDETAILED":
                    return new ReportParameters.SpreaderParameters("RP_SPREADERDETAILED");
                case "REPORT.GROUP":
                    return new DynamicParameters("RP_GROUP");
                case "REPORT.ESIG":
                    return new GeozoneStopParameters("RP_ESIG");
                case "REPORT.ESOG":
                    return new OutsideStopParameters("RP_ESOG");
                case "REPORT.NoDataNoFix":
                    return new NoDataNoFixParameters("RP_NoDataNoFix");
                default:
                    // Any id without a case returns null here instead of throwing. This includes a
                    // null id and ids that GetQueryPanel accepts, such as REPORT.STOPS or
                    // REPORT.SPEED. A null result alone therefore does not tell an unknown id from
                    // a known one.
                    return null;
            }
        }
    }
}
