using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using tavl;
using tavl.FM4Configuration;
using tavl.UserControls;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Jobs of dialogs the main window opens (tests/001_tavl/MainWindow.cs, data/main.xml): common
    /// settings, bulk configuration, the object editor, the new events window.
    /// </summary>
    [Collection(MainWindow.Name)]
    public class WindowJobsTests
    {
        readonly MainWindow _window;

        public WindowJobsTests(MainWindow window)
        {
            _window = window;
        }

        /// <summary>
        /// Does the step, as the user would, on the dialog of the class named once it shows (while the
        /// window's handler waits in its ShowDialog); a dialog the step left open is closed after
        /// a few seconds.
        /// </summary>
        static Timer When(string name, Action<Form> step)
        {
            int ticks = 0;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == name && f.Visible);
                if (form == null)
                    return;
                if (ticks++ == 0)
                    step(form);
                else if (ticks > 50)
                {
                    timer.Stop();
                    form.Dispose();
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers each message box shown while the job runs with the result.</summary>
        static Timer Answer(DialogResult result)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    box.DialogResult = result;
            };
            timer.Start();
            return timer;
        }

        // Tools > Common settings, the stop speed changed in the settings grid and Close
        // pressed: the dialog closes and the setting is kept (saved).
        [Fact]
        public void CommonSettingsKeepAChangedStopSpeedAfterClose()
        {
            short before = AppConfig.Default.StopSpeed, kept = 0;
            bool left = false;
            var errors = _window.Run(form =>
            {
                using (When("FrmOptions", options =>
                {
                    // The row of the grid (the properties it shows) given a value.
                    var rows = MainWindow.Field<PropertyGrid>(options, "propertyGrid").SelectedObject;
                    System.ComponentModel.TypeDescriptor.GetProperties(rows)["StopSpeed"].SetValue(AppConfig.Default, (short)(before + 3));
                    // The mouse takes the focus to Close (the symbol data source list it leaves writes
                    // its value to the settings), then clicks.
                    var close = MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(options, "btClose");
                    options.ActiveControl = close;
                    left = options.ActiveControl == close;
                    close.PerformClick();
                }))
                    MainWindow.Field<BarButtonItem>(form, "commonSettingsBarButtonItem").PerformClick();
                AppConfig.Default.Reload();
                kept = AppConfig.Default.StopSpeed;
                AppConfig.Default.StopSpeed = before;
                AppConfig.Default.Save();
            });

            Assert.Empty(errors);
            Assert.True(left);
            Assert.Equal(before + 3, kept);
        }

        // Trace events on (as the common settings set it), events the server gets while
        // the new events window polls are listed there; a digital one selected (after the other)
        // shows its value as its data source names it and is put on the map; confirmed, they leave
        // the list and the server keeps who confirmed them.
        [Fact]
        public void AnEventArrivingWhileTracedIsListedAsNewAndConfirmed()
        {
            var events = _window.Store.Table("EventLog");
            int interval = AppConfig.Default.TraceEventsInterval, listed = 0, left = -1;
            DataRow arrived = null;
            string shown = null, pushpin = null;
            var errors = _window.Run(form =>
            {
                var grid = MainWindow.Field<telleza.EventsGridControl>(form.GetType().GetProperty("NewEventsForm").GetValue(form), "eventsGridControl");
                var panel = (DevExpress.XtraBars.Docking.DockPanel)form.GetType().GetProperty("NewEventsDockPanel").GetValue(form);
                var frame = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl);
                // Dated before the trace starts: only the poll of new events finds it.
                var at = DateTime.Now.AddSeconds(-1);
                AppConfig.Default.TraceEventsInterval = 10;
                AppConfig.Default.TraceEvents = true;
                try
                {
                    arrived = events.Rows.Add(501L, 11, 104L, at, "Alarm button", null, 1.0, 1.0, 1.0, true);
                    events.Rows.Add(502L, 11, 102L, at, "Door closed", 36, 0.0, 0.0, 0.5, false);
                    MainWindow.Pump(() => grid.EventsBindingSource != null && grid.EventsBindingSource.Count > 1, 30);
                    listed = grid.EventsBindingSource == null ? 0 : grid.EventsBindingSource.Count;
                    // The rows clicked as the list's position (the window's grid may be one an
                    // earlier job's end disposed with the panel's floating window).
                    var list = grid.EventsBindingSource;
                    int digital = list.Find("EventLogId", 502L);
                    list.Position = 1 - digital;
                    int before = frame.Scripts.Count;
                    list.Position = digital;
                    shown = ((DataRowView)list.Current)["Value"].ToString();
                    MainWindow.Pump(() => frame.Scripts.Skip(before).Any(x => x.StartsWith("AddPushpin")), 10);
                    pushpin = frame.Scripts.Skip(before).FirstOrDefault(x => x.StartsWith("AddPushpin"));
                    EventLogService.Instance.Confirm(501);
                    EventLogService.Instance.Confirm(502);
                    MainWindow.Pump(() => !arrived.IsNull("LoginId") && grid.EventsBindingSource.Count == 0);
                    left = grid.EventsBindingSource.Count;
                }
                finally
                {
                    AppConfig.Default.TraceEvents = false;
                    AppConfig.Default.TraceEventsInterval = interval;
                    panel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                }
            });

            Assert.Empty(errors);
            Assert.Equal(2, listed);
            Assert.Equal("Closed", shown);
            Assert.Contains("'VAN-1'", pushpin);
            Assert.Contains("Door closed Closed", pushpin);
            Assert.Equal(0, left);
            Assert.False(arrived.IsNull("LoginId"));
        }

        // Tools > Bulk configuration lists the client's template and the main window's
        // objects of its module type (VAN-1); all selected and Send applies the template to them:
        // the server keeps a new configuration of VAN-1 to send.
        [Fact]
        public void BulkConfigurationSendsTheTemplateToTheObjectsOfItsModuleType()
        {
            string[] templates = null, objects = null;
            var errors = _window.Run(form =>
            {
                using (Answer(DialogResult.Yes))
                using (When(nameof(BulkConfigurationForm), bulk =>
                {
                    templates = MainWindow.Field<BindingSource>(bulk, "templateBindingSource").Cast<DataRowView>().Select(r => (string)r["Name"]).ToArray();
                    objects = MainWindow.Field<BindingSource>(bulk, "objectBindingSource").Cast<DataRowView>().Select(r => (string)r["Number"]).ToArray();
                    MainWindow.Field<Button>(bulk, "selectAllButton").PerformClick();
                    MainWindow.Field<Button>(bulk, "sendButton").PerformClick();
                    MainWindow.Pump(() => !MainWindow.Field<bool>(bulk, "_bulkConfigProcessing"));
                    bulk.Close();
                }))
                    MainWindow.Field<BarButtonItem>(form, "bulkConfigurationBarButtonItem").PerformClick();
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "Standard" }, templates);
            Assert.Equal(new[] { "VAN-1" }, objects);
            var sent = SessionData.Service.GetConfigurationList(TrackData.ClientId, new[] { 11 }).Tables["CONFIGURATION"].AsEnumerable();
            Assert.Contains(sent, r => r.Field<int?>("ObjectId") == 11 && r.Field<int>("StatusId") == 3);
        }

        /// <summary>A click of the left mouse button in the middle of the control, as the window system gives it.</summary>
        internal static void Press(Control control)
        {
            var at = (IntPtr)((control.Height / 2 << 16) | (control.Width / 2));
            foreach (var message in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x201 ? 1 : 0), at) });
            Application.DoEvents();
        }

        // The object list's menu > Edit object; the number emptied is refused by Save (the
        // dialog stays open), then typed again and a new comment typed and saved: the list shows the
        // object with its number and new comment. As an administrator, the Keys tab shows the
        // Department's key by name, and another picked from its list is stored; once a new record of
        // the object reaches the server, Refresh objects lists it with the new key.
        [Fact]
        public void AnEditedCommentIsShownInTheObjectList()
        {
            string shown = null, number = null;
            bool refused = false;
            var keysShown = new List<string>();
            object stored = null;
            DataRow record = null;
            int role = SessionData.ClientContext.User.Role;
            var errors = _window.Run(form =>
            {
                var objects = MainWindow.Objects(form);
                var view = MainWindow.Field<GridView>(objects, "objectsGridView");
                var menu = MainWindow.Field<PopupMenu>(objects, "objectPopupMenu");
                var edit = menu.ItemLinks.Cast<BarItemLink>().Single(l => l.Item.Caption == tavl.Properties.Resources.EditObject).Item;
                var objectList = objects.ObjectsBindingSource;
                objectList.Position = Enumerable.Range(0, objectList.Count).First(i => (string)((DataRowView)objectList[i])["Number"] == "VAN-1");
                int id = (int)((DataRowView)objects.ObjectsBindingSource.Current)["ObjectId"];
                // The editor edits the object's row of the last messages, which come after the list.
                MainWindow.Pump(() => objects.LastObjectMessages != null && objects.LastObjectMessages.Tables["Object"].Rows.Find(id) != null);
                string old = (string)((DataRowView)objects.ObjectsBindingSource.Current)["Comment"];
                Action<string, string> comment = (text, key) =>
                {
                    using (When(nameof(ObjectEdit), editor =>
                    {
                        var numberBox = MainWindow.Field<TextBox>(editor, "numberTextBox");
                        var box = MainWindow.Field<TextBox>(editor, "commentTextBox");
                        var save = MainWindow.Field<DevExpress.XtraEditors.SimpleButton>(editor, "saveButton");
                        if (!refused)
                        {
                            number = numberBox.Text;
                            Press(numberBox);
                            numberBox.Text = "";
                            Press(save);
                            refused = editor.Visible && editor.DialogResult == DialogResult.None;
                            if (!refused)
                                return;
                            numberBox.Text = number;
                        }
                        var keys = MainWindow.Field<DataGridView>(editor, "keysDataGridView");
                        MainWindow.Field<DevExpress.XtraTab.XtraTabControl>(editor, "tabControl").SelectedTabPage = MainWindow.Field<DevExpress.XtraTab.XtraTabPage>(editor, "keysTabPage");
                        keysShown.Add((string)keys[1, 0].FormattedValue);
                        keys.CurrentCell = keys[1, 0];
                        keys.BeginEdit(true);
                        var list = (ComboBox)keys.EditingControl;
                        list.SelectedIndex = list.FindStringExact(key);
                        keys.CurrentCell = keys[0, 0];
                        Press(box);
                        box.Text = text;
                        Press(save);
                    }))
                        edit.PerformClick();
                    MainWindow.Pump(() => (string)objects.ObjectsBindingSource.Cast<DataRowView>().Single(r => (int)r["ObjectId"] == id)["Comment"] == text);
                };
                SessionData.ClientContext.User.Role = Telleza.Common.UserRoles.SystemAdmin;
                try
                {
                    comment("Cold store van", "Distribution");
                    stored = SessionData.Service.GetClientLastMsg(TrackData.ClientId, -1, false, false).Tables["ObjectKey"].Select("ObjectId = " + id)[0]["KeyId"];
                    // A new record of the object reaches the server and Refresh objects merges it into
                    // the list (the diff path): the editor reads the object's keys from it.
                    record = _window.Store.Table("Message").Rows.Add(_window.Store.NextId("Message", "MessageId"), id, DateTime.Now, 25.4, 54.75, 130, 90, 70, 9);
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    objects.RefreshObjects(false);
                    MainWindow.Pump(() => MainWindow.Field<bool>(objects, "_refreshEnabled") && MainWindow.RunningOperation == null);
                    for (int row = 0; row < view.RowCount; row++)
                        if ((int)view.GetRowCellValue(row, "ObjectId") == id)
                            shown = view.GetRowCellValue(row, "Number") + " " + view.GetRowCellValue(row, "Comment") + " " + view.GetRowCellValue(row, "Speed") + " " + view.GetRowCellValue(row, "ObjectFilter_1_Name");
                    comment(old, "Cold chain");
                }
                finally
                {
                    SessionData.ClientContext.User.Role = role;
                    if (record != null)
                        _window.Store.Table("Message").Rows.Remove(record);
                }
            });

            Assert.Empty(errors);
            Assert.True(refused);
            Assert.Equal(number + " Cold store van 70 Distribution", shown);
            Assert.Equal(new[] { "Cold chain", "Distribution" }, keysShown);
            Assert.Equal(2, stored);
        }

        // Waiting on a window's thread for a map that never loads gives up at the timeout.
        [Fact]
        public void WaitingOnAWindowsThreadForAMapNotLoadedEndsAtTheTimeout()
        {
            var ended = new System.Threading.ManualResetEventSlim();
            var thread = new System.Threading.Thread(() =>
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowThreadContext());
                tavl.Mapping.MapExtensions.WaitForMap(new global::Jalterex.Mapping.OpenStreetMap.OpenStreetMap(), TimeSpan.FromSeconds(1));
                ended.Set();
            }) { IsBackground = true };
            thread.Start();

            Assert.True(ended.Wait(TimeSpan.FromSeconds(20)));
        }

        /// <summary>A window thread's context: what is posted to it runs only once the thread is free again.</summary>
        sealed class WindowThreadContext : System.Threading.SynchronizationContext
        {
            readonly System.Collections.Concurrent.ConcurrentQueue<Action> _posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                _posted.Enqueue(() => d(state));
            }
        }
    }
}
