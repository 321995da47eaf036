using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Events and AVL import against the stand-in server with the data of
    /// data/events.xml, after the program's command-line login.
    /// </summary>
    public class EventsAndSettingsJobsTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public EventsAndSettingsJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(EventsAndSettingsJobsTests).Assembly.Location), "001_tavl", "data", "events.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public async Task FoundEventsAreListedAndAnEventIsConfirmedByItsId()
        {
            await AdministrationJobsTests.LogIn();
            var events = await Task.Run(() => SessionData.Service.GetClientEvents(TrackData.ClientId, DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)));

            // Listed in the events list as found events are (the table it lists; confirming finds the
            // event's row by its id in it): a value the client has no data source to show (as the
            // test client, without trailers) is shown with its unit and format.
            var grid = new telleza.EventsGridControl();
            grid.SetEventsDataSet(events);
            var listed = (DataTable)grid.EventsBindingSource.DataSource;
            Assert.Equal(new[] { "Ignition on", "Ignition off", "Fuel level low" }, listed.AsEnumerable().Select(r => r.Field<string>("EventName")).ToArray());
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Field(grid, "gridView");
            Assert.Equal(12.5.ToString("0.0") + " (%)", view.GetRowCellDisplayText(2, "Value"));
            Assert.DoesNotContain("(", view.GetRowCellDisplayText(0, "Value"));
            // Shown in miles, a value in km is converted from its metric unit: 12.5 km is 7.8 mi.
            var system = AppConfig.Default.MeasurementSystem;
            AppConfig.Default.MeasurementSystem = global::Jalterex.Globalization.MeasurementSystem.Imperial;
            listed.Rows[2]["Units"] = "km";
            try { Assert.Equal(7.8.ToString("0.0") + " (mi)", view.GetRowCellDisplayText(2, "Value")); }
            finally { AppConfig.Default.MeasurementSystem = system; }
            Assert.NotNull(listed.Rows.Find(42L));
            // No await from here: the grid made this thread's context a window one, which nothing pumps.
            Assert.True(SessionData.Service.ConfirmEventLog(42));
        }

        [Fact]
        public async Task AvlRecordsOfAFileAreImportedUpToATruncatedRecord()
        {
            await AdministrationJobsTests.LogIn();
            var last = DateTime.UtcNow.AddMinutes(5);
            var file = new MemoryStream();
            var imei = System.Text.Encoding.UTF8.GetBytes("350000000000021");
            Write(file, BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)imei.Length)), imei);
            for (int i = 2; i >= 0; i--)
                Write(file, BitConverter.GetBytes(IPAddress.HostToNetworkOrder((long)(last.AddMinutes(-i) - new DateTime(1970, 1, 1)).TotalMilliseconds)), new byte[] { 0 },
                    BitConverter.GetBytes(IPAddress.HostToNetworkOrder(253000000 + i)), BitConverter.GetBytes(IPAddress.HostToNetworkOrder(547000000)),
                    new byte[] { 0, 100, 0, 90, 8, 0, 50, 0, 0, 0, 0, 0, 0 });
            Write(file, new byte[] { 0, 0, 1, 2 });
            file.Position = 0;

            using (var form = new FrmAvlDataImport(file))
            {
                form.Show();
                var sender = (System.Threading.Thread)Field(form, "_dataSenderThread");
                for (int i = 0; i < 300 && sender.IsAlive; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
                Assert.Null(Field(form, "_errorReading"));
                Assert.Equal(3, (int)Field(form, "_dataSent"));
                // Closed as its OK button closes it (its progress timers stop then).
                form.Close();
            }

            // No await from here: the form made this thread's context a window one, which nothing pumps.
            DataSet lastMessages = SessionData.Service.GetClientLastMsg(TrackData.ClientId, -1, false, false);
            var message = lastMessages.Tables["Message"].AsEnumerable().Single(r => r.Field<int>("ObjectId") == 11);
            Assert.Equal(25.3, message.Field<double>("X"), 5);
        }

        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static void Write(Stream stream, params byte[][] parts)
        {
            foreach (var part in parts)
                stream.Write(part, 0, part.Length);
        }
    }
}
