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

        static async Task<bool> LogIn(string user, string password)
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

        // Job 5: at login the splash tells a user whose client may not send SMS so, in one notice.
        [Fact]
        public void SmsNoticeAtLoginTellsOnceThatTheClientMayNotSendSms()
        {
            Assert.True(LogIn("olga@north", "north").Result);
            var shown = new List<string>();
            using (var splash = (Form)Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.SplashForm"), true))
            using (var answer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        shown.Add(MainWindow.Field<string>(box, "msgbox_text"));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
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

        // Job 91: Connection settings with a proxy that asks for a user and password: the login's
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

        [Fact]
        public void MainWindowListsTheObjectsWithTheirLastPositions()
        {
            Dictionary<string, DataRowView> rows = null;
            object runningOperation = null;
            int firstObjectId = 0, focusedObjectId = 0, selectedObjectId = 0;
            _window.Run(form =>
            {
                var objects = (tavl.UserControls.FrmObjects)form.GetType().GetProperty("ObjectsForm").GetValue(form);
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
