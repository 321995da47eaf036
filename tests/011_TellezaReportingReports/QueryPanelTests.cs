/*
 * Tests report query panels by feeding them hand-built data sets and then reading the Key/Value
 * rows of the "Query" table that GetQuery returns. Panels come either from
 * TavlReportSource.GetQueryPanel by report id or from a Report built by NewReport. NewReport's
 * description names StoredParametersDataSource, whose parameters live in static fields. The tests
 * that use it therefore set Stored first, and reset Saves where they count saves.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using Telleza.Reporting;
using Telleza.Reporting.Reports;
using Xunit;

namespace Tests.ReportingReports
{
    public class QueryPanelTests
    {
        [Fact]
        public void TankFillingPanelGivesPeriodAndPreselectedObject()
        {
            // Object 7 is listed first, but InitialQueryData preselects 42. The query must carry
            // 42, not simply the first row.
            var objects = new DataSet();
            DataTable table = objects.Tables.Add("OBJECT");
            table.Columns.Add("ObjectID", typeof(int));
            table.Columns.Add("Number", typeof(string));
            table.Rows.Add(7, "AB-007");
            table.Rows.Add(42, "AB-042");
            objects.Tables.Add(new InitialQueryData { SelectedObject = 42 }.Table);

            using (var form = new Form())
            {
                QueryPanelBase panel = new TavlReportSource().GetQueryPanel("REPORT.TANKFILLING");
                form.Controls.Add(panel);
                // Data is given after the panel is placed in the form, and the dates are set after
                // the data.
                panel.SetData(objects);
                var from = new DateTime(2024, 3, 1, 8, 0, 0);
                var to = new DateTime(2024, 3, 2, 18, 30, 0);
                panel.SetDateTimeRange(from, to);

                DataTable query = panel.GetQuery().Tables["Query"];

                // Keys map to their string values. The dates were written with XmlConvert in local
                // mode, so they are parsed back the same way before comparing.
                var values = query.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Key"], r => (string)r["Value"]);
                Assert.Equal("42", values["ObjectId"]);
                Assert.Equal(from, XmlConvert.ToDateTime(values["DateFrom"], XmlDateTimeSerializationMode.Local));
                Assert.Equal(to, XmlConvert.ToDateTime(values["DateTo"], XmlDateTimeSerializationMode.Local));
                // The query also names the machine's local time zone.
                Assert.Equal(TimeZoneInfo.Local.Id, values["TimeZoneId"]);
            }
        }

        /// <summary>
        /// The data source and report source are named by assembly-qualified type name, so Report
        /// creates its own StoredParametersDataSource instance.
        /// </summary>
        static Report NewReport(string reportId) => new Report(new ReportDescription { ReportId = reportId, ReportFile = "Report.rpt",
            ReportDataSource = typeof(StoredParametersDataSource).AssemblyQualifiedName, ReportSource = typeof(TavlReportSource).AssemblyQualifiedName });

        /// <summary>
        /// Depth first: each child comes before its own children, down to the leaves.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void ToNowPanelUncheckedRunsToTheEndOfTheDay()
        {
            // Cleared before the panel is shown.
            ReportManager.RememberLastReportPeriod = false;
            using (var form = new Form())
            {
                var panel = new QueryPanelWithTimeRangeOptionalToNow();
                form.Controls.Add(panel);
                form.Show();

                panel.ToNow = false;
                // With ToNow off, DateTo is the end of DateFrom's day: a From at 08:00 gives
                // 23:59:59 that same day.
                Assert.Equal(panel.DateFrom.Date.AddDays(1).AddSeconds(-1), panel.DateTo);
            }
        }

        [Theory]
        [InlineData("REPORT.TRADEPOINT")]
        [InlineData("REPORT.TRADEROUTE")]
        [InlineData("REPORT.RAILROADWORKTIME")]
        public void OneDayPanelTakesAPresetObjectWithNoVehicleListed(string reportId)
        {
            // OBJECT has columns but no rows, so the preset object 42 names a vehicle that is not
            // listed.
            var data = new DataSet();
            DataTable objects = data.Tables.Add("OBJECT");
            objects.Columns.Add("ObjectID", typeof(int));
            objects.Columns.Add("Number", typeof(string));
            data.Tables.Add(new InitialQueryData { SelectedObject = 42 }.Table);
            // Gives the report's parameter set from NoParametersDataSource;
            // StoredParametersDataSource returns a copy of it to the panel.
            StoredParametersDataSource.Stored = new NoParametersDataSource().GetReportParameters(reportId);

            QueryPanelBase panel = NewReport(reportId).CreateQueryPanel();
            panel.SetData(data);
            // No ObjectId key may appear at all, not even with an empty value.
            Assert.DoesNotContain(panel.GetQuery().Tables["Query"].Rows.Cast<DataRow>(), r => (string)r["Key"] == "ObjectId");
        }

        [Fact]
        public void OverSpeedingPanelListsNoVehicleForAGroupWhenNoVehicleIsGiven()
        {
            var data = new DataSet();
            DataTable groups = data.Tables.Add("GROUP");
            groups.Columns.Add("GroupId", typeof(int));
            groups.Columns.Add("Name", typeof(string));
            // There is only a GROUP table, so group 5 has no vehicles to list.
            groups.Rows.Add(5, "Vans");
            QueryPanelBase panel = new TavlReportSource().GetQueryPanel("REPORT.OVERSPEEDINGBYOBJECT");
            panel.SetData(data);

            var combos = Descendants(panel).OfType<CheckedComboBoxEdit>().ToList();
            // Checks group 5 by writing its id as a string.
            combos.Single(c => c.Name == "groupCheckedComboBoxEdit").EditValue = "5";
            Assert.Empty(combos.Single(c => c.Name == "objectCheckedComboBoxEdit").Properties.GetItems());
        }

        [Fact]
        public void WorkTimePanelShowsTheStoredThresholdsAndRunsWithAndSavesTheUsersOwn()
        {
            // Kept in a local too, so rows can be added now and the saved value read back later.
            DataSet stored = StoredParametersDataSource.Stored = new NoParametersDataSource().GetReportParameters("REPORT.WORKTIME");
            // Minimum speed 10 and minimum time 3, named by the Name column that
            // SaveReportParameters matches on.
            stored.Tables[0].Rows.Add(1, 7, null, 1, "REPORT.WORKTIME", "RP_WORKTIME_MINSPEED", "int", "", "10");
            stored.Tables[0].Rows.Add(2, 7, null, 1, "REPORT.WORKTIME", "RP_WORKTIME_MINTIME", "int", "", "3");
            // Saves is static and may hold counts from earlier tests, so it is reset before
            // counting.
            StoredParametersDataSource.Saves = 0;
            QueryPanelBase panel = NewReport("REPORT.WORKTIME").CreateQueryPanel();
            panel.SetData(new DataSet());
            var speed = Descendants(panel).OfType<NumericUpDown>().Single(n => n.Name == "numericUpDownMinSpeed");
            // Each call runs GetQuery again, so each call is a run of the panel.
            Func<string> runSpeed = () => (string)panel.GetQuery().Tables["Query"].Rows.Cast<DataRow>().Single(r => (string)r["Key"] == "WorkTimeDetailedMinSpeed")["Value"];

            // The stored value is shown, and a run with it saves nothing.
            Assert.Equal(10, speed.Value);
            Assert.Equal("10", runSpeed());
            // A run with the unchanged stored value leaves the count at 0.
            Assert.Equal(0, StoredParametersDataSource.Saves);
            // The first run after the user's change takes and saves it.
            speed.Value = 20;
            Assert.Equal("20", runSpeed());
            // The first stored row, the minimum speed, now holds the user's 20 as its ParamValue.
            Assert.Equal("20", stored.Tables[0].Rows[0]["ParamValue"]);
        }
    }

    /// <summary>Keeps the report parameters saved to it, as the server does.</summary>
    public class StoredParametersDataSource : NoParametersDataSource, IReportDataSource
    {
        /// <summary>
        /// Static and shared by every instance. It must be set before a panel asks for its
        /// parameters.
        /// </summary>
        public static DataSet Stored;
        public static int Saves;

        /// <summary>
        /// Hides the base method. Because the class lists IReportDataSource again, calls through
        /// the interface reach this method. It returns a copy, so panel edits reach Stored only
        /// through SaveReportParameters.
        /// </summary>
        public new DataSet GetReportParameters(string reportId) => Stored.Copy();

        public new int SaveReportParameters(DataSet parameters)
        {
            Saves++;
            foreach (DataRow row in parameters.Tables[0].Rows)
                Stored.Tables[0].Select("Name = '" + row["Name"] + "'")[0]["ParamValue"] = row["ParamValue"];
            return 0;
        }
    }
}
