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
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.BandedGrid;
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using tavl.Mapping;
using tavl.UserControls;
using Telleza.Common.Track;
using Xilium.CefGlue;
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

        /// <summary>
        /// Track find for the days of the track (a prompt to keep the layout of a track shown
        /// before is answered No); the body runs once the track window lists it and is given the
        /// scripts sent to the map meanwhile.
        /// </summary>
        List<Exception> WithTrack(Action<Form, FrmTrack, string[]> body)
        {
            return _window.Run(form =>
            {
                var frame = MainWindow.Frame(MapsManager.Default.GetActiveMap().MapControl);
                int sent = frame.Scripts.Count;
                var closer = new System.Windows.Forms.Timer { Interval = 300 };
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.DialogResult = DialogResult.No; };
                closer.Start();
                MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-3);
                MainWindow.Field<BarEditItem>(form, "trackToBarEditItem").EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
                var track = (FrmTrack)form.GetType().GetProperty("TrackForm").GetValue(form);
                MainWindow.Field<BarButtonItem>(form, "trackFindBarButtonItem").PerformClick();
                MainWindow.Pump(() => frame.Scripts.Skip(sent).Any(x => x.StartsWith("AddPolylineWithSegments")) && track.TrackBindingSource != null
                    && track.TrackBindingSource.Count == 3 && MainWindow.Field<bool>(track, "_mapsEventsRegistered"));
                closer.Stop();
                body(form, track, frame.Scripts.Skip(sent).ToArray());
            });
        }

        // Track find for the period of the track editors loads the selected object's
        // track into the track window (its columns in their bands once the band caption tells the
        // track) and sends it to the map as a line through its positions. The Track to editor shown
        // stays when a start is set (a click into it goes on to it) and takes the start as its earliest date.
        [Fact]
        public void TrackFindShowsTheTrackOfThePeriodAndSendsItToTheMap()
        {
            int rows = 0;
            string[] lines = null;
            BandedGridView view = null;
            bool toDisposed = true;
            var toMin = DateTime.MinValue;
            _window.Run(form =>
            {
                string caption = MainWindow.Field<BarEditItem>(form, "trackToBarEditItem").Caption;
                var shownTo = Descendants(form).OfType<Label>().First(x => x.Text == caption).Parent.Controls.OfType<DevExpress.XtraEditors.DateEdit>().Single();
                MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-2);
                toDisposed = shownTo.IsDisposed;
                toMin = shownTo.Properties.MinValue;
            });
            var errors = WithTrack((form, track, scripts) =>
            {
                rows = track.TrackBindingSource.Count;
                lines = scripts.Where(x => x.StartsWith("AddPolylineWithSegments")).ToArray();
                view = MainWindow.Field<BandedGridView>(track, "trackView");
                MainWindow.Pump(() => view.Bands["Object"].Caption.Contains("VAN-1"), 5);
            });

            Assert.Empty(errors);
            Assert.Equal(3, rows);
            var line = Assert.Single(lines);
            Assert.Contains("54.6", line);
            Assert.Contains("25.3", line);
            Assert.Contains("VAN-1", view.Bands["Object"].Caption);
            Assert.All(new[] { "DateTime", "Speed", "Angle", "Y", "X" }, x => Assert.Same(view.Bands["Object"], view.Columns[x].OwnerBand));
            Assert.False(toDisposed);
            Assert.Equal(DateTime.Today.AddDays(-2), toMin);
        }

        // A shift-click on the map (the page's callback, as the page calls it) near a point
        // of the track selects that point's row in the track grid.
        [Fact]
        public void MapClickNearATrackPointSelectsItsRow()
        {
            int position = -1;
            WithTrack((form, track, scripts) =>
            {
                var external = MainWindow.Frame(MapsManager.Default.GetActiveMap().MapControl).GetV8Context().GetGlobal().GetValue("external");
                track.TrackBindingSource.Position = 0;
                external.GetValue("OnMapClick").ExecuteFunction(null, new[] { CefV8Value.CreateInt(10), CefV8Value.CreateInt(10), CefV8Value.CreateDouble(25.299), CefV8Value.CreateDouble(54.699), CefV8Value.CreateInt(0), CefV8Value.CreateBool(true), CefV8Value.CreateBool(false) });
                MainWindow.Pump(() => track.TrackBindingSource.Position == 1, 5);
                position = track.TrackBindingSource.Position;
            });

            Assert.Equal(1, position);
        }

        // Play asks once for the replay type (No: the timed replay) and the replay walks
        // the track to its last row (each step it took itself stopped it and asked again). Play
        // again from the last row, clicked twice, asks once more and replays from the first row
        // (its move there was taken for the user's, and the second click started a second
        // replay). Paused on the second row, a click on the first asks once more and replays from
        // there (Mono's BindingSource told each move twice, and the restart put back the row the
        // replay had left: two questions at once, and more at each No).
        // The question is shown off the window's thread, and answered on its own.
        [Fact]
        public void PlayAsksForTheReplayTypeOnceAndWalksTheTrack()
        {
            var prompts = new HashSet<Form>();
            int position = -1, paused = -1;
            var again = new List<int>();
            var errors = WithTrack((form, track, scripts) =>
            {
                track.TrackBindingSource.Position = 0;
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList()) if (prompts.Add(dialog)) dialog.BeginInvoke(new Action(() => dialog.DialogResult = DialogResult.No)); };
                answer.Start();
                var play = MainWindow.Field<BarButtonItem>(track, "playPauseBarButtonItem");
                play.PerformClick();
                MainWindow.Pump(() => track.TrackBindingSource.Position == 2 && !MainWindow.Field<bool>(track, "_inTrackReplayMode"), 10);
                position = track.TrackBindingSource.Position;
                track.TrackBindingSource.PositionChanged += (s, e) => again.Add(track.TrackBindingSource.Position);
                play.PerformClick();
                play.PerformClick();
                MainWindow.Pump(() => MainWindow.Field<bool>(track, "_inTrackReplayMode"), 5);
                MainWindow.Pump(() => track.TrackBindingSource.Position == 2 && !MainWindow.Field<bool>(track, "_inTrackReplayMode"), 10);
                MainWindow.Pump(() => false, 1);
                play.PerformClick();
                MainWindow.Pump(() => track.TrackBindingSource.Position == 1 && play.Enabled, 5);
                play.PerformClick();
                paused = prompts.Count;
                var view = MainWindow.Field<BandedGridView>(track, "trackView");
                view.FocusedRowHandle = view.GetRowHandle(0);
                MainWindow.Pump(() => track.TrackBindingSource.Position == 2 && !MainWindow.Field<bool>(track, "_inTrackReplayMode"), 10);
                MainWindow.Pump(() => false, 1);
                answer.Stop();
            });

            Assert.Empty(errors);
            Assert.Equal(3, paused);
            Assert.Equal(4, prompts.Count);
            Assert.Equal(2, position);
            Assert.Equal(new[] { 0, 1, 2, 0, 1, 0, 1, 2 }, again);
        }

        // The track window's KML export writes the track's positions to the KML file it
        // opens, and its CSV export the track's rows to the file picked in the save dialog.
        [Fact]
        public void KmlAndCsvExportsWriteTheTrackReadBack()
        {
            string kml = null;
            string[] csv = null;
            string csvPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            var errors = WithTrack((form, track, scripts) =>
            {
                // The save dialog is given the file as a user types it and saves; a message (no
                // program opens KML here) is answered.
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var controls = Descendants(dialog).ToList();
                        var name = controls.OfType<ComboBox>().FirstOrDefault(x => x.Text.EndsWith(".csv"));
                        if (name == null) { dialog.DialogResult = DialogResult.OK; continue; }
                        name.Text = csvPath;
                        controls.OfType<Button>().First(x => x.Text.Replace("&", "") == "Save").PerformClick();
                    }
                };
                closer.Start();
                MainWindow.Field<BarButtonItem>(track, "exportKmlBarButtonItem").PerformClick();
                kml = File.ReadAllText(Path.Combine(Path.GetTempPath(), track.CurrentObjectTrackDefaultFileName("kml")));
                MainWindow.Field<BarButtonItem>(track, "exportCvsBarButtonItem").PerformClick();
                closer.Stop();
                csv = File.ReadAllLines(csvPath);
                File.Delete(csvPath);
            });

            Assert.Empty(errors);
            Assert.Contains("25.1,54.6", kml);
            Assert.Contains("25.3,54.7", kml);
            Assert.Equal(4, csv.Length);
            Assert.Contains(csv, x => x.Contains(";40;") && x.Contains(";54.6;25.1;"));
        }

        static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        // The geo-tunnel item opens the zone window on a new road zone through the track's
        // points; the name typed into its name box, Save clicked straight away, is stored with it.
        [Fact]
        public void GeoTunnelFromTheTrackIsSavedAsARoadZoneWithTheNameTyped()
        {
            int points = 0;
            string[] names = null;
            var errors = WithTrack((form, track, scripts) =>
            {
                MainWindow.Field<BarButtonItem>(track, "createGeoTunnelBarButtonItem").PerformClick();
                var explorer = Application.OpenForms.OfType<tavl.Warnings.ZoneExplorer>().Last();
                points = explorer.DataSource.SourceDataSet.Tables["ROADZONE"].Select("ZoneId = " + ((DataRowView)explorer.DataSource.BindingSource.Current)["ZoneId"]).Length;
                var name = MainWindow.Field<TextBox>(explorer, "nameTextBox");
                name.Focus();
                name.Text = "Track tunnel";
                Tests.Zones.GeofencingAndWarningJobsTests.Click(explorer, "saveToolStripButton");
                names = Tests.Zones.GeofencingAndWarningJobsTests.ServerNames<tavl.Warnings.ZoneDataSource>("Zone");
                using (Tests.Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                    Tests.Zones.GeofencingAndWarningJobsTests.Click(explorer, "bindingNavigatorDeleteItem");
                explorer.Dispose();
            });

            Assert.Empty(errors);
            Assert.Equal(3, points);
            Assert.Contains("Track tunnel", names);
        }

        // With the iButton option on (as the settings window sets it), the iButton item
        // shows the key readings of the selected object for the period of its window, with the
        // driver the key belongs to. The selected reading is sent to the map with its driver, and
        // the status bar ends as after other finds.
        [Fact]
        public void IButtonLogListsTheKeyReadingsOfTheSelectedObject()
        {
            string[] drivers = null;
            bool shown = false;
            string marker = null, status = null;
            int rows = -1;
            var errors = _window.Run(form =>
            {
                var frame = MainWindow.Frame(MapsManager.Default.GetActiveMap().MapControl);
                int sent = frame.Scripts.Count;
                // The log's period is the main window's (the track editors): given back afterwards.
                var trackFrom = MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem");
                var from = trackFrom.EditValue;
                AppConfig.Default.ShowIButton = true;
                var item = MainWindow.Field<BarButtonItem>(form, "iButtonBarButtonItem");
                item.PerformClick();
                // Closed with its close box, the panel opens again at one click on the item.
                var panel = (DockPanel)form.GetType().GetProperty("IButtonDockPanel").GetValue(form);
                panel.Close();
                item.PerformClick();
                shown = panel.Visibility == DockVisibility.Visible;
                var log = (Form)form.GetType().GetProperty("IButtonForm").GetValue(form);
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(log, "dateFromDateEdit").EditValue = DateTime.Today.AddDays(-3);
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(log, "dateToDateEdit").EditValue = DateTime.Today.AddDays(1);
                MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(log, "btFind").PerformClick();
                MainWindow.Pump(() => MainWindow.Field<BindingSource>(log, "iButtonBindingSource")?.Count > 0, 10);
                drivers = MainWindow.Field<BindingSource>(log, "iButtonBindingSource").Cast<DataRowView>().Select(x => x["DriverName"].ToString()).ToArray();
                // The same answer with one more message, which has no key reading: the log's table
                // lists the reading alone.
                var answer = MainWindow.Field<DataSet>(log, "iButtonMessages").Copy();
                var extra = answer.Tables["MESSAGE"].Rows[0].ItemArray;
                extra[answer.Tables["MESSAGE"].Columns["MessageId"].Ordinal] = -1L;
                answer.Tables["MESSAGE"].Rows.Add(extra);
                rows = ((DataTable)log.GetType().GetMethod("CreateDataTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(log, new object[] { answer })).Rows.Count;
                Func<string> reading = () => frame.Scripts.Skip(sent).FirstOrDefault(x => x.StartsWith("AddPushpin") && x.Contains("Rita"));
                MainWindow.Pump(() => reading() != null, 10);
                marker = reading();
                status = MainWindow.Field<BarStaticItem>(form, "statusInfoStaticItem").Caption;
                item.PerformClick();
                AppConfig.Default.ShowIButton = false;
                trackFrom.EditValue = from;
            });

            Assert.Empty(errors);
            Assert.True(shown);
            Assert.Equal(new[] { "Rita" }, drivers);
            Assert.Equal(1, rows);
            Assert.NotNull(marker);
            Assert.StartsWith(string.Format(tavl.Properties.Resources.DataFromServUpdated, ""), status);
        }

        // With empty records filled (the button down, as by default), the show-real-records
        // button goes down, releases the other and turns the option off; the fill-empty-records
        // button turns it on again, and a second click on it leaves it down and the option on.
        [Fact]
        public void ShowRealRecordsAndFillEmptyRecordsButtonsTakeTurns()
        {
            bool realDown = false, fillDown = true, filled = true, fillAgain = false, realAgain = true, filledAgain = false, fillStays = false;
            var errors = WithTrack((form, track, scripts) =>
            {
                var fill = MainWindow.Field<BarButtonItem>(track, "fillEmptyRecordsBarButtonItem");
                var real = MainWindow.Field<BarButtonItem>(track, "showRealRecordsBarButtonItem");
                // As the window sets them from the option, on by default (a run before may have left it off).
                AppConfig.Default.FillTrackEmptyFields = fill.Down = true;
                real.Down = false;
                real.PerformClick();
                realDown = real.Down;
                fillDown = fill.Down;
                filled = AppConfig.Default.FillTrackEmptyFields;
                fill.PerformClick();
                fillAgain = fill.Down;
                realAgain = real.Down;
                filledAgain = AppConfig.Default.FillTrackEmptyFields;
                fill.PerformClick();
                fillStays = fill.Down && !real.Down && AppConfig.Default.FillTrackEmptyFields;
                AppConfig.Default.FillTrackEmptyFields = true;
            });

            Assert.Empty(errors);
            Assert.True(realDown);
            Assert.False(fillDown);
            Assert.False(filled);
            Assert.True(fillAgain);
            Assert.False(realAgain);
            Assert.True(filledAgain);
            Assert.True(fillStays);
        }

        // The work time dialog given a work week (Monday and Sunday, as the work week setting
        // stores them) checks those days in place of its default Monday to Friday.
        [Fact]
        public void WorkTimeDialogTakesTheWorkDaysGiven()
        {
            DayOfWeek[] days = null;
            var errors = _window.Run(form =>
            {
                using (var dialog = new WorkTimeDlg())
                {
                    dialog.SetWorkTime(0x41, TimeSpan.FromHours(8), TimeSpan.FromHours(17));
                    days = dialog.DaysOfWeek.OrderBy(x => x).ToArray();
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { DayOfWeek.Sunday, DayOfWeek.Monday }, days);
        }

        // A track period longer than the client's longest (31 days): the corrected start the user
        // accepts is asked of the server in UTC, as the end is, and shown in the Track editor in
        // local time.
        [Fact]
        public void ACorrectedTrackStartIsAskedInUtc()
        {
            var dateTo = new DateTime(2024, 5, 31, 12, 0, 0, DateTimeKind.Utc);
            var arguments = new object[] { dateTo.AddDays(-40), dateTo };
            object allowed = null, shown = null;
            var errors = _window.Run(form =>
            {
                var trackFrom = MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem");
                var before = trackFrom.EditValue;
                var ok = new System.Windows.Forms.Timer { Interval = 300 };
                ok.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.DialogResult = DialogResult.OK; };
                ok.Start();
                allowed = typeof(FrmTrack).GetMethod("IsPullAllowed", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
                ok.Stop();
                shown = trackFrom.EditValue;
                trackFrom.EditValue = before;
            });

            Assert.Empty(errors);
            Assert.Equal(true, allowed);
            var dateFrom = (DateTime)arguments[0];
            Assert.Equal(dateTo.AddDays(-31), dateFrom);
            Assert.Equal(DateTimeKind.Utc, dateFrom.Kind);
            Assert.Equal(dateTo.AddDays(-31).ToLocalTime(), shown);
        }

        // The "last 24 h" preset shows the 24 hours up to the selected object's last
        // message, without the range dialog.
        [Fact]
        public void Last24HoursPresetEndsAtTheSelectedObjectsLastMessage()
        {
            DateTime from = default(DateTime), to = default(DateTime), lastMessage = default(DateTime);
            _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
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

        // The track report item opens the work time report, set to the period of the
        // track editors and the selected object, and shows the graphs of the track: the speed,
        // altitude and work time curves of the track found lie in their time axes (at opening,
        // the axes stood at the dates while the curves stood at the points' numbers). The legend
        // shows each source's name in its colour (at first they had none). Shown a second time, the
        // graphs list the track's sources at the top of their legend, as at first, with no exception.
        // The work time curve has points at the messages only (none where there are none) and
        // shows the stop of 10 minutes once stops of 5 minutes count.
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
            bool graphs = false;
            var curves = new Dictionary<string, int>();
            string first = null, legend = null;
            int disposed = -1;
            ZedGraph.PointPair[] workPoints = null;
            double[] messageTimes = null;
            int emptyPoints = -1;
            var errors = WithTrack((form, track, scripts) =>
            {
                var item = MainWindow.Field<BarButtonItem>(form, "trackReportBarButtonItem");
                item.Enabled = true;
                // Work time states shorter than 5 minutes (not 15) are folded into the one before.
                var minTime = AppConfig.Default.WorkTimeGraphicMinTime;
                AppConfig.Default.WorkTimeGraphicMinTime = 5;
                from = (DateTime)MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue;
                item.PerformClick();
                report = Application.OpenForms.OfType<Telleza.Reporting.ReportForm>().FirstOrDefault();
                report?.Close();
                graphs = ((DockPanel)form.GetType().GetProperty("GraphsDockPanel").GetValue(form)).Visibility == DockVisibility.Visible;
                var graphsForm = form.GetType().GetProperty("GraphsForm").GetValue(form);
                first = string.Join(", ", MainWindow.Field<DevExpress.XtraLayout.LayoutControlGroup>(graphsForm, "legendControlGroup").Items.OfType<DevExpress.XtraLayout.LayoutControlItem>()
                    .Where(i => i.Control is DevExpress.XtraEditors.CheckEdit c && c.Visible).Select(i => i.Control.Text + " " + i.Control.ForeColor.Name));
                foreach (var name in new[] { "speedGraph", "altitudesGraph", "workTimeGraph" })
                {
                    var pane = MainWindow.Field<ZedGraph.ZedGraphControl>(graphsForm, name).GraphPane;
                    // The points of VAN-1's curve inside the X axis' window.
                    curves[name] = pane.CurveList.Where(c => c.Label.Text == "VAN-1")
                        .Sum(c => Enumerable.Range(0, c.Points.Count).Count(i => c.Points[i].X >= pane.XAxis.Scale.Min && c.Points[i].X <= pane.XAxis.Scale.Max));
                }
                // The work time curve's points (as time: 1 working, 0 not) and VAN-1's message times.
                var work = MainWindow.Field<ZedGraph.ZedGraphControl>(graphsForm, "workTimeGraph").GraphPane.CurveList.Last(c => c.Label.Text == "VAN-1");
                workPoints = Enumerable.Range(0, work.Points.Count).Select(i => work.Points[i]).ToArray();
                messageTimes = MainWindow.Field<DataSet>(graphsForm, "_graphicsData").Tables["MESSAGE"].AsEnumerable()
                    .Where(r => r.Field<int>("ObjectId") == 11).Select(r => new ZedGraph.XDate(r.Field<DateTime>("GpsTime")).XLDate).ToArray();
                // With a reporting period of 30 minutes given VAN-1, its work time is drawn for the
                // graphs' data without its messages (as for a period it sent none in), nor the row
                // of its ignition source.
                var info = SessionData.ClientContext.Generic.Tables["ObjectInfo"];
                var period = info.NewRow();
                period["ObjectId"] = 11;
                period["ObjectInfoTypeId"] = (int)Telleza.Common.ObjectInfoType.MaximumReportingPeriod;
                period["Value"] = "30";
                info.Rows.Add(period);
                var noMessages = MainWindow.Field<DataSet>(graphsForm, "_graphicsData").Copy();
                noMessages.Tables["DATA"].Clear();
                noMessages.Tables["MESSAGE"].Clear();
                noMessages.Tables["DataSource"].Clear();
                graphsForm.GetType().GetMethod("SetEngineDataSourceData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graphsForm, new object[] { noMessages, 11 });
                emptyPoints = MainWindow.Field<ZedGraph.ZedGraphControl>(graphsForm, "workTimeGraph").GraphPane.CurveList.Last(c => c.Label.Text == "VAN-1").Points.Count;
                info.Rows.Remove(period);
                // Up, and down again: the graphs are shown a second time; the legend's rows (each
                // source's check box and where it stands) are read, and the layout holds none of the first's.
                item.PerformClick();
                item.PerformClick();
                Application.OpenForms.OfType<Telleza.Reporting.ReportForm>().FirstOrDefault()?.Close();
                legend = string.Join(", ", MainWindow.Field<DevExpress.XtraLayout.LayoutControlGroup>(graphsForm, "legendControlGroup").Items.OfType<DevExpress.XtraLayout.LayoutControlItem>()
                    .Where(i => i.Control is DevExpress.XtraEditors.CheckEdit c && !c.IsDisposed && c.Visible).Select(i => i.Control.Text + " at " + i.Location.Y));
                disposed = MainWindow.Field<DevExpress.XtraLayout.LayoutControl>(graphsForm, "layoutControl1").Controls.Cast<Control>().Count(c => c.IsDisposed);
                AppConfig.Default.WorkTimeGraphicMinTime = minTime;
            });

            Assert.NotNull(report);
            Assert.Equal(from, Telleza.Reporting.ReportManager.LastDateFrom);
            Assert.True(graphs);
            Assert.Empty(errors);
            Assert.Equal(3, curves["speedGraph"]);
            Assert.Equal(3, curves["altitudesGraph"]);
            Assert.InRange(curves["workTimeGraph"], 3, int.MaxValue);
            // VAN-1 has no reporting period: its work time is drawn at its own messages only,
            // and stands at 0 from the message with the ignition off.
            Assert.All(workPoints, p => Assert.Contains(p.X, messageTimes));
            Assert.Contains(workPoints, p => p.Y == 0);
            // With a reporting period, no messages and no ignition source row, the work time
            // curve has no point.
            Assert.Equal(0, emptyPoints);
            Assert.Equal("Gps distance (Km) ff4f81bd, Gps speed (kmph) ffc0504d", first);
            Assert.Equal("Gps distance (Km) at 0, Gps speed (kmph) at 24", legend);
            Assert.Equal(0, disposed);
        }
    }
}
