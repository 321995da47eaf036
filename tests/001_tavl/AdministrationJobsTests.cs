using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Administration jobs (drivers, users, work time) against the stand-in server with the data
    /// of data/admin.xml, after the program's command-line login.
    /// </summary>
    public class AdministrationJobsTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public AdministrationJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(AdministrationJobsTests).Assembly.Location), "001_tavl", "data", "admin.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        internal static async Task LogIn()
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);
        }

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        [Fact]
        public async Task WorkTimeIsSavedWithTheSelectedTimeZoneAndReadBack()
        {
            await LogIn();
            Func<DataSet> parameters = () => SessionData.Service.GetParameters(TrackData.ClientId, 1, string.Empty);
            var answers = await Task.Run(() => new[] { parameters(), SessionData.Service.GetWorkingTime(TrackData.ClientId) });

            using (var form = new WorkTimeForm())
            {
                // As the form's completion handlers give it the server's answers; then Save.
                Call(form, "ReadParameter", answers[0]);
                Call(form, "ReadData", answers[1]);
                Call(form, "SaveData");
            }

            // Synchronous from here: the form made this thread's synchronization context one
            // of WinForms, with no message loop to resume an await on.
            var saved = parameters();
            var zone = saved.Tables["Parameter"].AsEnumerable().Single(r => (string)r["Name"] == "TIME_ZONE");
            Assert.Equal(TimeZoneInfo.Local.Id, zone["ParamValue"]);
            using (var form = new WorkTimeForm())
            {
                Call(form, "ReadParameter", saved);
                var timeZones = (ComboBox)typeof(WorkTimeForm).GetField("timeZoneComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(TimeZoneInfo.Local.Id, ((TimeZoneInfo)timeZones.SelectedItem).Id);
                // The week days are all in sight once the list's window is made, as when shown (it was
                // one row high: Mono gave the list its height set in code over its docking).
                var days = (CheckedListBox)typeof(WorkTimeForm).GetField("weekDaysCheckedListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.NotEqual(IntPtr.Zero, days.Handle);
                Assert.True(days.ClientSize.Height >= days.Items.Count * days.ItemHeight, days.ClientSize.ToString());
                // Saturday picked, then ticked with the space bar (the selection stays) and saved: the
                // week saved is the one listed, Monday to Saturday (it was saved Monday to Friday).
                Call(form, "ReadData", SessionData.Service.GetWorkingTime(TrackData.ClientId));
                days.SelectedIndex = 5;
                foreach (var key in new[] { Message.Create(days.Handle, 0x100, (IntPtr)Keys.Space, IntPtr.Zero), Message.Create(days.Handle, 0x102, (IntPtr)' ', IntPtr.Zero) }) // WM_KEYDOWN, WM_CHAR
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(days, new object[] { key });
                Assert.True(days.GetItemChecked(5));
                Call(form, "SaveData");
            }
            Assert.Equal(126, Convert.ToInt32(SessionData.Service.GetWorkingTime(TrackData.ClientId).Tables["WorkingTime"].Rows[0]["Week"]));
            // As when the parameters' read is cancelled or empty: the working time alone read, Sunday
            // ticked and saved. The week is saved and the stored zone kept (Save threw, the form stayed open).
            using (var form = new WorkTimeForm())
            {
                Call(form, "ReadData", SessionData.Service.GetWorkingTime(TrackData.ClientId));
                ((CheckedListBox)typeof(WorkTimeForm).GetField("weekDaysCheckedListBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).SetItemChecked(6, true);
                Call(form, "SaveData");
            }
            Assert.Equal(127, Convert.ToInt32(SessionData.Service.GetWorkingTime(TrackData.ClientId).Tables["WorkingTime"].Rows[0]["Week"]));
            Assert.Equal(TimeZoneInfo.Local.Id, parameters().Tables["Parameter"].AsEnumerable().Single(r => (string)r["Name"] == "TIME_ZONE")["ParamValue"]);
        }

        [Fact]
        public async Task AUsersRoleAndFeaturesAreEdited()
        {
            await LogIn();
            // Both windows are internal to the program.
            var editType = typeof(tavl.Login).Assembly.GetType("tavl.FrmEditUser");
            Func<object, string, object> field = (o, name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
            var typist = new Timer { Interval = 200 };
            typist.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().SingleOrDefault(f => f.GetType() == editType);
                if (form == null) return;
                typist.Stop();
                // Ben, a disabled user with the client application, made a user with Garmin messaging instead.
                ((ComboBox)field(form, "rolesComboBox")).SelectedItem = tavl.Properties.Resources.RoleUser;
                var features = (CheckedListBox)field(form, "featuresCheckedListBox");
                features.SetItemChecked(features.Items.Cast<object>().ToList().FindIndex(f => f.Equals("Garmin messaging")), true);
                features.SetItemChecked(features.Items.Cast<object>().ToList().FindIndex(f => f.Equals("Client application")), false);
                ((TextBox)field(form, "tbPassword")).Text = ((TextBox)field(form, "tbRetypePassword")).Text = "benben";
                Call(form, "btSave_Click", null, EventArgs.Empty);
            };
            using (var users = (Form)Activator.CreateInstance(typeof(tavl.Login).Assembly.GetType("tavl.FrmUsers"), true))
            {
                users.Show();
                ((ListView)field(users, "lvUsers")).Items.Cast<ListViewItem>().Single(i => i.Text == "ben").Selected = true;
                typist.Start();
                Call(users, "btEdit_Click", null, EventArgs.Empty);
            }

            Assert.Equal(1, SessionData.Service.GetUser(4).Tables[0].Rows[0]["RoleId"]);
            var enabled = SessionData.Service.GetUserFeatures(4).Tables[0].AsEnumerable().Where(r => (bool)r["Enabled"]).Select(r => (int)r["FeatureId"]);
            Assert.Equal(new[] { 14 }, enabled);
        }

        [Fact]
        public async Task PlannedActionsAreCreatedEditedAndDeleted()
        {
            await LogIn();
            Func<string[]> stored = () => SessionData.Service.GetPlannedActionsByObject(11).Tables[0].AsEnumerable()
                .Select(r => r["Name"] + " " + r["RepeatDays"] + " " + r["Comment"]).OrderBy(n => n).ToArray();
            var objects = new DataTable();
            objects.Columns.Add("ObjectId", typeof(int));
            objects.Columns.Add("Number");
            using (var form = new FrmPlannedActions(objects.Rows.Add(11, "VAN-1")))
            {
                form.Show();
                var grid = (DataGridView)typeof(FrmPlannedActions).GetField("_plannedActionsDataGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // The stored one renamed and two new ones typed into the list's last row (click, type, Tab), saved;
                // a new one typed, then a saved one deleted, and saved.
                ClickCell(grid, 0, "Name");
                TypeKeys(form, grid, "Tyre swap\t");
                ClickCell(grid, grid.Rows.Count - 1, "Name");
                TypeKeys(form, grid, "Oil\t2024-06-01\t90\tfilter too\tTyres\t2024-10-01\t180\twinter\t");
                Call(form, "OnEditButtonClick", null, EventArgs.Empty);
                Assert.Equal(new[] { "Oil 90 filter too", "Tyre swap 180 ", "Tyres 180 winter" }, stored());
                ClickCell(grid, grid.Rows.Count - 1, "Name");
                TypeKeys(form, grid, "Brakes\t2024-08-01\t30\t");
                ClickCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => "Oil".Equals(r.Cells["Name"].Value)).Index, "Name");
                Call(form, "OnDeleteButtonClick", null, EventArgs.Empty);
                Call(form, "OnEditButtonClick", null, EventArgs.Empty);
            }

            Assert.Equal(new[] { "Brakes 30 ", "Tyre swap 180 ", "Tyres 180 winter" }, stored());
        }

        /// <summary>A user's click on a cell of the grid, which takes the focus.</summary>
        static void ClickCell(DataGridView grid, int row, string column)
        {
            grid.Focus();
            var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            Application.DoEvents();
        }

        /// <summary>Keys typed as a user types them, each to the focused control (the grid or its cell's editor); \t is Tab.</summary>
        static void TypeKeys(Form form, DataGridView grid, string text)
        {
            var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<Control, Control> focused = null;
            focused = c => c.Focused ? c : c.Controls.Cast<Control>().Select(focused).FirstOrDefault(f => f != null);
            Action<int, int> send = (message, key) =>
            {
                var target = focused(form) ?? grid;
                var m = Message.Create(target.Handle, message, (IntPtr)key, IntPtr.Zero);
                if (!target.PreProcessMessage(ref m))
                    wndProc.Invoke(target, new object[] { m });
            };
            foreach (var ch in text)
            {
                send(0x100, (int)(ch == '\t' ? Keys.Tab : char.IsLetterOrDigit(ch) ? (Keys)char.ToUpperInvariant(ch) : ch == '-' ? Keys.OemMinus : Keys.Space)); // WM_KEYDOWN
                if (ch != '\t')
                    send(0x102, ch); // WM_CHAR
                Application.DoEvents();
            }
        }

        [Fact]
        public async Task PlannedActionsSaveNoEmptyRowOfTheGridsNewRow()
        {
            await LogIn();
            var objects = new DataTable();
            objects.Columns.Add("ObjectId", typeof(int));
            objects.Columns.Add("Number");
            using (var form = new FrmPlannedActions(objects.Rows.Add(11, "VAN-1")))
            {
                form.Show();
                var grid = (DataGridView)typeof(FrmPlannedActions).GetField("_plannedActionsDataGridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // A click into the list's last, empty row's cell, then Save; then the stored one edited in
                // the grid and saved again.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Name"];
                grid.BeginEdit(true);
                Call(form, "OnEditButtonClick", null, EventArgs.Empty);
                grid.CurrentCell = grid.Rows[0].Cells["Name"];
                grid.BeginEdit(true);
                grid.CurrentCell.Value = "Tyre swap";
                Call(form, "OnEditButtonClick", null, EventArgs.Empty);
            }

            Assert.Equal(1, SessionData.Service.GetPlannedActionsByObject(11).Tables[0].Rows.Count);
        }

        [Fact]
        public async Task DriverWithoutANameIsRefusedAndOneWithItsKeysIsCreated()
        {
            await LogIn();
            bool refused = false;
            int keysRefused = 0;
            var typist = new Timer { Interval = 200 };
            typist.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FrmEditDriver2>().SingleOrDefault();
                if (form == null) return;
                typist.Stop();
                // Save with no name, then with the name and keys typed in: a driver id and an
                // RFID not of 16 characters are each refused by a click of Save (the dialog and the
                // typed text stay).
                Call(form, "OnSaveChangesButtonClick", null, EventArgs.Empty);
                refused = form.Visible && form.DialogResult == DialogResult.None;
                form.DriverName = "Tomas";
                form.IButton = 0x3F1;
                form.RfidExpirationDate = new DateTime(2031, 5, 1);
                var save = MainWindow.Field<Control>(form, "saveChangesButton");
                foreach (var key in new[] { new[] { "tachoDriverIdTextEdit", "LT1000000009", "LT10000000000009" }, new[] { "rfidIdTextEdit", "F7788", "000000000000138B" } })
                {
                    var box = MainWindow.Field<Control>(form, key[0]).Controls.OfType<TextBox>().Single();
                    WindowJobsTests.Press(box);
                    box.Text = key[1];
                    WindowJobsTests.Press(save);
                    keysRefused += form.Visible && form.DialogResult == DialogResult.None && box.Text == key[1] ? 1 : 0;
                    box.Text = key[2];
                }
                WindowJobsTests.Press(save);
            };
            typist.Start();

            Assert.Equal(DialogResult.OK, ((IWin32Window)null).ShowCreateNewDriver());
            Assert.True(refused);
            Assert.Equal(2, keysRefused);
            var tomas = SessionData.Service.GetClientDrivers(TrackData.ClientId).Tables["DRIVER"].AsEnumerable().Single(r => (string)r["Name"] == "Tomas");
            Assert.Equal(0x3F1L, tomas["IButtonId"]);
            Assert.Equal("LT10000000000009", tomas["TachoDriverId"]);
            Assert.Equal(0x138BL, tomas["RFID"]);
            Assert.Equal(new DateTime(2031, 5, 1), ((DateTime)tomas["RfidRemoveTime"]).ToLocalTime().Date);
        }
    }
}
