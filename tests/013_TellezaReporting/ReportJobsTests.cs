using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using Telleza.Reporting;
using Xunit;

namespace Tests.Reporting
{
    /// <summary>
    /// The report jobs: the reports the program lists, each run against the stand-in server
    /// (data/reports.xml: a client with every right) as the main window's report items run them.
    /// </summary>
    public class ReportJobsTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;
        readonly string _url;

        public ReportJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(ReportJobsTests).Assembly.Location), "001_tavl", "data", "reports.xml"));
            _url = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = _url;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        static async Task LogIn()
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);
        }

        static DataSet Query(params int[] objectIds)
        {
            var query = new DataSet("Query");
            var table = query.Tables.Add("Query");
            table.Columns.Add("Key", typeof(string));
            table.Columns.Add("Value", typeof(string));
            table.Rows.Add("DateFrom", XmlConvert.ToString(DateTime.Today.AddDays(-20), XmlDateTimeSerializationMode.Local));
            table.Rows.Add("DateTo", XmlConvert.ToString(DateTime.Now.AddHours(1), XmlDateTimeSerializationMode.Local));
            for (int i = 0; i < objectIds.Length; i++)
                table.Rows.Add("ObjectId" + i, XmlConvert.ToString(objectIds[i]));
            return query;
        }

        /// <summary>
        /// The description files as the report list reads them from the program's Reports folder
        /// (the test runner's start folder is not the program's).
        /// </summary>
        static System.Collections.Generic.List<ReportDescription> Descriptions()
        {
            var serializer = new XmlSerializer(typeof(ReportDescription));
            return Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(ReportJobsTests).Assembly.Location), ReportManager.ReportSubDir), "*.rpt.xml")
                .Select(f => { using (var reader = new StreamReader(f)) return (ReportDescription)serializer.Deserialize(reader); }).ToList();
        }

        Report NewReport(ReportDescription description)
        {
            var report = new Report(description);
            report.IReportDataSource.SetWebService(_url, 7, "anna@test", "secret", tavl.SessionData.Service.SessionHeaderValue.SessionID);
            report.InitialQueryData = new InitialQueryData { SelectedObject = 11, UserName = "anna" };
            return report;
        }

        [Fact]
        public async Task PeriodLongerThanTheTrackIntervalIsAskedAboutOnceARefresh()
        {
            await LogIn();
            ReportManager.Instance.TimeMaxInterval = "31.00:00:00";
            int questions = 0;
            // Each question is answered OK after more than a second, as a user would.
            var answer = new Timer { Interval = 1200 };
            answer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    questions++;
                    box.AcceptButton.PerformClick();
                }
            };
            // A panel with hours and the two date-only panels (DIN2 work time daily, General work time daily).
            foreach (var id in new[] { "REPORT.STOPS", "REPORT.DIN2WORKTIMEDAILY", "REPORT.GENERALWORKTIMEDAILY" })
                using (var form = new ReportForm(NewReport(Descriptions().Single(d => d.ReportId == id)), "Test Fleet"))
                {
                    form.Show();
                    Application.DoEvents();
                    var panel = Descendants(form).OfType<QueryPanelBase>().Single();
                    var viewer = Descendants(form).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single();
                    Func<string, DateTime> query = key => Convert.ToDateTime(panel.GetQuery().Tables["Query"].Rows.Cast<DataRow>().Single(r => (string)r["Key"] == key)["Value"]);
                    questions = 0;
                    panel.SetDateTimeRange(DateTime.Today.AddDays(-60), DateTime.Today.AddDays(1).AddSeconds(-1));
                    answer.Start();
                    // The viewer's Refresh button.
                    viewer.RefreshReport();
                    answer.Stop();
                    Assert.Equal(1, questions);
                    // OK on the correction question moves From to the allowed start's day (DateTo is cut to now).
                    Assert.True(DateTime.Today.AddDays(-31) <= query("DateFrom"), id);
                    if (id == "REPORT.STOPS")
                    {
                        Assert.True(DateTime.Now.AddDays(-31).AddMinutes(-1) < ((QueryPanelWithTimeRange)panel).DateFrom);
                        continue;
                    }
                    // From after To: OK on the swap question puts the dates in order.
                    panel.SetDateTimeRange(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-2));
                    answer.Start();
                    viewer.RefreshReport();
                    answer.Stop();
                    Assert.Equal(2, questions);
                    Assert.Equal(DateTime.Today.AddDays(-2), query("DateFrom"));
                    Assert.Equal(DateTime.Today.AddSeconds(-1), query("DateTo"));
                    // An end of day given as the start is the next day.
                    panel.SetDateTimeFrom(DateTime.Today.AddSeconds(-1));
                    Assert.Equal(DateTime.Today, query("DateFrom"));
                }
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public async Task EveryReportIsListedOpensItsQueryPanelAndIsFilledFromTheServer()
        {
            await LogIn();
            var descriptions = Descriptions();

            // Every report id the code names has its description (the logbook and driven
            // distance included), and each names a resource set that exists.
            Assert.Equal(83, descriptions.Select(d => d.ReportId).Distinct().Count());
            Assert.Contains("REPORT.DRIVERLOGBOOK", descriptions.Select(d => d.ReportId));
            Assert.Contains("REPORT.DRIVENDISTANCE", descriptions.Select(d => d.ReportId));
            var assembly = typeof(Telleza.Reporting.Reports.TavlReportSource).Assembly;
            Assert.Empty(descriptions.Where(d => assembly.GetManifestResourceInfo(d.ResourceBaseName + ".resources") == null).Select(d => d.ReportId));

            foreach (var description in descriptions)
            {
                Report report = NewReport(description);
                // The panel as the report window shows it: it loads its query data from the
                // server and the empty report, then the report of two objects is asked for.
                using (var form = new Form())
                {
                    var panel = report.CreateQueryPanel();
                    Assert.NotNull(panel);
                    form.Controls.Add(panel);
                    form.Show();
                }
                Assert.True(report.ReportData != null, description.ReportId);
                try { report.GetReportData(Query(11, 12)); } catch (Exception e) { throw new Exception(description.ReportId, e); }
                Assert.True(report.ReportData.Tables.Count > 1, description.ReportId);
                // TRK-65's second digital input (Pump) is named in the DIN2 reports' headers; its trip's work time is listed.
                if (description.ReportId.StartsWith("REPORT.DIN2"))
                {
                    var header = report.ReportDocument.ReportDefinition.ReportObjects[description.ReportId.EndsWith("GEO") ? "DIN2StatusHeader" : "ReportNameHeader"];
                    Assert.Contains("Pump", ((CrystalDecisions.CrystalReports.Engine.TextObject)header).Text);
                    report.GetReportData(Query(65));
                    Assert.Equal("00:20:00", report.ReportData.Tables["Day"].Rows.Cast<DataRow>().Single()["WorkTime"]);
                }
            }

            Report workTime = NewReport(descriptions.Single(d => d.ReportId == "REPORT.WORKTIME"));
            workTime.GetReportData(Query(11));
            Assert.Equal("00:10:00", workTime.ReportData.Tables["WorkTime"].Rows.Cast<DataRow>().Single()["WorkTime"]);
        }
        [Fact]
        public async Task ParametersDialogSavesItsValueAndShowsItOpenedAgain()
        {
            await LogIn();
            var form = new ReportForm(NewReport(Descriptions().Single(d => d.ReportId == "REPORT.DISTANCE")), "Test Fleet");
            form.Show();
            // The dialog as the report window's Parameters button opens it; its one choice is where the distance is taken from.
            Func<ComboBox> open = () =>
            {
                typeof(ReportForm).GetMethod("ShowParameters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Application.DoEvents();
                return Descendants(Application.OpenForms.OfType<ReportParametersBase>().Single()).OfType<ComboBox>().Single();
            };
            ComboBox source = open();
            Assert.Equal("1", source.SelectedValue);
            source.SelectedValue = "2";
            Descendants(source.FindForm()).OfType<Button>().Single(b => b.Name == "okButton").PerformClick();

            source = open();
            Assert.Equal("2", source.SelectedValue);
            source.FindForm().Dispose();
            form.Dispose();
        }

        [Fact]
        public async Task ReportIsExportedToExcelCsvAndPdfFromTheViewersExportButton()
        {
            await LogIn();
            string folder = Path.Combine(Path.GetTempPath(), "tavl-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Report report = NewReport(Descriptions().Single(d => d.ReportId == "REPORT.WORKTIME"));
            using (var form = new ReportForm(report, "Test Fleet"))
            {
                form.Show();
                Application.DoEvents();
                // The day of the first van's records (data/reports.xml), loaded as Refresh loads it but waited for
                // (the data's asynchronous answer comes back to the thread of the first window a test run made).
                var panel = Descendants(form).OfType<QueryPanelBase>().Single();
                panel.SetDateTimeRange(new DateTime(2024, 3, 4), new DateTime(2024, 3, 5));
                report.GetReportData(panel.GetQuery());
                Application.DoEvents();
                var viewer = Descendants(form).OfType<CrystalDecisions.Windows.Forms.CrystalReportViewer>().Single();
                int type = 0;
                // The save dialog is answered as a user would (file type and name, Save), then the question to open the folder (No).
                var answer = new Timer { Interval = 300 };
                answer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        var boxes = Descendants(open).OfType<ComboBox>().ToList();
                        var fileType = boxes.FirstOrDefault(b => b.Items.Count == 3 && b.Items[0].ToString().StartsWith("Microsoft Excel"));
                        if (fileType != null)
                        {
                            fileType.SelectedIndex = type;
                            boxes.First(b => b.Text.EndsWith(DateTime.Now.ToString("yyyy-MM-dd"))).Text = Path.Combine(folder, "report");
                            Descendants(open).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                        }
                        else if (open.GetType().Name.Contains("MessageBox"))
                            open.CancelButton.PerformClick();
                    }
                };
                answer.Start();
                ToolStripItem export = Descendants(viewer).OfType<ToolStrip>().Single().Items[0];
                // Excel, CSV, PDF: the dialog's first three file types.
                for (; type < 3; type++)
                    export.PerformClick();
                answer.Stop();
            }
            // The first van's work time in each file.
            Assert.Contains("VAN-1", File.ReadAllText(Path.Combine(folder, "report.xls")));
            Assert.Contains("VAN-1", File.ReadAllText(Path.Combine(folder, "report.csv")));
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(folder, "report.pdf")));
            Assert.Contains("VAN-1", File.ReadAllText(Path.Combine(folder, "report.pdf")));
            Directory.Delete(folder, true);
        }
        [Fact]
        public async Task DriverLogbookListsTheJourneysOfThePeriodUnderItsQueryPanel()
        {
            await LogIn();
            using (var form = new FrmDriverLogbook(NewReport(Descriptions().Single(d => d.ReportId == "REPORT.DRIVERLOGBOOK"))))
            {
                form.Show();
                Application.DoEvents();
                // The last twenty days, then OK.
                var panel = Descendants(form).OfType<QueryPanelBase>().Single();
                panel.SetDateTimeRange(DateTime.Today.AddDays(-20), DateTime.Now.AddHours(1));
                form.Controls.OfType<Button>().Single().PerformClick();
                Application.DoEvents();

                var journeys = form.Controls.OfType<DataGridView>().Single();
                Assert.NotEqual(0, journeys.RowCount);
                Assert.True(journeys.Top >= panel.Bottom);
            }
        }
    }
}
