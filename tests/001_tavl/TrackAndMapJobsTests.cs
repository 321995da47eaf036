using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid.Views.BandedGrid;
using tavl.Mapping;
using tavl.UserControls;
using Tests.Track;
using Xilium.CefGlue;
using Xunit;

namespace Tests.TrackAndMap
{
    /// <summary>
    /// The track window's jobs after Track find, run in the main window as Program.Main opens it
    /// (stand-in server with data/track.xml): the track of VAN-1 (three positions).
    /// </summary>
    public class TrackAndMapJobsTests : IDisposable
    {
        // Each passes run alone (-method); in the whole run a second main window waits on the first
        // one's wait splash under Mono (see README), until the tests share one main window.
        const string SharedWindow = "Opens a main window of its own, which waits on another window's wait splash in the whole run (see README)";

        readonly MainWindowRun _run = new MainWindowRun("track.xml");

        public void Dispose()
        {
            _run.Dispose();
        }

        /// <summary>Track find for the days of the track; the body runs once the track window lists it.</summary>
        static List<Exception> WithTrack(Action<Form, FrmTrack> body)
        {
            MainWindowRun.LogIn().Wait();
            return MainWindowRun.Show(form =>
            {
                MainWindowRun.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-3);
                MainWindowRun.Field<BarEditItem>(form, "trackToBarEditItem").EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
                var track = (FrmTrack)form.GetType().GetProperty("TrackForm").GetValue(form);
                MainWindowRun.Field<BarButtonItem>(form, "trackFindBarButtonItem").PerformClick();
                MainWindowRun.Pump(() => track.TrackBindingSource != null && track.TrackBindingSource.Count == 3 && MainWindowRun.Field<bool>(track, "_mapsEventsRegistered"));
                body(form, track);
            });
        }

        // Job 25: Track find ends without an error (its handler cancelled the track's requests) and
        // the track grid keeps its columns in their bands once the band caption tells the track.
        [Fact(Skip = SharedWindow)]
        public void TrackFindListsTheTrackWithItsColumnsInTheirBands()
        {
            BandedGridView view = null;
            var errors = WithTrack((form, track) =>
            {
                view = MainWindowRun.Field<BandedGridView>(track, "trackView");
                MainWindowRun.Pump(() => view.Bands["Object"].Caption.Contains("VAN-1"), 5);
            });

            Assert.Empty(errors);
            Assert.Contains("VAN-1", view.Bands["Object"].Caption);
            Assert.All(new[] { "DateTime", "Speed", "Angle", "Y", "X" }, x => Assert.Same(view.Bands["Object"], view.Columns[x].OwnerBand));
        }

        // Job 27: a shift-click on the map (the page's callback, as the page calls it) near a point
        // of the track selects that point's row in the track grid.
        [Fact(Skip = SharedWindow)]
        public void MapClickNearATrackPointSelectsItsRow()
        {
            int position = -1;
            WithTrack((form, track) =>
            {
                var external = MainWindowRun.Frame(MapsManager.Default.GetActiveMap().MapControl).GetV8Context().GetGlobal().GetValue("external");
                external.GetValue("OnMapClick").ExecuteFunction(null, new[] { CefV8Value.CreateInt(10), CefV8Value.CreateInt(10), CefV8Value.CreateDouble(25.299), CefV8Value.CreateDouble(54.699), CefV8Value.CreateInt(0), CefV8Value.CreateBool(true), CefV8Value.CreateBool(false) });
                MainWindowRun.Pump(() => track.TrackBindingSource.Position == 1, 5);
                position = track.TrackBindingSource.Position;
            });

            Assert.Equal(1, position);
        }

        // Job 31: the track report item shows the graphs of the track (the graphs panel was
        // never shown; its work time title threw FormatException).
        [Fact(Skip = SharedWindow)]
        public void TrackReportItemShowsTheTrackGraphs()
        {
            bool shown = false;
            var errors = WithTrack((form, track) =>
            {
                var item = MainWindowRun.Field<BarButtonItem>(form, "trackReportBarButtonItem");
                item.Enabled = true;
                var closer = new Timer { Interval = 500 };
                closer.Tick += (s, e) => { foreach (var report in Application.OpenForms.OfType<Telleza.Reporting.ReportForm>().ToList()) report.Close(); };
                closer.Start();
                item.PerformClick();
                MainWindowRun.Pump(() => false, 2);
                closer.Stop();
                shown = ((DockPanel)form.GetType().GetProperty("GraphsDockPanel").GetValue(form)).Visibility == DockVisibility.Visible;
            });

            Assert.True(shown);
            Assert.Empty(errors);
        }
    }
}
