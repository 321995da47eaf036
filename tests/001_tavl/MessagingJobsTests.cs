using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using tavl.Commands;
using tavl.Firmwares;
using tavl.UserControls;
using Telleza.Common;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Messaging jobs (SMS to drivers, location requests) against the stand-in server with the
    /// data of data/admin.xml, after the program's command-line login.
    /// </summary>
    public class MessagingJobsTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public MessagingJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MessagingJobsTests).Assembly.Location), "001_tavl", "data", "admin.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public async Task SmsToADriverIsReportedWithTheDriversNameAndResult()
        {
            await AdministrationJobsTests.LogIn();
            int result = await Task.Run(() => SessionData.Service.SendSMS2Driver(5, "Meet at the depot", TrackData.ClientId));

            // The line the SMS panel shows for each driver it sent to.
            var line = (string)typeof(SmsXtraUserControl).GetMethod("BuildSendSmsResultText", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "Rita", result });
            Assert.Equal("To Rita: SMS successfully sent", line);
        }

        [Fact]
        public async Task SmsPanelPoolShowsTheCheckedDriversAndEmptiesWhenTheLastIsTakenOff()
        {
            await AdministrationJobsTests.LogIn();
            var drivers = await Task.Run(() => (Task<DataTable>)typeof(SmsXtraUserControl).GetMethod("GetDriverDataTableAsync", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { TrackData.ClientId, CancellationToken.None }));

            using (var panel = new SmsXtraUserControl())
            {
                // As UpdateDrivers binds them; then both drivers checked in the combo and taken off again.
                Func<string, object> field = name => typeof(SmsXtraUserControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                typeof(SmsXtraUserControl).GetMethod("BindDrivers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { drivers });
                var items = ((CheckedComboBoxEdit)field("driverscheckedComboBoxEdit")).Properties.Items.Cast<CheckedListBoxItem>().ToList();
                var pool = (Control)field("driverPoolpanelControl");
                items.ForEach(i => i.CheckState = CheckState.Checked);
                Assert.Equal(new[] { "Jonas", "Rita" }, pool.Controls.Cast<Control>().Select(c => c.Text).OrderBy(t => t));
                items.ForEach(i => i.CheckState = CheckState.Unchecked);
                Assert.Empty(pool.Controls);
            }
        }

        [Fact]
        public async Task LocationRequestIsSentToEachObjectAndListedWithItsTime()
        {
            await AdministrationJobsTests.LogIn();
            var answers = await Task.Run(() => new[]
            {
                SessionData.Service.SendSpecifiedRequestCommand(TrackData.ClientId, new[] { 11, 12 }, SmsCommand.GetLocationNoConditionCheck.ToInt32()),
                SessionData.Service.GetClientLastRequestByObj(TrackData.ClientId, new[] { 11 })
            });

            // As the location request panel reads the answer: object id, then 0 for sent.
            Assert.Equal(new[] { "11:0", "12:0" }, answers[0].Tables[0].Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r[0]) + ":" + Convert.ToInt32(r[1])).ToArray());
            Assert.Equal(11, answers[1].Tables["REQUEST"].Rows.Cast<DataRow>().Single()["ObjectId"]);
        }
    
        [Fact]
        public async Task DeviceCommandWithDataGetsADataButtonAndItsLogIsShownLineByLine()
        {
            await AdministrationJobsTests.LogIn();
            var answers = await Task.Run(() => new[] { SessionData.Service.ReadCommands(11, false), SessionData.Service.ReadCommand(4) });

            using (var form = new CommandListForm(11, "VAN-1"))
            {
                // As SetData binds the list; then the Data cell's editor as the grid asks for it.
                Func<string, object> field = name => typeof(CommandListForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((GridControl)field("gridControlCommands")).DataSource = new BindingSource(answers[0], "Commands");
                var cell = new CustomRowCellEditEventArgs(0, (GridColumn)field("DataAction"), (RepositoryItem)field("repositoryItemButtonEditAction"));
                typeof(CommandListForm).GetMethod("gridViewCommands_CustomRowCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, cell });
                var button = ((RepositoryItemButtonEdit)cell.RepositoryItem).Buttons[0];
                Assert.True(button.Visible);
                Assert.Equal(4, button.Tag);
            }

            // The command data window's text for the data the button reads.
            var text = (string)typeof(CommandData).GetMethod("DecodeCommandLog", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { answers[1].Tables[0].Rows[0]["Data"] });
            Assert.Equal(new[] { "    1 Engine start", "    2 Door opened" }, text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    
        [Fact]
        public async Task FirmwareFileIsUploadedWithTheVersionItHoldsAndScheduledForAnObject()
        {
            await AdministrationJobsTests.LogIn();
            var file = Path.Combine(Path.GetTempPath(), "firmware-test.bin");
            var bytes = new byte[600];
            bytes[512] = 0x34;
            bytes[513] = 0x12;
            File.WriteAllBytes(file, bytes);

            // As the upload dialog reads the version and the firmware window uploads, lists and schedules.
            var version = await FirmwareService.Instance.GetFirmwareVersion(file);
            await FirmwareService.Instance.UploadFirmwareAsync(file, version);
            var uploaded = (await FirmwareService.Instance.GetFirmwareList()).Tables["Firmwares"].AsEnumerable().Single();
            await FirmwareService.Instance.UpdateFirmwareAsync(11, uploaded.Field<int>("Id"));

            Assert.Equal("4660", uploaded["Version"]);
            Assert.Equal(19, uploaded["ModuleTypeId"]);
            var commands = await Task.Run(() => SessionData.Service.ReadCommands(11, false));
            Assert.Contains(commands.Tables["Commands"].AsEnumerable(), r => r.Field<int>("Type") == (int)ObjectCommandType.UpdateAtFirmware);
        }
    }
}
