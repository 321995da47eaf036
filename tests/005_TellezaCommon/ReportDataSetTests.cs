using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Telleza.Reporting;
using Tests.Reporting;
using Xunit;

namespace Tests.TellezaCommon
{
    public class ReportDataSetTests
    {
        [Fact]
        public void EachReportShowsItsEmptyDataWhenItsQueryPanelFirstLoads()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(ReportDataSetTests).Assembly.Location), "Reports");
            string[] files = Directory.GetFiles(folder, "*.rpt.xml");
            Assert.NotEmpty(files);
            foreach (string file in files)
            {
                // The geofence reports' panel is not built yet: the DevExpress stand-in's
                // PictureEdit sets a transparent BackColor the WinForms control refuses.
                if (Path.GetFileName(file).StartsWith("GeofenceExtended", StringComparison.Ordinal))
                    continue;
                // The DIN2 places report's panel reads the objects of its query data (the server
                // gives them; this data source gives no query data).
                if (Path.GetFileName(file).StartsWith("Din2WorkTimeGeo", StringComparison.Ordinal))
                    continue;
                ReportDescription description;
                using (var reader = new StreamReader(file))
                    description = (ReportDescription)new XmlSerializer(typeof(ReportDescription)).Deserialize(reader);
                description.ReportDataSource = typeof(GivenReportDataSource).AssemblyQualifiedName;
                var report = new Report(description) { InitialQueryData = new InitialQueryData() };

                using (var form = new Form())
                {
                    // Showing the panel loads it: the report then gets the empty typed DataSet
                    // its description names, with the placeholder rows of PrepareData.
                    form.Controls.Add(report.CreateQueryPanel());
                    form.Show();
                }

                Assert.True(report.ReportData != null, description.ReportId);
                Assert.True(report.ReportData.Tables.Contains("Resources"), description.ReportId);
                if (description.ReportId == "REPORT.WORKTIME")
                {
                    DataRow day = report.ReportData.Tables["WORKTIMEBYDAY"].Rows[0];
                    Assert.Equal(0, day["ObjectId"]);
                    Assert.Equal(1, report.ReportData.Tables["WORKTIME"].Rows.Count);
                }
            }
        }
    }
}
