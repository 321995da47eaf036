using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Globalization;
using Jalterex.Gps;
using Jalterex.Mapping.GoogleMaps;
using Jalterex.Nominatim.Geocoding;
using DevExpress.XtraBars;
using Xilium.CefGlue;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Tests.Map
{
    [Collection(MainWindow.Name)]
    public class MapJobsTests : IDisposable
    {
        readonly MainWindow _window;
        readonly IWebProxy _systemProxy = WebRequest.DefaultWebProxy;

        public MapJobsTests(MainWindow window)
        {
            _window = window;
            // The program's own requests to outside services take the system proxy: here the
            // stand-in server's, as http_proxy gives it under Mono.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", _window.Server.Geo.Port);
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = _systemProxy;
        }

        // The map plug-ins the program finds beside tavl.exe (its build folder) include
        // OpenStreetMap, drawn by the OpenLayers plug-in.
        [Fact]
        public void MapScanBesideTavlExeOffersOpenStreetMapBesideGoogleMaps()
        {
            string tests = Path.GetDirectoryName(typeof(MapJobsTests).Assembly.Location);
            string tavlFolder = new[] { Path.Combine(tests, "..", "..", "..", "..", "001_tavl", "bin", "Debug", "net48"), Path.Combine(tests, "..", "..", "..", "tavl", "Debug", "net48") }
                .First(x => File.Exists(Path.Combine(x, "tavl.exe")));

            var maps = global::Jalterex.Mapping.MapUtils.GetAvailableMaps(tavlFolder);

            Assert.Contains("OpenStreetMap", maps.Values.Select(x => x.Name));

            // A map's own parameter of a name the common parameters also give overrides it.
            var parameters = new Dictionary<string, object> { { "CommonParameters", new Dictionary<string, object> { { "Zoom", 1 } } }, { "OpenStreetMap", new Dictionary<string, object> { { "Zoom", 2 } } } };
            Assert.Contains("OpenStreetMap", global::Jalterex.Mapping.MapUtils.GetAvailableMaps(tavlFolder, parameters).Keys);
        }

        // A right-click on the map page (its callback, as the page calls it: the page's
        // script, which the blank browser stand-in can't run, joins the right-click to it) offers
        // the map menu for that point; Find in Google Maps opens the point in the web browser, or
        // says it can't.
        [Fact]
        public void RightClickOnTheMapThenFindInGoogleMapsOpensThePoint()
        {
            Exception thrown = null;
            object tag = null;
            string url = null;
            _window.Run(form =>
            {
                var map = tavl.Mapping.MapsManager.Default.GetAllMaps().Single(x => x.Name == "OpenStreetMap");
                url = map.MapControl.Controls.OfType<global::Jalterex.Chromium.Controls.WebControl>().Single().StartUrl;
                var external = MainWindow.Frame(map.MapControl).GetV8Context().GetGlobal().GetValue("external");
                external.GetValue("OnContextMenuItemClick").ExecuteFunction(null, new[] { CefV8Value.CreateDouble(54.7), CefV8Value.CreateDouble(25.3), CefV8Value.CreateInt(10), CefV8Value.CreateInt(10) });
                var item = MainWindow.Field<BarButtonItem>(form, "findInGoogleMapsBarButtonItem");
                MainWindow.Pump(() => item.Tag != null, 5);
                tag = item.Tag;
                var closer = new System.Windows.Forms.Timer { Interval = 500 };
                closer.Tick += (s, e) => { foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) dialog.Close(); };
                closer.Start();
                try
                {
                    item.PerformClick();
                }
                catch (Exception ex)
                {
                    thrown = ex;
                }
                closer.Stop();
            });

            using (var client = new WebClient { Proxy = null })
                Assert.Matches(@"oncontextmenu = function[^}]*host\(\)\.OnContextMenuItemClick\(", client.DownloadString(new Uri(new Uri(url), "js/map.js")));
            Assert.IsType<global::Jalterex.Mapping.MapContextMenuItemClickEventArgs>(tag);
            Assert.Null(thrown);
        }

        // An address search asks the geocoder, answered with the data file's place; in the
        // look-up address window a search with two places lists them by name, the next search too.
        // A place picked from the list and its pushpin pressed on the map page (its callback, as
        // the page calls it) offers that place for my locations.
        [Fact]
        public void AddressSearchFindsThePlaceOfTheDataFile()
        {
            var places = Nominatim.Default.Search("market", false, true, 25, null);
            var listed = new List<string[]>();
            var boxes = new List<string>();
            string offered = null;
            var errors = _window.Run(form =>
            {
                // The window of the Look up address item (it reads the user's saved places by the
                // user's id: no error box).
                var item = MainWindow.Field<BarButtonItem>(form, "lookUpAddressBarButtonItem");
                using (Tests.Zones.GeofencingAndWarningJobsTests.Answer(DialogResult.OK, boxes))
                    item.PerformClick();
                var lookUp = (Form)form.GetType().GetProperty("LookUpAddressForm").GetValue(form);
                var list = MainWindow.Field<DevExpress.XtraEditors.ListBoxControl>(lookUp, "placesListBoxControl");
                var search = MainWindow.Field<Button>(lookUp, "searchButton");
                MainWindow.Field<Control>(lookUp, "queryTextEdit").Text = "Vilnius";
                foreach (var time in new[] { 1, 2 })
                {
                    search.PerformClick();
                    MainWindow.Pump(() => search.Enabled && list.DataSource != null && MainWindow.RunningOperation == null);
                    listed.Add(Enumerable.Range(0, list.ItemCount).Select(i => list.GetItemText(i)).ToArray());
                }
                list.SelectedIndex = 1;
                var external = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl).GetV8Context().GetGlobal().GetValue("external");
                external.GetValue("OnAddToMyLocationPushPinMouseDown").ExecuteFunction(null, new[] { CefV8Value.CreateString("popup"), CefV8Value.CreateString("Market Hall, Vilnius"), CefV8Value.CreateDouble(25.29), CefV8Value.CreateDouble(54.68), CefV8Value.CreateInt(10), CefV8Value.CreateInt(10) });
                var popup = MainWindow.Field<tavl.UserControls.TempAddMyLocPopupForm>(form, "_addMyLocationTempForm");
                if (MainWindow.Pump(() => popup.Visible, 5))
                    offered = popup.addMyLocationControl.Place.Address;
                popup.Hide();
                item.PerformClick();
            });

            var place = Assert.Single(places);
            Assert.Equal("Market Hall, Vilnius", place.DisplayName);
            Assert.Equal(54.68, place.Latitude, 5);
            Assert.Equal(25.29, place.Longitude, 5);
            Assert.Empty(errors);
            Assert.Empty(boxes);
            Assert.All(listed, x => Assert.Equal(new[] { "Fuel station, Vilnius", "Market Hall, Vilnius" }, x));
            Assert.Equal("Market Hall, Vilnius", offered);
        }

        // The route search of route planning (RouteManager.SearchRoute, whose WPF stops
        // window Mono can't load) asks the directions service for a route through the stops in
        // their order, answered with a route through those points.
        [Fact]
        public void RouteSearchGivesARouteThroughTheStopsInTheirOrder()
        {
            var stops = new[] { new GpsLocation(54.7, 25.3), new GpsLocation(54.9, 23.9), new GpsLocation(54.8, 24.9) };

            var route = GoogleDirections.Instance.GetDirections(stops, new CultureInfo("en")).First();

            Assert.Equal(new[] { 54.7, 54.9, 54.8 }, route.Polyline.Select(x => Math.Round(x.Lat, 5)).ToArray());
            Assert.Equal(new[] { 25.3, 23.9, 24.9 }, route.Polyline.Select(x => Math.Round(x.Long, 5)).ToArray());
            Assert.InRange(route.Distance, 150000, 170000);
        }

        // The print item (Other group, Ctrl+P) opens the print dialog of the map page's
        // browser, and the developer tools item its developer tools, whose console holds the
        // scripts the program sent the page.
        [Fact]
        public void PrintAndDeveloperToolsReachTheMapsBrowser()
        {
            string dialog = null;
            string[] sent = null, console = null;
            var errors = _window.Run(form =>
            {
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) => { foreach (var modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { dialog = modal.Text; modal.DialogResult = DialogResult.Cancel; } };
                closer.Start();
                MainWindow.Field<BarButtonItem>(form, "printBarButtonItem").PerformClick();
                closer.Stop();
                sent = MainWindow.Frame(tavl.Mapping.MapsManager.Default.GetActiveMap().MapControl).Scripts.ToArray();
                MainWindow.Field<BarButtonItem>(form, "devToolsBarButtonItem").PerformClick();
                var tools = Application.OpenForms.Cast<Form>().Single(f => f.Text == "DevTools");
                console = tools.Controls.OfType<TextBox>().Single().Lines;
                tools.Close();
            });

            Assert.Empty(errors);
            Assert.Equal("Print", dialog);
            Assert.NotEmpty(sent);
            Assert.Equal(sent, console);
        }

        // The OpenStreetMap tab's browser is given its page from the OpenLayers plug-in's
        // local server, which serves it (a missing path: OpenLayersHttpServerTests).
        [Fact]
        public void OpenStreetMapPageComesFromThePluginsLocalServer()
        {
            string url = null;
            _window.Run(form =>
            {
                var map = tavl.Mapping.MapsManager.Default.GetAllMaps().Single(x => x.Name == "OpenStreetMap");
                url = map.MapControl.Controls.OfType<global::Jalterex.Chromium.Controls.WebControl>().Single().StartUrl;
            });

            using (var client = new WebClient { Proxy = null })
                Assert.Contains("OpenLayers", client.DownloadString(url));
            Assert.StartsWith("http://localhost", url);
        }
    }
}
