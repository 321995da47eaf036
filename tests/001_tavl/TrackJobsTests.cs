using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using tavl.Mapping;
using tavl.UserControls;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Track
{
    [Collection(MainWindow.Name)]
    public class TrackJobsTests
    {
        readonly MainWindow _window;

        public TrackJobsTests(MainWindow window)
        {
            _window = window;
        }

        // Job 25: Track find for the period of the track editors loads the selected object's
        // track into the track window and sends it to the map as a line through its positions.
        [Fact]
        public void TrackFindShowsTheTrackOfThePeriodAndSendsItToTheMap()
        {
            int rows = 0;
            string[] scripts = null;
            _window.Run(form =>
            {
                MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-3);
                MainWindow.Field<BarEditItem>(form, "trackToBarEditItem").EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
                var track = (FrmTrack)form.GetType().GetProperty("TrackForm").GetValue(form);
                MainWindow.Field<BarButtonItem>(form, "trackFindBarButtonItem").PerformClick();
                var frame = MainWindow.Frame(MapsManager.Default.GetActiveMap().MapControl);
                MainWindow.Pump(() => frame.Scripts.Any(x => x.StartsWith("AddPolylineWithSegments")));
                rows = track.TrackBindingSource == null ? 0 : track.TrackBindingSource.Count;
                scripts = frame.Scripts.Where(x => x.StartsWith("AddPolylineWithSegments")).ToArray();
            });

            Assert.Equal(3, rows);
            var line = Assert.Single(scripts);
            Assert.Contains("54.6", line);
            Assert.Contains("25.3", line);
        }

        // Job 26: the "last 24 h" preset shows the 24 hours up to the selected object's last
        // message, without the range dialog.
        [Fact]
        public void Last24HoursPresetEndsAtTheSelectedObjectsLastMessage()
        {
            DateTime from = default(DateTime), to = default(DateTime), lastMessage = default(DateTime);
            _window.Run(form =>
            {
                var objects = (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
                int objectId = objects.SelectedObjectId;
                lastMessage = objects.LastObjectMessages.Tables["Message"].Select("ObjectId = " + objectId)[0].Field<DateTime>("GpsTime");
                // A range dialog, were one opened, is cancelled, as is the prompt to save the layout
                // of a track shown before.
                var closer = new System.Windows.Forms.Timer { Interval = 500 };
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
                closer.Start();
                MainWindow.Field<BarButtonItem>(form, "trackRangeLast24BarButtonItem").PerformClick();
                closer.Stop();
                from = (DateTime)MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue;
                to = (DateTime)MainWindow.Field<BarEditItem>(form, "trackToBarEditItem").EditValue;
            });

            Assert.Equal(lastMessage, to);
            Assert.Equal(lastMessage.AddDays(-1), from);
        }

        // Job 30: the track report item opens the work time report, set to the period of the
        // track editors and the selected object.
        [Fact]
        public void TrackReportItemOpensTheReportForTheTrackPeriod()
        {
            // The report descriptions lie beside tavl.exe, which the report manager looks in (the
            // test runner is another program): the work time report's is given it from there.
            var descriptions = Telleza.Reporting.ReportManager.Instance.ReportDescriptions;
            if (!descriptions.ContainsKey("REPORT.WORKTIME"))
                using (var reader = new StreamReader(Path.Combine(Path.GetDirectoryName(typeof(tavl.Login).Assembly.Location), "Reports", "WorkTime.rpt.xml")))
                    descriptions.Add("REPORT.WORKTIME", (Telleza.Reporting.ReportDescription)new System.Xml.Serialization.XmlSerializer(typeof(Telleza.Reporting.ReportDescription)).Deserialize(reader));
            Form report = null;
            DateTime from = default(DateTime);
            _window.Run(form =>
            {
                var item = MainWindow.Field<BarButtonItem>(form, "trackReportBarButtonItem");
                item.Enabled = true;
                from = (DateTime)MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue;
                item.PerformClick();
                report = Application.OpenForms.OfType<Telleza.Reporting.ReportForm>().FirstOrDefault();
                report?.Close();
            });

            Assert.NotNull(report);
            Assert.Equal(from, Telleza.Reporting.ReportManager.LastDateFrom);
        }
    }
}
