using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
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
                panel.SetData(objects);
                var from = new DateTime(2024, 3, 1, 8, 0, 0);
                var to = new DateTime(2024, 3, 2, 18, 30, 0);
                panel.SetDateTimeRange(from, to);

                DataTable query = panel.GetQuery().Tables["Query"];

                var values = query.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Key"], r => (string)r["Value"]);
                Assert.Equal("42", values["ObjectId"]);
                Assert.Equal(from, XmlConvert.ToDateTime(values["DateFrom"], XmlDateTimeSerializationMode.Local));
                Assert.Equal(to, XmlConvert.ToDateTime(values["DateTo"], XmlDateTimeSerializationMode.Local));
                Assert.Equal(TimeZoneInfo.Local.Id, values["TimeZoneId"]);
            }
        }
    }
}
