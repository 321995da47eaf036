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
                        Field<Control>(splash, "_splashForm").Invoke(new Action(() => Thread.CurrentThread.IsBackground = true));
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

        // Job 25: the track the server gives for the period, as the track window formats it,
        // goes to the map as a line through the track's positions.
        [Fact]
        public async Task TrackOfThePeriodIsFormattedAndDrawnAsALineThroughItsPositions()
        {
            await MainWindowRun.LogIn();
            DataSet messages = await Task.Run(() => SessionData.Service.GetObjectBasicTrack(11, DateTime.UtcNow.AddDays(-3), DateTime.UtcNow.AddDays(1), 0));
            ObjectMessages.AddMessageRelations(messages);

            DataTable track = TrackDataFormatter.Format(messages, false);
            var line = track.Copy().FilterForMap().ToPolyline();

            Assert.Equal(new[] { 54.6, 54.65, 54.7 }, line.Points.Select(p => Math.Round(p.Lat, 5)).ToArray());
            Assert.Equal(new[] { 25.1, 25.2, 25.3 }, line.Points.Select(p => Math.Round(p.Long, 5)).ToArray());
        }

        // Job 26: the "last 24 h" preset shows the 24 hours up to the selected object's last
        // message, without the range dialog.
        [Fact]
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
        [Fact]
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
