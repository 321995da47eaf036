/*
 * Drives the running client's windows for object commands, maintenance services, extra tracking,
 * work times, machinists, service status, navigator messages and destinations, GPRS commands and
 * groups, then checks what the windows show and what the server stores. Each test hands a job to
 * the shared MainWindow's Run, collects values into locals the lambda captures, and asserts only
 * after Run returns an empty error list. A dialog opened by a click is found by a Windows Forms
 * timer that polls Application.OpenForms every 200 ms, so the timer is started before the click
 * that opens it. Private handlers and fields are reached by reflection, and mouse and key input is
 * raised through protected On… methods and WndProc. Rows a test adds to the window's Store are
 * removed after Run and before the asserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.UserControls;
using tavl.UserControls.MaintenanceServices;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The jobs of commands, groups, maintenance services, work-time windows, machinists, service status and Garmin navigators in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class CommandJobsTests
    {
        /// <summary>
        /// The fixture shared by every test in the collection; state one test leaves in its Store
        /// or on the server can be seen by later tests, which is why the tests undo what they add.
        /// </summary>
        readonly MainWindow _window;

        /// <summary>
        /// xUnit passes the collection's MainWindow fixture here because of the Collection
        /// attribute; the class keeps no other state.
        /// </summary>
        public CommandJobsTests(MainWindow window)
        {
            _window = window;
        }

        [Fact]
        public void TheSendCommandSubMenuListsTheCommandsOfAnObjectAfterAnObjectWithout()
        {
            // One entry per object, in visit order: the comma-joined captions of the send
            // sub-menu's links, or "" when it has none.
            var commands = new List<string>();
            // The lambda runs against the main form and fills the captured list; Run returns the
            // errors it gathered.
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                var send = MainWindow.Field<BarSubItem>(objects, "_sendCommandToSingleObjectBarSubItem");
                // VAN-2's module type (FM_ONE) has no commands; VAN-1's knows one.
                foreach (var number in new[] { "VAN-2", "VAN-1" })
                {
                    // A right click on the object's row opens the object menu.
                    int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == number);
                    // The mouse events go to the DataGridView inside the GridControl, the control
                    // whose cell rectangles are measured next; the same index i serves as the
                    // view's row and the grid's row.
                    var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                    // cutOverflow false returns the whole cell rectangle of the first visible
                    // column; the press lands 2 px inside its top-left corner, e.g. a cell at (0,
                    // 40) is pressed at (2, 42).
                    var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                    // Down, then up, with the right button, as a real right click raises them;
                    // reflection is needed because both methods are protected.
                    foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(press, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                    // The popup's ContextMenuStrip is read from its "strip" field, and the send
                    // item is matched by the BarSubItem's caption.
                    var strip = MainWindow.Field<ContextMenuStrip>(menu, "strip");
                    var item = strip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == send.Caption);
                    // The drop-down is opened only when the item is enabled; the links are read
                    // either way.
                    if (item.Enabled)
                        item.ShowDropDown();
                    // string.Join over no links gives "", so VAN-2, visited first, records an
                    // empty string and VAN-1 is then read after an empty list.
                    commands.Add(string.Join(",", send.ItemLinks.Select(l => l.Item.Caption)));
                    // Closed before the next object so the next right click opens the menu afresh.
                    strip.Close();
                }
            });

            Assert.Empty(errors);
            // VAN-2 yields "", VAN-1 its single command.
            Assert.Equal(new[] { "", "Get position" }, commands);
        }

        [Fact]
        public void ACommandSentToTheSelectedObjectsListsEachObjectsResult()
        {
            // Each row of the results window as its second cell, a space, then its third cell.
            var results = new List<string>();
            // Type names of the commands' and objects' Selected columns.
            var boxes = new List<string>();
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                // Exactly rows 0 and 1 are selected after clearing; both objects go to the send
                // dialog.
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);
                // Polls for a visible results window; it is started only right before Send is
                // clicked.
                var reader = new Timer { Interval = 200 };
                reader.Tick += (s, e) =>
                {
                    // A second visible results window would make SingleOrDefault throw; none
                    // visible just means another tick.
                    var shown = Application.OpenForms.OfType<ResultsForm>().SingleOrDefault(f => f.Visible);
                    if (shown == null) return;
                    reader.Stop();
                    // A null cell concatenates as "", so a row reads e.g. "VAN-1 " plus the result
                    // text.
                    results.AddRange(MainWindow.Field<DataGridView>(shown, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value));
                    shown.Close();
                };
                // Polls for the send dialog; started before the ribbon click, so its tick can run
                // while that click is still in progress.
                var sender = new Timer { Interval = 200 };
                sender.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<FrmSendCommand>().SingleOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopped before the work: the steps below pump messages, and a running timer
                    // would tick again inside them and drive the dialog a second time.
                    sender.Stop();
                    // "Get position" double-clicked: of the two objects (both ticked) VAN-1's module knows it; sent, confirmed.
                    var commands = MainWindow.Field<GridView>(dialog, "commandGridView");
                    // The double-click below targets row 0, so the command list must have its one
                    // row first.
                    MainWindow.Pump(() => commands.RowCount == 1);
                    var grid = commands.GridControl.Controls.OfType<DataGridView>().First();
                    // The commands' and the objects' Selected columns show check boxes.
                    boxes.Add(grid.Columns["Selected"].GetType().Name);
                    boxes.Add(MainWindow.Field<GridView>(dialog, "objectGridView").GridControl.Controls.OfType<DataGridView>().First().Columns["selectedObjectColumn"].GetType().Name);
                    // A left double-click (clicks = 2) on row 0's first visible cell through the
                    // protected handler, as a user picks the command.
                    typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[]
                        { new DataGridViewCellMouseEventArgs(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, 0, 2, 2, new MouseEventArgs(MouseButtons.Left, 2, 2, 2, 0)) });
                    // The object filter switched to the other choice and back still lists only the objects whose module knows it.
                    var filter = MainWindow.Field<DevExpress.XtraEditors.ComboBoxEdit>(dialog, "objectFilterComboBoxEdit");
                    // 1 - index flips 0 to 1 and 1 to 0, so two flips bring the combo back, e.g. 0
                    // → 1 → 0, running the filter's handlers twice.
                    filter.SelectedIndex = 1 - filter.SelectedIndex;
                    filter.SelectedIndex = 1 - filter.SelectedIndex;
                    // The results poll starts just before Send so the window the send opens is
                    // caught while the click is still running.
                    reader.Start();
                    using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK))
                        MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btSend").PerformClick();
                    // Stopped in case no results window appeared, so it does not keep ticking
                    // afterwards.
                    reader.Stop();
                    dialog.Close();
                };
                sender.Start();
                // Clicked after the poll runs; the dialog found by the tick does all the work
                // above.
                MainWindow.Field<BarButtonItem>(objects, "_sendCommandToMultipleObjectBarButtonItem").PerformClick();
            });

            Assert.Empty(errors);
            // Both Selected columns must be check-box columns.
            Assert.Equal(new[] { "DataGridViewCheckBoxColumn", "DataGridViewCheckBoxColumn" }, boxes);
            // Only VAN-1 appears: the other ticked object gets no result row.
            Assert.Equal(new[] { "VAN-1 " + tavl.Properties.Resources.SmsResult_Success }, results);
        }

        [Fact]
        public void AServiceByDateIsCreatedForAnObjectListedAndRemoved()
        {
            // The service model row 0 holds in column 4 once the list reloads after the save.
            MaintenanceServiceObjectModel listed = null;
            // Row 0's column 4 after removal; DBNull.Value means the cell became empty.
            object removed = null;
            var errors = _window.Run(form =>
            {
                // The same ribbon item opens the management window here and is clicked again at
                // the end.
                var item = MainWindow.Field<BarButtonItem>(form, "maintenanceServiceBarButtonItem");
                item.PerformClick();
                // The management window is read by reflection from the main form's
                // MaintenanceServiceManagementForm property.
                var management = (FrmMaintenanceServiceManagement)form.GetType().GetProperty("MaintenanceServiceManagementForm").GetValue(form);
                var view = MainWindow.Field<GridView>(management, "gridViewMaintenanceService");
                // null while the view lacks its two rows, so waits cannot read a half-loaded list;
                // null means not loaded, DBNull means loaded and empty.
                Func<object> cell = () => view.RowCount == 2 ? view.GetRowCellValue(0, "4") : null;
                MainWindow.Pump(() => view.RowCount == 2);
                // The create dialog of VAN-1's (row 0) by-date service (column 4), saved with its first dates.
                using (var dialog = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(11, (MaintenanceServiceModel)view.Columns["4"].Tag, null))
                {
                    // The save handler is called directly with null sender and args; the dialog is
                    // never shown.
                    Invoke(dialog, "saveBarButtonItem_ItemClick", null, null);
                }
                // Listed as the list reloads from the server.
                Invoke(management, "LoadMaintenanceServices");
                MainWindow.Pump(() => cell() is MaintenanceServiceObjectModel);
                listed = cell() as MaintenanceServiceObjectModel;
                // Removed through the window's own private method with the listed model; the
                // reload then empties the cell.
                Invoke(management, "RemoveMaintenanceServiceObject", listed);
                Invoke(management, "LoadMaintenanceServices");
                // DBNull, not null, is the wait condition: the two rows are back and row 0 has no
                // by-date service.
                MainWindow.Pump(() => cell() == DBNull.Value);
                removed = cell();
                item.PerformClick();
            });

            Assert.Empty(errors);
            // The create dialog's first dates give an expiration of tomorrow at midnight, stored
            // as ticks.
            Assert.Equal(DateTime.Now.Date.AddDays(1).Ticks, listed.ExpirationLimit);
            Assert.Equal(MaintenanceServiceObjectStatus.Active, listed.Status);
            Assert.Equal(DBNull.Value, removed);
        }

        // A service in miles: VAN-1's by-mileage service (column 3) created with limits of 3 miles keeps
        // them: stored as 4828 m (3 miles, not the whole kilometres of 4000 m) and shown again as 3.
        // The create dialog shown gets the current mileage; once it is closed, the shared service no
        // longer holds its mileage source, which would otherwise stay and take every later answer.
        [Fact]
        public void AServiceByMileageInMilesKeepsTheLimitsEntered()
        {
            MaintenanceServiceObjectModel saved = null;
            object shown = null;
            string mileage = null;
            object source = null;
            // The handlers left on the session service's GetObjectGpsMileageCompleted event after
            // the third dialog closes; null means none.
            Delegate left = null;
            // Kept so the finally block restores it: AppConfig.Default is shared with every other
            // test.
            var system = tavl.AppConfig.Default.MeasurementSystem;
            var errors = _window.Run(form =>
            {
                var item = MainWindow.Field<BarButtonItem>(form, "maintenanceServiceBarButtonItem");
                item.PerformClick();
                var management = (FrmMaintenanceServiceManagement)form.GetType().GetProperty("MaintenanceServiceManagementForm").GetValue(form);
                var view = MainWindow.Field<GridView>(management, "gridViewMaintenanceService");
                MainWindow.Pump(() => view.RowCount == 2);
                // Column 3's Tag holds the by-mileage service.
                var service = (MaintenanceServiceModel)view.Columns["3"].Tag;
                try
                {
                    // Imperial makes the dialogs take and show limits in miles.
                    tavl.AppConfig.Default.MeasurementSystem = global::Jalterex.Globalization.MeasurementSystem.Imperial;
                    using (var dialog = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(11, service, null))
                    {
                        // Given as decimal 3m, the value type a SpinEdit holds.
                        MainWindow.Field<DevExpress.XtraEditors.SpinEdit>(dialog, "_alarmLimitSpinEdit").EditValue = 3m;
                        MainWindow.Field<DevExpress.XtraEditors.SpinEdit>(dialog, "_expirationLimitSpinEdit").EditValue = 3m;
                        Invoke(dialog, "saveBarButtonItem_ItemClick", null, null);
                        // Read after the save: 3 × 1609.344 m = 4828.03 m, held as 4828 in both
                        // limits.
                        saved = dialog.MaintenanceServiceObject;
                    }
                    // The edit dialog of the saved service, as the list opens it.
                    using (var dialog = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(11, service, saved))
                        shown = MainWindow.Field<DevExpress.XtraEditors.SpinEdit>(dialog, "_alarmLimitSpinEdit").EditValue;
                    using (var dialog = FrmMaintenanceServiceObjectFactory.CreateFrmMaintenanceServiceObject(11, service, null))
                    {
                        // Shown modelessly so its load runs and asks for the current mileage; the
                        // text box stays "" until the answer arrives.
                        dialog.Show(form);
                        var current = MainWindow.Field<DevExpress.XtraEditors.TextEdit>(dialog, "_currentMileageTextEdit");
                        MainWindow.Pump(() => current.Text != "");
                        mileage = current.Text;
                        // Read before Close: the object that subscribed for mileage answers,
                        // looked for among the event's targets below.
                        source = MainWindow.Field<object>(dialog, "_objectMileageService");
                        dialog.Close();
                    }
                    // The event's backing delegate field on the shared session service; each
                    // handler still attached would receive later mileage answers.
                    left = MainWindow.Field<Delegate>(SessionData.Service, "GetObjectGpsMileageCompleted");
                }
                finally
                {
                    tavl.AppConfig.Default.MeasurementSystem = system;
                    // The created service is deleted on the server even when a step failed, so
                    // later tests see VAN-1 without it.
                    if (saved != null)
                        SessionData.Service.DeleteMaintenanceServiceObject(saved.MaintenanceServiceObjectId);
                    item.PerformClick();
                }
            });

            Assert.Empty(errors);
            Assert.Equal(4828, saved.AlarmLimit);
            Assert.Equal(4828, saved.ExpirationLimit);
            Assert.Equal(3.0, Convert.ToDouble(shown));
            Assert.NotEqual("", mileage);
            // GetInvocationList gives each attached handler; none may have the closed dialog's
            // mileage source as its Target, and a null delegate counts as no handlers.
            Assert.DoesNotContain(left?.GetInvocationList() ?? new Delegate[0], d => d.Target == source);
        }

        [Fact]
        public void ExtraTrackingIsStartedForTheSelectedObjectAndStopped()
        {
            string progress = null, status = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                // The binding source moves to VAN-1's row, the object the tracking window is
                // opened for.
                objects.ObjectsBindingSource.Position = objects.ObjectsBindingSource.Cast<System.Data.DataRowView>().ToList().FindIndex(r => (string)r["Number"] == "VAN-1");
                var clicker = new Timer { Interval = 200 };
                clicker.Tick += (s, e) =>
                {
                    // Any tracking window, visible or not; the first tick that finds one drives
                    // it.
                    var tracking = Application.OpenForms.OfType<tavl.ExtraTracking.SmsExtraTrackingForm>().SingleOrDefault();
                    if (tracking == null) return;
                    clicker.Stop();
                    // "Get position" every 5 minutes for an hour: the first is sent at once; then stopped.
                    MainWindow.Field<Button>(tracking, "startButton").PerformClick();
                    var grid = MainWindow.Field<DataGridView>(tracking, "trackingDataGridView");
                    var row = grid.Rows[grid.Rows.Count - 1];
                    // "0 of 0 succeeded" is the text before the first send is counted; past it the
                    // row reads e.g. "1 of 1 succeeded".
                    MainWindow.Pump(() => !"0 of 0 succeeded".Equals(row.Cells["Progress"].Value));
                    progress = row.Cells["ObjectNumber"].Value + ": " + row.Cells["Progress"].Value;
                    // The row is made current so Stop acts on this tracking.
                    grid.CurrentCell = row.Cells["ObjectNumber"];
                    MainWindow.Field<Button>(tracking, "stopButton").PerformClick();
                    // Read right after Stop; expected "Stopped".
                    status = row.Cells["Status"].Value.ToString();
                    tracking.Close();
                };
                clicker.Start();
                MainWindow.Field<BarButtonItem>(form, "extraTrackingBarButtonItem").PerformClick();
            });

            Assert.Empty(errors);
            Assert.Equal("VAN-1: 1 of 1 succeeded", progress);
            Assert.Equal("Stopped", status);
        }

        [Fact]
        public void AWorkTimeWindowAndAMachinistAreCreatedAndDeleted()
        {
            string[] listed = null;
            // The server's work-time windows for today and the client, with the same arguments
            // each call, so the saved count and the final empty check compare alike.
            Func<DataRowCollection> windows = () => SessionData.Service.ReadWorkTimeWindowByDateAndGroup(3, -1, TrackData.ClientId, DateTime.Now).Tables[0].Rows;
            // Each machinist as "Name/ObjectId"; a DBNull ObjectId concatenates as "", so one
            // without an object reads "Name/".
            Func<string[]> machinists = () => SessionData.Service.ReadClientMachinists(TrackData.ClientId).Tables[0].AsEnumerable().Select(r => r["Name"] + "/" + r["ObjectId"]).ToArray();
            string[] savedMachinists = null;
            int savedWindows = 0;
            string shownMonth = null;
            object savedHoliday = null;
            string savedHours = null;
            // The client's work time with a holiday on January 1 (the form edits the work time's holidays).
            var workingTime = _window.Store.Table("WorkingTime").Rows.Add(90, TrackData.ClientId, 62, 8, 0, 17, 0);
            _window.Store.Table("AnnualHolidays").Rows.Add(90, 90, (short)1, 1, "Holiday");
            var errors = _window.Run(form =>
            {
                // Work time: the holiday's month shown by name, July picked in its cell, day 15 in its number cell, and saved.
                InDialog<WorkTimeForm>(form, "workTimeBarButtonItem", dialog =>
                {
                    var grid = MainWindow.Field<DataGridView>(dialog, "holidaysDataGridView");
                    MainWindow.Pump(() => grid.Rows.Count == 1);
                    // FormattedValue gives the month's name, "January" for month 1.
                    shownMonth = grid.Rows[0].Cells["Month"].FormattedValue.ToString();
                    grid.CurrentCell = grid.Rows[0].Cells["Month"];
                    // BeginEdit(true) creates the cell's editing ComboBox so the month is picked
                    // by its text; EndEdit commits it.
                    grid.BeginEdit(true);
                    var months = (ComboBox)grid.EditingControl;
                    months.SelectedIndex = months.FindStringExact("July");
                    grid.EndEdit();
                    grid.CurrentCell = grid.Rows[0].Cells["Day"];
                    grid.BeginEdit(true);
                    ((NumericUpDown)grid.EditingControl).Value = 15;
                    grid.EndEdit();
                    Invoke(dialog, "saveButton_Click", null, EventArgs.Empty);
                    // Read back from the Store as "Month/Day", e.g. "7/15" once July and 15 are
                    // saved.
                    savedHoliday = _window.Store.Table("AnnualHolidays").AsEnumerable().Where(r => (int)r["AnnualHolidayId"] == 90).Select(r => r["Month"] + "/" + r["Day"]).FirstOrDefault();
                });
                InDialog<FrmWorkTimeWindow>(form, "workTimeWindowBarButtonItem", dialog =>
                {
                    var add = MainWindow.Field<Button>(dialog, "btnAdd");
                    var grid = MainWindow.Field<DataGridView>(dialog, "dgvWindow");
                    // Add is enabled once the dialog has loaded.
                    MainWindow.Pump(() => add.Enabled);
                    // A window added for VAN-2 (of no group, as the group box starts), picked in its object cell, its hours typed into its calendar cells, and saved; then removed.
                    Invoke(dialog, "btnAdd_Click", null, EventArgs.Empty);
                    // The added row is the grid's last one.
                    grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                    grid.BeginEdit(true);
                    var objects = (ComboBox)grid.EditingControl;
                    objects.SelectedIndex = objects.FindStringExact("VAN-2");
                    grid.EndEdit();
                    // WndProc is protected, so keys are delivered to it by reflection.
                    var wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (var typed in new[] { Tuple.Create("windowStart", "08"), Tuple.Create("windowsEnd", "18") })
                    {
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[typed.Item1];
                        grid.BeginEdit(true);
                        var picker = grid.EditingControl;
                        picker.Focus();
                        // Right to the hour part (after month, day, year), the hour, Right, the minutes, Enter: as WM_KEYDOWN and, of digits, WM_CHAR.
                        foreach (var ch in ">>>>" + typed.Item2 + ">00\r")
                        {
                            // 0x100 carries a key code: '>' maps to Keys.Right, '\r' to
                            // Keys.Return, and a digit to itself, since '0'..'9' (48..57) equal
                            // Keys.D0..Keys.D9.
                            var m = Message.Create(picker.Handle, 0x100, (IntPtr)(ch == '>' ? Keys.Right : ch == '\r' ? Keys.Return : (Keys)ch), IntPtr.Zero);
                            // PreProcessMessage sees the key first, as real input; WndProc gets it
                            // only when that returns false.
                            if (!picker.PreProcessMessage(ref m))
                                wndProc.Invoke(picker, new object[] { m });
                            if (char.IsDigit(ch))
                                wndProc.Invoke(picker, new object[] { Message.Create(picker.Handle, 0x102, (IntPtr)ch, IntPtr.Zero) });
                        }
                    }
                    // After the save the wait needs Add enabled again and one row, so the list has
                    // reloaded.
                    Invoke(dialog, "btnSave_Click", null, EventArgs.Empty);
                    MainWindow.Pump(() => add.Enabled && grid.Rows.Count == 1);
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue.ToString()).ToArray();
                    // One window for today on the server after the save.
                    savedWindows = windows().Count;
                    // The first window as "yyyy-MM-dd HH:mm-HH:mm", e.g. today's date plus "
                    // 08:00-18:00".
                    savedHours = windows().Cast<DataRow>().Select(r => ((DateTime)r["DateFrom"]).ToString("yyyy-MM-dd HH:mm") + "-" + ((DateTime)r["DateTo"]).ToString("HH:mm")).FirstOrDefault();
                    // Row 0 selected for the remove handler, which then empties the server's list.
                    grid.Rows[0].Selected = true;
                    Invoke(dialog, "btnRemove_Click", null, EventArgs.Empty);
                    MainWindow.Pump(() => windows().Count == 0);
                });
                // A machinist added and saved as the window closes; then deleted.
                using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                    InDialog<FrmMachinist>(form, "machinistBarButtonItem", dialog =>
                    {
                        var grid = MainWindow.Field<DataGridView>(dialog, "dgvMachinist");
                        // A DataSource means the machinist list has loaded.
                        MainWindow.Pump(() => grid.DataSource != null);
                        Invoke(dialog, "btnNew_Click", null, EventArgs.Empty);
                        grid.Rows[grid.Rows.Count - 1].Cells["machinistName"].Value = "Petras";
                        // Closing saves the new row; the wait then watches the server, not the
                        // grid.
                        Invoke(dialog, "btnClose_Click", null, EventArgs.Empty);
                        MainWindow.Pump(() => machinists().Length == 1);
                        savedMachinists = machinists();
                    });
                // Reopened, the dialog lists the saved machinist from the server as its one row,
                // which is deleted.
                InDialog<FrmMachinist>(form, "machinistBarButtonItem", dialog =>
                {
                    var grid = MainWindow.Field<DataGridView>(dialog, "dgvMachinist");
                    MainWindow.Pump(() => grid.Rows.Count == 1);
                    grid.Rows[0].Selected = true;
                    Invoke(dialog, "btnDelete_Click", null, EventArgs.Empty);
                    MainWindow.Pump(() => machinists().Length == 0);
                });
            });

            // Removed after Run and before the asserts so a failing assert leaves no rows in the
            // shared Store; ToList copies the matches so removal does not change the sequence
            // being enumerated.
            foreach (var holiday in _window.Store.Table("AnnualHolidays").AsEnumerable().Where(r => (int)r["WorkingTimeId"] == 90).ToList())
                holiday.Table.Rows.Remove(holiday);
            workingTime.Table.Rows.Remove(workingTime);
            Assert.Empty(errors);
            Assert.Equal("January", shownMonth);
            Assert.Equal("7/15", savedHoliday);
            Assert.Equal(new[] { "VAN-2" }, listed);
            Assert.Equal(1, savedWindows);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + " 08:00-18:00", savedHours);
            Assert.Empty(windows().Cast<DataRow>());
            // One machinist with the typed name and an empty ObjectId.
            Assert.Equal(new[] { "Petras/" }, savedMachinists);
            Assert.Empty(machinists());
        }

        [Fact]
        public void AServiceStatusIsSetForTheSelectedObjectAndReadInTheObjectList()
        {
            object read = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var source = objects.ObjectsBindingSource;
                // Positioned on VAN-2 so the status dialog opens for it.
                source.Position = source.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Number"] == "VAN-2");
                InDialog<ServiceStatusForm>(form, "serviceStatusBarButtonItem", dialog =>
                {
                    var types = MainWindow.Field<ComboBox>(dialog, "serviceTypeComboBox");
                    // The service types have loaded once both are listed.
                    MainWindow.Pump(() => types.Items.Count == 2);
                    types.SelectedIndex = types.FindStringExact("Ready");
                    MainWindow.Field<TextBox>(dialog, "commentTextBox").Text = "Brakes checked";
                    Invoke(dialog, "okButton_Click", null, EventArgs.Empty);
                    // The OK handler finishes when the dialog's result becomes OK.
                    MainWindow.Pump(() => dialog.DialogResult == DialogResult.OK);
                });
                // Read as the object list refreshes (from the track page it asks whether to save the track layout: no).
                Func<object> status = () => objects.ObjectsBindingSource.Cast<DataRowView>().Where(r => (string)r["Number"] == "VAN-2").Select(r => r["ServiceStatusType"]).FirstOrDefault();
                using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.No))
                {
                    // The refresh reloads the objects; status() is read again on each check until
                    // it reads Ready.
                    MainWindow.Field<BarButtonItem>(form, "refreshObjectsBarButtonItem").PerformClick();
                    MainWindow.Pump(() => "Ready".Equals(status()));
                }
                read = status();
            });

            Assert.Empty(errors);
            Assert.Equal("Ready", read);
        }

        [Fact]
        public void AGarminMessageIsSentToTwoObjects()
        {
            var errors = _window.Run(form =>
            {
                using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK))
                    InDialog<SendGarminMessageForm>(form, "sendGarminMessageBarButtonItem", dialog =>
                    {
                        var grid = MainWindow.Field<DataGridView>(dialog, "objectsDataGridView");
                        // Both object rows are listed once loaded.
                        MainWindow.Pump(() => grid.Rows.Count == 2);
                        // The private handlers run through the zone tests' Call helper; Select all
                        // ticks both rows.
                        Zones.GeofencingAndWarningJobsTests.Call(dialog, "selectAllButton_Click", null, EventArgs.Empty);
                        MainWindow.Field<TextBox>(dialog, "messageTextBox").Text = "Unload at gate 3";
                        Zones.GeofencingAndWarningJobsTests.Call(dialog, "sendButton_Click", null, EventArgs.Empty);
                        // Done when no operation runs, the wait cursor is off and the server holds
                        // both messages.
                        MainWindow.Pump(() => MainWindow.RunningOperation == null && !dialog.UseWaitCursor && Sent().Length == 2);
                    });
            });

            Assert.Empty(errors);
            // Sent sorts, so the server's row order does not matter.
            Assert.Equal(new[] { "11:Unload at gate 3", "12:Unload at gate 3" }, Sent());
        }

        /// <summary>
        /// Messages from an hour ago to an hour ahead for the client, as "ObjectId:Text" and
        /// sorted; earlier messages in that hour would count too.
        /// </summary>
        static string[] Sent()
        {
            return SessionData.Service.GetClientGarminMessages(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), TrackData.ClientId).Tables[0].AsEnumerable()
                .Select(r => r["ObjectId"] + ":" + r["Text"]).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void AnArrivalTimeIsRequestedForAnObjectAndItsStatusShown()
        {
            string status = null;
            int[] kept = null;
            var errors = _window.Run(form =>
            {
                using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK))
                InDialog<FrmGarminEtaRequest>(form, "GarminEtaBarButtonItem", dialog =>
                {
                    var grid = MainWindow.Field<DataGridView>(dialog, "objectsDataGridView");
                    MainWindow.Pump(() => grid.Rows.Count == 2);
                    // VAN-1's Status cell text, matched by the bound DataRowView's Number; null
                    // when no row matches.
                    Func<object> vanStatus = () => grid.Rows.Cast<DataGridViewRow>().Where(r => r.DataBoundItem is DataRowView && "VAN-1".Equals(((DataRowView)r.DataBoundItem)["Number"]))
                        .Select(r => r.Cells["Status"].FormattedValue).FirstOrDefault();
                    // Setting the ids ticks VAN-1's row without a click.
                    dialog.SelectedObjectIds = new System.Collections.Generic.List<int> { 11 };
                    // Refreshed: VAN-1 stays ticked in the rows loaded anew.
                    var bound = grid.DataSource;
                    Zones.GeofencingAndWarningJobsTests.Call(dialog, "buttonRefersh_Click", null, EventArgs.Empty);
                    MainWindow.Pump(() => grid.DataSource != bound);
                    // Copied with ToArray before the request, expected {11}.
                    kept = dialog.SelectedObjectIds.ToArray();
                    Zones.GeofencingAndWarningJobsTests.Call(dialog, "buttonRequestEta_Click", null, EventArgs.Empty);
                    // The wait compares with the resource text, so it follows the current
                    // language.
                    MainWindow.Pump(() => tavl.Properties.Resources.GarminMessageStatus_Requesting.Equals(vanStatus()));
                    status = (string)vanStatus();
                });
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { 11 }, kept);
            Assert.Equal(tavl.Properties.Resources.GarminMessageStatus_Requesting, status);
        }

        /// <summary>Clicks the ribbon item and runs the job in the dialog it opens, then closes the dialog.</summary>
        internal static void InDialog<T>(Form main, string item, Action<T> job) where T : Form
        {
            // Started before the click; its ticks run on the UI thread, also inside a modal loop
            // the click may enter.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only a visible T counts; two visible at once make SingleOrDefault throw.
                var dialog = Application.OpenForms.OfType<T>().SingleOrDefault(f => f.Visible);
                if (dialog == null) return;
                // Stopped before the job, which pumps messages and would otherwise let the timer
                // tick again and start a second job.
                timer.Stop();
                try { job(dialog); }
                finally { if (!dialog.IsDisposed && dialog.Visible) dialog.Close(); }
            };
            timer.Start();
            MainWindow.Field<BarButtonItem>(main, item).PerformClick();
        }

        [Fact]
        public void AGprsCommandIsSentToAnObjectFromTheGprsCommandsWindow()
        {
            // Caption of the last message box the closer timer shut; expected "SUCCESS".
            string shown = null;
            // MaxValue until measured, so a missing measurement fails the range check.
            var shownIn = TimeSpan.MaxValue;
            // Six checks: one per editor, then per check box a hit check and an enabled-editor
            // check.
            var reached = new List<bool>();
            var fileButtons = new List<bool>();
            var sent = new List<System.Data.DataRow>();
            var errors = _window.Run(form =>
            {
                // The window ShowFrmGprsObj opens for VAN-1 (FM_53); its command "setparam" sent, parameter 1000 set to 30.
                using (var dialog = new tavl.GprsCommands.FrmGprsConfiguration(ModuleType.HArd, new[] { 11 }, false))
                {
                    dialog.Show(form);
                    var commands = MainWindow.Field<ComboBox>(dialog, "comboBoxCommands");
                    // More than one item means the commands have loaded.
                    MainWindow.Pump(() => commands.Items.Count > 1);
                    MainWindow.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "mainTabControl").SelectedTabPage = MainWindow.Field<DevExpress.XtraTab.XtraTabPage>(dialog, "smsCommandsTabPage");
                    commands.SelectedIndex = Enumerable.Range(0, commands.Items.Count).First(i => commands.GetItemText(commands.Items[i]) == "setparam");
                    // DoEvents lets the panel build the command's editors before they are looked
                    // up.
                    Application.DoEvents();
                    // The command's editors (id, value), each clicked where the window shows it and typed into.
                    var editors = Descendants(MainWindow.Field<Panel>(dialog, "panelControl")).OfType<DevExpress.XtraEditors.BaseEdit>().OrderBy(e => e.PointToScreen(System.Drawing.Point.Empty).Y).ToList();
                    // Zip pairs editors with texts and stops at the shorter list.
                    foreach (var typed in editors.Zip(new[] { "1000", "30" }, (editor, text) => new { editor, text }))
                    {
                        // The control found at the editor's centre; the editor itself or a control
                        // inside it means nothing covers it.
                        var clicked = ControlAt(dialog, typed.editor.PointToScreen(new System.Drawing.Point(typed.editor.Width / 2, typed.editor.Height / 2)));
                        reached.Add(clicked == typed.editor || typed.editor.Contains(clicked));
                        typed.editor.Text = typed.text;
                    }
                    var closer = new Timer { Interval = 200 };
                    // Closes each visible message box by type name and records its caption; it
                    // runs through both sends.
                    closer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) { shown = box.Text; box.Close(); } };
                    closer.Start();
                    // First send: setparam with 1000 and 30, stored as " 1000 30".
                    MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnSend").PerformClick();
                    // The configuration tab: Sleep Mode and Sleep Timeout ticked where the window shows them, then
                    // Deep Sleep chosen and 60 typed in their boxes, sent with one click (profile 1: ids 1000, 1001).
                    // It shows within a couple of seconds: a click made while it lays out is lost.
                    var watch = System.Diagnostics.Stopwatch.StartNew();
                    MainWindow.Field<DevExpress.XtraTab.XtraTabControl>(dialog, "mainTabControl").SelectedTabPage = MainWindow.Field<DevExpress.XtraTab.XtraTabPage>(dialog, "configurationTabPage");
                    // DoEvents lets the tab lay out; the elapsed time is checked against 10 s.
                    Application.DoEvents();
                    shownIn = watch.Elapsed;
                    // Load and Save of a configuration file are on the configuration tab.
                    fileButtons.Add(MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnLoad").Visible);
                    fileButtons.Add(MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnSave").Visible);
                    foreach (var typed in new[] { new { name = "Sleep Mode", text = "Deep Sleep" }, new { name = "Sleep Timeout", text = "60" } })
                    {
                        // The check box is found by its text anywhere under the groups layout.
                        var box = Descendants(MainWindow.Field<TableLayoutPanel>(dialog, "groupsLayoutPanel")).OfType<CheckBox>().First(b => b.Text == typed.name);
                        var row = (TableLayoutPanel)box.Parent;
                        // The editor sits in column 1 of the check box's row in its parent
                        // TableLayoutPanel.
                        var editor = row.GetControlFromPosition(1, row.GetRow(box));
                        // The hit point is half the box's height in from its top-left corner,
                        // inside the box near its left edge.
                        reached.Add(ControlAt(dialog, box.PointToScreen(new System.Drawing.Point(box.Height / 2, box.Height / 2))) == box);
                        // OnClick through reflection ticks the box as a click would; its editor
                        // must then be enabled.
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
                        reached.Add(editor.Enabled);
                        var list = editor as ComboBox;
                        // IndexOf gives -1 for a missing item, which clears the selection; editors
                        // other than combo boxes get the text.
                        if (list != null)
                            list.SelectedIndex = list.Items.IndexOf(typed.text);
                        else
                            editor.Text = typed.text;
                    }
                    MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "btnSend").PerformClick();
                    // Waits until the dialog hides; 5 is passed as given.
                    MainWindow.Pump(() => !dialog.Visible, 5);
                    closer.Stop();
                }
                // Messages for object 11 stored within a minute either side of now.
                sent = tavl.SessionData.Service.GetClientGprsMessages(Telleza.Common.Track.TrackData.ClientId, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1), new[] { 11 })
                    .Tables["GPRSMESSAGE"].Rows.Cast<System.Data.DataRow>().ToList();
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { true, true, true, true, true, true }, reached);
            Assert.Equal(new[] { true, true }, fileButtons);
            Assert.Equal("SUCCESS", shown);
            Assert.InRange(shownIn, TimeSpan.Zero, TimeSpan.FromSeconds(10));
            // The last three stored rows; a count below three makes Skip's argument negative,
            // which takes them all.
            var last = sent.Skip(sent.Count - 3).ToList();
            Assert.All(last, row => Assert.Equal(48, Convert.ToInt32(row["GprsCommandId"])));
            Assert.All(last, row => Assert.Equal(11, Convert.ToInt32(row["ObjectId"])));
            // The setparam send first, then Sleep Mode and Sleep Timeout from the configuration
            // send.
            Assert.Equal(new[] { " 1000 30", " 1000 2", " 1001 60" }, last.Select(row => row["Value"]));
        }

        // The configuration tab's CAN inputs keep the ids of the FM53 CAN panel (input i: ID type,
        // output mask, CAN ID and enabled at 770 + 10 i + 0..3): CAN1 Input enabled is sent for
        // profile 1 as parameter 1783, not as Sleep Mode's 1000.
        [Fact]
        public void TheGprsConfigurationSendsEachCanInputSettingWithItsOwnId()
        {
            // The parameters are built for the module type without any window.
            var parameters = tavl.GprsCommands.ConfigurationParameters.CreateParameters(ModuleType.HArd).Parameters;
            // CAN input parameters, picked by the " Input" suffix of their subgroup.
            var can = parameters.Where(p => p.SubGroup.EndsWith(" Input")).ToList();
            var enabled = (tavl.GprsCommands.EnumConfigurationParameter)can.Single(p => p.SubGroup == "CAN1 Input" && p.Name == "Enabled");
            // Set by its display text; the expected command sends it as 1.
            enabled.Value = "Enabled";

            // Five inputs ordered +3, +0, +1, +2 over 770 + 10 i: i = 0 gives 773, 770, 771, 772
            // and i = 1 gives 783, 780, 781, 782.
            Assert.Equal(Enumerable.Range(0, 5).SelectMany(i => new[] { 773, 770, 771, 772 }.Select(id => id + 10 * i)), can.Select(p => p.Id));
            Assert.Equal(" 1783 1", enabled.GetCommandParameter(1));
        }

        /// <summary>
        /// Every control below the parent, depth first, each before its children; the parent is not
        /// included, and the tree is read only when enumerated.
        /// </summary>
        static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>The control a click at the screen point reaches: the innermost visible one there.</summary>
        static Control ControlAt(Form form, System.Drawing.Point screen)
        {
            // Starts at the form and steps into the visible child under the point, converting the
            // screen point to each control's client coordinates; GetChildAtPoint sees direct
            // children only, hence the loop.
            Control found = form;
            for (Control next; (next = found.GetChildAtPoint(found.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null;)
                found = next;
            return found;
        }

        [Fact]
        public void TheGprsMailboxListsTheGprsMessagesSentToTheObjects()
        {
            var listed = new List<string>();
            var errors = _window.Run(form =>
            {
                MainWindow.Field<BarButtonItem>(form, "gprsMailBoxBarButtonItem").PerformClick();
                // The mailbox form through the main form's GprsMailBoxForm property.
                var mailbox = (tavl.FrmGprsMailBox)form.GetType().GetProperty("GprsMailBoxForm").GetValue(form);
                // The days around VAN-1's message (data/main.xml; the stand-in moves it to minutes ago), filtered.
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(mailbox, "fromDateEdit").EditValue = DateTime.Now.Date.AddDays(-1);
                MainWindow.Field<DevExpress.XtraEditors.DateEdit>(mailbox, "toDateEdit").EditValue = DateTime.Now.Date.AddDays(1);
                var view = MainWindow.Field<GridView>(mailbox, "sentGridView");
                MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(mailbox, "btnFilter").PerformClick();
                MainWindow.Pump(() => view.RowCount > 0);
                for (int i = 0; i < view.RowCount; i++)
                    listed.Add(view.GetRowCellValue(i, "ObjectId") + " " + view.GetRowCellValue(i, "Command") + " " + view.GetRowCellValue(i, "Value"));
                mailbox.Hide();
            });

            Assert.Empty(errors);
            Assert.Contains("11 getstatus 0", listed);
        }

        [Fact]
        public void ANewGarminDestinationFromAZoneIsListedForTheObject()
        {
            var listed = new List<string>();
            var distances = new List<string>();
            object position = null;
            // Abort until read, so a dialog never reached fails the check for None.
            var foreignResult = DialogResult.Abort;
            // A road zone whose last point (by order, not as stored) is the Depot's centre.
            var road = _window.Store.Table("Zone").Rows.Add(90, TrackData.ClientId, "Ring road", (short)3, 0.001, true, false, null, null, "");
            var roadPoints = new[] { _window.Store.Table("RoadZone").Rows.Add(90, 90, 25.2, 54.65, 1), _window.Store.Table("RoadZone").Rows.Add(91, 90, 25.0, 54.7, 0) };
            var errors = _window.Run(form =>
            {
                // The Destinations window: VAN-1 (its Garmin device, data/main.xml), New destination, zone "Depot" saved.
                using (var destinations = new tavl.FrmGarminDestinationList())
                {
                    destinations.Show(form);
                    var saver = new Timer { Interval = 200 };
                    saver.Tick += (s, e) =>
                    {
                        // Any new-destination dialog, visible or not.
                        var dialog = Application.OpenForms.OfType<tavl.FrmNewDestination>().SingleOrDefault();
                        if (dialog == null) return;
                        saver.Stop();
                        try
                        {
                            // A request this dialog did not send completes: the dialog stays open.
                            Invoke(dialog, "Service_AddGarminDestinationCompleted", SessionData.Service, Activator.CreateInstance(typeof(tavl.WebRef.AddGarminDestinationCompletedEventArgs),
                                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { new object[] { null }, null, false, new UserState() }, null));
                            foreignResult = dialog.DialogResult;
                            // The distance shown for the Depot, then for the road zone picked, then the Depot picked again.
                            var zone = MainWindow.Field<DevExpress.XtraEditors.LookUpEdit>(dialog, "geozoneLookUpEdit");
                            // The preselected zone's distance, then zone 90's; both must be
                            // non-empty and equal, since the road zone ends at the Depot's centre.
                            distances.Add(MainWindow.Field<DevExpress.XtraEditors.TextEdit>(dialog, "distanceTextEdit").Text);
                            zone.EditValue = 90;
                            distances.Add(MainWindow.Field<DevExpress.XtraEditors.TextEdit>(dialog, "distanceTextEdit").Text);
                            zone.EditValue = 1;
                        }
                        finally
                        {
                            // Save is clicked in finally so the dialog closes even when a step
                            // threw.
                            MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "saveButton").PerformClick();
                        }
                    };
                    saver.Start();
                    MainWindow.Field<Button>(destinations, "_newDestinationButton").PerformClick();
                    // Stopped whether or not a dialog was found, so it does not keep polling.
                    saver.Stop();
                    var grid = MainWindow.Field<DataGridView>(destinations, "_destinationsDataGridView");
                    // Each non-new row as its cell values joined by spaces, e.g. "1 Depot Depot".
                    Action list = () => listed.AddRange(grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                    list();
                    // The list edited: the destination overwritten from the full-list dialog (its Position column read) with comment "Renamed".
                    var view = MainWindow.Field<DataSet>(destinations, "_destinationsDataSet").Tables["DESTINATIONLIST"].DefaultView[0].CreateChildView("DestinationList_Destination");
                    using (var full = new telleza.FrmDestinationListFull(view, 1, "Renamed"))
                    {
                        full.Show(destinations);
                        var fullGrid = MainWindow.Field<DataGridView>(full, "destinationsGridView");
                        MainWindow.Pump(() => fullGrid.DataSource != null);
                        // The first row's Position, expected 1; that row is then overwritten.
                        position = fullGrid.Rows[0].Cells["Position"].Value;
                        fullGrid.Rows[0].Selected = true;
                        MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(full, "buttonOverwrite").PerformClick();
                    }
                    // Reloaded from the server before listing again, so the list shows the stored
                    // rename.
                    Invoke(destinations, "ReadDestinations");
                    list();
                }
            });

            // Removed after Run and before the asserts, as in the work-time test.
            foreach (var row in roadPoints.Concat(new[] { road }))
                row.Table.Rows.Remove(row);
            Assert.Empty(errors);
            Assert.Equal(DialogResult.None, foreignResult);
            Assert.Equal(2, distances.Count(d => d != ""));
            Assert.Equal(distances[0], distances[1]);
            Assert.Equal(1, position);
            // The list before and after the overwrite.
            Assert.Equal(new[] { "1 Depot Depot", "1 Depot Renamed" }, listed);
        }

        [Fact]
        public void AGroupIsCreatedRenamedAndDeletedInTheGroupsWindow()
        {
            string[] created = null, renamed = null;
            // The group names stored on the server, read through the zone tests' helper.
            Func<string[]> stored = () => Zones.GeofencingAndWarningJobsTests.ServerNames<GroupManagementDataSource>("GROUP");
            var errors = _window.Run(form =>
            {
                InDialog<GroupManagementExplorer>(form, "groupsBarButtonItem", explorer =>
                {
                    // "Buses" added and saved, renamed "Coaches" and saved, then deleted.
                    var name = MainWindow.Field<TextBox>(explorer, "nameTextBox");
                    // Added, named and saved; each save is followed by a server read.
                    Zones.GeofencingAndWarningJobsTests.Click(explorer, "bindingNavigatorAddNewItem");
                    Zones.GeofencingAndWarningJobsTests.Type(name, "Buses");
                    Zones.GeofencingAndWarningJobsTests.Click(explorer, "saveToolStripButton");
                    created = stored();
                    Zones.GeofencingAndWarningJobsTests.Type(name, "Coaches");
                    Zones.GeofencingAndWarningJobsTests.Click(explorer, "saveToolStripButton");
                    renamed = stored();
                    // Yes answers the delete confirmation.
                    using (Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.Yes))
                        Zones.GeofencingAndWarningJobsTests.Click(explorer, "bindingNavigatorDeleteItem");
                });
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "Buses", "Vans" }, created);
            Assert.Equal(new[] { "Coaches", "Vans" }, renamed);
            // Only Vans remains after the delete.
            Assert.Equal(new[] { "Vans" }, stored());
        }

        /// <summary>
        /// Walks from the runtime type to its bases: GetMethod with NonPublic does not find private
        /// methods declared on a base class. Past System.Object the type becomes null and GetMethod
        /// throws NullReferenceException; two overloads at one level throw AmbiguousMatchException.
        /// </summary>
        static void Invoke(object owner, string method, params object[] arguments)
        {
            var type = owner.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            // Looked up again on the found type and invoked; an exception inside arrives wrapped
            // in TargetInvocationException.
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(owner, arguments);
        }
    }
}
