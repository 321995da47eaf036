using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using tavl.Mapping;
using tavl.UserControls;
using AlarmStatus = Telleza.Common.Conventions.AlarmStatus;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>The jobs of the object list in the main window (tests/001_tavl/MainWindow.cs, data/main.xml).</summary>
    [Collection(MainWindow.Name)]
    public class ObjectJobsTests
    {
        readonly MainWindow _window;

        public ObjectJobsTests(MainWindow window)
        {
            _window = window;
        }

        [Fact]
        public void AnAutomaticRefreshKeepsTheObjectList()
        {
            int before = 0, after = 0;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                Assert.True(MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled")));
                before = objects.ObjectsBindingSource.Count;
                // The automatic refresh asks from its timer's thread: the answer (a diff with no
                // changed object) comes back on another thread than the window's.
                var refresh = Task.Run(() => objects.RefreshObjects(false));
                MainWindow.Pump(() => refresh.IsCompleted && MainWindow.Field<bool>(objects, "_refreshEnabled"));
                after = objects.ObjectsBindingSource.Count;
            });

            Assert.Empty(errors);
            Assert.Equal(2, before);
            Assert.Equal(before, after);
        }

        [Fact]
        public void TwoSelectedObjectsStaySelectedOnARightClickAndAreHidden()
        {
            int selected = 0;
            int[] shown = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                view.ClearSelection();
                view.SelectRow(0);
                view.SelectRow(1);
                // A right press on the second row, as the mouse gives it before the object menu.
                var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, 1, false);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                selected = view.SelectedRowsCount;
                typeof(FrmObjects).GetMethod("hideBarButtonItem_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objects, new object[] { null, null });
                shown = AppConfig.Default.ShowedObjects;
                AppConfig.Default.ShowedObjects = null;
            });

            Assert.Empty(errors);
            Assert.Equal(2, selected);
            Assert.Empty(shown);
        }

        [Fact]
        public void ALocalGroupShowsItsObjectsOnly()
        {
            int rows = 0;
            string number = null;
            var refreshed = new List<string>();
            Exception painting = null;
            // What an async void handler throws, Program.Main's context logs as an ERROR (Mono's drops it).
            var log = new log4net.Appender.MemoryAppender { Threshold = log4net.Core.Level.Error };
            log4net.Config.BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(FrmObjects).Assembly), log);
            var errors = _window.Run(form =>
            {
                var context = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext((System.Threading.SynchronizationContext)Activator.CreateInstance(
                    typeof(tavl.Login).Assembly.GetType("tavl.Program+ThreadExceptionContext"), true));
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var lookup = MainWindow.Field<BarEditItem>(form, "selectLocalGroupLookupBarItem");
                var all = lookup.EditValue;
                // The grid paints its rows (reads their cells) as the list's current row moves, also
                // while the list has shrunk under rows not yet built again (a red cross then).
                var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                EventHandler paint = (s, e) =>
                {
                    try
                    {
                        foreach (DataGridViewRow row in grid.Rows)
                            GC.KeepAlive(row.Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index].FormattedValue);
                    }
                    catch (Exception ex)
                    {
                        painting = ex;
                    }
                };
                objects.ObjectsBindingSource.CurrentChanged += paint;
                // The Info window's Next selects the list's second row, beyond the group's one row.
                view.FocusedRowHandle = 0;
                var next = objects.SelectNextObject();
                MainWindow.Pump(() => next.IsCompleted);
                lookup.EditValue = 1;
                MainWindow.Pump(() => view.RowCount == 1);
                objects.ObjectsBindingSource.CurrentChanged -= paint;
                rows = view.RowCount;
                // The grid paints its rows from the shrunk list.
                number = (string)view.GetRowCellValue(0, "Number");
                // A refresh with the group chosen keeps its rows: a third object (VAN-3) put in the group and
                // the list sorted by number downwards, VAN-3 is the first of all three and VAN-2, focused, the
                // group's second row. The full refresh that lists VAN-3, the button's and the automatic one
                // (from its timer's thread) each set the focus back while the group's filter stands.
                var stored = _window.Store.Table("Object");
                var van3 = stored.Rows.Add(stored.AsEnumerable().Single(r => (int)r["ObjectId"] == 12).ItemArray);
                van3["ObjectId"] = 13;
                van3["Number"] = "VAN-3";
                var members = MainWindow.Field<DataSet>(objects, "_localGroupingDataSet").Tables["LOCALGROUPOBJECT"];
                var member = members.NewRow();
                member["LocalGroupId"] = 1;
                member["ObjectId"] = 13;
                members.Rows.Add(member);
                view.Columns["DateTime"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                view.Columns["Number"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                var button = MainWindow.Field<BarButtonItem>(form, "refreshObjectsBarButtonItem");
                foreach (var refresh in new Action[] { () => objects.RefreshObjects(true), button.PerformClick, () => Task.Run(() => objects.RefreshObjects(false)) })
                {
                    // A failed refresh ends them (what the automatic one's reply throws on its thread ends the runner).
                    if (log.GetEvents().Any())
                        break;
                    view.FocusedRowHandle = view.RowCount - 1;
                    refresh();
                    MainWindow.Pump(() => !MainWindow.Field<bool>(objects, "_refreshEnabled"), 2);
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    refreshed.Add(string.Join(" ", Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "Number"))));
                }
                stored.Rows.Remove(van3);
                members.Rows.Remove(member);
                // A refresh keeps the objects listed before (it merges its answer): VAN-3 is taken out of the list too.
                var listed = MainWindow.Field<DataSet>(objects, "_lastObjectMessages").Tables["Object"];
                listed.Rows.Remove(listed.AsEnumerable().Single(r => Convert.ToInt32(r["ObjectId"]) == 13));
                view.Columns["Number"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                view.Columns["DateTime"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                objects.RefreshObjects(true);
                MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                lookup.EditValue = all;
                MainWindow.Pump(() => view.RowCount == 2);
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            });

            Assert.Empty(errors);
            Assert.Empty(log.GetEvents().Select(e => e.RenderedMessage + " " + e.ExceptionObject));
            Assert.Null(painting);
            Assert.Equal(1, rows);
            Assert.Equal("VAN-2", number);
            Assert.Equal(new[] { "VAN-3 VAN-2", "VAN-3 VAN-2", "VAN-3 VAN-2" }, refreshed);
        }

        // The Filter page's key filter of the client's key description "Department" offers
        // its keys; Distribution chosen and Filter objects clicked lists the objects with that key
        // only, also after the list is refreshed (which builds the filter again from the saved
        // choice); the blank choice lists all again. The page is an administrator's (MainForm.MapsAndClientLoading.cs);
        // the shared window is anna's, whose client the keys are, so its items are used as in the data-quality filters' test.
        // A drop-down of the ribbon left open over that refresh (which builds the key group again)
        // stays open, and Escape closes it (a disposed one ended the program at the next key).
        [Fact]
        public void ADepartmentKeyFilterShowsItsObjectsOnly()
        {
            bool visible = false, dropDownOpen = false;
            string[] offered = null, distribution = null, refreshed = null, blank = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var group = MainWindow.Field<DevExpress.XtraBars.Ribbon.RibbonPageGroup>(form, "objectsFilterRibbonPageGroup");
                Func<BarEditItem> department = () => group.ItemLinks.Select(l => l.Item).OfType<BarEditItem>().FirstOrDefault(i => i.Caption == "Department");
                Func<string[]> numbers = () => objects.ObjectsBindingSource.Cast<DataRowView>().Select(r => (string)r["Number"]).OrderBy(x => x).ToArray();
                var filter = MainWindow.Field<BarButtonItem>(form, "filterObjectsBarButtonItem");
                MainWindow.Pump(() => department() != null, 5);
                Assert.NotNull(department());
                visible = group.Visible;
                try
                {
                    var keys = (DataTable)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)department().Edit).DataSource;
                    offered = keys.AsEnumerable().Select(r => (string)r["Name"]).ToArray();
                    Func<string, int> key = name => keys.AsEnumerable().Where(r => (string)r["Name"] == name).Select(r => (int)r["KeyId"]).Single();
                    // As the user's choice in the lookup: its value changes.
                    department().EditValue = key("Distribution");
                    filter.PerformClick();
                    MainWindow.Pump(() => numbers().Length == 1);
                    distribution = numbers();
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    var zoom = ((DevExpress.XtraBars.Ribbon.RibbonControl)form.GetType().GetProperty("MainRibbonControl").GetValue(form)).Controls.OfType<ToolStrip>()
                        .SelectMany(s => s.Items.OfType<ToolStripDropDownButton>()).First(i => ((BarItemLink)i.Tag).Item == MainWindow.Field<BarSubItem>(form, "zoomModeBarSubItem"));
                    zoom.ShowDropDown();
                    objects.RefreshObjects(true);
                    MainWindow.Pump(() => !MainWindow.Field<bool>(objects, "_refreshEnabled"), 2);
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    refreshed = numbers();
                    dropDownOpen = zoom.DropDown.Visible && !zoom.DropDown.IsDisposed;
                    if (dropDownOpen)
                    {
                        // Escape (WM_KEYDOWN), as Mono's message loop hands a key to the open drop-down.
                        var escape = Message.Create(zoom.DropDown.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                        zoom.DropDown.PreProcessMessage(ref escape);
                    }
                    department().EditValue = key("");
                    filter.PerformClick();
                    MainWindow.Pump(() => numbers().Length == 2);
                    blank = numbers();
                }
                finally
                {
                    MainWindow.Field<BarButtonItem>(form, "resetObjectsFilterBarButtonItem").PerformClick();
                    MainWindow.Pump(() => numbers().Length == 2);
                }
            });

            Assert.Empty(errors);
            Assert.True(visible);
            Assert.True(dropDownOpen);
            Assert.Equal(new[] { "", "Cold chain", "Distribution" }, offered);
            Assert.Equal(new[] { "VAN-2" }, distribution);
            Assert.Equal(new[] { "VAN-2" }, refreshed);
            Assert.Equal(new[] { "VAN-1", "VAN-2" }, blank);
        }

        // With alarms refreshed (Common settings), the object menu's Alarm item of VAN-1,
        // whose alarm button was pressed, confirms the alarm and then sends help; the list the
        // alarms are put in shows VAN-1's door by its name, as the list does without them.
        [Fact]
        public void AnObjectsAlarmIsConfirmedThenHelpIsSentFromTheObjectMenu()
        {
            var offered = new List<string>();
            var door = new List<string>();
            bool refreshable = false;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                var alarm = MainWindow.Field<BarSubItem>(objects, "_alarmBarSubItem");
                // VAN-1's alarm status, once the list has the alarm columns.
                Func<AlarmStatus?> status = () => objects.ObjectsBindingSource.Cast<DataRowView>().Where(r => r.Row.Table.Columns.Contains("AlarmStatus"))
                    .Where(r => (string)r["Number"] == "VAN-1").Select(r => (AlarmStatus?)Convert.ToInt32(r["AlarmStatus"])).FirstOrDefault();
                Action shown = () => door.Add(view.GetRowCellDisplayText(Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1"), "DataSource_Door"));
                shown();
                AppConfig.Default.AlarmEventRefreshEnabled = true;
                try
                {
                    foreach (var next in new[] { AlarmStatus.Confirmed, AlarmStatus.None })
                    {
                        MainWindow.Pump(() => status() != null && MainWindow.RunningOperation == null);
                        shown();
                        // A right click on VAN-1's row opens the object menu; its Alarm item offers the alarm's next step.
                        int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1");
                        var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                        var cell = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                        foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                            typeof(Control).GetMethod(press, BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
                        var strip = MainWindow.Field<ContextMenuStrip>(menu, "strip");
                        MainWindow.Pump(() => strip.Items.OfType<ToolStripMenuItem>().Any(i => i.Text == alarm.Caption && i.Available), 5);
                        var item = strip.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == alarm.Caption && i.Available);
                        if (item == null)
                            break;
                        item.ShowDropDown();
                        var step = alarm.ItemLinks.Single().Item;
                        offered.Add(step.Caption);
                        strip.Close();
                        step.PerformClick();
                        MainWindow.Pump(() => status() == next);
                    }
                }
                finally
                {
                    // The list can be refreshed again once the alarms are read.
                    refreshable = MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled"), 10);
                    AppConfig.Default.AlarmEventRefreshEnabled = false;
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled"));
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { tavl.Properties.Resources.ConfirmAlarm, tavl.Properties.Resources.SendAlarmHelp }, offered);
            Assert.Equal(new[] { "Closed", "Closed", "Closed" }, door);
            Assert.Equal(0, SessionData.Service.ReadLastAlarms(TrackData.ClientId, -1).Tables[0].Rows.Count);
            Assert.True(refreshable);
        }

        // The object menu's Info shows the focused object's details; Next shows the next
        // object's, Previous the first one's again.
        [Fact]
        public void InfoShowsTheObjectAndNextAndPreviousMoveThroughTheList()
        {
            var shown = new List<string>();
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                // The first row focused (after another), as a click selects it.
                view.FocusedRowHandle = 1;
                MainWindow.Pump(() => objects.SelectedObjectId == (int)view.GetRowCellValue(1, "ObjectId"), 5);
                view.FocusedRowHandle = 0;
                MainWindow.Pump(() => objects.SelectedObjectId == (int)view.GetRowCellValue(0, "ObjectId"), 5);
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                menu.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == tavl.Properties.Resources.InfoButtonCaption).Item.PerformClick();
                var info = Application.OpenForms.OfType<FrmObjectInfo>().Single();
                try
                {
                    var number = MainWindow.Field<Control>(info, "objectNumberTextBox");
                    foreach (var button in new[] { null, "nextButton", "previousButton" })
                    {
                        string before = number.Text;
                        if (button != null)
                            MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(info, button).PerformClick();
                        MainWindow.Pump(() => number.Text != before && number.Text.Length > 0);
                        shown.Add(number.Text);
                    }
                }
                finally
                {
                    info.Close();
                    view.FocusedRowHandle = 0;
                }
            });

            Assert.Empty(errors);
            Assert.Equal(3, shown.Count);
            Assert.NotEqual(shown[0], shown[1]);
            Assert.Equal(shown[0], shown[2]);
            Assert.Contains(shown[1], new[] { "VAN-1", "VAN-2" });
        }

        // The object list shows each object's distance driven today and this month, as
        // the server computes it from the records (VAN-1 drove between its three records; VAN-2
        // has one record).
        [Fact]
        public void TheListShowsTheDistanceDrivenTodayAndThisMonth()
        {
            var month = new Dictionary<string, double>();
            var today = new Dictionary<string, double>();
            DateTime firstMessage = default(DateTime);
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                // VAN-1's three messages lie in the 20 minutes up to its last (data/main.xml).
                firstMessage = objects.LastObjectMessages.Tables["Message"].Select("ObjectId = 11")[0].Field<DateTime>("GpsTime").AddMinutes(-20);
                Func<DataRowView[]> rows = () => objects.ObjectsBindingSource.Cast<DataRowView>().ToArray();
                MainWindow.Pump(() => rows().All(r => !double.IsNaN(Convert.ToDouble(r["DrivenDistanceThisMonth"])) && !double.IsNaN(Convert.ToDouble(r["DrivenDistanceToday"]))));
                foreach (var row in rows())
                {
                    month[(string)row["Number"]] = Convert.ToDouble(row["DrivenDistanceThisMonth"]);
                    today[(string)row["Number"]] = Convert.ToDouble(row["DrivenDistanceToday"]);
                }
            });

            Assert.Empty(errors);
            // The stand-in dates the messages up to its start: in a month's first 20 minutes some
            // lie in the month before, and the month's distance is a part of the track.
            Assert.InRange(month["VAN-1"], firstMessage < new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1) ? 0 : 10, 20);
            Assert.Equal(0, month["VAN-2"]);
            Assert.InRange(today["VAN-1"], 0, month["VAN-1"]);
        }

        // The list's Zone column names the polygon zone an object is in (a triangle around VAN-1).
        [Fact]
        public void TheZoneColumnNamesThePolygonZoneAnObjectIsIn()
        {
            object zone = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var van1 = objects.ObjectsBindingSource.Cast<DataRowView>().Single(r => (string)r["Number"] == "VAN-1");
                double x = Convert.ToDouble(van1["X"]), y = Convert.ToDouble(van1["Y"]);
                var zones = new DataSet();
                zones.Tables.Add("Zone").Columns.AddRange(new[] { new DataColumn("ZoneId", typeof(int)), new DataColumn("Name"), new DataColumn("Type", typeof(int)), new DataColumn("Margin", typeof(double)) });
                zones.Tables["Zone"].Rows.Add(2, "Market", 2, 0.001);
                zones.Tables.Add("PolygonZone").Columns.AddRange(new[] { new DataColumn("ZoneId", typeof(int)), new DataColumn("X", typeof(double)), new DataColumn("Y", typeof(double)), new DataColumn("Order", typeof(int)) });
                for (int i = 0; i < 3; i++)
                    zones.Tables["PolygonZone"].Rows.Add(2, x + (i - 1) * 0.1, y + (i == 1 ? 0.1 : -0.1), i);
                var provider = MainWindow.Field<IList<IObjectColumnsProvider>>(objects, "_objectColumnsProviders").OfType<ZonesColumnsProvider>().Single();
                var values = (IDictionary<string, IDictionary<int, object>>)typeof(ZonesColumnsProvider).GetMethod("CreateDataSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(provider, new object[] { zones });
                values["Zone"].TryGetValue(Convert.ToInt32(van1["ObjectId"]), out zone);
            });

            Assert.Empty(errors);
            Assert.Equal("Market", zone);
        }

        // The Details item shows the details panel with the selected object's number and
        // comment; selecting another object shows that object's values.
        [Fact]
        public void TheDetailsPanelShowsTheSelectedObjectsValues()
        {
            var shown = new List<string>();
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var item = MainWindow.Field<BarButtonItem>(form, "detailInfoBarButtonItem");
                var details = (Form)form.GetType().GetProperty("DetailsForm").GetValue(form);
                var number = MainWindow.Field<Control>(details, "objectNumberTextEdit");
                var comment = MainWindow.Field<Control>(details, "objectCommentTextEdit");
                view.FocusedRowHandle = 0;
                item.PerformClick();
                try
                {
                    foreach (var row in new[] { 0, 1 })
                    {
                        view.FocusedRowHandle = row;
                        var expected = (string)view.GetRowCellValue(row, "Number");
                        MainWindow.Pump(() => number.Text == expected, 10);
                        shown.Add(number.Text + " " + comment.Text);
                    }
                }
                finally
                {
                    item.PerformClick();
                    view.FocusedRowHandle = 0;
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "VAN-1 First van", "VAN-2 Second van" }, shown.OrderBy(x => x).ToArray());
        }

        // The zoom modes as the map page is given them, once it said it has loaded: Follow
        // object draws the selected object's pushpin centred, All objects zooms to the rectangle of
        // all the objects (VAN-1 at 54.7, 25.3; VAN-2 at 54.8, 24.9).
        [Fact]
        public void ZoomModesCentreTheSelectedObjectOrZoomToAllObjects()
        {
            var sent = new List<string[]>();
            string selected = null;
            var mode = AppConfig.Default.ObjectsZoomMode;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var row = (DataRowView)objects.ObjectsBindingSource.Current;
                selected = string.Format(System.Globalization.CultureInfo.InvariantCulture, "AddPushpin(16, 16, {0}, {1},", row["Y"], row["X"]);
                var frame = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl);
                frame.GetV8Context().GetGlobal().GetValue("external").GetValue("OnMapLoadCompleted").ExecuteFunction(null, new Xilium.CefGlue.CefV8Value[0]);
                // Showing the objects may ask whether to keep the track list's settings an earlier job changed.
                var answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList()) box.DialogResult = DialogResult.No; };
                answer.Start();
                foreach (var name in new[] { "zoomModeNoneBarCheckItem", "zoomModeFollowObjectBarCheckItem", "zoomModeAllObjectsBarCheckItem" })
                {
                    int before = frame.Scripts.Count;
                    MainWindow.Field<BarCheckItem>(form, name).PerformClick();
                    MainWindow.Pump(() => MainWindow.RunningOperation == null && frame.Scripts.Count > before, 10);
                    MainWindow.Pump(() => false, 2);
                    sent.Add(frame.Scripts.Skip(before).ToArray());
                }
                if (mode != ObjectsZoomMode.AllObjects)
                    MainWindow.Field<BarCheckItem>(form, mode == ObjectsZoomMode.None ? "zoomModeNoneBarCheckItem" : "zoomModeFollowObjectBarCheckItem").PerformClick();
                answer.Dispose();
            });

            // A pushpin's script ends with its details in quotes, then whether the map centres it.
            Func<string, bool> centred = x => x.StartsWith("AddPushpin") && x.Substring(x.LastIndexOf('\'') + 1).StartsWith(", true,");
            Assert.Empty(errors);
            Assert.Empty(sent[0]);
            Assert.Contains(sent[1], x => centred(x) && x.StartsWith(selected));
            Assert.DoesNotContain(sent[1], x => x.StartsWith("ZoomTo"));
            Assert.Contains("ZoomToRectangle(54.8, 24.9, 54.7, 25.3)", sent[2]);
            Assert.DoesNotContain(sent[2], x => centred(x));
        }

        // Each reverse-geocoding source the object menu offers (a right click on VAN-1's
        // row, the sources' sub-menu), chosen there, is saved for the user and asked for the
        // address a pushpin's balloon shows (as the map page reports a balloon shown); the list's
        // reverse-geocoding cell is filled from the last records (VAN-1 stands at the fuel station
        // of the data file). The menu opened again saves nothing, and the cell keeps its address
        // over an automatic refresh.
        [Fact]
        public void EachReverseGeocodingSourceGivesTheAddresses()
        {
            var saved = new List<string>();
            var balloons = new List<string>();
            var offered = new List<int>();
            object cell = null;
            var asked = new System.IO.StringWriter();
            var reopened = new System.IO.StringWriter();
            var log = _window.Server.Log;
            _window.Server.Log = asked;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var original = (int)MapsManager.Default.RevGeocodingSource;
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                ContextMenuStrip strip = null;
                string caption = MainWindow.Field<BarSubItem>(objects, "_revGeoDataSourceBarSubItem").Caption;
                // The sources' sub-menu of the object menu a right click on VAN-1's row opens: its radio group.
                Func<DevExpress.XtraEditors.RadioGroup> openMenu = () =>
                {
                    int row = Enumerable.Range(0, view.RowCount).First(i => (string)view.GetRowCellValue(i, "Number") == "VAN-1");
                    var grid = view.GridControl.Controls.OfType<DataGridView>().First();
                    var cellBounds = grid.GetCellDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row, false);
                    foreach (var press in new[] { "OnMouseDown", "OnMouseUp" })
                        typeof(Control).GetMethod(press, BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cellBounds.X + 2, cellBounds.Y + 2, 0) });
                    strip = MainWindow.Field<ContextMenuStrip>(MainWindow.Field<PopupMenu>(objects, "objectPopupMenu"), "strip");
                    var sources = strip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == caption);
                    sources.ShowDropDown();
                    return sources.DropDownItems.OfType<ToolStripControlHost>().Single().Control.Controls.OfType<DevExpress.XtraEditors.RadioGroup>().Single();
                };
                var radio = openMenu();
                // The item's radio button (in the order of the items).
                Func<object, RadioButton> button = value => radio.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<RadioButton>())
                    .Single(b => (int)b.Tag == radio.Properties.Items.GetItemIndexByValue(value));
                var frame = MainWindow.Frame(MapsManager.Default.GetActiveMap().MapControl);
                var page = frame.GetV8Context().GetGlobal().GetValue("external");
                foreach (var source in radio.Properties.Items.Cast<DevExpress.XtraEditors.Controls.RadioGroupItem>().Where(x => x.Enabled))
                {
                    offered.Add((int)source.Value);
                    button(source.Value).PerformClick();
                    saved.Add(SessionData.Service.GetParameters(TrackData.ClientId, 1, string.Empty).Tables[0].Select("Name='RevGeoDataSourceID'").Select(r => (string)r["ParamValue"]).Single());
                    int before = frame.Scripts.Count;
                    page.GetValue("OnBalloonShown").ExecuteFunction(null, new[] { Xilium.CefGlue.CefV8Value.CreateString("balloon" + source.Value), Xilium.CefGlue.CefV8Value.CreateString(global::Jalterex.Mapping.Properties.Resources.Loading),
                        Xilium.CefGlue.CefV8Value.CreateDouble(25.3), Xilium.CefGlue.CefV8Value.CreateDouble(54.7) });
                    MainWindow.Pump(() => frame.Scripts.Skip(before).Any(x => x.StartsWith("AppendBalloonText")), 10);
                    balloons.AddRange(frame.Scripts.Skip(before).Where(x => x.StartsWith("AppendBalloonText")));
                }
                button(original).PerformClick();
                strip.Close();
                _window.Server.Log = log;
                // A choice empties the list's extra columns; the list read anew fills them.
                objects.RefreshObjects(true);
                Func<object> van1 = () => objects.ObjectsBindingSource.Cast<DataRowView>().Where(r => (string)r["Number"] == "VAN-1").Select(r => r["RevGeoInfo"]).FirstOrDefault();
                MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && !string.IsNullOrEmpty(van1() as string));
                // The menu opened again, then an automatic refresh (from its timer's thread).
                _window.Server.Log = reopened;
                openMenu();
                strip.Close();
                var refresh = Task.Run(() => objects.RefreshObjects(false));
                MainWindow.Pump(() => refresh.IsCompleted && MainWindow.Field<bool>(objects, "_refreshEnabled"));
                _window.Server.Log = log;
                cell = van1();
            });

            Assert.Empty(errors);
            Assert.DoesNotContain(reopened.ToString().Split('\n'), x => x.EndsWith(" SaveParameters"));
            Assert.Equal(7, offered.Count);
            Assert.Equal(offered.Select(x => x.ToString()), saved);
            Assert.Equal(offered.Select(x => "AppendBalloonText('balloon" + x + "', '54.70000, 25.30000')"), balloons);
            // Each source asked the server once (an address is kept a source).
            Assert.Equal(offered.Count, asked.ToString().Split('\n').Count(x => x.EndsWith(" GetAddressFromCoordinates")));
            Assert.Equal("Fuel station, 0.0 km", cell);
        }

        [Fact]
        public void AnObjectIsPutInAGroupByTheObjectGroupingWindowAndTakenOut()
        {
            var saved = new List<string>();
            var errors = _window.Run(form =>
            {
                // The window of the Object grouping item: group "Vans" (VAN-1 in it), VAN-2 checked, saved; then unchecked, saved.
                using (var grouping = new ObjectGroupingForm())
                {
                    grouping.Show(form);
                    var members = MainWindow.Field<CheckedListBox>(grouping, "_membersCheckedListBox");
                    int van2 = members.Items.Cast<object>().Select(x => x.ToString()).ToList().IndexOf("VAN-2");
                    foreach (var check in new[] { true, false })
                    {
                        members.SetItemChecked(van2, check);
                        MainWindow.Field<Button>(grouping, "_saveButton").PerformClick();
                        saved.Add(string.Join(",", SessionData.Service.GetGroupMembers(1, (int)GroupMemberType.Object).Tables[0].AsEnumerable().Select(r => Convert.ToInt32(r["MemberId"])).OrderBy(x => x)));
                    }
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "11,12", "11" }, saved);
        }

        // An object asked for by a number or an id that the list does not hold (a map pushpin's
        // number, the object selected before the list was built again) leaves the list's current
        // row as it is.
        [Fact]
        public void AnObjectNotInTheListSelectsNothing()
        {
            var positions = new List<int>();
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                objects.ObjectsBindingSource.Position = 0;
                var byNumber = (Task)typeof(FrmObjects).GetMethod("SelectObject", flags, null, new[] { typeof(string), typeof(bool) }, null).Invoke(objects, new object[] { "VAN-9", false });
                MainWindow.Pump(() => byNumber.IsCompleted);
                positions.Add(objects.ObjectsBindingSource.Position);
                var byId = (Task)typeof(FrmObjects).GetMethod("SelectObjectById", flags).Invoke(objects, new object[] { 99, false });
                MainWindow.Pump(() => byId.IsCompleted);
                positions.Add(objects.ObjectsBindingSource.Position);
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { 0, 0 }, positions);
        }

        // A double-click on a cell of the list opens the window of its column for that
        // object: IMEI and VIN (shown as the column chooser shows them) the object's packets, any
        // other column its data. The other kinds' columns are not made by the list. With the
        // geofencing always shown (set in the options, which are then closed), Angle opens the object's
        // geofence editor.
        [Fact]
        public void DoubleClickingACellOpensTheWindowOfItsColumn()
        {
            var opened = new List<string>();
            string number = null;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var grid = view.GridControl.Controls.OfType<DataGridView>().Single();
                var doubleClick = typeof(FrmObjects).GetMethod("DoObjectGridViewRowDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                view.FocusedRowHandle = 0;
                number = (string)view.GetRowCellValue(0, "Number");
                try
                {
                    foreach (var column in new[] { "IMEI", "VIN", "Number", "Angle" })
                    {
                        if (column == "Angle")
                        {
                            // Set in the Common settings window, which is then closed (the list's update that follows).
                            AppConfig.Default.GeofencingAlwaysShow = true;
                            form.GetType().GetMethod("OnFrmOptionsClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new FormClosedEventArgs(CloseReason.UserClosing) });
                            MainWindow.Pump(() => !MainWindow.Field<bool>(objects, "_geofencingAlwaysShow") && MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                            // The object's module type is read from this test's server, not an earlier class's.
                            ObjectData.Instance.GetObjectInfo(Convert.ToInt32(view.GetRowCellValue(0, "ObjectId")));
                            // The list offers no Angle column of its own; a restored layout brings one.
                            view.Columns.AddVisible("Angle");
                            // The update selects again the object an earlier test chose; a real click makes the first row current.
                            objects.ObjectsBindingSource.Position = 0;
                        }
                        view.Columns[column].Visible = true;
                        view.Columns[column].VisibleIndex = 0;
                        var row = grid.GetRowDisplayRectangle(0, false);
                        var point = Enumerable.Range(grid.Left + row.Left, row.Width).Select(x => new System.Drawing.Point(x, grid.Top + row.Top + row.Height / 2))
                            .First(p => view.CalcHitInfo(p).Column?.FieldName == column);
                        var done = (Task)doubleClick.Invoke(objects, new object[] { point });
                        Form window = null;
                        MainWindow.Pump(() => done.IsCompleted && (window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is ObjectDataFormBase || f is FrmGeofencing || f.GetType().Name == "GeoFenceForm")) != null
                            && (!(window is ObjectDataFormBase) || window.Controls.OfType<DataGridView>().Single().Rows.Count > 0));
                        opened.Add(window?.GetType().Name + " " + window?.Text);
                        window?.Close();
                    }
                }
                finally
                {
                    view.Columns["IMEI"].Visible = view.Columns["VIN"].Visible = false;
                    AppConfig.Default.GeofencingAlwaysShow = false;
                    view.Columns.Remove(view.Columns["Angle"]);
                }
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "FrmObjectPacket " + number, "FrmObjectPacket " + number, "ObjectDataForm " + number }, opened.Take(3));
            Assert.Matches("^(GeoFenceForm|FrmGeofencing) .*" + number + "$", opened[3]);
        }
    }
}
