/*
 * Checks that the DataSets the server returns can be read by the program's own readers and data
 * sources. Each test instance starts a TavlServer on server.xml and points the program's web
 * service setting at it. LogIn then signs in through the program's command-line login. Each test
 * reads, saves or queries through data sources, through private readers reached by reflection, or
 * through service calls, and checks tables, keys and relations by name. Blocking service calls run
 * on pool threads through Task.Run.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using tavl.DataExplorer;
using tavl.Warnings;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The answers of the stand-in server (stubs/TavlServer, data/server.xml) read by the
    /// program's own readers: each table, column, key and relation they read is there.
    /// </summary>
    public class ServerAnswerTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a freshly loaded server that
        /// Dispose stops.
        /// </summary>
        readonly TavlServer.SoapServer _server;

        public ServerAnswerTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(ServerAnswerTests).Assembly.Location), "001_tavl", "data", "server.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            // As in MessagingJobsTests, the program's Settings are reached by name and its service
            // address pointed at this server's port.
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        static async Task LogIn()
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                // The login is built from command-line arguments and checked on a pool thread.
                l.CheckLogin();
                return l;
            });
            // Polls Completed every 100 ms for at most 300 rounds, about 30 seconds; the assert
            // below fails if the login has not finished by then.
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);
        }

        static DataRowView AddNew(DataSourceBase source)
        {
            var rowView = (DataRowView)source.BindingSource.AddNew();
            // AddNew only creates the row; DefaultValuesNeeded then fills in the defaults a new
            // row gets before it is edited.
            source.DefaultValuesNeeded(new DataOperationEventArgs(rowView));
            return rowView;
        }

        [Fact]
        public async Task ZoneGroupIsAddedWithItsCommentGroupAndStopTime()
        {
            await LogIn();
            await Task.Run(() =>
            {
                var source = new ZoneGroupDataSource();
                source.ReadDataByClient(TrackData.ClientId);
                var rowView = AddNew(source);
                rowView["Name"] = "Customers";
                rowView["Comment"] = "Unloading";
                rowView["GroupId"] = 1;
                rowView["ZeroVelocityTime"] = 15;
                rowView.EndEdit();
                source.Save(rowView.Row);

                // A second data source reads back from the server, so the asserts check the saved
                // values and not the edited row.
                var read = new ZoneGroupDataSource();
                read.ReadDataByClient(TrackData.ClientId);
                var saved = read.SourceDataSet.Tables["ZoneGroup"].AsEnumerable().Single(r => (string)r["Name"] == "Customers");
                Assert.Equal("Unloading", saved["Comment"]);
                Assert.Equal(1, saved["GroupId"]);
                Assert.Equal(15, saved["ZeroVelocityTime"]);
                // The group pickers add their "no group" row to the client's groups as
                // GroupedDataExplorerBase.SetGroupData does: the key set again over nullable ids.
                var groups = SessionData.ClientContext.Generic.Tables["Group"].Copy();
                groups.Columns["GroupId"].AllowDBNull = true;
                groups.PrimaryKey = new[] { groups.Columns["GroupId"] };
                groups.Rows.Add(DBNull.Value, TrackData.ClientId, "none");
            });
        }

        [Fact]
        public async Task GeofencingRuleIsAddedWithItsAssignmentsAndComment()
        {
            await LogIn();
            await Task.Run(() =>
            {
                var source = new GeofencingRuleDataSource();
                source.ReadDataByClient(TrackData.ClientId);
                var rowView = AddNew(source);
                rowView["Name"] = "Depot";
                rowView["Comment"] = "Enter";
                rowView.EndEdit();
                source.Save(rowView.Row);

                var read = new GeofencingRuleDataSource();
                read.ReadDataByClient(TrackData.ClientId);
                var saved = read.SourceDataSet.Tables["GEOFENCINGRULE"].AsEnumerable().Single(r => (string)r["Name"] == "Depot");
                Assert.Equal("Enter", saved["Comment"]);
                // Compared as a short, so the reader must give AssignedObject as Int16.
                Assert.Equal((short)1, saved["AssignedObject"]);
            });
        }

        [Fact]
        public async Task AlarmRulesCarryTheObjectsAndRecipientsOfEachRule()
        {
            await LogIn();
            var read = typeof(FrmAlarmRules).GetMethod("GetAlarmRulesDataSet", BindingFlags.NonPublic | BindingFlags.Static);
            var rules = await Task.Run(() => (DataSet)read.Invoke(null, new object[] { TrackData.ClientId }));

            // As the alarm rule window finds them: by rule id, and a rule's choices by (choice, rule).
            Assert.Equal("No data", rules.Tables["ALARMRULE"].Rows.Find(8)["Name"]);
            Assert.NotNull(rules.Tables["ARULEOBJECT"].Rows.Find(new object[] { 11, 8 }));
            Assert.NotNull(rules.Tables["ARULERECIPIENT"].Rows.Find(new object[] { 6, 8 }));
            Assert.Equal(0, rules.Tables["ARULEMAINTENANCESERVICE"].Rows.Count);
            Assert.Equal(true, rules.Tables["OBJECT"].Rows.Find(11).Field<bool?>("Enabled"));
            // The two recipient tables must have the same number of columns.
            Assert.Equal(rules.Tables["WARNINGRECIPIENT"].Columns.Count, rules.Tables["RECIPIENT"].Columns.Count);
            Assert.Equal("Office", rules.Tables["RECIPIENT"].Rows.Find(6)["Name"]);
        }

        [Fact]
        public async Task DriverKeysAreReadWithTheirRemoveTimesAndHistory()
        {
            await LogIn();
            var drivers = await Task.Run(() =>
            {
                // Gives driver 5 the iButton 78 with a remove time; the other date arguments are
                // DateTime.MinValue.
                SessionData.Service.UpdateClientDriver(5, "Rita", "", "", 78, new DateTime(2031, 1, 1), "", DateTime.MinValue, 0, DateTime.MinValue);
                return SessionData.Service.GetClientDrivers(TrackData.ClientId);
            });

            var rita = drivers.Tables["DRIVER"].AsEnumerable().Single(r => r.Field<int>("DriverId") == 5);
            Assert.Equal(78L, rita.Field<long?>("IButtonId"));
            Assert.Equal(new DateTime(2031, 1, 1), rita.Field<DateTime?>("IButtonIdRemoveTime"));
            Assert.Null(rita.Field<DateTime?>("TachoDriverIdRemoveTime"));
            // Ordered by AssignTime, the history holds the earlier key 77 and then 78. The older
            // entry must carry a RemoveTime no later than now plus a minute of slack.
            var history = rita.GetChildRows("Driver_DriverIButton").OrderBy(r => r.Field<DateTime>("AssignTime")).ToArray();
            Assert.Equal(new[] { 77L, 78L }, history.Select(r => r.Field<long>("IButtonId")).ToArray());
            Assert.True(history[0].Field<DateTime>("RemoveTime") < DateTime.Now.AddMinutes(1));
            Assert.True(drivers.Relations.Contains("Driver_DriverTachoId"));
        }

        [Fact]
        public async Task ObjectDevicesAreReadWithTheirSerialNumberAndType()
        {
            await LogIn();

            // As the object menu asks before it shows its camera item.
            Assert.True(await tavl.Devices.DeviceService.Instance.HasCameraDevice(11));
            // Object 11 must have exactly one device, with serial number 30001.
            Assert.Equal(30001, (await tavl.Devices.DeviceService.Instance.GetObjectDeviceAsync(11)).Single().Device.SerialNumber);
        }

        [Fact]
        public async Task FilteredAndDiffObjectListsCarryTheRelationsTheListFollows()
        {
            await LogIn();
            var answers = await Task.Run(() => new[]
            {
                SessionData.Service.GetClientLastMsgByFilter(TrackData.ClientId, -1, new[] { 11 }, true, null),
                SessionData.Service.GetClientLastMsgDiff(TrackData.ClientId, -1, new[] { 102L }, false, false)
            });

            // Filtered to object 11, the list must hold exactly one object row.
            var van = answers[0].Tables["Object"].Rows.Cast<DataRow>().Single();
            var message = van.GetChildRows("Object_Message").Single();
            Assert.Equal(102L, message["MessageId"]);
            // The MESSAGE to DATA relation is found by its table names, compared without case,
            // instead of by relation name.
            Assert.Equal(0.0, message.GetChildRows(answers[0].Relations.Cast<DataRelation>()
                .First(r => r.ParentTable.TableName.Equals("MESSAGE", StringComparison.OrdinalIgnoreCase) && r.ChildTable.TableName.Equals("DATA", StringComparison.OrdinalIgnoreCase))).Single()["Value"]);
            Assert.Empty(van.GetChildRows("Object_RGeoInfo"));
            // The diff holds the object whose newest record the list does not have yet.
            Assert.Equal(new[] { 12 }, answers[1].Tables["Object"].AsEnumerable().Select(r => r.Field<int>("ObjectId")).ToArray());
        }
    }
}
