/*
 * Drives the zone, zone group, point of interest and route windows inside the shared main window
 * fixture: it sets their controls, clicks their toolstrip buttons and checks what the server then
 * holds. Each test runs its window steps through _window.Run and reads the server back through a
 * fresh data source or SessionData.Service, so the checks see stored rows and not the window's own
 * copy. The tests expect the client's existing data (zones Depot and Market, the group Depots, the
 * route Morning round) to be as they found it, so rows a test adds are deleted again within the
 * test. The window, the open forms and ZoneDataSource's static _instance are shared by all these
 * tests, so an explorer left open, or a field reset here, carries into the tests that follow.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Chromium;
using Jalterex.ScopedStorage;
using tavl;
using tavl.CommandLine.Utility;
using tavl.Warnings;
using Telleza.Common.Track;
using Xunit;
using static Tests.Zones.GeofencingAndWarningJobsTests;

namespace Tests.Zones
{
    /// <summary>
    /// Zones, zone groups, points of interest and routes, each opened from the
    /// main window as its ribbon item opens it.
    /// </summary>
    [Collection(MainWindow.Name)]
    public class ZoneAndWarningJobsTests
    {
        /// <summary>
        /// The main window fixture, shared through the MainWindow.Name collection and handed in by
        /// xUnit.
        /// </summary>
        readonly MainWindow _window;

        public ZoneAndWarningJobsTests(MainWindow window)
        {
            _window = window;
        }

        /// <summary>
        /// Single throws when no form of that type, or more than one, is open. That is why tests
        /// dispose an explorer before opening another of the same type.
        /// </summary>
        static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Values of the given column for every row in the binding source, sorted, so the
        /// comparison does not depend on the list's own order.
        /// </summary>
        static string[] Names(BindingSource source, string column = "Name")
        {
            return source.Cast<DataRowView>().Select(r => r[column].ToString()).OrderBy(x => x).ToArray();
        }


        [Fact]
        public void ZonesAreListedAddedEditedAndDeleted()
        {
            _window.Run(main =>
            {
                // Opens the zone explorer as its ribbon item does. The explorer's binding source
                // then holds the client's zones, with the current row on one whose comment is
                // Yard.
                Call(main, "ShowZones");
                var explorer = Opened<ZoneExplorer>();
                var source = explorer.DataSource.BindingSource;
                Assert.Equal(new[] { "Depot", "Market" }, Names(source));
                Assert.Equal("Yard", ((DataRowView)source.Current)["Comment"]);
                var grid = explorer.ListDataGridView;
                // The first grid row's Type cell shows the text of entry 1 of the zone type
                // dictionary, not the raw stored value.
                Assert.Equal(((ZoneDataSource)explorer.DataSource).GeofencingZoneTypeDictionary[1].Value, grid.Rows[0].Cells["Type"].FormattedValue);

                // A circle zone added, with an empty name first.
                Click(explorer, "bindingNavigatorAddNewItem");
                // Type 1 is the circle type here; its radius and centre are typed, and the name is
                // left empty.
                MainWindow.Field<ComboBox>(explorer, "typeComboBox").SelectedValue = (short)1;
                Type(MainWindow.Field<TextBox>(explorer, "radiusTextBox"), "300");
                Type(MainWindow.Field<TextBox>(explorer, "longitudeTextBox"), "25.4");
                Type(MainWindow.Field<TextBox>(explorer, "latitudeTextBox"), "54.7");
                Click(explorer, "saveToolStripButton");
                // The save of the unnamed zone leaves the server's list unchanged, so the name is
                // required before anything is stored.
                Assert.Equal(new[] { "Depot", "Market" }, ServerNames<ZoneDataSource>("Zone"));
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Ring");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depot", "Market", "Ring" }, ServerNames<ZoneDataSource>("Zone"));

                // One renamed, one deleted.
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Ring road");
                Click(explorer, "saveToolStripButton");
                // Find gives the row index of Market, and setting Position makes it current, so
                // the delete below acts on that row.
                source.Position = source.Find("Name", "Market");
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Depot", "Ring road" }, ServerNames<ZoneDataSource>("Zone"));

                // A polygon zone, its points typed into the new rows' cells, Tab after each.
                Click(explorer, "bindingNavigatorAddNewItem");
                MainWindow.Field<ComboBox>(explorer, "typeComboBox").SelectedValue = (short)2;
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Block");
                // The second tab page holds the polygon points grid, which must be shown before
                // its editors can open.
                MainWindow.Field<DevExpress.XtraTab.XtraTabControl>(explorer, "tabControl").SelectedTabPageIndex = 1;
                var points = MainWindow.Field<DevExpress.XtraGrid.Views.Grid.GridView>(explorer, "polygonGridView");
                points.FocusedRowHandle = int.MinValue + 1; // the new-item row's first cell clicked
                // Six values fill three rows of two cells each. Each row is latitude then
                // longitude, so 54.1 and 25.1 make the first point.
                foreach (var value in "54.1 25.1 54.2 25.2 54.3 25.1".Split())
                {
                    // Each value goes into the focused cell's editor. The Tab key-down sent
                    // through PreProcessMessage commits it and moves focus to the next cell, or to
                    // a new row after the second one.
                    points.ShowEditor();
                    points.ActiveEditor.EditValue = value;
                    var tab = Message.Create(points.ActiveEditor.Controls[0].Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero); // WM_KEYDOWN
                    points.ActiveEditor.Controls[0].PreProcessMessage(ref tab);
                }
                Click(explorer, "saveToolStripButton");
                // A fresh data source reads the zones back from the server, so the check sees
                // stored points, not the explorer's rows.
                var zones = new ZoneDataSource();
                zones.ReadDataByClient(TrackData.ClientId, true);
                var block = zones.SourceDataSet.Tables["Zone"].AsEnumerable().Single(r => (string)r["Name"] == "Block")["ZoneId"];
                // Points are sorted by Order and shown as Y then X, so the stored order must match
                // the typed order: 54.1 25.1 first, 54.3 25.1 last.
                Assert.Equal(new[] { "54.1 25.1", "54.2 25.2", "54.3 25.1" }, zones.SourceDataSet.Tables["PolygonZone"].AsEnumerable()
                    .Where(r => r["ZoneId"].Equals(block)).OrderBy(r => r["Order"]).Select(r => r["Y"] + " " + r["X"]).ToArray());
                source.Position = source.Find("Name", "Block");
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");

                // A polygon zone of type road drawn on the map (the map's event as its page raises
                // it): its polyline runs straight up and right through one point, then straight up
                // and left through another. The corridor's corners there lie on its edges, not NaN.
                Click(explorer, "bindingNavigatorAddNewItem");
                MainWindow.Field<ComboBox>(explorer, "typeComboBox").SelectedValue = (short)2;
                MainWindow.Field<ComboBox>(explorer, "polyTypeComboBox").SelectedValue = (int)PolygonType.Road;
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Avenue");
                var table = explorer.DataSource.SourceDataSet.Tables["PolygonZone"];
                // The row count before the map event, so the wait below can see exactly how many
                // corner rows the road polygon added.
                int before = table.Rows.Count;
                // GpsLocation takes latitude then longitude, so the polyline climbs in latitude
                // from 54 to 56 while longitude goes from 25 out to 26 and back to 25.
                Func<double, double, global::Jalterex.Gps.IGpsLocation> at = (lat, lon) => new global::Jalterex.Gps.GpsLocation(lat, lon);
                var line = new[] { at(54, 25), at(54.5, 25.5), at(55, 26), at(55.5, 25.5), at(56, 25) }.ToList();
                // The explorer's private map event handler is called with a null sender, as if the
                // map page had raised it with this five-point polyline.
                Call(explorer, "MapsManager_GeoFencingZoneEvent", null, new global::Jalterex.Mapping.GeoFenceZoneSelectedEventArgs(line, global::Jalterex.Mapping.GeoFenceZoneType.Polygon));
                // The corners arrive on the explorer's own pace. Ten rows are waited for: two
                // corners, one on each side of the corridor, for each of the five polyline points.
                MainWindow.Pump(() => table.Rows.Count == before + 10, 10);
                Click(explorer, "saveToolStripButton");
                zones = new ZoneDataSource();
                zones.ReadDataByClient(TrackData.ClientId, true);
                var avenue = zones.SourceDataSet.Tables["Zone"].AsEnumerable().Single(r => (string)r["Name"] == "Avenue")["ZoneId"];
                var corners = zones.SourceDataSet.Tables["PolygonZone"].AsEnumerable().Where(r => r["ZoneId"].Equals(avenue))
                    .SelectMany(r => new[] { Convert.ToDouble(r["X"]), Convert.ToDouble(r["Y"]) }).ToArray();
                // The zone is deleted before the assertions, so a failed check still leaves the
                // server's zone list as the later tests expect it.
                source.Position = source.Find("Name", "Avenue");
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(20, corners.Length);
                Assert.DoesNotContain(corners, double.IsNaN);
            });
        }

        [Fact]
        public void ZoneGroupsAreListedAddedEditedAndDeleted()
        {
            _window.Run(main =>
            {
                // The zone group explorer is expected to list one group, Depots, both in its
                // binding source and as one grid row.
                Call(main, "ShowZoneGroups");
                var explorer = Opened<ZoneGroupExplorer>();
                Assert.Equal(new[] { "Depots" }, Names(explorer.DataSource.BindingSource));
                Assert.Equal(1, explorer.ListDataGridView.Rows.Count);

                Click(explorer, "bindingNavigatorAddNewItem");
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Shops");
                Type(MainWindow.Field<TextBox>(explorer, "commentTextBox"), "Unloading");
                Type(MainWindow.Field<TextBox>(explorer, "zeroVeloTimeTextBox"), "15");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depots", "Shops" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
                // Comments are compared in the order of the names: the existing group's Own, then
                // the new group's Unloading.
                Assert.Equal(new[] { "", "Own", "Unloading" }.Skip(1), ServerNames<ZoneGroupDataSource>("ZoneGroup", "Comment"));

                // Clearing the comment and renaming in one save shows that an emptied field is
                // stored along with the new name.
                Type(MainWindow.Field<TextBox>(explorer, "commentTextBox"), "");
                Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), "Shops 2");
                Click(explorer, "saveToolStripButton");
                Assert.Equal(new[] { "Depots", "Shops 2" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
                using (Answer(DialogResult.Yes))
                    Click(explorer, "bindingNavigatorDeleteItem");
                Assert.Equal(new[] { "Depots" }, ServerNames<ZoneGroupDataSource>("ZoneGroup"));
            });
        }

        // Two zones exported to the file typed in the save dialog, deleted, and
        // imported back from the file typed in the open dialog (the explorer's Export and Import buttons).
        [Fact]
        public void TwoZonesAreExportedToAFileDeletedAndImportedBack()
        {
            // A fresh file name in the temp folder; the timer below types it into both the save
            // and the open dialog.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var names = new[] { "Exported 1", "Exported 2" };
            var texts = new System.Collections.Generic.List<string>();
            // Starts at -1, so the final assertion fails if the Run body never reached the point
            // where it counts the requests left.
            int left = -1;
            // The client's other zones are disabled meanwhile, so the export holds the two only (an
            // import refuses the names the client has).
            var others = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId).Tables["Zone"].AsEnumerable().Where(r => r.Field<bool>("Enabled")).Select(r => r.Field<int>("ZoneId")).ToList();
            Action<bool> enable = on =>
            {
                foreach (var id in others)
                {
                    var zone = SessionData.Service.GetGeofencingZone(id);
                    zone.Tables["Zone"].Rows[0]["Enabled"] = on;
                    SessionData.Service.UpdateGeofencingZone(zone);
                }
            };
            // Disabled before the window is used, so the export writes only the two zones added
            // below.
            enable(false);
            var errors = _window.Run(main =>
            {
                Call(main, "ShowZones");
                var explorer = Opened<ZoneExplorer>();
                foreach (var name in names)
                {
                    Click(explorer, "bindingNavigatorAddNewItem");
                    MainWindow.Field<ComboBox>(explorer, "typeComboBox").SelectedValue = (short)1;
                    Type(MainWindow.Field<TextBox>(explorer, "radiusTextBox"), "200");
                    Type(MainWindow.Field<TextBox>(explorer, "longitudeTextBox"), "25.4");
                    Type(MainWindow.Field<TextBox>(explorer, "latitudeTextBox"), "54.7");
                    Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), name);
                    Click(explorer, "saveToolStripButton");
                }
                // The file name typed into the save or open dialog, as a user types it, and its Save or Open button.
                var typer = new System.Windows.Forms.Timer { Interval = 200 };
                typer.Tick += (s, e) =>
                {
                    // Only modal forms are searched. A form without an editable drop-down combo
                    // box is skipped, so other modal windows are left alone.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var controls = Descendants(dialog).ToList();
                        var file = controls.OfType<ComboBox>().FirstOrDefault(x => x.DropDownStyle == ComboBoxStyle.DropDown);
                        if (file == null) continue;
                        file.Text = path;
                        // The button's mnemonic ampersand is dropped before its text is compared,
                        // so Save or Open is found on either dialog.
                        controls.OfType<Button>().First(x => new[] { "Save", "Open" }.Contains(x.Text.Replace("&", ""))).PerformClick();
                    }
                };
                typer.Start();
                Click(explorer, "exportToolStripButton");
                // The export has finished once its file exists and the main window reports no
                // running operation.
                MainWindow.Pump(() => File.Exists(path) && MainWindow.RunningOperation == null);
                foreach (var name in names)
                {
                    explorer.DataSource.BindingSource.Position = explorer.DataSource.BindingSource.Find("Name", name);
                    using (Answer(DialogResult.Yes))
                        Click(explorer, "bindingNavigatorDeleteItem");
                }
                // After the two deletes, neither exported name is left on the server.
                Assert.Empty(ServerNames<ZoneDataSource>("Zone").Intersect(names));
                // The main window's requests in progress (a foreground one keeps its progress bar running).
                Func<UserState[]> requests = () => MainWindow.Field<System.Collections.IEnumerable>(main, "asyncOperationsUserStates").Cast<UserState>().Where(x => !x.BackgroundTask).ToArray();
                // The operations running before the import, so only the ones the import adds are
                // counted.
                var earlier = requests();
                using (Answer(DialogResult.OK, texts))
                {
                    Click(explorer, "importToolStripButton");
                    // Waits until a message was shown, which the test counts as a failure, or
                    // until both zones are back on the server with no operation running.
                    MainWindow.Pump(() => texts.Count > 0 || ServerNames<ZoneDataSource>("Zone").Intersect(names).Count() == 2 && MainWindow.RunningOperation == null);
                }
                // Stopped after the import, because both dialogs needed it.
                typer.Stop();
                // Waits for every operation the import added to finish, then counts what is still
                // left.
                MainWindow.Pump(() => !requests().Except(earlier).Any(), 10);
                left = requests().Except(earlier).Count();
            });
            // Done after the Run, so the client's other zones are enabled again and the imported
            // ones deleted before any assertion can fail.
            enable(true);
            var zones = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId).Tables["Zone"].AsEnumerable().Where(r => names.Contains(r.Field<string>("Name"))).ToList();
            foreach (var zone in zones)
                SessionData.Service.DeleteGeofencingZone(zone.Field<int>("ZoneId"));
            File.Delete(path);

            Assert.Empty(errors);
            Assert.Empty(texts);
            // The zones found by name, each deleted above, must be exactly the two exported ones,
            // sorted by name.
            Assert.Equal(names, zones.Select(r => r.Field<string>("Name")).OrderBy(x => x));
            // The import's request is no longer counted as running once it is done.
            Assert.Equal(0, left);
        }

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // Depth first: each child control, followed by all of its own descendants.
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));
        }

        // A circle drawn on the map page (its callback, as the page calls it) becomes a
        // zone of the client at once.
        [Fact]
        public void ACircleDrawnOnTheMapBecomesAZone()
        {
            var texts = new System.Collections.Generic.List<string>();
            Assert.Empty(_window.Run(main =>
            {
                // The map of that name is taken, and its page's global external object is read
                // from the frame's script context.
                var map = tavl.Mapping.MapsManager.Default.GetAllMaps().Single(x => x.Name == "OpenStreetMap");
                var external = MainWindow.Frame(map.MapControl).GetV8Context().GetGlobal().GetValue("external");
                using (Answer(DialogResult.OK, texts))
                {
                    // Arguments are latitude, longitude, the size 1500 and a base name, as the
                    // page passes them to its callback.
                    external.GetValue("DirectCreateCircleZone").ExecuteFunction(null, new[] {
                        Xilium.CefGlue.CefV8Value.CreateDouble(54.7), Xilium.CefGlue.CefV8Value.CreateDouble(25.3),
                        Xilium.CefGlue.CefV8Value.CreateDouble(1500), Xilium.CefGlue.CefV8Value.CreateString("Circle") });
                    // The program tells the user the zone was made.
                    MainWindow.Pump(() => texts.Count > 0, 10);
                }
            }));

            // Exactly one message, the notice that the zone was made.
            Assert.Single(texts);
            var zones = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId);
            // The stored name is the given name followed by a suffix built from the size.
            var zone = zones.Tables["Zone"].AsEnumerable().Single(r => r.Field<string>("Name") == "Circle (&#8960;-1500 m)");
            var circle = zones.Tables["CircleZone"].AsEnumerable().Single(r => Equals(r["ZoneId"], zone["ZoneId"]));
            // The 1500 given is stored as Radius 1.5, and the longitude as CentreX; both are
            // compared to five decimal places.
            Assert.Equal(1.5, Convert.ToDouble(circle["Radius"]), 5);
            Assert.Equal(25.3, Convert.ToDouble(circle["CentreX"]), 5);
            SessionData.Service.DeleteGeofencingZone((int)zone["ZoneId"]);
        }

        // New point of interest and New customer of the map's menu (the command the Google
        // Maps page sends, as the maps manager hands it on) open their explorer on a new row at the
        // point; saved, renamed, deleted.
        [Fact]
        public void APointOfInterestAndACustomerAreMadeFromTheMapMenuEditedAndDeleted()
        {
            Assert.Empty(_window.Run(main =>
            {
                foreach (var command in new[] { "NEW-POINT", "NEW-CUSTOMER" })
                {
                    // The main window's private handler receives each command with the maps
                    // manager as sender and a point at latitude 54.71, longitude 25.31.
                    Call(main, "MapsManagerContextMenuItemClickEvent", tavl.Mapping.MapsManager.Default,
                        new global::Jalterex.Mapping.MapContextMenuItemClickEventArgs(command, new global::Jalterex.Gps.GpsLocation(54.71, 25.31)));
                    // The explorer is shown after the handler returns, so the loop pumps until a
                    // visible one exists.
                    MainWindow.Pump(() => Application.OpenForms.OfType<tavl.CustomerRouting.POIExplorer>().Any(f => f.Visible));
                    var explorer = Opened<tavl.CustomerRouting.POIExplorer>();
                    var current = (DataRowView)explorer.DataSource.BindingSource.Current;
                    // The new row's Y holds the clicked point's latitude.
                    Assert.Equal(54.71, Convert.ToDouble(current["Y"]), 5);
                    Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), command);
                    Click(explorer, "saveToolStripButton");
                    // The row is saved under the command text as its name, and the server's list
                    // must contain it.
                    Assert.Contains(command, ServerNames(explorer));

                    Type(MainWindow.Field<TextBox>(explorer, "nameTextBox"), command + " 2");
                    Click(explorer, "saveToolStripButton");
                    Assert.Contains(command + " 2", ServerNames(explorer));
                    using (Answer(DialogResult.Yes))
                        Click(explorer, "bindingNavigatorDeleteItem");
                    Assert.DoesNotContain(command + " 2", ServerNames(explorer));

                    // A new one, not yet placed: Show on map (of its details page) has nothing to draw.
                    Click(explorer, "bindingNavigatorAddNewItem");
                    // The row has no coordinates yet. Its task completes with a null result,
                    // because there is nothing to draw.
                    var shown = ((tavl.CustomerRouting.BasePOIDataSource)explorer.DataSource).ShowOnMap(true);
                    MainWindow.Pump(() => shown.IsCompleted, 5);
                    Assert.Null(shown.Result);
                    // Disposed so the next command finds only its own explorer, since Opened uses
                    // Single.
                    explorer.Dispose();
                }
            }));
        }

        static string[] ServerNames(tavl.DataExplorer.DataExplorerBase explorer)
        {
            // A new instance of the explorer's own data source type reads the client's rows from
            // the server. Both the point and the customer explorers are read from the table named
            // POI.
            var source = (tavl.DataExplorer.DataSourceBase)Activator.CreateInstance(explorer.DataSource.GetType());
            source.ReadDataByClient(TrackData.ClientId);
            return source.SourceDataSet.Tables["POI"].AsEnumerable().Select(r => r["Name"].ToString()).ToArray();
        }

        // The trade routes window lists the client's zones at its first opening (no zone
        // data read yet since the start; it bound the zone data before that was filled) and the
        // route of an agent; the point of interest routes window saves a new route.
        [Fact]
        public void TradeRoutesAndPointOfInterestRoutesOpenFromTheirItems()
        {
            _window.Run(main =>
            {
                // As after the start: no zone data made yet (the jobs before made it).
                typeof(ZoneDataSource).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Call(main, "tradeRoutesBarButtonItem_ItemClick", null, null);
                var tradeRoutes = Opened<FrmTradeRoute>();
                var route = MainWindow.Field<DataGridView>(tradeRoutes, "dgwRoute");
                var agent = MainWindow.Field<ComboBox>(tradeRoutes, "cmbAgent");
                var zones = MainWindow.Field<DataGridView>(tradeRoutes, "dgwZones");
                // Waits until the agent list is enabled, the trade route data is loaded, and the
                // zone grid shows rows.
                MainWindow.Pump(() => agent.Enabled && MainWindow.Field<DataSet>(tradeRoutes, "tradeRouteDs") != null && zones.Rows.Count > 0, 10);
                Assert.Equal(new[] { "Depot", "Market" }, zones.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["Name"].ToString()).OrderBy(x => x).ToArray());
                // Choosing agent 11 loads that agent's route into the name text box and the route
                // grid, checked next.
                agent.SelectedValue = 11;

                Assert.Equal("Sunday deliveries", MainWindow.Field<TextBox>(tradeRoutes, "textBox1").Text);
                // The route's rows are checked in grid order: the first has an empty point name,
                // the second Market kiosk.
                Assert.Equal(new[] { "", "Market kiosk" }, ((DataView)route.DataSource).Cast<DataRowView>().Select(r => r["TradePointItemName"].ToString()).ToArray());

                Call(main, "poiRoutesBarButtonItem_ItemClick", null, null);
                var routes = Opened<tavl.CustomerRouting.RoutesExplorer>();
                Assert.Equal(new[] { "Morning round" }, Names(routes.DataSource.BindingSource));

                // A new route with the point picked in the list (its Add button) saved.
                Click(routes, "bindingNavigatorAddNewItem");
                Type(MainWindow.Field<TextBox>(routes, "nameTextBox"), "Evening round");
                // The first row of the points list is selected, so the Add button puts that point
                // on the new route.
                MainWindow.Field<DataGridView>(routes, "pointsDataGridView").Rows[0].Selected = true;
                MainWindow.Field<Button>(routes, "addCustomerButton").PerformClick();
                Click(routes, "saveToolStripButton");
                var saved = SessionData.Service.GetPointOfInterestRoutes(TrackData.ClientId).Tables[0].AsEnumerable().Single(r => (string)r["Name"] == "Evening round");
                var id = Convert.ToInt32(saved["PointRouteId"]);
                var points = SessionData.Service.GetPointOfInterestRoutePointsByRoute(id).Tables[0].AsEnumerable().Select(r => Convert.ToInt32(r["PointId"])).ToArray();
                // The route is deleted before the assertion, so a failed check leaves the routes
                // list as Morning round alone for later tests.
                SessionData.Service.DeletePointOfInterestRoute(id);
                // The saved route holds one point, with id 1, the one selected in the list.
                Assert.Equal(new[] { 1 }, points);
            });
        }
    }
}
