using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using tavl;
using tavl.Warnings;
using Telleza.Common;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Zones
{
    /// <summary>
    /// Geofencing and warning jobs in the shared main window (data/main.xml):
    /// each window opened from the main window as its ribbon item opens it and worked as a user
    /// does.
    /// </summary>
    [Collection(MainWindow.Name)]
    public class GeofencingAndWarningJobsTests
    {
        readonly MainWindow _window;

        public GeofencingAndWarningJobsTests(MainWindow window)
        {
            _window = window;
        }

        internal static T Field<T>(object target, string name)
        {
            return MainWindow.Field<T>(target, name);
        }

        /// <summary>What the user's click on a tool bar button of the form does.</summary>
        internal static void Click(object form, string button)
        {
            Field<ToolStripItem>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Text typed into a box and the box left (its bindings write the value).</summary>
        internal static void Type(Control box, string text)
        {
            box.Text = text;
            foreach (Binding binding in box.DataBindings)
                binding.WriteValue();
        }

        /// <summary>Answers each message box shown until the returned object is disposed, keeping their texts.</summary>
        internal static IDisposable Answer(DialogResult result, List<string> texts = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    if (texts != null)
                        texts.Add(Field<string>(box, "msgbox_text"));
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }

        internal static string[] ServerNames<TSource>(string table, string column = "Name") where TSource : tavl.DataExplorer.DataSourceBase, new()
        {
            var source = new TSource();
            source.ReadDataByClient(TrackData.ClientId);
            return source.SourceDataSet.Tables[table].AsEnumerable().Select(r => r[column].ToString()).OrderBy(x => x).ToArray();
        }

        /// <summary>Runs the job in the shared main window (the explorers read its group selection).</summary>
        Task InMainWindow(Action<Form> job)
        {
            Assert.Empty(_window.Run(job));
            return Task.CompletedTask;
        }

        internal static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        internal static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        internal static void Pump(Func<bool> until)
        {
            MainWindow.Pump(until);
        }

        [Fact]
        public async Task WarningRecipientsAreAddedEditedAndDeletedAndAnEmptyAddressIsRefused()
        {
            await InMainWindow(main =>
            {
                Call(main, "ShowWarningRecipients");
                var explorer = Opened<WarningRecipientExplorer>();
                Click(explorer, "bindingNavigatorAddNewItem");
                Field<ComboBox>(explorer, "typeComboBox").SelectedIndex = 1;
                Type(Field<TextBox>(explorer, "nameTextBox"), "Night desk");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Office" }, ServerNames<WarningRecipientDataSource>("WarningRecipient"));
                Type(Field<TextBox>(explorer, "addressTextBox"), "night@test.example");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "night@test.example", "office@test.example" }, ServerNames<WarningRecipientDataSource>("WarningRecipient", "Address"));

                Type(Field<TextBox>(explorer, "nameTextBox"), "Night shift");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Night shift", "Office" }, ServerNames<WarningRecipientDataSource>("WarningRecipient"));
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Office" }, ServerNames<WarningRecipientDataSource>("WarningRecipient"));
                explorer.Dispose();
            });
        }

        [Fact]
        public async Task GeofencingRuleWithObjectZonePolicyAndRecipientIsSavedAndReopened()
        {
            await InMainWindow(main =>
            {
                Call(main, "ShowOldGeofencingRules");
                var explorer = Opened<GeofencingRuleExplorer>();
                Click(explorer, "bindingNavigatorAddNewItem");
                // The object VAN-2 and the zones Depot and Market ticked in their lists.
                Tick(Field<GRuleUserControl>(explorer, "objectsGRuleUserControl"), "VAN-2");
                Field<DevExpress.XtraTab.XtraTabControl>(explorer, "exTabControl").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(explorer, "tabPage2");
                Tick(Field<GRuleUserControl>(explorer, "zonesGRuleUserControl"), "Depot");
                Tick(Field<GRuleUserControl>(explorer, "zonesGRuleUserControl"), "Market");
                // Saved with no name: refused, nothing sent and the lists left as they were, their ticks kept.
                var before = ServerNames<GeofencingRuleDataSource>("GEOFENCINGRULE");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(before, ServerNames<GeofencingRuleDataSource>("GEOFENCINGRULE"));
                Assert.Equal(new[] { "VAN-2" }, Ticked(Field<GRuleUserControl>(explorer, "objectsGRuleUserControl")));
                Assert.Equal(new[] { "Depot", "Market" }, Ticked(Field<GRuleUserControl>(explorer, "zonesGRuleUserControl")));
                Type(Field<TextBox>(explorer, "nameTextBox"), "Market watch");
                // A warning row: the recipient Office with the policy Once (the values their lists give).
                var warnings = Field<GRuleWarningUserControl>(explorer, "gRuleWarningUserControl");
                Field<BindingSource>(warnings, "_bindingSource").AddNew();
                var grid = Field<DataGridView>(warnings, "mainDataGridView");
                grid.Rows[0].Cells["WarningRecipient"].Value = 6;
                grid.Rows[0].Cells["WarningPolicy"].Value = 2;
                Click(explorer, "saveToolStripButton");
                explorer.Dispose();

                var rules = new GeofencingRuleDataSource();
                rules.ReadDataByClient(TrackData.ClientId);
                var saved = rules.SourceDataSet;
                var rule = saved.Tables["GEOFENCINGRULE"].AsEnumerable().Single(r => (string)r["Name"] == "Market watch");
                Func<string, string, int[]> assigned = (table, column) => saved.Tables[table].AsEnumerable()
                    .Where(r => Equals(r["GeofencingRuleId"], rule["GeofencingRuleId"])).Select(r => Convert.ToInt32(r[column])).ToArray();
                Assert.Equal(new[] { 12 }, assigned("GRULEOBJECT", "ObjectId"));
                Assert.Equal(new[] { 1, 2 }, assigned("GRULEZONE", "ZoneId"));
                Assert.Equal(new[] { 6 }, assigned("GRULEWARNING", "WarningRecipientId"));
                Assert.Equal(new[] { 2 }, assigned("GRULEWARNING", "WarningPolicyId"));

                // Reopened, the rule shows its object ticked, and its recipient and policy by name.
                Call(main, "ShowOldGeofencingRules");
                explorer = Opened<GeofencingRuleExplorer>();
                var source = explorer.DataSource.BindingSource;
                source.Position = source.Find("Name", "Market watch");
                Application.DoEvents();
                Assert.Equal(new[] { "VAN-2" }, Ticked(Field<GRuleUserControl>(explorer, "objectsGRuleUserControl")));
                var warning = Field<DataGridView>(Field<GRuleWarningUserControl>(explorer, "gRuleWarningUserControl"), "mainDataGridView").Rows[0];
                Assert.Equal(new object[] { "Office", "Once" }, new[] { warning.Cells["WarningRecipient"].FormattedValue, warning.Cells["WarningPolicy"].FormattedValue });
                explorer.Dispose();
            });
        }

        [Fact]
        public async Task WarningConsoleListsTheWarningsByDateConfirmsOneAndSavesItsSettings()
        {
            await InMainWindow(main =>
            {
                Call(main, "ShowWarningConsole");
                var console = (WarningConsole)main.GetType().GetProperty("WarningConsole").GetValue(main);
                Field<DevExpress.XtraBars.BarEditItem>(console, "fromBarEditItem").EditValue = DateTime.Today.AddDays(-1);
                Field<DevExpress.XtraBars.BarButtonItem>(console, "refreshBarButtonItem").PerformClick();
                var list = Field<BindingSource>(console, "_bindingSource");
                Pump(() => list != null && list.Count == 2 || (list = Field<BindingSource>(console, "_bindingSource")) != null && list.Count == 2);
                Assert.Equal(new[] { "VAN-1 entered Depot", "VAN-2 drove over 80 km/h" }, list.Cast<DataRowView>().Select(r => r["MessageText"].ToString()).OrderBy(x => x).ToArray());
                // Refreshed again with the second row focused (as a click leaves it), it lists them again.
                Field<DevExpress.XtraGrid.Views.Grid.GridView>(console, "defaultGridView").FocusedRowHandle = 1;
                Field<DevExpress.XtraBars.BarButtonItem>(console, "refreshBarButtonItem").PerformClick();
                Pump(() => list.Count == 2);
                Assert.Equal(2, list.Count);

                // The geofencing warning (it asks for a confirmation) selected and confirmed.
                list.Position = list.Find("WarningId", 1);
                using (Answer(DialogResult.OK))
                    Field<DevExpress.XtraBars.BarButtonItem>(console, "confirmBarButtonItem").PerformClick();
                Assert.Equal(new[] { 2 }, SessionData.Service.GetClientConsoleWarnings(TrackData.ClientId).Tables[0].AsEnumerable().Select(r => r.Field<int>("WarningId")).ToArray());

                // Settings: a refresh every 30 s saved.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var settings = Application.OpenForms.OfType<WarningConfigurationExplorer>().FirstOrDefault();
                    var ok = settings == null ? null : Field<DevExpress.XtraEditors.SimpleButton>(settings, "okButton");
                    if (ok == null || !ok.Enabled)
                        return;
                    timer.Stop();
                    var control = Field<WarningConfigurationUserControl>(settings, "warningConfigurationUserControl1");
                    Field<NumericUpDown>(control, "refreshRateNumericUpDown").Value = 30;
                    ok.PerformClick();
                };
                timer.Start();
                Field<DevExpress.XtraBars.BarButtonItem>(console, "settingsBarButtonItem").PerformClick();
                timer.Dispose();
                Pump(() => Convert.ToInt32(SessionData.Service.GetWarningConfiguration(TrackData.ClientId).Tables["WarningConfiguration"].Rows[0]["RefreshRate"]) == 30);
                Assert.Equal(30, Convert.ToInt32(SessionData.Service.GetWarningConfiguration(TrackData.ClientId).Tables["WarningConfiguration"].Rows[0]["RefreshRate"]));
            });
        }

        [Fact]
        public async Task DeviceGeofenceEditorsOfTwoModuleTypesOpenOnTheirObjectsAndSave()
        {
            string[] fm12Values = null, at1000Values = null;
            await InMainWindow(main =>
            {
                var objects = MainWindow.Objects(main);
                Action<string> geofencing = number =>
                {
                    var list = objects.ObjectsBindingSource;
                    list.Position = Enumerable.Range(0, list.Count).First(i => (string)((DataRowView)list[i])["Number"] == number);
                    Call(objects, "geofencingBarButtonItem_ItemClick", null, null);
                };

                // The process's object cache may hold an object 11 of an earlier test class's
                // server; VAN-1's row and mobile profile are read from this one.
                ObjectData.Instance.GetObjectInfo(11);
                // VAN-1's FM53 device: zone 1's radius typed (300 m) and saved.
                geofencing("VAN-1");
                var fm53 = Opened<tavl.FM4Configuration.FM53.GeoFenceForm>();
                Assert.EndsWith("VAN-1", fm53.Text);
                var radius = Field<TextBox>(fm53, "circleRadiusTextBox");
                radius.Text = "300";
                // The box left: its value checked, then written.
                typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(radius, new object[] { new System.ComponentModel.CancelEventArgs() });
                typeof(Control).GetMethod("OnValidated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(radius, new object[] { EventArgs.Empty });
                using (Answer(DialogResult.Yes))
                    Field<DevExpress.XtraEditors.SimpleButton>(fm53, "saveButton").PerformClick();

                // VAN-2's FM_ONE device: the rectangle's west edge moved and saved.
                geofencing("VAN-2");
                var fm1 = Opened<FrmGeofencing>();
                Assert.EndsWith("VAN-2", fm1.Text);
                // Its status has no event rows: the first row's name picked from its cell's list,
                // its address typed.
                var events = Field<DataGridView>(fm1, "dgEvents");
                events.CurrentCell = events[1, 0];
                events.BeginEdit(true);
                var names = (ComboBox)events.EditingControl;
                names.SelectedIndex = names.FindStringExact("SMS");
                events.CurrentCell = events[2, 0];
                events.BeginEdit(true);
                events.EditingControl.Text = "+37060000000";
                events.EndEdit();
                Field<TextBox>(fm1, "txtX1").Text = "25.2";
                // VAN-1 chosen in the object list meanwhile: the event is still VAN-2's.
                objects.ObjectsBindingSource.Position = Enumerable.Range(0, objects.ObjectsBindingSource.Count).First(i => (string)((DataRowView)objects.ObjectsBindingSource[i])["Number"] == "VAN-1");
                using (Answer(DialogResult.Yes))
                    Field<DevExpress.XtraEditors.SimpleButton>(fm1, "btnSave").PerformClick();

                // VAN-3, an FM12 device's object (an FM4-family editor), with an Active configuration,
                // a New one waiting for the device (its APN) and zone 1's data source, taken out of the
                // server's data after.
                var store = _window.Store;
                var active = store.NextId("Configuration", "ConfigurationId");
                var added = new[]
                {
                    store.Table("Object").Rows.Add(13, "VAN-3", "", TrackData.ClientId), store.Table("Module").Rows.Add(23, "350000000000023", 11, 0),
                    store.Table("ModuleObject").Rows.Add(23, 13), store.Table("Configuration").Rows.Add(active, 13, TrackData.ClientId, 11, 0, 1, "", DateTime.Now.AddDays(-1), false, 0, 0),
                    store.Table("Configuration").Rows.Add(active + 1, 13, TrackData.ClientId, 11, 0, 3, "", DateTime.Now, false, 0, 0),
                    store.Table("ConfigurationValue").Rows.Add(active + 1, 3, null, 242, "242", "internet.test"),
                    store.Table("DataSource").Rows.Add(store.NextId("DataSource", "DataSourceId"), 13, 2, "Geofence zone 1", "", 0, 0, 0, 1, 155),
                    // VAN-4, an AT1000 device's object, with an Active configuration and zone 1's data source.
                    store.Table("Object").Rows.Add(14, "VAN-4", "", TrackData.ClientId), store.Table("Module").Rows.Add(24, "350000000000024", 5, 0),
                    store.Table("ModuleObject").Rows.Add(24, 14), store.Table("Configuration").Rows.Add(active + 2, 14, TrackData.ClientId, 5, 0, 1, "", DateTime.Now, false, 0, 0),
                    store.Table("DataSource").Rows.Add(store.NextId("DataSource", "DataSourceId"), 14, 2, "Geofence zone 1", "", 0, 0, 0, 1, 155),
                };
                try
                {
                    // Its New configuration picked, zone 1's centre and radius (0.75 km) typed and saved.
                    ObjectData.Instance.GetObjectInfo(13);
                    Call(objects, "OpenObjectGeofencing", 13, "VAN-3");
                    var fm12 = Opened<tavl.FM4Configuration.FM12.GeoFenceForm>();
                    var status = Field<ComboBox>(fm12, "configurationStatusComboBox");
                    status.SelectedIndex = status.FindStringExact("New");
                    Field<TextBox>(fm12, "circleCenterLongitudeTextBox").Text = "25.2797";
                    Field<TextBox>(fm12, "circleCenterLatitudeTextBox").Text = "54.6872";
                    Field<TextBox>(fm12, "circleRadiusTextBox").Text = "0.75";
                    using (Answer(DialogResult.Yes))
                        Field<DevExpress.XtraEditors.SimpleButton>(fm12, "saveButton").PerformClick();
                    var values = SessionData.Service.GetConfiguration2(13).Tables["ConfigurationValue"].AsEnumerable().Where(r => r.Field<int?>("StatusId") == 3);
                    fm12Values = new[] { 242, 33, 34, 35 }.Select(id => values.Where(r => r.Field<int?>("ParameterId") == id).Select(r => r.Field<string>("ParameterValue")).SingleOrDefault()).ToArray();

                    // VAN-4's zone 1 (no events yet): an event row added in the grid (its empty row's event
                    // picked by name, an address typed), its centre and radius typed and saved.
                    ObjectData.Instance.GetObjectInfo(14);
                    Call(objects, "OpenObjectGeofencing", 14, "VAN-4");
                    var at1000 = Opened<tavl.FM4Configuration.AT1000.GeoFenceForm>();
                    var grid = Field<DataGridView>(at1000, "eventsDataGridView");
                    grid.CurrentCell = grid.Rows[0].Cells["eventColumn"];
                    grid.BeginEdit(true);
                    var transports = (ComboBox)grid.EditingControl;
                    transports.SelectedIndex = transports.FindStringExact("SMS");
                    grid.CurrentCell = grid.Rows[0].Cells["addressColumn"];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "+37060000001";
                    grid.EndEdit();
                    Field<TextBox>(at1000, "circleCenterLongitudeTextBox").Text = "25.2797";
                    Field<TextBox>(at1000, "circleCenterLatitudeTextBox").Text = "54.6872";
                    Field<TextBox>(at1000, "circleRadiusTextBox").Text = "0.75";
                    using (Answer(DialogResult.Yes))
                        Field<DevExpress.XtraEditors.SimpleButton>(at1000, "saveButton").PerformClick();
                    var at1000Set = SessionData.Service.GetConfiguration3(14);
                    values = at1000Set.Tables["ConfigurationValue"].AsEnumerable().Where(r => r.Field<int?>("StatusId") == 3);
                    at1000Values = new[] { 611, 612, 613 }.Select(id => values.Where(r => r.Field<int?>("ParameterId") == id).Select(r => r.Field<string>("ParameterValue")).SingleOrDefault())
                        .Concat(at1000Set.Tables["EventTransport"].AsEnumerable().Select(r => r["TransportId"] + " " + r["Address"])).ToArray();
                }
                finally
                {
                    var ids = store.Rows("Configuration").Where(r => r.Field<int?>("ObjectId") >= 13).Select(r => r["ConfigurationId"]).ToList();
                    var eventIds = store.Rows("EventConfiguration").Where(r => ids.Contains(r["ConfigurationId"])).Select(r => r["EventConfigurationId"]).ToList();
                    foreach (var row in added.Concat(store.Rows("Configuration").Concat(store.Rows("ConfigurationValue")).Concat(store.Rows("EventConfiguration")).Where(r => ids.Contains(r["ConfigurationId"])))
                        .Concat(store.Rows("EventTransport").Where(r => eventIds.Contains(r["EventConfigurationId"]))).Distinct().Where(r => r.RowState != DataRowState.Detached).ToList())
                        row.Table.Rows.Remove(row);
                }
            });

            // Each is read back from the server as the configuration waiting for the device (New).
            var values = SessionData.Service.GetConfiguration3(11).Tables["ConfigurationValue"].AsEnumerable();
            Assert.Equal("300000", values.Single(r => r.Field<int?>("StatusId") == 3 && r.Field<int?>("ParameterId") == 35 && r.Field<int?>("ProfileId") == 1).Field<string>("ParameterValue"));
            var rectangle = SessionData.Service.GetObjectGeofencing2(12).Tables["Geofencing"].AsEnumerable().Single(r => r.Field<int>("StatusId") == 3);
            Assert.Equal(25.2, rectangle.Field<double>("LT_X"), 5);
            Assert.Equal(54.6, rectangle.Field<double>("RB_Y"), 5);
            var sentEvent = SessionData.Service.GetObjectGeofencing2(12).Tables["Event"].AsEnumerable().Single(r => r.Field<int>("StatusId") == 3);
            Assert.Equal(new object[] { 1, "+37060000000" }, new[] { sentEvent["TransportId"], sentEvent["Address"] });
            // VAN-3's New configuration: its APN kept, the zone's centre and radius in metres.
            Assert.Equal(new[] { "internet.test", "25.2797", "54.6872", "750" }, fm12Values);
            // VAN-4's New configuration: the zone's centre and radius in metres, and the event row.
            Assert.Equal(new[] { "25.2797", "54.6872", "750", "1 +37060000001" }, at1000Values);
        }

        // An alarm rule of maintenance services for the client's objects and recipients,
        // with the service shown (and ticked) by its code.
        [Fact]
        public async Task AlarmRuleWithObjectsRecipientsAndAMaintenanceServiceIsSaved()
        {
            string[] shown = null;
            await InMainWindow(main =>
            {
                Call(main, "ShowWarningRules");
                var rules = Opened<FrmAlarmRules>();
                Field<DevExpress.XtraBars.BarButtonItem>(rules, "addNewBarButtonItem").PerformClick();
                // The new rule's boxes show its own empty name and comment, not the previous rule's.
                Assert.Equal(new[] { "", "" }, new[] { Field<TextBox>(rules, "nameTextBox").Text, Field<TextBox>(rules, "commentTextBox").Text });
                Field<TextBox>(rules, "nameTextBox").Text = "Oil watch";
                Field<DevExpress.XtraEditors.LookUpEdit>(rules, "typeLookUpEdit").EditValue = (int)WarningType.MaintenanceService;
                // The object VAN-2 (the list shows those of no group, as the group box says) and the recipient Office ticked.
                var objects = Field<DataGridView>(rules, "objDataGridView");
                var recipients = Field<DataGridView>(rules, "recDataGridView");
                Tick(objects, "VAN-2");
                Tick(recipients, "Office");
                var services = Field<DevExpress.XtraEditors.CheckedListBoxControl>(rules, "serviceCheckedListBoxControl");
                shown = Enumerable.Range(0, services.ItemCount).Select(i => services.GetItemText(services.GetItem(i))).ToArray();
                services.SetItemChecked(Array.IndexOf(shown, "OIL"), true);
                // Saved with no question (answered No, it would drop the ticks), the ticks still shown.
                var asked = new List<string>();
                using (Answer(DialogResult.No, asked))
                    Field<DevExpress.XtraBars.BarButtonItem>(rules, "saveBarButtonItem").PerformClick();
                Assert.Empty(asked);
                Assert.Equal(new[] { "VAN-2" }, Ticked(objects, "Number"));
                Assert.Equal(new[] { "Office" }, Ticked(recipients, "Name"));
                // A click on the other rule, then back on the new one: each shows its own name and ticks
                // (its type, saved, no longer to be changed).
                var list = Field<DataGridView>(rules, "rulesDataGridView");
                ClickCell(list, "No data", "Name");
                Assert.Equal("No data", Field<TextBox>(rules, "nameTextBox").Text);
                Assert.False(Field<DevExpress.XtraEditors.LookUpEdit>(rules, "typeLookUpEdit").Enabled);
                Assert.Empty(Ticked(objects, "Number"));
                Assert.Equal(new[] { "Office" }, Ticked(recipients, "Name"));
                ClickCell(list, "Oil watch", "Name");
                Assert.Equal("Oil watch", Field<TextBox>(rules, "nameTextBox").Text);
                Assert.Equal(new[] { "VAN-2" }, Ticked(objects, "Number"));
                Assert.Equal(new[] { "Office" }, Ticked(recipients, "Name"));
                rules.Dispose();
            });

            Assert.Equal(new[] { "CHK", "OIL" }, shown);
            var saved = SessionData.Service.GetClientAlarmRules(TrackData.ClientId);
            var rule = saved.Tables["ALARMRULE"].AsEnumerable().Single(r => (string)r["Name"] == "Oil watch");
            Func<string, string, int[]> assigned = (table, column) => saved.Tables[table].AsEnumerable()
                .Where(r => Equals(r["WarningRuleId"], rule["WarningRuleId"])).Select(r => Convert.ToInt32(r[column])).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { 12 }, assigned("ARULEOBJECT", "ObjectId"));
            Assert.Equal(new[] { 6 }, assigned("ARULERECIPIENT", "RecipientId"));
            Assert.Equal(new[] { 3 }, assigned("ARULEMAINTENANCESERVICE", "MaintenanceServiceId"));
        }

        /// <summary>The names of the rows whose Assigned box the list shows ticked.</summary>
        static string[] Ticked(GRuleUserControl list)
        {
            return Ticked(Field<DataGridView>(list, "mainDataGridView"), "Name");
        }

        static string[] Ticked(DataGridView grid, string nameColumn)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells["Assigned"].Value)).Select(r => r.Cells[nameColumn].Value.ToString()).ToArray();
        }

        /// <summary>A user's click on the Assigned box of the row showing the name.</summary>
        static void Tick(GRuleUserControl list, string name)
        {
            Tick(Field<DataGridView>(list, "mainDataGridView"), name);
        }

        static void Tick(DataGridView grid, string name)
        {
            ClickCell(grid, name, "Assigned");
        }

        /// <summary>A user's click on the cell of the column in the row showing the name.</summary>
        static void ClickCell(DataGridView grid, string name, string column)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(c => name.Equals(c.Value)));
            var box = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row.Index, false);
            var click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
            foreach (var step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            Application.DoEvents();
        }
    }
}
