using System;
using System.Data;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using Telleza.Common;
using Telleza.Reporting;
using Telleza.Reporting.Reports;
using Xunit;

namespace Tests.ReportingReports
{
    /// <summary>Answers as the server does for a report with no parameters saved: an empty Parameter table.</summary>
    public class NoParametersDataSource : Tests.Reporting.GivenReportDataSource, IReportDataSource
    {
        public new DataSet GetReportParameters(string reportId)
        {
            var parameters = new DataSet();
            DataTable table = parameters.Tables.Add("Parameter");
            foreach (string column in new[] { "ParameterId", "ClientId", "LoginId", "Family", "Subfamily", "Name", "Type", "Comment", "ParamValue" })
                table.Columns.Add(column, column.EndsWith("Id") || column == "Family" ? typeof(int) : typeof(string));
            return parameters;
        }
    }

    /// <summary>
    /// The report, mapping and extension parts' windows as their designer code and resources lay them
    /// out: every control shows inside its parent, under no sibling, and the window holds them all.
    /// </summary>
    public class LayoutTests
    {
        /// <summary>Each report's query panel and parameters dialog, as the report source gives them.</summary>
        [Theory]
        [InlineData("REPORT.GEOFENCEEXTENDED")]
        [InlineData("REPORT.GEOFENCEEXTENDEDDESCRIPTION")]
        [InlineData("REPORT.MILK")]
        [InlineData("REPORT.OVERSPEEDINGBYOBJECT")]
        [InlineData("REPORT.OVERSPEEDINGBYOBJECTDAILY")]
        [InlineData("REPORT.SPEEDOMETERREWIND")]
        [InlineData("REPORT.STOPS")]
        [InlineData("REPORT.TANKFILLING")]
        [InlineData("REPORT.TANKFILLINGMULTIOBJECT")]
        [InlineData("REPORT.TRADEROUTENOZONE")]
        [InlineData("REPORT.WORKTIME")]
        [InlineData("REPORT.ZONEVISITOR")]
        public void ReportsQueryPanelAndParametersDialogShowAllTheirControls(string reportId)
        {
            var source = new TavlReportSource();
            AssertLaidOut(source.GetQueryPanel(reportId));
            var parameters = source.GetParametersForm(reportId);
            if (parameters != null)
                parameters.Report = NewReport(reportId);
            AssertLaidOut(parameters);
        }

        /// <summary>The parts' other windows and controls.</summary>
        [Theory]
        [InlineData("Telleza.Reporting.Reports.DistGeoParameters")]
        [InlineData("Telleza.Reporting.Reports.DistanceCalcParameters")]
        [InlineData("Telleza.Reporting.Reports.DynamicParameters")]
        [InlineData("Telleza.Reporting.Reports.EcoDrivingParameters")]
        [InlineData("Telleza.Reporting.Reports.GeneralWorkTimeDailyParameters")]
        [InlineData("Telleza.Reporting.Reports.GeozoneStopParameters")]
        [InlineData("Telleza.Reporting.Reports.LoadUnloadParameters")]
        [InlineData("Telleza.Reporting.Reports.LogbookParameters")]
        [InlineData("Telleza.Reporting.Reports.MultiSensorTemperatureParameters")]
        [InlineData("Telleza.Reporting.Reports.NoDataNoFixParameters")]
        [InlineData("Telleza.Reporting.Reports.OutsideStopParameters")]
        [InlineData("Telleza.Reporting.Reports.OverSpeedingParameters")]
        [InlineData("Telleza.Reporting.Reports.ProblemsParameters")]
        [InlineData("Telleza.Reporting.Reports.RailroadWorkTimeParameters")]
        [InlineData("Telleza.Reporting.Reports.RailwayWorktimeParameters")]
        [InlineData("Telleza.Reporting.Reports.ReportParameters.GeofenceExtendedParameters")]
        [InlineData("Telleza.Reporting.Reports.ReportParameters.SpreaderParameters")]
        [InlineData("Telleza.Reporting.Reports.RouteByParameters")]
        [InlineData("Telleza.Reporting.Reports.RouteParameters")]
        [InlineData("Telleza.Reporting.Reports.SpecialUnitParameters")]
        [InlineData("Telleza.Reporting.Reports.SpeedometerRewindParameters")]
        [InlineData("Telleza.Reporting.Reports.TradePointParameters")]
        [InlineData("Telleza.Reporting.Reports.TradeRouteParameters")]
        [InlineData("Telleza.Reporting.Reports.TripJournalParameters")]
        [InlineData("Telleza.Reporting.Reports.TripStopParameters")]
        [InlineData("Telleza.Reporting.Reports.WorkTimeHoursParameters")]
        [InlineData("Telleza.Reporting.Reports.ZoneVisitorDetailedParameters")]
        [InlineData("Telleza.Reporting.Reports.ZoneVisitorParameters")]
        [InlineData("Telleza.Reporting.Reports.QueryPanel")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDataTimeObjectSensorTemperature")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDateTimeAndMultipleDriver")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDateTimeAndMultipleObject")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDateTimeAndMultipleObjectAndZone")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDateTimeAndMultipleObjectByGroup")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelDateTimeObject")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelFuelTankCar")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelGeofencing")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelRailroadWorktime")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelTimeDrivers")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelTradePoint")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelTradeRoute")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithDate")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithDateAndGroup")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithDateTimeAndMultipleObjects")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithDateTimeAndMultipleObjectsRewind")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithDateTimeAndOptionalObject")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithTime")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelWithWarningType")]
        [InlineData("Telleza.Reporting.Reports.QueryPanelZoneVisitor")]
        [InlineData("Telleza.Reporting.QueryPanelBase, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.QueryPanelWithTimeRange, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.QueryPanelWithTimeRangeOptionalToNow, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.ReportForm, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.BasicReportForm, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.ReportParametersBase, Telleza.Reporting")]
        [InlineData("Telleza.Reporting.ReportParametersGrid, Telleza.Reporting")]
        [InlineData("Jalterex.Mapping.ChooseMapInfoMap, Jalterex.Mapping")]
        [InlineData("Jalterex.DevExpressExtensions.Controls.GroupedUnitTree, Jalterex.DevExpressExtensions")]
        public void WindowShowsEveryControlInsideItsParentAndUnderNoSibling(string typeName)
        {
            if (!typeName.Contains(","))
                typeName += ", Telleza.Reporting.Reports";
            Type type = Type.GetType(typeName, true);
            // A parameters dialog is made, as the report source makes it, with its parameters' name prefix.
            object[] args = type.GetConstructor(new[] { typeof(string) }) != null
                ? new object[] { "RP_" + type.Name.Replace("Parameters", "").ToUpperInvariant() } : null;
            var view = (Control)Activator.CreateInstance(type, args);
            // A parameters dialog reads its report's parameters when it loads.
            if (view is Telleza.Reporting.ReportParametersBase parameters)
                parameters.Report = NewReport("REPORT.TEST");
            AssertLaidOut(view);
        }

        public LayoutTests()
        {
            // The report window reads the user's rights, as after the program's login.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var context = ClientContext.Default;
            context.User = new User(1, "user", UserRoles.User, 7);
            context.Features = new int[0];
            context.ExtraFeatures = new int[0];
            new UserRights(context);
        }

        static Report NewReport(string reportId)
        {
            return new Report(new ReportDescription
            {
                ReportId = reportId,
                ReportFile = "Report.rpt",
                ReportDataSource = typeof(NoParametersDataSource).AssemblyQualifiedName
            });
        }

        static void AssertLaidOut(Control view)
        {
            if (view == null)
                return;
            using (view)
            {
                var problems = LayoutCheck.Problems(view);
                Assert.True(problems.Count == 0, string.Join("\n", problems));
            }
        }
    }
}
