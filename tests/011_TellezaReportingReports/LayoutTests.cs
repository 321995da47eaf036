/*
 * Exercises the reporting windows with test data sources. Every report's query panel and
 * parameters dialog, and each listed window type, is built and run through LayoutCheck. Several
 * parameters dialogs are also shown on one stored row to check the reset button, decimal text, the
 * no-data timeout floor and list defaults. The two data sources answer like the server: one gives
 * an empty Parameter table, the other gives a single row whose name and value come from static
 * fields, and it records what is saved. The constructor sets up a logged-in user in app-domain
 * scoped storage before any window is built.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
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
        /// <summary>
        /// Hides the base method with new. Because the class lists IReportDataSource again, calls
        /// made through that interface map to this version.
        /// </summary>
        public new DataSet GetReportParameters(string reportId)
        {
            var parameters = new DataSet();
            DataTable table = parameters.Tables.Add("Parameter");
            foreach (string column in new[] { "ParameterId", "ClientId", "LoginId", "Family", "Subfamily", "Name", "Type", "Comment", "ParamValue" })
                table.Columns.Add(column, column.EndsWith("Id") || column == "Family" ? typeof(int) : typeof(string));
            return parameters;
        }
    }

    /// <summary>Answers with one stored parameter, the client's own (ClientId 7), and keeps what is saved.</summary>
    public class OneParameterDataSource : NoParametersDataSource, IReportDataSource
    {
        /// <summary>
        /// Static, because the report code creates this source itself from its type name; each test
        /// sets these fields before it builds a form.
        /// </summary>
        public static string Name, Value;
        /// <summary>
        /// The last DataSet passed to SaveReportParameters; it stays null until a save happens.
        /// </summary>
        public static DataSet Saved;

        public new DataSet GetReportParameters(string reportId)
        {
            DataSet parameters = base.GetReportParameters(reportId);
            // Row values follow the column order: ParameterId 1, ClientId 7, no LoginId, Family 1,
            // the report id as Subfamily, then Name, Type "string", no Comment, and the value.
            // ClientId 7 matches the last argument of the User the constructor logs in.
            parameters.Tables[0].Rows.Add(1, 7, null, 1, reportId, Name, "string", null, Value);
            DataTable groups = parameters.Tables.Add("ZONEGROUP");
            groups.Columns.Add("ZoneGroupId", typeof(int));
            groups.Columns.Add("Name");
            // AcceptChanges marks the added row Unchanged. A later Delete then leaves it in the
            // Deleted state with its original values readable, instead of removing it.
            parameters.AcceptChanges();
            return parameters;
        }

        public new int SaveReportParameters(DataSet parameters)
        {
            // Keeps the DataSet itself rather than a copy, so the test sees the row states as the
            // dialog left them.
            Saved = parameters;
            return 0;
        }
    }

    /// <summary>
    /// The report, mapping and extension parts' windows as their designer code and resources lay them
    /// out: every control shows inside its parent, under no sibling, and the window holds them all;
    /// and the report parameters dialogs' editors on their stored rows.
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
            // Builds both views the report source gives for the id; AssertLaidOut skips a null
            // view, because a report may have no parameters dialog.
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
            // Names without an assembly are taken from the reports assembly; the others name their
            // assembly after the comma.
            if (!typeName.Contains(","))
                typeName += ", Telleza.Reporting.Reports";
            // The true argument makes an unknown name throw instead of returning null.
            Type type = Type.GetType(typeName, true);
            // A parameters dialog is made, as the report source makes it, with its parameters' name prefix.
            object[] args = type.GetConstructor(new[] { typeof(string) }) != null
                ? new object[] { "RP_" + type.Name.Replace("Parameters", "").ToUpperInvariant() } : null;
            // For example, DistGeoParameters gets RP_DISTGEO. Types without a string constructor
            // get null arguments and are built with their parameterless constructor.
            var view = (Control)Activator.CreateInstance(type, args);
            // A parameters dialog reads its report's parameters when it loads.
            if (view is Telleza.Reporting.ReportParametersBase parameters)
                parameters.Report = NewReport("REPORT.TEST");
            AssertLaidOut(view);
        }

        /// <summary>The reset button beside a setting deletes the client's own stored value of that setting.</summary>
        [Theory]
        [InlineData("REPORT.DIN2WORKTIMEGEO", "RP_DIN2WORKTIMEGEO_DISTCALCDATASOURCE", "resetButton1")]
        [InlineData("REPORT.GROUP", "RP_GROUP_DRIVERIDTYPE", "resetButton1")]
        [InlineData("REPORT.LOADUNLOAD", "RP_LOADUNLOAD_DETECTSTOPS", "resetButton1")]
        [InlineData("REPORT.RAILROADWORKTIME", "RP_RAILROADWORKTIME_SPEEDTIME", "resetButton1")]
        [InlineData("REPORT.ZONEVISITOR", "RP_ZONEVISITOR_DistCalcDataSource", "resetButton1")]
        public void ParametersResetButtonDeletesTheClientsValueOfItsSetting(string reportId, string name, string button)
        {
            // Stores one row with the setting's name and value 1, and clears Saved so the
            // assertion reads only the save made by this click.
            OneParameterDataSource.Name = name;
            OneParameterDataSource.Value = "1";
            OneParameterDataSource.Saved = null;
            using (var form = ShownParametersForm(reportId))
            {
                // Find with true also searches nested containers; [0] throws if no control has
                // that name.
                var reset = (Button)form.Controls.Find(button, true)[0];
                // Enabled is checked first because PerformClick does nothing on a disabled button.
                Assert.True(reset.Enabled);
                reset.PerformClick();
                // The click must have saved; otherwise Saved is still null and this line throws.
                DataRow deleted = OneParameterDataSource.Saved.Tables[0].Rows[0];
                Assert.Equal(DataRowState.Deleted, deleted.RowState);
                // Name is read from the Original version because the current values of a deleted
                // row cannot be read.
                Assert.Equal(name, deleted["Name", DataRowVersion.Original]);
            }
        }

        /// <summary>A stored decimal is invariant text: read and written back alike under a comma culture.</summary>
        [Theory]
        [InlineData("REPORT.LOADUNLOAD", "RP_LOADUNLOAD_ENGINTIME", "RP_TRIPSTOP_ENGINTIMENumericUpDown")]
        [InlineData("REPORT.GEOFENCEEXTENDED", "RP_GEOFENCEEXTENDED_MAX_STOP_SPEED", "maxSpeedNumericUpDown")]
        [InlineData("REPORT.RAILROADWORKTIME", "RP_RAILROADWORKTIME_SPEEDTIME", "RP_RAILROADWORKTIME_SPEEDTIMENumericUpDown")]
        [InlineData("REPORT.TRIPSTOP", "RP_TRIPSTOP_ENGINTIME", "RP_TRIPSTOP_ENGINTIMENumericUpDown")]
        public void ParametersDecimalKeepsItsPointUnderACommaCulture(string reportId, string name, string control)
        {
            // The value 2.5 is stored in invariant form. Under de-DE the point is a group
            // separator, so parsing with the current culture would give 25.
            OneParameterDataSource.Name = name;
            OneParameterDataSource.Value = "2.5";
            // The thread's culture is saved and put back in finally, so later tests run under
            // their own culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (var form = ShownParametersForm(reportId))
                {
                    var editor = (NumericUpDown)form.Controls.Find(control, true)[0];
                    Assert.Equal(2.5m, editor.Value);
                    editor.Value = 3.5m;
                    // The editor is bound to a DataView of the parameters. Setting Value pushes it
                    // through the binding, and the row must hold 3.5 with a point, not 3,5.
                    Assert.Equal("3.5", ((DataView)editor.DataBindings["Value"].DataSource)[0]["ParamValue"]);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>A no-data timeout under 15 minutes goes back to 15, under a 12-hour clock too.</summary>
        [Fact]
        public void NoDataTimeoutUnderAQuarterHourGoesBackToIt()
        {
            // The stored 00:30 is already above the floor, so the test then sets 5 minutes to
            // trigger the correction; en-US gives the picker a 12-hour clock.
            OneParameterDataSource.Name = "RP_NoDataNoFix_MinNoDataTimeout";
            OneParameterDataSource.Value = "00:30";
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var form = ShownParametersForm("REPORT.NoDataNoFix"))
                {
                    var picker = (DateTimePicker)form.Controls.Find("dateTimePickerMinNoDataTimeout", true)[0];
                    // Today plus 5 minutes is 00:05; the picker must correct it to 00:15 when the
                    // value changes.
                    picker.Value = DateTime.Today.AddMinutes(5);
                    Assert.Equal(TimeSpan.FromMinutes(15), picker.Value.TimeOfDay);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>With no stored value, a source list shows its default entry.</summary>
        [Theory]
        [InlineData("REPORT.OVERSPEEDINGBYOBJECT", "RP_DISTANCEDATASOURCE_Cmb", "0")]
        [InlineData("REPORT.WORKHOURS", "cmb_RP_MAXSTOPSPEED", "5")]
        [InlineData("REPORT.RAILWAYWORKTIMEDAILY", "RP_STOPSOURCE_Cmb", "0")]
        public void ParametersSourceListWithNoStoredValueShowsItsDefault(string reportId, string control, string value)
        {
            // A name no dialog uses leaves every setting without a stored value.
            OneParameterDataSource.Name = "RP_NONE";
            using (var form = ShownParametersForm(reportId))
                Assert.Equal(value, ((ComboBox)form.Controls.Find(control, true)[0]).SelectedValue);
        }

        /// <summary>
        /// Builds the report's dialog on OneParameterDataSource, shows it and processes pending
        /// messages once, so its bindings and startup work have run before the test reads controls.
        /// The caller disposes the dialog.
        /// </summary>
        static Telleza.Reporting.ReportParametersBase ShownParametersForm(string reportId)
        {
            var form = new TavlReportSource().GetParametersForm(reportId);
            form.Report = NewReport(reportId, typeof(OneParameterDataSource));
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with a fresh app-domain
        /// store and a user with no features or extra features.
        /// </summary>
        public LayoutTests()
        {
            // The report window reads the user's rights, as after the program's login.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var context = ClientContext.Default;
            context.User = new User(1, "user", UserRoles.User, 7);
            context.Features = new int[0];
            context.ExtraFeatures = new int[0];
            // The UserRights instance is discarded; only what its constructor does with the
            // context matters here.
            new UserRights(context);
        }

        /// <summary>
        /// The data source is given as an assembly-qualified type name so the report can create it;
        /// when no type is passed, the empty-parameter source is used.
        /// </summary>
        static Report NewReport(string reportId, Type dataSource = null)
        {
            return new Report(new ReportDescription
            {
                ReportId = reportId,
                ReportFile = "Report.rpt",
                ReportDataSource = (dataSource ?? typeof(NoParametersDataSource)).AssemblyQualifiedName
            });
        }

        /// <summary>
        /// Null views pass. Otherwise the view is disposed after the check, and every problem
        /// LayoutCheck finds is listed, one per line, in the failure message.
        /// </summary>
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
