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
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The program's command-line login and the object list it loads next, against the stand-in
    /// server (stubs/TavlServer) started on a free port with the data of data/server.xml.
    /// </summary>
    public class LoginTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public LoginTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(LoginTests).Assembly.Location), "001_tavl", "data", "server.xml"));
            // The service address is a user setting of the program, internal to it.
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        internal static async Task<bool> LogIn(string user, string password)
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:" + user, "/password:" + password, "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);
            return (bool)typeof(tavl.Login).GetField("IsValidLogin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);
        }

        [Fact]
        public async Task LoginWithTheDataFileUserGivesTheClientAndAWrongPasswordIsRefused()
        {
            Assert.False(await LogIn("anna@test", "wrong"));

            Assert.True(await LogIn("anna@test", "secret"));
            Assert.Equal(7, TrackData.ClientId);
            Assert.Equal("Test Fleet", SessionData.ClientContext.ClientName);
            Assert.Equal(3, SessionData.ClientContext.User.Id);
            Assert.Equal("Vans", SessionData.ClientContext.Generic.Tables["GROUP"].Rows[0]["Name"]);
            Assert.False(string.IsNullOrEmpty(SessionData.Service.SessionHeaderValue.SessionID));
        }

        // Each answer sets the program's keep-alive by the session header of the exchange
        // before it (the login's, for the first call after it), which pings the server 10 s
        // before the session would expire (here a session of 21 s).
        [Fact]
        public async Task KeepAlivePingsTheServerBeforeTheSessionExpires()
        {
            var log = new StringWriter();
            _server.Log = log;
            Func<string> calls = () => { lock (log) return log.ToString(); };
            TavlServer.Service.SessionSeconds = 21;
            try
            {
                Assert.True(await LogIn("anna@test", "secret"));
                await Task.Run(() => SessionData.Service.GetClientList());
                for (int i = 0; i < 200 && !calls().Contains(" Ping"); i++)
                    await Task.Delay(100);
            }
            finally
            {
                TavlServer.Service.SessionSeconds = 600;
            }
            Assert.Contains(" Ping", calls());
        }

        // At login the splash tells a user whose client may not send SMS so, in one notice.
        [Fact]
        public void SmsNoticeAtLoginTellsOnceThatTheClientMayNotSendSms()
        {
            Assert.True(LogIn("olga@north", "north").Result);
            var shown = new List<string>();
            using (var splash = (Form)Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.SplashForm"), true))
            using (Tests.Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK, shown))
            {
                splash.GetType().GetMethod("NotifySmsSendingStatus").Invoke(splash, null);
            }

            Assert.Equal(new[] { tavl.Properties.Resources.SmsSendingDisabled }, shown);
        }

        [Fact]
        public async Task ObjectListIsFilledWithTheObjectsAndTheirLastPositions()
        {
            Assert.True(await LogIn("anna@test", "secret"));

            var devices = await Task.Run(() => SessionData.Service.SetSelectedGroup(-1));
            DataSet objects = await Task.Run(() => SessionData.Service.GetClientLastMsg(TrackData.ClientId, -1, false, false));
            ObjectMessages.AddObjectRelations(objects);

            Assert.Equal(new[] { 11, 12 }, devices.OrderBy(x => x).ToArray());
            var positions = objects.Tables["Object"].Rows.Cast<DataRow>().ToDictionary(
                r => (string)r["Number"], r => r.GetChildRows("Object_Message").Single());
            Assert.Equal(102L, positions["VAN-1"]["MessageId"]);
            Assert.Equal(25.2, (double)positions["VAN-1"]["X"], 5);
            Assert.Equal(54.8, (double)positions["VAN-2"]["Y"], 5);
            Assert.Equal(8, objects.Tables["Module"].Rows[0]["ModuleTypeId"]);
        }

        [Fact]
        public async Task GroupsWindowListsTheClientsGroups()
        {
            Assert.True(await LogIn("anna@test", "secret"));

            // As the main window's Groups item gives it: the data source before the window shows.
            using (var explorer = new GroupManagementExplorer())
            {
                explorer.DataSource = new GroupManagementDataSource();
                Assert.Equal(new[] { "Vans" }, explorer.DataSource.BindingSource.Cast<DataRowView>().Select(r => (string)r["Name"]).ToArray());
            }
        }

        // Connection settings with a proxy that asks for a user and password: the login's
        // SOAP calls go through it with them (a server on this machine would not take the proxy,
        // so the server is named by a name only the proxy knows).
        [Fact]
        public async Task LoginGoesThroughTheProxyOfTheSettingsWithItsUserAndPassword()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var proxy = new System.Net.HttpListener();
            proxy.Prefixes.Add("http://*:" + port + "/");
            proxy.Start();
            int passed = 0;
            var forwarding = Task.Run(() =>
            {
                while (proxy.IsListening)
                {
                    var context = proxy.GetContext();
                    if (context.Request.Headers["Proxy-Authorization"] != "Basic " + Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("pat:pw")))
                    {
                        context.Response.StatusCode = 407;
                        context.Response.AddHeader("Proxy-Authenticate", "Basic realm=\"proxy\"");
                        context.Response.Close();
                        continue;
                    }
                    passed++;
                    var forward = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://127.0.0.1:" + _server.Port + context.Request.Url.PathAndQuery);
                    forward.Method = "POST";
                    forward.ContentType = context.Request.ContentType;
                    forward.Headers["SOAPAction"] = context.Request.Headers["SOAPAction"];
                    using (var body = forward.GetRequestStream())
                        context.Request.InputStream.CopyTo(body);
                    System.Net.HttpWebResponse answer;
                    try { answer = (System.Net.HttpWebResponse)forward.GetResponse(); }
                    catch (System.Net.WebException e) { answer = (System.Net.HttpWebResponse)e.Response; }
                    context.Response.StatusCode = (int)answer.StatusCode;
                    context.Response.ContentType = answer.ContentType;
                    using (answer)
                        answer.GetResponseStream().CopyTo(context.Response.OutputStream);
                    context.Response.Close();
                }
            });
            var config = AppConfig.Default;
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://tavl.test:" + _server.Port + "/" + TavlServer.Program.ServicePath;
            config.UseCustomProxyServer = config.CustomProxyServerReqAuth = true;
            config.CustomProxyServerAddress = "127.0.0.1";
            config.CustomProxyServerPort = port;
            config.CustomProxyServerUserName = "pat";
            config.CustomProxyServerPassword = "pw";
            try
            {
                Assert.True(await LogIn("anna@test", "secret"));
                Assert.True(passed > 0);
            }
            finally
            {
                proxy.Close();
                config.Reload();
            }
        }    }

    /// <summary>The main window, as Program.Main opens it after the login (tests/001_tavl/MainWindow.cs).</summary>
    [Collection(MainWindow.Name)]
    public class MainWindowTests
    {
        readonly MainWindow _window;

        public MainWindowTests(MainWindow window)
        {
            _window = window;
        }

        // A system administrator chooses a client in the client list, and the object list
        // shows that client's objects. The shared window is anna's: for this job the program logs
        // in root@test of data/server.xml, and anna again afterwards.
        [Fact]
        public void ChoosingAClientAsAdministratorListsThatClientsObjects()
        {
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            var url = settings["tavl_WebRef_Service"];
            var service = SessionData.Service;
            var mainForm = typeof(tavl.Login).Assembly.GetType("tavl.MainForm");
            var clients = mainForm.GetField("_clientDataTable", BindingFlags.NonPublic | BindingFlags.Instance);
            Form window = null;
            _window.Run(form => window = form);
            var item = MainWindow.Field<DevExpress.XtraBars.BarEditItem>(window, "clientListEditItem");
            var handler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window, "ClientContextGenericChanged");
            string[] chosen = null, offered = null;
            var groups = MainWindow.Field<DevExpress.XtraBars.BarEditItem>(window, "selectGroupLookupBarItem");
            // A choice reads the client's data once: a handler that reads it again and again is
            // stopped at the third time.
            int reads = 0;
            EventHandler read = (s, e) => { if (++reads > 2) throw new InvalidOperationException("The client's data is read again and again."); };
            // The program logs in once, before its window listens to the login's service and
            // client context: the window keeps them, with the session of each login here.
            Action<string, string> logIn = (user, password) =>
            {
                SessionData.ClientContext.GenericChanged -= handler;
                Assert.True(LoginTests.LogIn(user, password).Result);
                SessionData.ClientContext.GenericChanged += handler;
                var login = SessionData.Service;
                service.Url = login.Url;
                service.AuthHeaderValue = login.AuthHeaderValue;
                service.SessionHeaderValue = login.SessionHeaderValue;
                typeof(SessionData).GetField("_service", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, service);
            };
            Func<string[]> numbers = () => MainWindow.Objects(window)
                .ObjectsBindingSource.Cast<DataRowView>().Select(r => (string)r["Number"]).OrderBy(x => x).ToArray();
            // As the user's choice in the lookup: its value changes (OnClientListLookUpEditValueChanged).
            Action<int, string> choose = (clientId, number) =>
            {
                reads = 0;
                SessionData.ClientContext.GenericChanged -= handler;
                SessionData.ClientContext.GenericChanged += read;
                SessionData.ClientContext.GenericChanged += handler;
                // Showing the objects may ask whether to keep the track list's settings an earlier job changed.
                using (Tests.Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.No))
                {
                    item.EditValue = clientId;
                    MainWindow.Pump(() => numbers().Contains(number) && MainWindow.RunningOperation == null);
                }
                SessionData.ClientContext.GenericChanged -= read;
            };
            using (var server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(LoginTests).Assembly.Location), "001_tavl", "data", "server.xml")))
            {
                settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + server.Port + "/" + TavlServer.Program.ServicePath;
                try
                {
                    logIn("root@test", "root");
                    _window.Run(form =>
                    {
                        // The client list the window reads for a user who manages clients.
                        clients.SetValue(form, SessionData.Service.GetClientList().Tables["Client"]);
                        // A group of the client shown (Vans) chosen first: the next client's groups replace it.
                        groups.EditValue = 1;
                        MainWindow.Pump(() => numbers().SequenceEqual(new[] { "VAN-1" }) && MainWindow.RunningOperation == null);
                        choose(8, "TRUCK-8");
                        chosen = numbers();
                        offered = ((BindingSource)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)groups.Edit).DataSource)
                            .Cast<DataRowView>().Where(r => (int)r["GroupId"] > 0).Select(r => (string)r["Name"]).ToArray();
                    });
                    Assert.Equal(1, reads);
                }
                finally
                {
                    settings["tavl_WebRef_Service"] = url;
                    logIn("anna@test", "secret");
                    _window.Run(form =>
                    {
                        choose(7, "VAN-1");
                        var changed = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "OnClientListLookUpEditValueChanged");
                        item.EditValueChanged -= changed;
                        item.EditValue = null;
                        item.EditValueChanged += changed;
                        clients.SetValue(form, null);
                        mainForm.GetField("_clientWasSelected", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
                    });
                }
            }

            Assert.Equal(new[] { "TRUCK-8" }, chosen);
            Assert.Equal(new[] { "Tractors" }, offered);
        }

        [Fact]
        public void MainWindowListsTheObjectsWithTheirLastPositions()
        {
            Dictionary<string, DataRowView> rows = null;
            object runningOperation = null;
            int firstObjectId = 0, focusedObjectId = 0, selectedObjectId = 0;
            _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                // The "please wait" splash of the loading operations, which the load ends.
                runningOperation = MainWindow.RunningOperation;
                rows = objects.ObjectsBindingSource.Cast<DataRowView>().ToDictionary(r => (string)r["Number"]);
                // A right click on the second row focuses it (objectsGridView_PopupMenuShowing); the
                // menu's Info then shows the object of SelectedObjectId.
                var view = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(objects, "objectsGridView");
                firstObjectId = objects.SelectedObjectId;
                view.FocusedRowHandle = 1;
                Application.DoEvents();
                focusedObjectId = (int)((DataRowView)view.GetRow(1))["ObjectId"];
                selectedObjectId = objects.SelectedObjectId;
                view.FocusedRowHandle = 0;
            });

            Assert.Null(runningOperation);
            Assert.Equal(new[] { "VAN-1", "VAN-2" }, rows.Keys.OrderBy(x => x).ToArray());
            Assert.Equal(25.3, (double)rows["VAN-1"]["X"], 5);
            Assert.NotEqual(firstObjectId, focusedObjectId);
            Assert.Equal(focusedObjectId, selectedObjectId);
        }
    }
}
