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
    /// <summary>
    /// The stand-in server (stubs/TavlServer) with a data file of tests/001_tavl/data, the
    /// command-line login, and the main window as Program.Main opens it after the login.
    /// </summary>
    internal sealed class MainWindowRun : IDisposable
    {
        public readonly TavlServer.SoapServer Server;

        public MainWindowRun(string dataFile)
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            Server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MainWindowRun).Assembly.Location), "001_tavl", "data", dataFile));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + Server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            Server.Dispose();
        }

        public static async Task LogIn()
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True((bool)typeof(tavl.Login).GetField("IsValidLogin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login));
        }

        /// <summary>Handles the window's messages until the condition holds (or the seconds pass).</summary>
        public static bool Pump(Func<bool> until, int seconds = 20)
        {
            for (int i = 0; i < seconds * 20 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return until();
        }

        /// <summary>The page of a map: the frame of the browser inside the map's control.</summary>
        public static Xilium.CefGlue.CefFrame Frame(Control mapControl)
        {
            var web = mapControl as global::Jalterex.Chromium.Controls.WebControl
                ?? mapControl.Controls.Cast<Control>().Select(x => x as global::Jalterex.Chromium.Controls.WebControl).FirstOrDefault(x => x != null);
            return web.Browser.GetMainFrame();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Opens the main window on a thread of its own (as LoginTests does), waits until it has
        /// loaded the objects, then runs the body on that thread. Errors the window's handlers
        /// leave unhandled are returned.
        /// </summary>
        public static List<Exception> Show(Action<Form> body)
        {
            var errors = new List<Exception>();
            Exception failure = null;
            var ui = new Thread(() =>
            {
                var invokeControlField = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                var invokeControl = invokeControlField.GetValue(null);
                var threadControl = new Control();
                threadControl.CreateControl();
                invokeControlField.SetValue(null, threadControl);
                ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
                var autoRefreshManager = typeof(AutoRefreshManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
                var mapsManager = typeof(MapsManager).GetField("_defaultInstance", BindingFlags.NonPublic | BindingFlags.Static);
                Application.ThreadException += onError;
                try
                {
                    var mainFormType = typeof(tavl.Login).Assembly.GetType("tavl.MainForm");
                    // A main window keeps the one auto refresh manager and map manager (with its
                    // map windows) a process has: each window of a test gets its own.
                    autoRefreshManager.SetValue(null, null);
                    mapsManager.SetValue(null, null);
                    using (new ChromiumRuntime())
                    using (var form = (Form)Activator.CreateInstance(mainFormType))
                    {
                        form.Show();
                        var objects = (FrmObjects)mainFormType.GetProperty("ObjectsForm").GetValue(form);
                        var splashType = typeof(tavl.Splash.SplashController<>).MakeGenericType(typeof(FrmWaiting));
                        var splash = splashType.GetProperty("Instance").GetValue(null);
                        Pump(() => objects.ObjectsBindingSource != null && objects.ObjectsBindingSource.Count >= 2 && Field<object>(splash, "_current") == null, 30);
                        body(form);
                        // The operations the body left running (as a track still loading) end with
                        // the window.
                        splashType.GetMethod("StopAll").Invoke(splash, null);
                    }
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    autoRefreshManager.SetValue(null, null);
                    mapsManager.SetValue(null, null);
                    Application.ThreadException -= onError;
                    invokeControlField.SetValue(null, invokeControl);
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failure != null)
                throw new Exception("The main window run failed", failure);
            return errors;
        }
    }

    public class TrackJobsTests : IDisposable
    {
        readonly MainWindowRun _run = new MainWindowRun("track.xml");

        public void Dispose()
        {
            _run.Dispose();
        }

        // Job 25: Track find for the period of the track editors loads the selected object's
        // track into the track window and sends it to the map as a line through its positions.
        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task TrackFindShowsTheTrackOfThePeriodAndSendsItToTheMap()
        {
            await MainWindowRun.LogIn();
            int rows = 0;
            string[] scripts = null;
            MainWindowRun.Show(form =>
            {
                MainWindowRun.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-3);
                MainWindowRun.Field<BarEditItem>(form, "trackToBarEditItem").EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
                var track = (FrmTrack)form.GetType().GetProperty("TrackForm").GetValue(form);
                MainWindowRun.Field<BarButtonItem>(form, "trackFindBarButtonItem").PerformClick();
                var frame = MainWindowRun.Frame(MapsManager.Default.GetActiveMap().MapControl);
                MainWindowRun.Pump(() => frame.Scripts.Any(x => x.StartsWith("AddPolylineWithSegments")));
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
        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task Last24HoursPresetEndsAtTheSelectedObjectsLastMessage()
        {
            await MainWindowRun.LogIn();
            DateTime from = default(DateTime), to = default(DateTime), lastMessage = default(DateTime);
            MainWindowRun.Show(form =>
            {
                var objects = (FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
                int objectId = objects.SelectedObjectId;
                lastMessage = objects.LastObjectMessages.Tables["Message"].Select("ObjectId = " + objectId)[0].Field<DateTime>("GpsTime");
                // A range dialog, were one opened, is cancelled.
                var closer = new System.Windows.Forms.Timer { Interval = 500 };
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.OfType<FormTrackRange>().ToList()) dialog.Close(); };
                closer.Start();
                MainWindowRun.Field<BarButtonItem>(form, "trackRangeLast24BarButtonItem").PerformClick();
                closer.Stop();
                from = (DateTime)MainWindowRun.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue;
                to = (DateTime)MainWindowRun.Field<BarEditItem>(form, "trackToBarEditItem").EditValue;
            });

            Assert.Equal(lastMessage, to);
            Assert.Equal(lastMessage.AddDays(-1), from);
        }

        // Job 30: the track report item opens the work time report, set to the period of the
        // track editors and the selected object.
        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task TrackReportItemOpensTheReportForTheTrackPeriod()
        {
            await MainWindowRun.LogIn();
            // The report descriptions lie beside tavl.exe, which the report manager looks in (the
            // test runner is another program): the work time report's is given it from there.
            var descriptions = Telleza.Reporting.ReportManager.Instance.ReportDescriptions;
            if (!descriptions.ContainsKey("REPORT.WORKTIME"))
                using (var reader = new StreamReader(Path.Combine(Path.GetDirectoryName(typeof(tavl.Login).Assembly.Location), "Reports", "WorkTime.rpt.xml")))
                    descriptions.Add("REPORT.WORKTIME", (Telleza.Reporting.ReportDescription)new System.Xml.Serialization.XmlSerializer(typeof(Telleza.Reporting.ReportDescription)).Deserialize(reader));
            Form report = null;
            DateTime from = default(DateTime);
            MainWindowRun.Show(form =>
            {
                var item = MainWindowRun.Field<BarButtonItem>(form, "trackReportBarButtonItem");
                item.Enabled = true;
                from = (DateTime)MainWindowRun.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue;
                item.PerformClick();
                report = Application.OpenForms.OfType<Telleza.Reporting.ReportForm>().FirstOrDefault();
                report?.Close();
            });

            Assert.NotNull(report);
            Assert.Equal(from, Telleza.Reporting.ReportManager.LastDateFrom);
        }
    }
}
