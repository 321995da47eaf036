using System;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Gives each report of this assembly, by its id, the query panel and the parameters form it
    /// is run with. The report description files name this class as their ReportSource.
    /// </summary>
    public sealed class TavlReportSource : IReportSource
    {
        public QueryPanelBase GetQueryPanel(string reportId)
        {
            switch (reportId)
            {
                case "REPORT.STOPS":
                case "REPORT.TANKFILLINGMULTIOBJECT":
                case "REPORT.MILK":
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects);
                case "REPORT.WORKTIME":
                    return new QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags.Objects | QueryPanelFlags.Drivers | QueryPanelFlags.MinSpeed | QueryPanelFlags.MinTimeInMinutes);
                case "REPORT.TANKFILLING":
                    return new QueryPanelDateTimeObject();
                case "REPORT.SPEEDOMETERREWIND":
                    return new QueryPanelWithDateTimeAndMultipleObjectsRewind(QueryPanelFlags.Objects);
                case "REPORT.OVERSPEEDINGBYOBJECT":
                case "REPORT.OVERSPEEDINGBYOBJECTDAILY":
                    return new QueryPanelDateTimeAndMultipleObjectByGroup();
                case "REPORT.GEOFENCEEXTENDED":
                case "REPORT.GEOFENCEEXTENDEDDESCRIPTION":
                    return new QueryPanelGeofencing(reportId);
                case "REPORT.TRADEROUTENOZONE":
                    return new QueryPanelTradeRoute();
                case "REPORT.ZONEVISITOR":
                    return new QueryPanelZoneVisitor();
                default:
                    throw new NotSupportedException("No query panel for the report " + reportId);
            }
        }

        /// <summary>
        /// Null for a report that has no parameters of its own.
        /// </summary>
        public Telleza.Reporting.ReportParametersBase GetParametersForm(string reportId)
        {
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
                default:
                    return null;
            }
        }
    }
}
