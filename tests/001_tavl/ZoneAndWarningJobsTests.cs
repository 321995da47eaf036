using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using tavl.Warnings;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Zones
{
    /// <summary>
    /// The stand-in server (stubs/TavlServer) with the data of data/zones.xml, the login as
    /// Program.Main does it and the main window, on a thread of its own (see
    /// LoginTests.MainWindowListsTheObjectsWithTheirLastPositions), shared by the tests of a class:
    /// the program makes one main window a run.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        readonly TavlServer.SoapServer _server;
        readonly Thread _ui;
        readonly FieldInfo _invokeControlField = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object _invokeControl;
        Form _main;
        Exception _failure;

        public MainWindowFixture()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MainWindowFixture).Assembly.Location), "001_tavl", "data", "zones.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
            // A user with no grid layouts saved yet.
            new PersistableDataGridViewConfig().Reset();
            var login = Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            }).Result;
            for (int i = 0; i < 300 && !login.Completed; i++)
                Thread.Sleep(100);
            Assert.True(login.Completed);

            _invokeControl = _invokeControlField.GetValue(null);
            var ready = new ManualResetEventSlim();
            _ui = new Thread(() =>
            {
                var threadControl = new Control();
                threadControl.CreateControl();
                _invokeControlField.SetValue(null, threadControl);
                try
                {
                    var mainFormType = typeof(tavl.Login).Assembly.GetType("tavl.MainForm");
                    using (new ChromiumRuntime())
                    using (_main = (Form)Activator.CreateInstance(mainFormType))
                    {
                        _main.Show();
                        var objects = (tavl.UserControls.FrmObjects)mainFormType.GetProperty("ObjectsForm").GetValue(_main);
                        var splashType = typeof(tavl.Splash.SplashController<>).MakeGenericType(typeof(tavl.UserControls.FrmWaiting));
                        var splash = splashType.GetProperty("Instance").GetValue(null);
                        Func<string, object> splashField = name => splashType.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(splash);
                        ZoneAndWarningJobsTests.Pump(() => objects.ObjectsBindingSource != null && objects.ObjectsBindingSource.Count >= 2 && splashField("_current") == null);
                        ready.Set();
                        Application.Run();
                    }
                }
                catch (Exception ex)
                {
                    _failure = ex;
                    ready.Set();
                }
            });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.IsBackground = true;
            _ui.Start();
            ready.Wait();
            if (_failure != null)
                throw new Exception("The main window did not open", _failure);
        }

        /// <summary>Runs the job on the main window's thread; the windows it opened are closed after.</summary>
        public void Run(Action<Form> job)
        {
            Exception failure = null;
            _main.Invoke(new Action(() =>
            {
                try
                {
                    job(_main);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != _main && f.Owner == _main).ToList())
                        other.Dispose();
                }
            }));
            if (failure != null)
                throw new Exception("The job failed", failure);
        }

        public void Dispose()
        {
            // The window stays open on its background thread: closing it asks the user whether to
            // leave the program, in a message box a later test's window would wait behind.
            _invokeControlField.SetValue(null, _invokeControl);
            // The next main window of the run (another class's) initializes its own.
            typeof(AutoRefreshManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            _server.Dispose();
        }
    }

    /// <summary>
    /// Jobs of zones, zone groups and routes (jobs 41, 44, 48), each opened from the
    /// main window as its ribbon item opens it.
    /// </summary>
    public class ZoneAndWarningJobsTests
    {
        // Opened by the first test that runs (a class fixture opens even when every test is skipped).
        static readonly Lazy<MainWindowFixture> Window = new Lazy<MainWindowFixture>(() => new MainWindowFixture());

        Task InMainWindow(Action<Form> job)
        {
            Window.Value.Run(job);
            return Task.CompletedTask;
        }

        /// <summary>Handles the window messages until the condition holds (at most 30 s).</summary>
        internal static void Pump(Func<bool> until)
        {
            for (int i = 0; i < 600 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Application.DoEvents();
        }

        /// <summary>Calls a method of the main window (internal to the program), as its ribbon item does.</summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>What the user's click on a tool bar button of the form does.</summary>
        static void Click(object form, string button)
        {
            Field<ToolStripItem>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Text typed into a box and the box left (its bindings write the value).</summary>
        static void Type(Control box, string text)
        {
            box.Text = text;
            foreach (Binding binding in box.DataBindings)
                binding.WriteValue();
        }

        /// <summary>
        /// Answers each message box shown until the returned object is disposed with the result,
        /// keeping their texts.
        /// </summary>
        static IDisposable Answer(DialogResult result, System.Collections.Generic.List<string> texts = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    if (texts != null)
                        texts.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + Field<string>(box, "msgbox_text"));
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }

        static string[] Names(BindingSource source, string column = "Name")
        {
            return source.Cast<DataRowView>().Select(r => r[column].ToString()).OrderBy(x => x).ToArray();
        }


        static string[] ServerNames<TSource>(string table, string column = "Name") where TSource : tavl.DataExplorer.DataSourceBase, new()
        {
            var source = new TSource();
            source.ReadDataByClient(TrackData.ClientId);
            return source.SourceDataSet.Tables[table].AsEnumerable().Select(r => r[column].ToString()).OrderBy(x => x).ToArray();
        }

        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task ZonesAreListedAddedEditedAndDeleted()
        {
            await InMainWindow(main =>
            {
                Call(main, "ShowZones");
                var explorer = Opened<ZoneExplorer>();
                var source = explorer.DataSource.BindingSource;
                Assert.Equal(new[] { "Depot", "Market" }, Names(source));
                Assert.Equal("Yard", ((DataRowView)source.Current)["Comment"]);
                var grid = explorer.ListDataGridView;
                Assert.Equal(((ZoneDataSource)explorer.DataSource).GeofencingZoneTypeDictionary[1].Value, grid.Rows[0].Cells["Type"].FormattedValue);

                // A circle zone added, with an empty name first.
                Click(explorer, "bindingNavigatorAddNewItem");
                Field<ComboBox>(explorer, "typeComboBox").SelectedValue = (short)1;
                Type(Field<TextBox>(explorer, "radiusTextBox"), "300");
                Type(Field<TextBox>(explorer, "longitudeTextBox"), "25.4");
                Type(Field<TextBox>(explorer, "latitudeTextBox"), "54.7");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depot", "Market" }, ServerNames<ZoneDataSource>("Zone"));
                Type(Field<TextBox>(explorer, "nameTextBox"), "Ring");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depot", "Market", "Ring" }, ServerNames<ZoneDataSource>("Zone"));

                // One renamed, one deleted.
                Type(Field<TextBox>(explorer, "nameTextBox"), "Ring road");
                Click(explorer, "saveToolStripButton");
                source.Position = source.Find("Name", "Market");
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Depot", "Ring road" }, ServerNames<ZoneDataSource>("Zone"));
            });
        }

        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task ZoneGroupsAreListedAddedEditedAndDeleted()
        {
            await InMainWindow(main =>
            {
                Call(main, "ShowZoneGroups");
                var explorer = Opened<ZoneGroupExplorer>();
                Assert.Equal(new[] { "Depots" }, Names(explorer.DataSource.BindingSource));
                Assert.Equal(1, explorer.ListDataGridView.Rows.Count);

                Click(explorer, "bindingNavigatorAddNewItem");
                Type(Field<TextBox>(explorer, "nameTextBox"), "Shops");
                Type(Field<TextBox>(explorer, "commentTextBox"), "Unloading");
                Type(Field<TextBox>(explorer, "zeroVeloTimeTextBox"), "15");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depots", "Shops" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
                Assert.Equal(new[] { "", "Own", "Unloading" }.Skip(1), ServerNames<ZoneGroupDataSource>("ZoneGroup", "Comment"));

                Type(Field<TextBox>(explorer, "commentTextBox"), "");
                Type(Field<TextBox>(explorer, "nameTextBox"), "Shops 2");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depots", "Shops 2" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Depots" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
            });
        }

        [Fact(Skip = "Opens a second main window in the test run, which waits on the first window's wait splash under Mono (see README)")]
        public async Task TradeRoutesAndPointOfInterestRoutesOpenFromTheirItems()
        {
            await InMainWindow(main =>
            {
                Call(main, "tradeRoutesBarButtonItem_ItemClick", null, null);
                var tradeRoutes = Opened<FrmTradeRoute>();
                var route = Field<DataGridView>(tradeRoutes, "dgwRoute");
                var agent = Field<ComboBox>(tradeRoutes, "cmbAgent");
                Pump(() => agent.Enabled && Field<DataSet>(tradeRoutes, "tradeRouteDs") != null);
                agent.SelectedValue = 11;

                Assert.Equal("Sunday deliveries", Field<TextBox>(tradeRoutes, "textBox1").Text);
                Assert.Equal(new[] { "", "Market kiosk" }, ((DataView)route.DataSource).Cast<DataRowView>().Select(r => r["TradePointItemName"].ToString()).ToArray());

                Call(main, "poiRoutesBarButtonItem_ItemClick", null, null);
                var routes = Opened<tavl.CustomerRouting.RoutesExplorer>();
                Assert.Equal(new[] { "Morning round" }, Names(routes.DataSource.BindingSource));
            });
        }
    }
}
