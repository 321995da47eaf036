using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using tavl.UserControls;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>Jobs of the object list and its object menu in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class ObjectMenuJobsTests
    {
        /// <summary>
        /// The collection's shared main window; each test works on the same running form through
        /// Run, so whatever a test changes (store rows, settings, filters, selection) is put back
        /// before it returns, as the finally blocks do.
        /// </summary>
        readonly MainWindow _window;

        /// <summary>
        /// xunit passes the collection's one MainWindow instance to every test class of the
        /// collection; the constructor only keeps it.
        /// </summary>
        public ObjectMenuJobsTests(MainWindow window)
        {
            _window = window;
        }

        // The pushpins the object list sends the map carry each object's values in their
        // labels (its time and speed), placeholders filled.
        [Fact]
        public void PushpinLabelsSentToTheMapCarryTheObjectsValues()
        {
            // Both are set inside the Run callback and checked after it returns, where the
            // assertions run.
            string label = null, time = null;
            // Run hands the lambda the main form and returns a collection of errors that every
            // test here expects to be empty before it checks its own values.
            var errors = _window.Run(form =>
            {
                // Single throws unless exactly one listed row has the number VAN-2, so a missing
                // or doubled object stops the test here.
                var row = MainWindow.Objects(form).ObjectsBindingSource.Cast<DataRowView>().Single(r => (string)r["Number"] == "VAN-2");
                var at = (DateTime)row["DateTime"];
                // The expected text is the short date, a space, the 24-hour time with seconds, a
                // space, the speed and " kmph"; a reading at 14:05:09 with Speed 42 gives "<short
                // date> 14:05:09 42 kmph", which must appear unchanged in the label.
                time = at.ToShortDateString() + " " + at.ToString("HH:mm:ss") + " " + row["Speed"] + " kmph";
                // The active map's control is passed to MainWindow.Frame, whose Scripts list is
                // then searched for the script strings the map was sent.
                var frame = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl);
                // LastOrDefault takes the newest AddPushpin call naming 'VAN-2' in quotes, so a
                // pushpin sent again by a later refresh is the one checked; null means none was
                // sent yet.
                Func<string> sent = () => frame.Scripts.LastOrDefault(x => x.StartsWith("AddPushpin(") && x.Contains("'VAN-2'"));
                // The pushpin reaches the map only after messages are processed, so the label is
                // read after Pump has seen it.
                MainWindow.Pump(() => sent() != null);
                label = sent();
            });

            Assert.Empty(errors);
            Assert.Contains(time, label);
            // A brace left in the label would be a placeholder that was not filled.
            Assert.DoesNotContain("{", label);
        }

        // The object menu's Trailer sub-menu of VAN-1 attaches VAN-2 (a trailer), then
        // detaches it (the question answered Yes); the server keeps each state.
        [Fact]
        public void ATrailerIsAttachedThenDetachedFromTheObjectMenu()
        {
            // The server's newest trailer of VAN-1 after each pass: 12 (VAN-2) after attaching,
            // DBNull after detaching.
            var stored = new List<object>();
            // Cleared by the &= in the loop as soon as one Trailer item has no drop-down items
            // when it is found.
            bool arrow = true;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                var trailer = MainWindow.Field<BarSubItem>(objects, "_trailerBarSubItem");
                // A WinForms timer ticks on the UI thread while messages are pumped, so every 200
                // ms it sets Yes on each open modal dialog, such as the question asked before
                // detaching, which would otherwise hold the test.
                var yes = new Timer { Interval = 200 };
                yes.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.DialogResult = DialogResult.Yes; };
                yes.Start();
                try
                {
                    // Two passes over the same menu: the first clicks the Trailer entry whose text
                    // contains VAN-2, the second the one containing the Detach resource text.
                    foreach (var caption in new[] { "VAN-2", tavl.Properties.Resources.Detach })
                    {
                        // Waits until the object list may refresh and no operation runs, so the
                        // menu is not opened during a refresh that could reorder the rows.
                        MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                        // A right click on VAN-1's row opens the object menu; its Trailer item offers the trailers.
                        int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1");
                        // The right click goes to the first DataGridView among the grid control's
                        // child controls.
                        var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                        // The display rectangle of VAN-1's cell in the first visible column; the
                        // click lands 2 pixels inside its top-left corner.
                        var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                        // OnMouseDown and OnMouseUp are protected members of Control, so they are
                        // invoked by reflection to raise the press and release of the right
                        // button, the pair that opens the object menu.
                        foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                            typeof(Control).GetMethod(press, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                        // The popup menu's private ContextMenuStrip; its items are matched to the
                        // menu's bar items by their text.
                        var strip = MainWindow.Field<ContextMenuStrip>(menu, "strip");
                        // Available is false for an item not shown for this object, so only a
                        // visible Trailer item ends the wait.
                        MainWindow.Pump(() => strip.Items.OfType<ToolStripMenuItem>().Any(i => i.Text == trailer.Caption && i.Available), 5);
                        var item = strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == trailer.Caption && i.Available);
                        // Leaving the loop early leaves stored with fewer than two values, and the
                        // final Equal fails.
                        if (item == null)
                            break;
                        // The mouse opens only a sub-menu that shows its arrow, also before its items are made.
                        arrow &= item.HasDropDownItems;
                        // Items are made when the sub-menu opens, so DropDownItems is searched
                        // only after ShowDropDown.
                        item.ShowDropDown();
                        var step = item.DropDownItems.OfType<ToolStripItem>().FirstOrDefault(i => i.Text.Contains(caption));
                        // The menu is closed before the chosen step is clicked.
                        strip.Close();
                        if (step == null)
                            break;
                        // Attaches or detaches; the Yes timer answers the question this may raise.
                        step.PerformClick();
                        // The server's newest state of VAN-1.
                        Func<object> state = () => SessionData.Service.GetClientLastMsg(7, -1, false, false).Tables["ObjectTrailerState"].Select("ObjectId = 11", "DateFrom DESC").Select(r => r["TrailerId"]).FirstOrDefault();
                        // The expected state follows the pass: with nothing stored yet the wait is
                        // for trailer 12, on the second pass for DBNull, the detached state.
                        MainWindow.Pump(() => stored.Count == 0 ? Equals(state(), 12) : state() == DBNull.Value, 10);
                        // The state is stored as read after the wait, so a state that never
                        // changed shows as a wrong value in the final assertion.
                        stored.Add(state());
                    }
                }
                finally
                {
                    // Stopped first, so no dialog of a later test is answered Yes; then the list
                    // is let finish refreshing before the next test uses it.
                    yes.Stop();
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled"));
                }
            });

            Assert.Empty(errors);
            // The order matters: attached first, detached second.
            Assert.Equal(new object[] { 12, DBNull.Value }, stored);
            Assert.True(arrow);
        }

        // The object menu's Object settings of VAN-1, two eco-driving entries added with
        // New, their fields typed (Tab between them; the entry list shows the name), the rows
        // clicked in turn and OK clicked, stores the object's settings with each entry's own values
        // on the server.
        [Fact]
        public void ObjectSettingsWithANewEcoDrivingEntryAreSaved()
        {
            // stored holds the saved settings XML, listed the name shown for the first entry,
            // reopened the Name field's text (or "disabled") when the dialog is opened again.
            string stored = null, listed = null, reopened = null;
            string[] entries = null;
            // Set on the first tick that finds the eco-driving control with data; on the second
            // opening of the dialog the tick takes the reopened branch instead.
            bool loaded = false;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                // Focusing VAN-1's row makes it the object whose settings the menu button opens.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1");
                // The work on the settings dialog is done in this timer's ticks, which run while
                // the button's click shows the dialog; the timer is stopped once the click
                // returns.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    var settings = Application.OpenForms.OfType<tavl.ObjectSettings.ObjectSettingForm>().FirstOrDefault();
                    // The eco-driving control is looked for among the dialog's controls first,
                    // then among the pages held in the dialog's private _objectSettingList, for
                    // when that page is not placed in the dialog.
                    var eco = settings == null ? null : Descendants(settings).OfType<tavl.ObjectSettings.EcoDriving.EcoDrivingSettingsControl>().FirstOrDefault()
                        ?? MainWindow.Field<List<KeyValuePair<string, Control>>>(settings, "_objectSettingList").Select(x => x.Value).OfType<tavl.ObjectSettings.EcoDriving.EcoDrivingSettingsControl>().FirstOrDefault();
                    // Until the dialog is open and the control's binding source has data, the tick
                    // returns and the timer tries again 200 ms later.
                    if (eco == null || MainWindow.Field<BindingSource>(eco, "_dataSource").DataSource == null)
                        return;
                    // Stopped before any step, so a later tick cannot start the steps again while
                    // they pump messages themselves.
                    closer.Stop();
                    // Reopened: the stored entry is focused and its fields can be edited.
                    var name = Descendants(eco).OfType<TextBox>().Single(x => (string)x.Tag == "Name");
                    if (loaded)
                    {
                        // "disabled" marks a Name field that cannot be edited, so it is not
                        // mistaken for an empty name.
                        reopened = name.Enabled ? name.Text : "disabled";
                        settings.Close();
                        return;
                    }
                    loaded = true;
                    // The entry list; New's entry is read from its last row.
                    var list = MainWindow.Field<GridView>(eco, "mainGridView");
                    // The user's typing into a field of the focused entry, then Tab.
                    Action<string, string> type = (field, text) =>
                    {
                        // Single throws unless exactly one control below the eco-driving control
                        // carries the field's Tag.
                        var box = Descendants(eco).Single(x => (string)x.Tag == field);
                        // The text is set while the box is the active control, then
                        // SelectNextControl moves the focus on as Tab would, so whatever the
                        // dialog does when a field is left runs before the next field is typed.
                        settings.ActiveControl = box;
                        box.Text = text;
                        settings.SelectNextControl(box, true, true, true, true);
                        // Processes the messages the focus change posted before the next step.
                        Application.DoEvents();
                    };
                    // A click on the entry list's row.
                    Action<int> click = row =>
                    {
                        var grid = list.GridControl.Controls.OfType<DataGridView>().First();
                        // The left click lands 2 pixels inside the row's cell in the first visible
                        // column, raised by reflection as in the object menu tests.
                        var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                        foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                            typeof(Control).GetMethod(press, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                        Application.DoEvents();
                    };
                    var add = MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(eco, "simpleButtonNew");
                    // New adds an entry; the fields typed next are expected to go to it.
                    add.PerformClick();
                    Application.DoEvents();
                    type("Name", "Harsh braking");
                    type("Max", "5");
                    type("Penalty", "3");
                    // Read once the three fields were typed and Name was left with Tab; the test
                    // expects "Harsh braking" here.
                    listed = (string)list.GetRowCellValue(list.RowCount - 1, "Name");
                    add.PerformClick();
                    Application.DoEvents();
                    // The second entry gets no Max, and the expected stored entry "Idle 0 7" shows
                    // it saved as 0.
                    type("Name", "Idle");
                    type("Penalty", "7");
                    // Clicking row 0 and then row 1 changes the focused entry back and forth
                    // before OK, so each entry must keep its own values across a change of row.
                    click(0);
                    click(1);
                    // OK closes the dialog; the settings are then read back from the server below.
                    MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(settings, "okSimpleButton").PerformClick();
                };
                closer.Start();
                // Opens the settings dialog for the focused VAN-1; the timer's ticks do the steps
                // above while it is shown.
                MainWindow.Field<BarButtonItem>(objects, "_objectSettingsBarButtomItem").PerformClick();
                closer.Stop();
                // OK closes the dialog; the settings are sent meanwhile.
                Func<DataRowCollection> rows = () => SessionData.Service.ReadObjectSettings(11).Tables["ObjectSettings"].Rows;
                // Waits for exactly one ObjectSettings row of object 11 (VAN-1) on the server; the
                // same count check guards the index below.
                MainWindow.Pump(() => rows().Count == 1, 10);
                stored = rows().Count == 1 ? (string)rows()[0]["Value"] : null;
                // Each stored entry's name, maximum and penalty.
                entries = stored == null ? null : System.Xml.Linq.XElement.Parse(stored).Descendants("Entry")
                    .Select(x => (string)x.Element("Name") + " " + (string)x.Element("Max") + " " + (string)x.Element("Penalty")).ToArray();
                // Opening the dialog again with loaded set runs the reopened branch, which reads
                // the Name field and closes the dialog.
                closer.Start();
                MainWindow.Field<BarButtonItem>(objects, "_objectSettingsBarButtomItem").PerformClick();
                closer.Stop();
            });

            Assert.Empty(errors);
            Assert.True(loaded);
            Assert.Equal("Harsh braking", listed);
            Assert.Equal(new[] { "Harsh braking 5 3", "Idle 0 7" }, entries);
            Assert.Equal("Harsh braking", reopened);
        }

        // The object menu's local groups: VAN-2 (in City) selected, the menu shows City checked;
        // VAN-1 (in Depot) selected too and City unchecked takes VAN-2 out of City, while VAN-1
        // stays in Depot and is not put in City.
        [Fact]
        public void UncheckingALocalGroupTakesOutOnlyItsObjects()
        {
            // The LocalGroupObject rows left after the uncheck, each as "group:object", sorted.
            string[] stored = null;
            // The server's rows kept by the fixture; rows added or removed here change what the
            // server returns.
            var store = _window.Store;
            // Adds a row to LocalGroup or LocalGroupObject: values[0] is the group id, values[1]
            // the group's name (the group owned by login 3 of client 7) or the member's object id.
            Func<string, object[], DataRow> add = (table, values) =>
            {
                var row = store.Table(table).NewRow();
                row["LocalGroupId"] = values[0];
                if (table == "LocalGroup") { row["LoginId"] = 3; row["ClientId"] = 7; row["Name"] = values[1]; } else row["ObjectId"] = values[1];
                store.Table(table).Rows.Add(row);
                return row;
            };
            // Depot is group 2 with VAN-1 (object 11); City, group 1 with VAN-2, is put back in
            // finally as 1:12, so it is expected in the store already.
            add("LocalGroup", new object[] { 2, "Depot" });
            add("LocalGroupObject", new object[] { 2, 11 });
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                Func<string, int> row = number => Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == number);
                try
                {
                    // Invoked by reflection after the store changed, and again in finally after it
                    // is restored.
                    typeof(FrmObjects).GetMethod("GetUserLocalGroupsByClient", flags).Invoke(objects, null);
                    // Only VAN-2 is selected and focused, so the menu's checks are set for an
                    // object in City alone.
                    view.ClearSelection();
                    view.FocusedRowHandle = row("VAN-2");
                    view.SelectRow(row("VAN-2"));
                    // SelectedObjectId 12 is VAN-2; waits until the form has taken the selection.
                    MainWindow.Pump(() => objects.SelectedObjectId == 12);
                    // The menu shown for VAN-2.
                    typeof(FrmObjects).GetMethod("SelectObjectLocalGroup", flags).Invoke(objects, null);
                    // Single throws unless exactly one group item has Id 1, City.
                    var city = MainWindow.Field<BarCheckItem[]>(objects, "_localGroupingBarCheckItems").Single(i => i.Id == 1);
                    // VAN-1 joins the selection before the uncheck, so the uncheck sees both
                    // objects; only existing City memberships may go, so 1:12 is removed, 2:11
                    // stays and no 1:11 is added.
                    view.SelectRow(row("VAN-1"));
                    city.Checked = false;
                    stored = store.Rows("LocalGroupObject").Select(r => r["LocalGroupId"] + ":" + r["ObjectId"]).OrderBy(x => x).ToArray();
                }
                finally
                {
                    // Every membership and the Depot group are removed and City's 1:12 added back,
                    // so later tests find the store as before; the groups are then reloaded and
                    // the selection reset to the focused row.
                    foreach (var member in store.Rows("LocalGroupObject").ToList())
                        member.Table.Rows.Remove(member);
                    store.Table("LocalGroup").Rows.Remove(store.Rows("LocalGroup").Single(r => Convert.ToInt32(r["LocalGroupId"]) == 2));
                    add("LocalGroupObject", new object[] { 1, 12 });
                    typeof(FrmObjects).GetMethod("GetUserLocalGroupsByClient", flags).Invoke(objects, null);
                    view.ClearSelection();
                    view.SelectRow(view.FocusedRowHandle);
                }
            });

            Assert.Empty(errors);
            // Only VAN-1's Depot membership is left.
            Assert.Equal(new[] { "2:11" }, stored);
        }

        // The object list exported from the Main page's export item, once as CSV and once
        // as KML (the save dialog's file type), is written to the file typed, with both objects.
        [Fact]
        public void ObjectListExportedAsCsvAndKmlReadBack()
        {
            // Both files share one random name in the temp folder, differing only in extension, so
            // runs do not meet each other's files.
            string csvPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv"), kmlPath = Path.ChangeExtension(csvPath, ".kml");
            string[] csv = null;
            string kml = null;
            // Titles of the modal dialogs that are not the save dialog; each is closed with OK,
            // and the test expects none.
            var messages = new List<string>();
            var errors = _window.Run(form =>
            {
                // The file the current export writes; the timer reads it to choose the file type
                // and the name.
                string path = null;
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var controls = Descendants(dialog).ToList();
                        // The save dialog is told apart from other modal dialogs by a ComboBox
                        // whose filters include *.kml.
                        var type = controls.OfType<ComboBox>().FirstOrDefault(x => x.Items.Cast<object>().Any(i => i.ToString().Contains("*.kml")));
                        if (type == null) { messages.Add(dialog.Text); dialog.DialogResult = DialogResult.OK; continue; }
                        // The file type, then the file name, as a user chooses and types them, and Save.
                        type.SelectedIndex = path == kmlPath ? 1 : 0;
                        // The file name box is the other ComboBox with the DropDown style; the
                        // full path is typed into it.
                        controls.OfType<ComboBox>().First(x => x != type && x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        // The button's text may carry an & mnemonic, removed before comparing.
                        controls.OfType<Button>().First(x => x.Text.Replace("&", "") == "Save").PerformClick();
                    }
                };
                closer.Start();
                var export = MainWindow.Field<BarButtonItem>(form, "exportObjectsBarButtonItem");
                foreach (var file in new[] { csvPath, kmlPath })
                {
                    path = file;
                    export.PerformClick();
                    // Waits for the file and for the export operation to end, so the second export
                    // does not start while the first still writes.
                    MainWindow.Pump(() => File.Exists(file) && MainWindow.RunningOperation == null);
                }
                closer.Stop();
                // A file not written leaves null, and the assertions below then fail.
                csv = File.Exists(csvPath) ? File.ReadAllLines(csvPath) : null;
                kml = File.Exists(kmlPath) ? File.ReadAllText(kmlPath) : null;
            });
            // File.Delete does not throw when the file does not exist.
            File.Delete(csvPath);
            File.Delete(kmlPath);

            Assert.Empty(errors);
            Assert.Empty(messages);
            Assert.Contains(csv, x => x.Contains("VAN-1"));
            Assert.Contains(csv, x => x.Contains("VAN-2"));
            Assert.Contains("VAN-2", kml);
            Assert.Contains("24.9,54.8", kml);
        }

        // Each data-quality filter of the Filter page (no data in a period, no SMS since a
        // time, fewer records than a count in a period) shows the objects the server picks; the
        // object list filter shows the objects left ticked, also after the alarms are refreshed;
        // with the alarms refreshed, a data-quality filter's objects stay, and after one that
        // finds no object Refresh objects lists the objects again.
        [Fact]
        public void EachDataQualityFilterShowsTheObjectsItPicks()
        {
            // Keyed by a filter item's field name or a step's own key, each holding the sorted
            // object numbers listed after that step.
            var shown = new Dictionary<string, string[]>();
            // Whether the channel sub-item was shown right after each filter item was checked.
            var channelShown = new Dictionary<string, bool>();
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                // Sorted, so each comparison does not depend on the list's row order.
                Func<string[]> numbers = () => objects.ObjectsBindingSource.Cast<DataRowView>().Select(r => (string)r["Number"]).OrderBy(x => x).ToArray();
                // VAN-2's newest record is older than VAN-1's.
                var van2 = objects.ObjectsBindingSource.Cast<DataRowView>().Where(r => (string)r["Number"] == "VAN-2").Select(r => (DateTime)r["DateTime"]).Single();
                // From is a minute after VAN-2's newest record for no data, a day before it for no
                // SMS, and an hour before it with a count of 2 for fewer records; each runs to an
                // hour after now.
                var filters = new[]
                {
                    new { Item = "filterDataNoDataBarCheckItem", From = van2.AddMinutes(1), Count = 0 },
                    new { Item = "filterDataNoSmsBarCheckItem", From = van2.AddDays(-1), Count = 0 },
                    new { Item = "filterDataLessDataBarCheckItem", From = van2.AddHours(-1), Count = 2 },
                };
                // Runs one filter: waits until the list is idle, checks the item, sets the period
                // and count, clicks the filter button, waits for the list's refresh to start and
                // end, and returns the listed numbers.
                Func<string, DateTime, DateTime, int, string[]> filterData = (item, from, to, count) =>
                {
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    // The item is checked before the channel sub-item's visibility is read, since
                    // that visibility follows the chosen filter.
                    MainWindow.Field<BarCheckItem>(form, item).Checked = true;
                    // The channel choice is offered with the filter that reads it (no data).
                    channelShown[item] = MainWindow.Field<BarSubItem>(form, "filterDataChannelBarSubItem").Visibility != BarItemVisibility.Never;
                    MainWindow.Field<BarEditItem>(form, "filterDataFromBarEditItem").EditValue = from;
                    MainWindow.Field<BarEditItem>(form, "filterDataToBarEditItem").EditValue = to;
                    MainWindow.Field<BarEditItem>(form, "filterDataMessageCountBarEditItem").EditValue = count;
                    MainWindow.Field<BarButtonItem>(form, "filterDataBarButtonItem").PerformClick();
                    // Waiting first for refresh to be switched off keeps the next wait from
                    // passing at once on the idle state before the click.
                    MainWindow.Pump(() => !MainWindow.Field<bool>(objects, "_refreshEnabled"), 2);
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    return numbers();
                };
                try
                {
                    // The three filters in turn, their results kept under their item names.
                    foreach (var filter in filters)
                        shown[filter.Item] = filterData(filter.Item, filter.From, DateTime.Now.AddHours(1), filter.Count);
                    // The object list filter: VAN-2's box unticked with a click, then OK (the focus
                    // leaves the list for the button) keeps VAN-2 out of the list.
                    var pick = new Timer { Interval = 200 };
                    pick.Tick += (s, e) =>
                    {
                        // The filter dialog is found by its type name and only once it is visible.
                        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ObjectFilter" && f.Visible);
                        if (dialog == null)
                            return;
                        pick.Stop();
                        var view = MainWindow.Field<GridView>(dialog, "objectGridView");
                        var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                        int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-2");
                        // The grid takes the focus first, so giving it to OK afterwards makes the
                        // list lose the focus.
                        grid.Focus();
                        // OnCellMouseClick is protected, so it is invoked by reflection with a
                        // left click 2 pixels into VAN-2's first visible cell, which unticks
                        // VAN-2's box.
                        typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[]
                            { new DataGridViewCellMouseEventArgs(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, 2, 2, new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0)) });
                        var ok = MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "okButton");
                        ok.Focus();
                        ok.PerformClick();
                    };
                    pick.Start();
                    // The item is enabled once an administrator picked a client (MainForm.MapsAndClientLoading.cs).
                    form.GetType().GetMethod("filterObjectListBarButtonItem_ItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, null });
                    pick.Stop();
                    // The filter is expected to leave only VAN-1 listed.
                    MainWindow.Pump(() => numbers().SequenceEqual(new[] { "VAN-1" }) && MainWindow.Field<bool>(objects, "_refreshEnabled"), 10);
                    shown["filterObjectListBarButtonItem"] = numbers();
                    // Alarms auto refresh turned on (as Common settings set it, which reads the
                    // alarms at once): the list they are put in keeps the filter.
                    AppConfig.Default.AlarmEventRefreshEnabled = true;
                    MainWindow.Pump(() => objects.ObjectsBindingSource.Cast<DataRowView>().Any(r => r.Row.Table.Columns.Contains("AlarmStatus"))
                        && MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    shown["AlarmEventRefreshEnabled"] = numbers();
                    // A data-quality filter's objects stay when the alarms read after it are put in
                    // the list; one of a zero-length period finds none, and Refresh objects (its
                    // server read) lists the objects again.
                    shown["LessDataWithAlarms"] = filterData("filterDataLessDataBarCheckItem", van2.AddHours(-1), DateTime.Now.AddHours(1), 2);
                    // From and To are the same instant, a period in which no object can be found.
                    shown["NoObject"] = filterData("filterDataNoDataBarCheckItem", van2.AddMinutes(1), van2.AddMinutes(1), 0);
                    // The wait after it needs at least one listed object.
                    objects.RefreshObjects(false);
                    MainWindow.Pump(() => numbers().Length > 0 && MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    shown["RefreshObjects"] = numbers();
                }
                finally
                {
                    // The settings changed here are put back: alarm refresh off, ShowedObjects
                    // null, and the list refreshed until both objects show again, for the tests
                    // that follow.
                    AppConfig.Default.AlarmEventRefreshEnabled = false;
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled"));
                    AppConfig.Default.ShowedObjects = null;
                    objects.RefreshObjects(true);
                    MainWindow.Pump(() => numbers().Length == 2 && MainWindow.Field<bool>(objects, "_refreshEnabled"));
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "VAN-1" }, shown["filterDataNoDataBarCheckItem"]);
            Assert.True(channelShown["filterDataNoDataBarCheckItem"]);
            Assert.False(channelShown["filterDataNoSmsBarCheckItem"]);
            Assert.False(channelShown["filterDataLessDataBarCheckItem"]);
            Assert.Equal(new[] { "VAN-1", "VAN-2" }, shown["filterDataNoSmsBarCheckItem"]);
            Assert.Equal(new[] { "VAN-2" }, shown["filterDataLessDataBarCheckItem"]);
            Assert.Equal(new[] { "VAN-1" }, shown["filterObjectListBarButtonItem"]);
            Assert.Equal(new[] { "VAN-1" }, shown["AlarmEventRefreshEnabled"]);
            Assert.Equal(new[] { "VAN-2" }, shown["LessDataWithAlarms"]);
            Assert.Empty(shown["NoObject"]);
            // After the empty result, Refresh objects still keeps the object list filter, so only
            // VAN-1 is listed.
            Assert.Equal(new[] { "VAN-1" }, shown["RefreshObjects"]);
        }

        // The backstage view's About page shows the program's version.
        [Fact]
        public void AboutPageShowsTheProgramsVersion()
        {
            string[] shown = null;
            var errors = _window.Run(form =>
            {
                var about = MainWindow.Field<DevExpress.XtraBars.Ribbon.BackstageViewTabItem>(form, "aboutBackstageViewTabItem");
                // Selecting the tab and processing messages shows its content; every Label text
                // below it is collected, one of which must equal the product version.
                about.Selected = true;
                Application.DoEvents();
                shown = Descendants(about.ContentControl).OfType<Label>().Select(x => x.Text).ToArray();
            });

            Assert.Empty(errors);
            Assert.Contains(Application.ProductVersion, shown);
        }

        // The object menu's camera item of VAN-1 (its MVC 300 camera) has the camera take a
        // photo; the photo's record, chosen in the advanced track, shows the server's photo in the
        // preview. The server's rows the photo added are removed after.
        [Fact]
        public void ACameraPhotoTakenFromTheObjectMenuShowsInThePreview()
        {
            var store = _window.Store;
            // The three tables the photo may add rows to; before holds their existing rows by
            // reference, so the rows added later can be told apart and removed.
            var tables = new[] { "Message", "Data", "CameraImage" }.Select(x => store.Table(x)).ToArray();
            var before = new HashSet<DataRow>(tables.SelectMany(x => x.AsEnumerable()));
            // Kept so finally restores the camera setting as it was.
            bool enabled = tavl.AppConfig.Default.EnableCameraImages;
            System.Drawing.Bitmap shown = null, thumbnail = null;
            // No photos of an earlier run in the program's image cache (their names repeat).
            foreach (var cache in new[] { "Camera", Path.Combine("Camera", ".Thumbnails") }.Select(x => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "TAVL", x, "Test Fleet")))
                if (Directory.Exists(cache))
                    Directory.Delete(cache, true);
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                // TrackForm is read by reflection from the form's runtime type.
                var track = (FrmTrack)form.GetType().GetProperty("TrackForm").GetValue(form);
                var closer = new Timer { Interval = 300 };
                // Answers No to each open modal dialog every 300 ms.
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.DialogResult = DialogResult.No; };
                closer.Start();
                try
                {
                    tavl.AppConfig.Default.EnableCameraImages = true;
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    // A right click on VAN-1's row opens the object menu with its camera item.
                    int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1");
                    var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                    var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                    foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(press, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                    var strip = MainWindow.Field<ContextMenuStrip>(MainWindow.Field<PopupMenu>(objects, "objectPopupMenu"), "strip");
                    // The camera item's caption is matched against the strip's items.
                    string caption = MainWindow.Field<BarButtonItem>(objects, "_createCameraImageBarButtonItem").Caption;
                    MainWindow.Pump(() => strip.Items.OfType<ToolStripMenuItem>().Any(i => i.Text == caption && i.Available), 5);
                    var item = strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == caption && i.Available);
                    strip.Close();
                    // Returning leaves shown null, so Assert.NotNull fails.
                    if (item == null)
                        return;
                    item.PerformClick();
                    // A CameraImage row not there before and holding Data, the stored photo.
                    Func<DataRow> photo = () => store.Rows("CameraImage").FirstOrDefault(r => !before.Contains(r) && !r.IsNull("Data"));
                    MainWindow.Pump(() => photo() != null);
                    if (photo() == null)
                        return;
                    // The advanced track of the days lists the photo's record; choosing it shows the preview.
                    track.IsAdvancedTrack = true;
                    // The period runs from three days ago to the last second of today.
                    MainWindow.Field<BarEditItem>(form, "trackFromBarEditItem").EditValue = DateTime.Today.AddDays(-3);
                    MainWindow.Field<BarEditItem>(form, "trackToBarEditItem").EditValue = DateTime.Today.AddDays(1).AddSeconds(-1);
                    MainWindow.Field<BarButtonItem>(form, "trackFindBarButtonItem").PerformClick();
                    // Four records are expected in the track; the wait also needs no running
                    // operation.
                    MainWindow.Pump(() => track.TrackBindingSource != null && track.TrackBindingSource.Count == 4 && MainWindow.RunningOperation == null);
                    var records = track.TrackBindingSource.Cast<DataRowView>().ToList();
                    // The record whose camera-image column holds a value; FindIndex gives -1 if
                    // there is none.
                    track.TrackBindingSource.Position = records.FindIndex(r => r.Row.Table.Columns.Contains("_$$CameraImage_Column") && r["_$$CameraImage_Column"] != DBNull.Value);
                    // The image box inside the form's private previewImageUserControl.
                    var preview = MainWindow.Field<PictureBox>(MainWindow.Field<object>(form, "previewImageUserControl"), "ImagePictureBox");
                    // Waits for an image and for the preview's container to be shown.
                    MainWindow.Pump(() => preview.Image != null && preview.Parent.Parent.Visible);
                    // A copy, so the pixels compared later do not depend on the preview keeping
                    // its image.
                    shown = preview.Image == null ? null : new System.Drawing.Bitmap(preview.Image);
                    // The async call runs on a thread-pool task and is waited for by pumping, so
                    // the UI thread keeps processing messages meanwhile.
                    var thumbnails = System.Threading.Tasks.Task.Run(() => SessionData.Service.GetCameraImageThumbnailListAsync(new[] { photo().Field<int>("CameraImageId") }));
                    MainWindow.Pump(() => thumbnails.IsCompleted);
                    // The first row's Thumbnail bytes decoded as a bitmap.
                    thumbnail = new System.Drawing.Bitmap(new MemoryStream(thumbnails.Result.Rows[0].Field<byte[]>("Thumbnail")));
                }
                finally
                {
                    // The setting and track mode are restored, and each row added to the three
                    // tables removed, so later tests find the store as before.
                    tavl.AppConfig.Default.EnableCameraImages = enabled;
                    track.IsAdvancedTrack = false;
                    closer.Stop();
                    foreach (var table in tables)
                        foreach (var added in table.AsEnumerable().Where(x => !before.Contains(x)).ToList())
                            table.Rows.Remove(added);
                }
            });

            Assert.Empty(errors);
            Assert.NotNull(shown);
            // Every pixel as ARGB in row order: index i is x = i % width, y = i / width; with
            // width 4, i = 6 gives (2, 1).
            Func<System.Drawing.Bitmap, int[]> pixels = x => Enumerable.Range(0, x.Width * x.Height).Select(i => x.GetPixel(i % x.Width, i / x.Width).ToArgb()).ToArray();
            // The preview must show the server's thumbnail exactly: same size and same pixels.
            Assert.Equal(thumbnail.Size, shown.Size);
            Assert.Equal(pixels(thumbnail), pixels(shown));
        }

        /// <summary>
        /// Yields every control below the given one, each before its own children, depth first; the
        /// control itself is not included.
        /// </summary>
        static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }
    }
}
