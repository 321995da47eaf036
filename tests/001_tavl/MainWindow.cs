using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl.CommandLine.Utility;
using tavl.UserControls;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.MainWindowLast", "Tests")]

namespace Tests
{
    /// <summary>
    /// The main window's collection runs after the others: what the window leaves in the process
    /// (the program's statics) changes the layout of views made later (the LvCan panels).
    /// </summary>
    public sealed class MainWindowLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == MainWindow.Name);
        }
    }

    /// <summary>
    /// The stand-in server (stubs/TavlServer) with the data of data/main.xml, the command-line
    /// login as Program.Main does it, and the main window it then opens, on a thread of its own:
    /// one for all the test classes of the collection <see cref="Name"/>, as the program makes one
    /// main window a process (its wait splash, auto refresh and map managers are the process's).
    /// Give a test class <c>[Collection(MainWindow.Name)]</c> and a constructor parameter of this
    /// type, and run each job with <see cref="Run"/>.
    /// </summary>
    [CollectionDefinition(Name)]
    public sealed class MainWindow : IDisposable, ICollectionFixture<MainWindow>
    {
        public const string Name = "Main window";
        public readonly TavlServer.SoapServer Server;
        readonly ApplicationSettingsBase _settings;
        readonly FieldInfo _invokeControlField = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        readonly object _invokeControl;
        readonly List<Exception> _errors = new List<Exception>();
        Form _main;
        Exception _failure;
        volatile bool _ended;
        readonly Thread _ui;

        public MainWindow()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            Server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "001_tavl", "data", "main.xml"));
            _settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            _settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + Server.Port + "/" + TavlServer.Program.ServicePath;
            // A user with no grid layouts saved yet, and the program's default settings (the jobs of
            // an earlier run saved theirs).
            new tavl.PersistableDataGridViewConfig().Reset();
            tavl.AppConfig.Default.Reset();
            // Nor track layouts (one saved by an earlier run's job may hide a column a job reads).
            var trackLayouts = (string)typeof(FrmTrack).GetField("LayoutRoot", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (Directory.Exists(trackLayouts))
                Directory.Delete(trackLayouts, true);
            var login = Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            }).Result;
            for (int i = 0; i < 300 && !login.Completed; i++)
                Thread.Sleep(100);
            Assert.True((bool)typeof(tavl.Login).GetField("IsValidLogin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login));
            // The object data the program makes once, on its one login's service: one an earlier
            // test class made listens to that class's service (the Info window got no answer).
            typeof(tavl.Login).Assembly.GetType("tavl.ObjectData").GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

            _invokeControl = _invokeControlField.GetValue(null);
            var ready = new ManualResetEventSlim();
            _ui = new Thread(() =>
            {
                // Mono's WinForms synchronization context posts every continuation to one control,
                // made on the first thread that used WinForms in the process: while the window
                // lives, that control is one of the window's thread.
                var threadControl = new Control();
                threadControl.CreateControl();
                _invokeControlField.SetValue(null, threadControl);
                Application.ThreadException += (s, e) => _errors.Add(e.Exception);
                try
                {
                    var mainFormType = typeof(tavl.Login).Assembly.GetType("tavl.MainForm");
                    using (new ChromiumRuntime())
                    using (_main = (Form)Activator.CreateInstance(mainFormType))
                    {
                        _main.Show();
                        var objects = Objects(_main);
                        Pump(() => objects.ObjectsBindingSource != null && objects.ObjectsBindingSource.Count >= 2 && RunningOperation == null, 60);
                        ready.Set();
                        // The window's messages are handled until the collection ends; then the
                        // window is disposed (closing it would ask the user whether to leave the
                        // program) and its thread ends (two threads handling X messages stop each
                        // other under Mono).
                        while (!_ended)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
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

        /// <summary>The operation the wait splash shows, while one runs.</summary>
        public static object RunningOperation
        {
            get
            {
                var splashType = typeof(tavl.Splash.SplashController<>).MakeGenericType(typeof(FrmWaiting));
                return Field<object>(splashType.GetProperty("Instance").GetValue(null), "_current");
            }
        }

        /// <summary>
        /// Runs the job on the main window's thread, then closes the windows it opened and ends the
        /// operations it left running (as a track still loading). Returns the errors the window's
        /// handlers left unhandled meanwhile.
        /// </summary>
        public List<Exception> Run(Action<Form> job)
        {
            Exception failure = null;
            var errors = new List<Exception>();
            _main.Invoke(new Action(() =>
            {
                _errors.Clear();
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
                    foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f != _main && (f.Owner == _main || f.Modal)).ToList())
                        other.Dispose();
                    var splashType = typeof(tavl.Splash.SplashController<>).MakeGenericType(typeof(FrmWaiting));
                    splashType.GetMethod("StopAll").Invoke(splashType.GetProperty("Instance").GetValue(null), null);
                    errors.AddRange(_errors);
                }
            }));
            if (failure != null)
                throw new Exception("The job failed", failure);
            return errors;
        }

        /// <summary>Handles the window messages until the condition holds (or the seconds pass).</summary>
        public static bool Pump(Func<bool> until, int seconds = 20)
        {
            for (int i = 0; i < seconds * 20 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Application.DoEvents();
            return until();
        }

        /// <summary>The data of the stand-in server, as it stored what the program sent.</summary>
        public TavlServer.DataStore Store => Field<TavlServer.DataStore>(Field<object>(Server, "_service"), "_store");

        /// <summary>The object list of a main window.</summary>
        public static FrmObjects Objects(Form main) => (FrmObjects)main.GetType().GetProperty("ObjectsForm").GetValue(main);

        /// <summary>A field of the object, declared by its class or a base class.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>The page of a map: the frame of the browser inside the map's control.</summary>
        public static Xilium.CefGlue.CefFrame Frame(Control mapControl)
        {
            var web = mapControl as global::Jalterex.Chromium.Controls.WebControl
                ?? mapControl.Controls.Cast<Control>().Select(x => x as global::Jalterex.Chromium.Controls.WebControl).FirstOrDefault(x => x != null);
            return web.Browser.GetMainFrame();
        }

        public void Dispose()
        {
            _ended = true;
            _ui.Join(30000);
            _invokeControlField.SetValue(null, _invokeControl);
            Server.Dispose();
        }
    }
}
