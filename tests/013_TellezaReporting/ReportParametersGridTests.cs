/*
 * Shows the report parameters window against a data source whose GetReportParameters returns a
 * two-row PARAMETER table: a speed limit stored in km/h and a note carrying a ClientId. The first
 * test sets an imperial measurement system on the report's data source, shows the form and reads
 * the grid's display text. The second reaches the form's Parameters DataSet by reflection, edits
 * one row, resets the other, and checks that the edit and its pending change survive. Both tests
 * show the form and pump messages before looking at it.
 */
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Jalterex.Globalization;
using Telleza.Reporting;
using Xunit;

namespace Tests.TellezaReporting
{
    /// <summary>A report data source whose stored parameters are a speed limit and a note.</summary>
    public class StoredParametersDataSource : IReportDataSource
    {
        public MeasurementSystem MeasurementSystem { get; set; }

        public event GetReportDataCompletedEventHandler GetReportDataCompleted = delegate { };

        public event GetReportDataCompletedEventHandler GetReportDataForExportCompleted = delegate { };

        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId) { }

        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword) { }

        public void SetWebServiceForExport(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword) { }

        public DataSet GetQueryData(string reportId) { return new DataSet(); }

        public DataSet GetReportData(string reportId, DataSet query) { return new DataSet(); }

        public void GetReportDataAsync(string reportId, DataSet query, object userState) { }

        public void GetReportDataForExportAsync(string reportId, DataSet query, object userState) { }

        /// <summary>
        /// Builds two stored parameters: SpeedLimit with value "100" and Type "km/h", and Note with
        /// value "text", no Type and ClientId 7. AcceptChanges marks both rows Unchanged, so any
        /// pending change seen later comes from an edit.
        /// </summary>
        public DataSet GetReportParameters(string reportId)
        {
            var parameters = new DataSet();
            var table = parameters.Tables.Add("PARAMETER");
            table.Columns.Add("ParameterId", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("ParamValue", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("Comment", typeof(string));
            table.Columns.Add("ClientId", typeof(int));
            table.Columns.Add("LoginId", typeof(int));
            table.Rows.Add(1, "SpeedLimit", "100", "km/h", null, null, null);
            table.Rows.Add(2, "Note", "text", null, null, 7, null);
            parameters.AcceptChanges();
            return parameters;
        }

        public int SaveReportParameters(DataSet parameters) { return 0; }

        public void CancelAsyncOperation(object userState) { }
    }

    /// <summary>The first commit's report parameters window, run on the DevExpress stand-in's grid.</summary>
    public class ReportParametersGridTests
    {
        [Fact]
        public void ParametersWindowListsEachStoredParameterWithItsValueInTheUsersUnits()
        {
            var report = new Report(new ReportDescription
            {
                ReportId = "speeding",
                ReportFile = "speeding.rpt",
                ReportDataSource = typeof(StoredParametersDataSource).AssemblyQualifiedName,
            });
            // The data source is named by assembly-qualified type name, and the object exposed as
            // IReportDataSource gets Imperial before the form reads the parameters.
            report.IReportDataSource.MeasurementSystem = MeasurementSystem.Imperial;

            using (var form = new ReportParametersGrid { Report = report })
            {
                form.Show();
                // Pumps the message queue so work queued while showing the form runs before the
                // grid is read.
                Application.DoEvents();

                // Single requires exactly one GridControl among the form's direct child controls.
                var view = (GridView)form.Controls.OfType<GridControl>().Single().MainView;
                Assert.Equal(2, view.RowCount);
                // Expected speed: 100 / 1.609344 ≈ 62.137, which the "0.#" format renders as 62.1
                // with the current culture's decimal separator.
                Assert.Equal("SpeedLimit", view.GetRowCellDisplayText(0, "Name"));
                // 100 km/h is stored; an imperial user reads it in mph with at most one decimal.
                Assert.Equal((100 / 1.609344).ToString("0.#", CultureInfo.CurrentCulture), view.GetRowCellDisplayText(0, "ParamValue"));
                // The note has no Type, so its value is shown as stored.
                Assert.Equal("text", view.GetRowCellDisplayText(1, "ParamValue"));
            }
        }

        [Fact]
        public void ResettingAnOverrideKeepsTheUnsavedEditOfAnotherParameter()
        {
            var report = new Report(new ReportDescription { ReportId = "speeding", ReportFile = "speeding.rpt", ReportDataSource = typeof(StoredParametersDataSource).AssemblyQualifiedName });
            using (var form = new ReportParametersGrid { Report = report })
            {
                form.Show();
                Application.DoEvents();
                // Reads the non-public instance field Parameters declared on ReportParametersBase,
                // the DataSet the window edits, so writing to it changes the window's own data as
                // typing into the grid would.
                var parameters = (DataSet)typeof(ReportParametersBase).GetField("Parameters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                DataTable table = parameters.Tables["PARAMETER"];
                // Find looks rows up by primary key, and 1 is the SpeedLimit row; setting "90"
                // leaves that row Modified and unsaved.
                table.Rows.Find(1)["ParamValue"] = "90";

                // The note is the client's override; its reset must not undo the speed limit typed before.
                form.Reset(table.Rows.Find(2));

                Assert.Equal("90", table.Rows.Find(1)["ParamValue"]);
                // HasChanges is true only while some row is added, modified or deleted, so a reset
                // that accepted or rejected the whole DataSet's changes would fail here.
                Assert.True(parameters.HasChanges());
            }
        }
    }
}
