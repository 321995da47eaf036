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
using DevExpress.XtraBars;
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
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets a fresh server and
        /// fresh data; Dispose stops it.
        /// </summary>
        readonly TavlServer.SoapServer _server;

        public MessagingJobsTests()
        {
            // Set before the server starts and before any login, so both use an AppDomain-wide
            // scoped storage.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            // Port 0 is passed and the real port is read back from Port below, so no fixed port
            // has to be free.
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MessagingJobsTests).Assembly.Location), "001_tavl", "data", "admin.xml"));
            // The program's Settings class is reached by its name through its static Default
            // property, because the test references it only by reflection.
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            // Without this, every test would leave a server and its port open.
            _server.Dispose();
        }

        [Fact]
        public async Task SmsToADriverIsReportedWithTheDriversNameAndResult()
        {
            // Each test logs in first, because SessionData.Service and TrackData.ClientId are only
            // usable after the login.
            await AdministrationJobsTests.LogIn();
            // The blocking SOAP call runs on a pool thread; its int result is the code that
            // BuildSendSmsResultText turns into text.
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
            // The private static method returns a Task<DataTable> as an object from Invoke; after
            // the cast, Task.Run unwraps the inner task, so await yields the table itself.
            var drivers = await Task.Run(() => (Task<DataTable>)typeof(SmsXtraUserControl).GetMethod("GetDriverDataTableAsync", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { TrackData.ClientId, CancellationToken.None }));

            // The panel is built without any form and is disposed at the end of the using block.
            using (var panel = new SmsXtraUserControl())
            {
                // As UpdateDrivers binds them; then both drivers checked in the combo and taken off again.
                Func<string, object> field = name => typeof(SmsXtraUserControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                // BindDrivers fills the checked combo from the table, the same way the panel does
                // when it updates its drivers.
                typeof(SmsXtraUserControl).GetMethod("BindDrivers", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { drivers });
                // The items are copied to a list so the same list can be checked and unchecked in
                // turn.
                var items = ((CheckedComboBoxEdit)field("driverscheckedComboBoxEdit")).Properties.Items.Cast<CheckedListBoxItem>().ToList();
                var pool = (Control)field("driverPoolpanelControl");
                // Checking an item should add a control named after that driver to the pool panel.
                items.ForEach(i => i.CheckState = CheckState.Checked);
                // The texts are sorted because the test checks which drivers are in the pool, not
                // their order.
                Assert.Equal(new[] { "Jonas", "Rita" }, pool.Controls.Cast<Control>().Select(c => c.Text).OrderBy(t => t));
                // Unchecking the last item must leave the pool with no controls.
                items.ForEach(i => i.CheckState = CheckState.Unchecked);
                Assert.Empty(pool.Controls);
            }
        }

        [Fact]
        public async Task LocationRequestIsSentToEachObjectAndListedWithItsTime()
        {
            await AdministrationJobsTests.LogIn();
            // Both calls run in order on one pool thread: first the request to objects 11 and 12,
            // then the read-back of the last request for object 11.
            var answers = await Task.Run(() => new[]
            {
                SessionData.Service.SendSpecifiedRequestCommand(TrackData.ClientId, new[] { 11, 12 }, SmsCommand.GetLocationNoConditionCheck.ToInt32()),
                SessionData.Service.GetClientLastRequestByObj(TrackData.ClientId, new[] { 11 })
            });

            // As the location request panel reads the answer: object id, then 0 for sent.
            Assert.Equal(new[] { "11:0", "12:0" }, answers[0].Tables[0].Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r[0]) + ":" + Convert.ToInt32(r[1])).ToArray());
            // Single fails if object 11 has no request or more than one, so this also checks that
            // the send recorded exactly one.
            Assert.Equal(11, answers[1].Tables["REQUEST"].Rows.Cast<DataRow>().Single()["ObjectId"]);
        }
    
        [Fact]
        public async Task DeviceCommandWithDataGetsADataButtonAndItsLogIsShownLineByLine()
        {
            await AdministrationJobsTests.LogIn();
            // Loads the command list of object 11 and the single command with id 4, whose Data
            // feeds DecodeCommandLog below.
            var answers = await Task.Run(() => new[] { SessionData.Service.ReadCommands(11, false), SessionData.Service.ReadCommand(4) });

            // The form is built for object 11, named VAN-1, and disposed at the end of the block.
            using (var form = new CommandListForm(11, "VAN-1"))
            {
                // As SetData binds the list; then the Data cell's editor as the grid asks for it.
                // A second command like the first, but its device answered no data, gets no button.
                var commands = answers[0].Tables["Commands"];
                // ItemArray returns a copy, so editing it and adding it as a new row leaves row 0
                // unchanged.
                var noData = commands.Rows[0].ItemArray;
                noData[commands.Columns["Id"].Ordinal] = 5;
                noData[commands.Columns["Data"].Ordinal] = DBNull.Value;
                commands.Rows.Add(noData);
                // Helper that reads a private instance field of the form by name.
                Func<string, object> field = name => typeof(CommandListForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                ((GridControl)field("gridControlCommands")).DataSource = new BindingSource(answers[0], "Commands");
                // Helper that builds the event args the grid would raise for a row, calls the
                // private handler with a null sender, and reads the first button of the editor the
                // handler chose.
                Func<int, EditorButton> button = row =>
                {
                    // The args carry the row index, the Data column and the form's button editor,
                    // which is what the handler inspects.
                    var cell = new CustomRowCellEditEventArgs(row, (GridColumn)field("DataAction"), (RepositoryItem)field("repositoryItemButtonEditAction"));
                    typeof(CommandListForm).GetMethod("gridViewCommands_CustomRowCellEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, cell });
                    return ((RepositoryItemButtonEdit)cell.RepositoryItem).Buttons[0];
                };
                // Row 0 has data, so it gets a visible button; its Tag of 4 is the command id that
                // GetItem takes below.
                Assert.True(button(0).Visible);
                Assert.Equal(4, button(0).Tag);
                // Row 1, the copy with Id 5 and no Data, gets a hidden button.
                Assert.False(button(1).Visible);

                // The same command still pending (no completion date): its button opens the
                // command data window too.
                commands.Rows[0]["Status"] = (int)CommandStatus.Pending;
                // Pending with no completion date still counts as having data to show, so the
                // button stays visible.
                commands.Rows[0]["DateCompleted"] = DBNull.Value;
                Assert.True(button(0).Visible);
                Form shown = null;
                // GetItem shows CommandData modally and blocks. This timer still ticks inside the
                // modal loop, records the first modal form and closes it, so Invoke can return.
                var closer = new System.Windows.Forms.Timer { Interval = 300 };
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = shown ?? dialog; dialog.Close(); } };
                closer.Start();
                typeof(CommandListForm).GetMethod("GetItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { 4 });
                // Stopped at once, so it cannot close dialogs from later tests.
                closer.Stop();
                Assert.IsType<CommandData>(shown);
            }

            // The command data window's text for the data the button reads.
            var text = (string)typeof(CommandData).GetMethod("DecodeCommandLog", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { answers[1].Tables[0].Rows[0]["Data"] });
            // Blank lines are dropped; each log entry then becomes one indented, numbered line.
            Assert.Equal(new[] { "    1 Engine start", "    2 Door opened" }, text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    
        [Fact]
        public async Task FirmwareFileIsUploadedWithTheVersionItHoldsAndScheduledForAnObject()
        {
            await AdministrationJobsTests.LogIn();
            // The file goes in the temp folder under a fixed name and is overwritten on each run.
            var file = Path.Combine(Path.GetTempPath(), "firmware-test.bin");
            var bytes = new byte[600];
            // The two bytes set at offset 512 are what the Version assertion below expects to come
            // back as "4660"; every other byte stays zero.
            bytes[512] = 0x34;
            bytes[513] = 0x12;
            File.WriteAllBytes(file, bytes);

            // As the upload dialog reads the version and the firmware window uploads, lists and schedules.
            var version = await FirmwareService.Instance.GetFirmwareVersion(file);
            await FirmwareService.Instance.UploadFirmwareAsync(file, version);
            // Single relies on the fresh server holding no firmware before this upload.
            var uploaded = (await FirmwareService.Instance.GetFirmwareList()).Tables["Firmwares"].AsEnumerable().Single();
            await FirmwareService.Instance.UpdateFirmwareAsync(11, uploaded.Field<int>("Id"));

            Assert.Equal("4660", uploaded["Version"]);
            Assert.Equal(19, uploaded["ModuleTypeId"]);
            // Scheduling is expected to appear as an UpdateAtFirmware command in the command list
            // of object 11.
            var commands = await Task.Run(() => SessionData.Service.ReadCommands(11, false));
            Assert.Contains(commands.Tables["Commands"].AsEnumerable(), r => r.Field<int>("Type") == (int)ObjectCommandType.UpdateAtFirmware);
        }
    }

    /// <summary>
    /// Messaging jobs in the main window (tests/001_tavl/MainWindow.cs, data/main.xml): SMS templates
    /// in the SMS panel, replies from the SMS and Garmin mailboxes to the messages received.
    /// </summary>
    [Collection(MainWindow.Name)]
    public class MessagingMailboxJobsTests
    {
        readonly MainWindow _window;

        public MessagingMailboxJobsTests(MainWindow window)
        {
            _window = window;
        }

        /// <summary>A press of the button of a button editor, as the mouse gives it.</summary>
        static void Press(object owner, string field)
        {
            // Single checks that the editor holds exactly one Button child; clicking it runs the
            // editor's button handler.
            MainWindow.Field<ButtonEdit>(owner, field).Controls.OfType<Button>().Single().PerformClick();
        }

        [Fact]
        public void AnSmsTemplateIsCreatedPutInTheMessageAndDeleted()
        {
            // Values are captured inside Run and asserted after it, when Run returns the errors it
            // collected.
            string text = null;
            string[] listed = null, left = null;
            var errors = _window.Run(form =>
            {
                // The SMS window as the Sms item shows it, in a window of its own (the test's main
                // window closes the floating panels after each job).
                var smsForm = new SmsXtraForm();
                // Shown with the main form as its owner, and closed in the finally block even if a
                // step throws.
                smsForm.Show(form);
                var sms = MainWindow.Field<SmsXtraUserControl>(smsForm, "smsXtraUserControl1");
                var templates = MainWindow.Field<LookUpEdit>(sms, "templatesLookUpEdit");
                // While the lookup is still unbound, its DataSource is not a BindingSource, so the
                // fallback yields an empty array instead of throwing.
                Func<string[]> descriptions = () => ((templates.Properties.DataSource as BindingSource) ?? new BindingSource()).Cast<DataRowView>().Select(r => r["Description"].ToString()).ToArray();
                try
                {
                    // Waits until the templates have loaded before adding one.
                    MainWindow.Pump(() => descriptions().Length > 0);
                    // The new template's dialog, filled and saved as it shows.
                    var saver = new System.Windows.Forms.Timer { Interval = 200 };
                    saver.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<AddNewSmsTemplateXtraForm>().SingleOrDefault(f => f.Visible);
                        if (dialog == null) return;
                        saver.Stop();
                        MainWindow.Field<MemoEdit>(dialog, "memoEditDescription").Text = "Late";
                        MainWindow.Field<MemoEdit>(dialog, "memoEditText").Text = "Delivery is 30 minutes late.";
                        MainWindow.Field<SimpleButton>(dialog, "simpleButtonSave").PerformClick();
                    };
                    saver.Start();
                    Press(sms, "addNewTemplatebuttonEdit");
                    saver.Stop();
                    MainWindow.Pump(() => descriptions().Contains("Late"));
                    listed = descriptions();
                    // Picking the new template should put its text into the message box, which is
                    // read next.
                    templates.ItemIndex = Array.IndexOf(listed, "Late");
                    text = MainWindow.Field<MemoEdit>(sms, "smsTextmemoEdit").Text;
                    // Answer replies Yes to the confirmation box that the delete asks.
                    using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                    {
                        Press(sms, "deleteTemplatebuttonEdit");
                        MainWindow.Pump(() => !descriptions().Contains("Late"));
                    }
                    // Read straight from the store rather than from the UI, to show the delete
                    // reached the server's data.
                    left = _window.Store.Table("SmsTemplate").AsEnumerable().Select(r => r["Description"].ToString()).ToArray();
                }
                finally
                {
                    smsForm.Close();
                }
            });

            Assert.Empty(errors);
            Assert.Contains("Late", listed);
            Assert.Equal("Delivery is 30 minutes late.", text);
            Assert.Empty(left);
        }

        [Fact]
        public void AReceivedSmsIsAnsweredFromTheSmsMailbox()
        {
            // A reply is told apart from the received messages by its non-null LoginId.
            var messages = _window.Store.Table("SmsMessage");
            DataRow reply = null;
            string sent = null, ticked = null;
            bool closed = false;
            var errors = _window.Run(form =>
            {
                // The click opens the mailbox, and the form exposes it through its MailBoxForm
                // property.
                MainWindow.Field<BarStaticItem>(form, "mailStatusStaticItem").PerformClick();
                var mailbox = (Form)form.GetType().GetProperty("MailBoxForm").GetValue(form);
                try
                {
                    // From yesterday: Ona's SMS (data/main.xml; the stand-in moves it to hours ago).
                    MainWindow.Field<DateTimePicker>(mailbox, "fromDateDateTimePicker").Value = DateTime.Now.Date.AddDays(-1);
                    var grid = MainWindow.Field<DataGridView>(mailbox, "dataGridView");
                    MainWindow.Pump(() => MainWindow.Field<Button>(mailbox, "btnFilter").Enabled);
                    MainWindow.Field<Button>(mailbox, "btnFilter").PerformClick();
                    MainWindow.Pump(() => grid.Rows.Count > 0);
                    // Single requires exactly one row with this text.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "Loaded, leaving the market.".Equals(r.Cells["Text"].Value)).Cells["Text"];
                    MainWindow.Field<Button>(mailbox, "btReply").PerformClick();
                    // The dialog is found right after the click, so Reply shows it without
                    // blocking.
                    var dialog = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FrmSendMessage");
                    MainWindow.Field<TextBox>(dialog, "tbMessages").Text = "Thanks, drive safely";
                    // A click on the Selected box of a driver not ticked yet (Rita, with no number to send to): ticked, Send enabled.
                    var drivers = MainWindow.Field<DataGridView>(dialog, "driversGridView");
                    // true.Equals also treats a null or DBNull cell as not ticked.
                    var other = drivers.Rows.Cast<DataGridViewRow>().First(r => !true.Equals(r.Cells["Selected"].Value));
                    // A grid cell has no PerformClick. The protected mouse handlers are called in
                    // the order a real click raises them, at the centre of the Selected cell.
                    var box = drivers.GetCellDisplayRectangle(drivers.Columns["Selected"].Index, other.Index, false);
                    var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                    foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        typeof(DataGridView).GetMethod(step, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(drivers, new object[] { click });
                    // Lets the messages the click queued run before the cell and the Send button
                    // are read.
                    Application.DoEvents();
                    ticked = other.Cells["Id"].Value + " " + other.Cells["Selected"].Value + " " + MainWindow.Field<Button>(dialog, "btSend").Enabled;
                    using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                    {
                        MainWindow.Field<Button>(dialog, "btSend").PerformClick();
                        // The send is done only when a reply row exists, the dialog's bussy flag
                        // is clear and Close is enabled again.
                        MainWindow.Pump(() => (reply = messages.AsEnumerable().FirstOrDefault(r => !r.IsNull("LoginId"))) != null && !MainWindow.Field<bool>(dialog, "bussy") && MainWindow.Field<Button>(dialog, "btClose").Enabled);
                    }
                }
                finally
                {
                    // The Close button should hide the mailbox.
                    MainWindow.Field<Button>(mailbox, "btClose").PerformClick();
                    closed = !mailbox.Visible;
                    // The close box hides it too, to be shown again.
                    mailbox.Close();
                    // The close box hides the form too, so it must still be undisposed afterwards;
                    // closed is true only if both hold.
                    closed &= !mailbox.IsDisposed;
                    // The reply is removed so later tests in the collection see the store as it
                    // was.
                    if (reply != null)
                    {
                        sent = reply["DriverId"] + " " + reply["LoginId"] + " " + reply["Text"];
                        messages.Rows.Remove(reply);
                    }
                }
            });

            Assert.Empty(errors);
            Assert.Equal("5 True True", ticked);
            Assert.Equal("6 3 Thanks, drive safely", sent);
            Assert.True(closed);
        }

        [Fact]
        public void AGarminMessageReceivedIsAnsweredFromTheGarminMailbox()
        {
            // Replies are found below by their text, "Wait at gate 2".
            var messages = _window.Store.Table("GarminMessage");
            DataRow reply = null;
            string sent = null;
            var errors = _window.Run(form =>
            {
                // The Garmin mailbox as the Garmin mail box item shows it, in a window of its own.
                var mailbox = (Form)Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.GarminMailboxForm"));
                mailbox.Show(form);
                try
                {
                    // From yesterday: VAN-2's message (data/main.xml; the stand-in moves it to hours ago).
                    MainWindow.Field<DateTimePicker>(mailbox, "fromDateDateTimePicker").Value = DateTime.Now.Date.AddDays(-1);
                    var view = MainWindow.Field<GridView>(mailbox, "mailboxGridView");
                    var filter = MainWindow.Field<SimpleButton>(mailbox, "btnFilter");
                    MainWindow.Pump(() => filter.Enabled);
                    filter.PerformClick();
                    // Waits until the filter has finished and the grid lists the received message.
                    MainWindow.Pump(() => filter.Enabled && Enumerable.Range(0, view.RowCount).Any(i => "Arrived at the market.".Equals(view.GetRowCellValue(i, "Text"))));
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => "Arrived at the market.".Equals(view.GetRowCellValue(i, "Text")));
                    // The reply dialog: its message written and sent once it lists the objects.
                    var replier = new System.Windows.Forms.Timer { Interval = 200 };
                    replier.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<SendGarminMessageForm>().SingleOrDefault(f => f.Visible);
                        if (dialog == null || MainWindow.Field<DataGridView>(dialog, "objectsDataGridView").Rows.Count < 2) return;
                        replier.Stop();
                        MainWindow.Field<TextBox>(dialog, "messageTextBox").Text = "Wait at gate 2";
                        // OK answers the message box the send raises.
                        using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK))
                        {
                            MainWindow.Field<Button>(dialog, "sendButton").PerformClick();
                            // Done when the reply row is stored and the dialog has no pending
                            // operation left.
                            MainWindow.Pump(() => (reply = messages.AsEnumerable().FirstOrDefault(r => "Wait at gate 2".Equals(r["Text"]))) != null && MainWindow.Field<object>(dialog, "pendingOperationUserState") == null);
                        }
                        // Closing the dialog ends its modal loop, so the Reply click can return.
                        dialog.Close();
                    };
                    replier.Start();
                    MainWindow.Field<SimpleButton>(mailbox, "btReply").PerformClick();
                    replier.Stop();
                }
                finally
                {
                    // The reply row is removed afterwards so the shared store is left as it was
                    // for later tests.
                    mailbox.Close();
                    if (reply != null)
                    {
                        sent = reply["ObjectId"] + " " + reply["LoginId"];
                        messages.Rows.Remove(reply);
                    }
                }
            });

            Assert.Empty(errors);
            Assert.Equal("12 3", sent);
        }
    }
}
