using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Chromium.Controls;
using Jalterex.Gps;
using Jalterex.Json;
using Jalterex.Logging;
using Jalterex.Mapping.GoogleMaps.Properties;
using Jalterex.Mapping.Shapes;
using Xilium.CefGlue;
using Polygon = Jalterex.Mapping.Shapes.Polygon;
using Rectangle = Jalterex.Mapping.Shapes.Rectangle;

namespace Jalterex.Mapping.GoogleMaps
{
    public class ChromeMapControl : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ChromeMapControl));
        private const string ImagesSubDir = "images";
        private const CompatibleSymbolFormat PreferedSymbolFormat = CompatibleSymbolFormat.Png;
        /// <summary>
        /// Relative url to custom icons. Format is "http://host/base/{0}", where {0}
        /// is filepathname.
        /// </summary>
        /// <remarks>
        /// CustomIconFormat = {0}
        /// </remarks>
        private readonly string _customIconsUrl;
        private readonly bool _useCustomIcon;
        private readonly JsonValue _loadMapArgs;
        private IGpsLocation _defaultLocation;
        private int _defaultZoomLevel;
        /// <summary>
        /// Occurs when a pushpin popup shows its balloon.
        /// </summary>
        public event EventHandler<PopupBalloonShownEventArgs> PopupBalloonShown;
        /// <summary>
        /// Gets or sets a value indicating whether show pushpin details popup window after add new pushpin.
        /// </summary>
        public bool ShowInfoForAllStops { get; set; }
        private bool _showTrafficLayer;
        private readonly IconProvider _iconProvider;
        private readonly List<IGpsLocation> _roadGeofencePolygon = new List<IGpsLocation>();
        private readonly List<IGpsLocation> _geofencePolygon = new List<IGpsLocation>();
        /// <summary>
        /// Occurs when Map context menu item is clicked.
        /// </summary>
        public event EventHandler<MapContextMenuItemClickEventArgs> MapContextMenuItemClick;
        /// <summary>
        /// Fires when user selects zone type and zone is fully defined by clicking map.
        /// </summary>
        public event EventHandler<GeoFenceZoneSelectedEventArgs> GeofencingZoneSelected;
        /// <summary>
        /// Fires when a circle zone is created by direct input on the map page.
        /// </summary>
        public event EventHandler<GeoFenceZoneDirectCreateEventArgs> GeofencingZoneDirectCreate;

        /// <summary>
        /// Occurs when address is added on map by double click on map.
        /// </summary>
        public event EventHandler<LocationEventArgs> AddressAddedOnMap;
        /// <summary>
        /// Occurs when saving my place.
        /// </summary>
        public event EventHandler<LocationEventArgs> SavingMyPlace;
        /// <summary>
        /// Occurs when appending to my route.
        /// </summary>
        public event EventHandler<LocationEventArgs> AppendingToRoute;
        /// <summary>
        /// Occurs when map is clicked.
        /// </summary>
        public event MapClickEventHandler MapClick;
        /// <summary>
        /// Occurs when map is double clicked.
        /// </summary>
        public event MapClickEventHandler MapDoubleClick;
        /// <summary>
        /// Occurs when some operation progress is changed.
        /// </summary>
        public event OperationProgressHandler OperationProgressEvent;
        /// <summary>
        /// Occurs when mouse button is pressed on the "add to my location" pushpin.
        /// </summary>
        public event EventHandler<AddPushpinToMyLocationEventArgs> AddToMyLocationPushPinMouseDown;

        public WebControl WebControl;
        private IContainer components;
        public ChromeMapControl(string googleMapsPageUrl, string customIconsUrl, bool useCustomIcon, JsonValue loadMapArgs)
        {
            InitializeComponent();

            // Only the page's own host and the map service hosts are added to the browser's host
            // whitelist.
            var baseUri = new Uri(googleMapsPageUrl);
            var domain = baseUri.Host;
            WebControl.Client.HostsWhiteList.Add(domain);
            WebControl.Client.HostsWhiteList.Add("gstatic.com");
            WebControl.Client.HostsWhiteList.Add("googleapis.com");
            WebControl.Client.HostsWhiteList.Add("maps.google.com");
            WebControl.Client.HostsWhiteList.Add("googleusercontent.com");

            _loadMapArgs = loadMapArgs;
            _customIconsUrl = customIconsUrl;
            _useCustomIcon = useCustomIcon;

            var googleMapsDirectory = googleMapsPageUrl.Substring(0, googleMapsPageUrl.LastIndexOf('/') + 1);

            var imagesDirectory = googleMapsDirectory + ImagesSubDir + '/';
            var activeImagesDirectory = imagesDirectory + "Active" + '/';
            var pasiveImagesDirectory = imagesDirectory + "Pasive" + '/';
            var modernImagesDirectory = imagesDirectory + "Modern" + '/';
            var modernActiveImgDir = imagesDirectory + "Modern/ModernActive" + '/';
            var modernPasiveImgDir = imagesDirectory + "Modern/ModernPasive" + '/';
            WebControl.StartUrl = googleMapsPageUrl;

            _iconProvider = new IconProvider(_customIconsUrl, PreferedSymbolFormat, imagesDirectory,
                                             activeImagesDirectory, pasiveImagesDirectory,
                                             modernImagesDirectory, modernActiveImgDir, modernPasiveImgDir);

            // The script object is set as soon as the browser is created, so page calls can reach
            // this control.
            WebControl.Client.LifeSpanHandler.AfterCreated += OnAfterCreated;
            WebControl.Client.LoadHandler.Loaded += OnPageLoaded;
        }

        void OnAfterCreated(object sender, AfterCreatedEventArgs e)
        {
            WebControl.Client.Processor.ScriptObject = this;
        }

        private void OnPageLoaded(object sender, EventArgs e)
        {
            // Once the map is loaded, later page loads are ignored until Reload clears MapEnabled.
            if (MapEnabled) return;

            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("Initializing Google Maps map control. Google Maps page version: {0}",
                                GoogleMapsPageVersion);
            }

            // The page calls back into this object, so the script object is set again before any
            // setup script runs. The order matters: load args must be set before LoadMap, and
            // centering must come after LoadMap.
            WebControl.Client.Processor.ScriptObject = this;
            SetDebug();
            SetMapLoadArgs();
            LoadMap();
            // This replays the last location and zoom, saved by CenterAt or Reload. If no location
            // was ever stored it is null and CenterAt returns without effect.
            CenterAt(_defaultLocation, _defaultZoomLevel);
        }

        protected virtual void OnGeofencingZoneSelected(GeoFenceZoneSelectedEventArgs args)
        {
            if (GeofencingZoneSelected != null)
                GeofencingZoneSelected(this, args);
        }

        protected virtual void OnGeofencingZoneDirectCreate(GeoFenceZoneDirectCreateEventArgs args)
        {
            if (GeofencingZoneDirectCreate != null)
                GeofencingZoneDirectCreate(this, args);
        }

        protected virtual void OnAddressAddedToMap(LocationEventArgs args)
        {
            if (AddressAddedOnMap != null)
            {
                AddressAddedOnMap(this, args);
            }
        }

        protected virtual void OnMapClick(MapClickEventArgs args)
        {
            if (MapClick != null)
            {
                MapClick(this, args);
            }
        }

        protected virtual void OnMapDoubleClick(MapClickEventArgs args)
        {
            if (MapDoubleClick != null)
            {
                MapDoubleClick(this, args);
            }
        }

        protected virtual void OnOperationProgressEvent(OperationProgressEventArgs args)
        {
            if (OperationProgressEvent != null)
            {
                OperationProgressEvent(this, args);
            }
        }

        /// <summary>
        /// Gets the google maps page version.
        /// </summary>
        public string GoogleMapsPageVersion
        {
            get
            {
                var result = "";

                var version = GetMapPageVersion();
                if (version != null)
                {
                    result = version.ToString();
                }

                return result;
            }
        }
        /// <summary>
        /// Checks if map is enabled.
        /// </summary>
        /// <value><c>true</c> if map enabled; otherwise, <c>false</c>.</value>
        public bool MapEnabled { get; private set; }
        /// <summary>
        /// Gets or sets a value indicating whether to show traffic layer.
        /// </summary>
        /// <value>
        /// <c>true</c> if show traffic layer; otherwise, <c>false</c>.
        /// </value>
        public bool ShowTrafficLayer
        {
            get
            {
                return _showTrafficLayer;
            }

            set
            {
                _showTrafficLayer = value;
                WebControl.Execute("EnableTrafficLayer", value);
            }
        }

        /// <summary>
        /// Called when [map load completed].
        /// </summary>
        public void OnMapLoadCompleted()
        {
            MapEnabled = true;
            // The localized strings are written straight into the JavaScript string literals. A
            // quote or newline in a resource would break the script.
            string script = string.Format("AddressString = \"{0}\";\nLoadingString = \"{1}\";", LoadAddressString(), LoadLoadingString());
            WebControl.Browser.GetMainFrame().ExecuteJavaScript(script, "Load Address String", 0);
            // This reapplies the stored traffic setting now that the map exists. The setter always
            // sends EnableTrafficLayer to the page.
            ShowTrafficLayer = _showTrafficLayer;
        }
       
        /// <summary>
        /// Called by google maps page on rectangle creating.
        /// </summary>
        public void SetRectangle(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            var args = new GeoFenceZoneSelectedEventArgs(new GpsLocation(latitude1, longitude1), new GpsLocation(latitude2, longitude2));
            OnGeofencingZoneSelected(args);
        }

        /// <summary>
        /// Called by google maps page on circle createing.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="radius">The radius.</param>
        public void SetCircle(double latitude, double longitude, double radius)
        {
            var args = new GeoFenceZoneSelectedEventArgs(new GpsLocation(latitude, longitude), radius);
            OnGeofencingZoneSelected(args);
        }

        /// <summary>
        /// Called by google maps page beginning of polygon adding events.
        /// </summary>
        public void BeginAddPolygonLocations()
        {
            _geofencePolygon.Clear();
        }

        /// <summary>
        /// Called by google maps page for every location added to polygon.
        /// </summary>
        /// <param name="latitude">he latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public void AddPolygonLocation(double latitude, double longitude)
        {
            _geofencePolygon.Add(new GpsLocation(latitude, longitude));
        }

        /// <summary>
        /// Called by google maps page at the end of polygon adding events.
        /// </summary>
        public void EndAddPolygonLocations()
        {

            // The args receive the same list instance that BeginAddPolygonLocations later clears.
            // The page must send Begin, Add and End in that order.
            var args = new GeoFenceZoneSelectedEventArgs(_geofencePolygon, GeoFenceZoneType.Polygon);
            OnGeofencingZoneSelected(args);

        }

        /// <summary>
        /// Called by google maps page beginning of road adding events.
        /// </summary>
        public void BeginAddRoadPolygonLocations()
        {
            _roadGeofencePolygon.Clear();
        }

        /// <summary>
        /// Called by google maps page for every location added to polygon.
        /// </summary>
        /// <param name="latitude">he latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public void AddRoadPolygonLocation(double latitude, double longitude)
        {
            _roadGeofencePolygon.Add(new GpsLocation(latitude, longitude));
        }

        /// <summary>
        /// Called by google maps page at the end of polygon adding events.
        /// </summary>
        public void EndAddRoadPolygonLocations()
        {
            // The list is shared the same way. A handler that keeps it sees it cleared at the next
            // Begin call.
            var args = new GeoFenceZoneSelectedEventArgs(_roadGeofencePolygon, GeoFenceZoneType.Road);
            OnGeofencingZoneSelected(args);
        }

        /// <summary>
        /// Called by google maps page on map clicked.
        /// </summary>
        /// <param name="x">x coordinate.</param>
        /// <param name="y">y coordinate.</param>
        /// <param name="longitude">The mouse point longitude.</param>
        /// <param name="latitude">The mouse point latitude.</param>
        /// <param name="mouseButton">The mouse button.</param>
        /// <param name="shiftKey">if set to <c>true</c> Shift was pressed.</param>
        /// <param name="ctrlKey">if set to <c>true</c> Ctrl was pressed.</param>
        public void OnMapClick(int x, int y, double longitude, double latitude, int mouseButton, bool shiftKey, bool ctrlKey)
        {
            // Click count is always 1 and wheel delta is always 0. Only the button and the
            // position come from the page.
            var args = new MapClickEventArgs(longitude, latitude, new MouseEventArgs(ToMouseButtons(mouseButton), 1, x, y, 0), shiftKey, ctrlKey);
            OnMapClick(args);
        }

        /// <summary>
        /// Called by google maps page on map double clicked.
        /// </summary>
        /// <param name="x">x coordinate.</param>
        /// <param name="y">y coordinate.</param>
        /// <param name="longitude">The mouse point longitude.</param>
        /// <param name="latitude">The mouse point latitude.</param>
        /// <param name="mouseButton">The mouse button.</param>
        /// <param name="shiftKey">if set to <c>true</c> Shift was pressed.</param>
        /// <param name="ctrlKey">if set to <c>true</c> Ctrl was pressed.</param>
        public void OnMapDoubleClick(int x, int y, double longitude, double latitude, int mouseButton, bool shiftKey, bool ctrlKey)
        {
            var args = new MapClickEventArgs(longitude, latitude, new MouseEventArgs(ToMouseButtons(mouseButton), 1, x, y, 0), shiftKey, ctrlKey);
            OnMapDoubleClick(args);
        }

        /// <summary>
        /// Called by google maps page when operation progress is changed.
        /// </summary>
        /// <param name="percentDone">The done percentages.</param>
        /// <param name="message">The operation message.</param>
        public void OnOperationProgressEvent(int percentDone, string message)
        {
            var args = new OperationProgressEventArgs(percentDone, message);
            OnOperationProgressEvent(args);
        }

        /// <summary>
        /// Called by google maps page on context menu is opened.
        /// </summary>
        /// <param name="lat">The latitude.</param>
        /// <param name="lon">The longitude.</param>
        /// <param name="x">x coordinate.</param>
        /// <param name="y">y coordinate.</param>
        public void OnContextMenuClick(double lat, double lon, int x, int y)
        {
            var handler = MapContextMenuItemClick;
            if (handler != null)
                handler(this, new MapContextMenuItemClickEventArgs(string.Empty, new GpsLocation(lat, lon), PointToScreen(new Point(x, y))));
        }

        /// <summary>
        /// Called by google maps page on context menu item is clicked.
        /// </summary>
        /// <param name="command">The menu item command.</param>
        /// <param name="lat">The latitude.</param>
        /// <param name="lon">The longitude.</param>
        public void OnContextMenuItemClick(string command, double lat, double lon)
        {
            if (MapContextMenuItemClick == null) return;

            // No position is sent by the page here, so the point is always Point.Empty.
            var args = new MapContextMenuItemClickEventArgs(command, new GpsLocation(lat, lon), new Point());

            MapContextMenuItemClick(this, args);
        }

        /// <summary>
        /// Called by google maps page on "Set Std Place" context menu click.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="address">The address.</param>
        public void SaveMyPlace(double latitude, double longitude, string address)
        {
            if (SavingMyPlace == null) return;

            var args = new LocationEventArgs(latitude, longitude, address);
            SavingMyPlace(this, args);
        }

        /// <summary>
        /// Called by google maps page on "Add To Mylocation" context menu click.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="address">The address.</param>
        public void AppendToRoute(double latitude, double longitude, string address)
        {
            if (AppendingToRoute == null) return;

            var args = new LocationEventArgs(latitude, longitude, address);
            AppendingToRoute(this, args);
        }

        /// <summary>
        /// Called by google maps page on create by direct input inb speed bar.
        /// </summary>
        /// <param name="lat">The lat.</param>
        /// <param name="lng">The LNG.</param>
        /// <param name="r">The radius in meters.</param>
        /// <param name="zoneName">Name of the zone.</param>
        /// <returns></returns>
        public string DirectCreateCircleZone(double lat, double lng, double r, string zoneName)
        {
            var gpsLocation = new GpsLocation(lat, lng);
            // The radius comes from the page in meters and is passed on divided by 1000. Example:
            // r = 2500 gives 2.5, and the name becomes "Zone (&#8960;-2500 m)".
            var args = new GeoFenceZoneDirectCreateEventArgs(gpsLocation, r / 1000, string.Format("{0} (&#8960;-{1} m)", zoneName, r));
            string results;

            // A handler exception is logged and its message returned to the page. "True" is
            // returned when no exception is thrown.
            try
            {
                OnGeofencingZoneDirectCreate(args);
                results = bool.TrueString;
            }
            catch (Exception exc)
            {
                Log.Error("ERROR ON ZONE CREATING\r\n" + exc.TargetSite + "\r\n" + exc.Message + "\r\n" + exc.StackTrace);
                results = exc.Message;
            }
            return results;
        }

        /// <summary>
        /// Called by google maps page on "Double click on map" context menu click.
        /// </summary>
        /// <param name="lat">The lat.</param>
        /// <param name="lng">The LNG.</param>
        /// <param name="address">The address.</param>
        public void AddressAddedToMap(double lat, double lng, string address)
        {
            var args = new LocationEventArgs(lat, lng, address);
            OnAddressAddedToMap(args);
        }
        /// <summary>
        /// Inovkes browser print operation.
        /// </summary>
        /// <param name="title">The title.</param>
        public void Print(string title)
        {
            WebControl.Print();
        }

        /// <summary>
        /// Deletes all maps polylines and pushpins.
        /// </summary>
        public void ClearAll()
        {
            WebControl.Execute("DeleteAll");
        }

        /// <summary>
        /// Adds the pushpin to map.
        /// </summary>
        /// <param name="pushpin">The pushpin.</param>
        /// <param name="center"><b>true</b> to center map view at this 
        /// pushpin; otherwise, <b>false</b> to leave view as is.</param>
        /// <returns>
        /// Pushpin id.
        /// </returns>
        public int AddPushpin(Pushpin pushpin, bool center, bool optimizedMapCentering, int optimizedMapCenteringMargin)
        {
            // A null pushpin returns -1 before any script is run.
            if (pushpin == null)
                return -1;
            // If useCustomIcon is true, pushpin.Symbol = Symbol.CustomSymbol.
            if (_useCustomIcon)
                pushpin.Symbol = Symbol.CustomIcon;
            // A 16x16 size is used when the icon provider gives no size for this pushpin.
            var iconSize = _iconProvider.GetIconSize(pushpin) ?? new Size(16, 16);
            string iconUrl = _iconProvider.GetIconPath(pushpin);
            object val = WebControl.Evaluate(
                "AddPushpinAdvanced",
                pushpin.Location.Lat,
                pushpin.Location.Long,
                iconSize.Width,
                iconSize.Height,
                iconUrl,
                pushpin.Title,
                pushpin.Details.Replace("\n", "<br/>"),
                center,
                pushpin.BalloonState == BalloonState.Expanded,
                pushpin.BalloonState == BalloonState.OpenedSingleTime,
                pushpin.BalloonState == BalloonState.OpenedAlways,
                optimizedMapCentering,
                optimizedMapCenteringMargin,
                Resources.CopyToClipboardLinkName,
                pushpin.Details,
                ShowInfoForAllStops,
                pushpin.ShowAddress);
            // Convert.ToInt32 turns a null result into 0, so pushpinId is 0 before the null check
            // runs. If the fallback AddPushpin call also returns null, 0 is what gets returned.
            int pushpinId = Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
            //Add backward compatability if resources with not the latest version are used
            if (val == null)
            {
                val = WebControl.Evaluate(
                "AddPushpin",
                pushpin.Location.Lat,
                pushpin.Location.Long,
                iconSize.Width,
                iconSize.Height,
                iconUrl,
                pushpin.Title,
                pushpin.Details.Replace("\n", "<br/>"),
                center,
                pushpin.BalloonState == BalloonState.Expanded,
                pushpin.BalloonState == BalloonState.OpenedSingleTime,
                pushpin.BalloonState == BalloonState.OpenedAlways,
                optimizedMapCentering,
                optimizedMapCenteringMargin,
                ShowInfoForAllStops,
                pushpin.ShowAddress);
                pushpinId = Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
            }
            return pushpinId;
        }

        public Dictionary<Pushpin, int> AddPushpins(IList<Pushpin> pushpins, bool optimizedMapCentering, int optimizedMapCenteringMargin)
        {
            var result = new Dictionary<Pushpin, int>();

            // A null or empty list returns an empty dictionary and nothing is sent to the page.
            if (pushpins == null || !pushpins.Any())
                return result;

            var dictionary = new Dictionary<int, Pushpin>();
            var b = new BulkEvaluate(WebControl);

            //add pushpins to the map
            foreach (var pushpin in pushpins.Where(x => x != null))
            {
                // If useCustomIcon is true, pushpin.Symbol = Symbol.CustomSymbol.
                if (_useCustomIcon)
                    pushpin.Symbol = Symbol.CustomIcon;
                var iconSize = _iconProvider.GetIconSize(pushpin) ?? new Size(16, 16);
                string iconUrl = _iconProvider.GetIconPath(pushpin);
                var pushpinId = b.Evaluate(
                    "AddPushpinAdvanced",
                    pushpin.Location.Lat,
                    pushpin.Location.Long,
                    iconSize.Width,
                    iconSize.Height,
                    iconUrl,
                    pushpin.Title,
                    pushpin.Details.Replace("\n", "<br/>"),
                    false,
                    pushpin.BalloonState == BalloonState.Expanded,
                    pushpin.BalloonState == BalloonState.OpenedSingleTime,
                    pushpin.BalloonState == BalloonState.OpenedAlways,
                    optimizedMapCentering, optimizedMapCenteringMargin,
                    Resources.CopyToClipboardLinkName,
                    pushpin.Details,
                    ShowInfoForAllStops,
                    pushpin.ShowAddress);

                // The key is the id BulkEvaluate hands out for the queued call, not the map's
                // pushpin id. The map id comes back later in Results under this same key. Add
                // throws if a key repeats.
                dictionary.Add(Convert.ToInt32(pushpinId, NumberFormatInfo.InvariantInfo), pushpin);
            }

            // process js commands and wait for them to complete
            b.Wait(-1);

            // process result
            var results = b.Results;
            foreach (var pid in results)
            {
                var pushpinId = pid.Key;
                // Every Results key must have been queued in the loop above. An unknown key throws
                // KeyNotFoundException here, unlike DrawShapes, which uses TryGetValue.
                var pushpin = dictionary[pushpinId];
                var returnValue = pid.Value;
                // A null page result maps to -1. Callers see that pushpin as not added.
                var returnedPushpinId = returnValue == null ? -1 : Convert.ToInt32(returnValue);

                result.Add(pushpin, returnedPushpinId);
            }

            return result;
        }

        public async Task<Dictionary<Pushpin, int>> AddPushpinsAsync(List<Pushpin> pushpins, bool optimizedMapCentering, int optimizedMapCenteringMargin, CancellationToken cancellationToken)
        {
            var result = new Dictionary<Pushpin, int>();

            // A null or empty list returns an empty dictionary without creating a BulkEvaluate.
            // Null items are skipped by the loop below and so are absent from the result.
            if (pushpins == null || !pushpins.Any())
                return result;

            var dictionary = new Dictionary<int, Pushpin>();
            var b = new BulkEvaluate(WebControl);

            //add pushpins to the map
            foreach (var pushpin in pushpins.Where(x => x != null))
            {
                // If useCustomIcon is true, pushpin.Symbol = Symbol.CustomSymbol.
                if (_useCustomIcon)
                    pushpin.Symbol = Symbol.CustomIcon;
                var iconSize = _iconProvider.GetIconSize(pushpin) ?? new Size(16, 16);
                string iconUrl = _iconProvider.GetIconPath(pushpin);
                var pushpinId = b.Evaluate(
                    "AddPushpinAdvanced",
                    pushpin.Location.Lat,
                    pushpin.Location.Long,
                    iconSize.Width,
                    iconSize.Height,
                    iconUrl,
                    pushpin.Title,
                    pushpin.Details.Replace("\n", "<br/>"),
                    false,
                    pushpin.BalloonState == BalloonState.Expanded,
                    pushpin.BalloonState == BalloonState.OpenedSingleTime,
                    pushpin.BalloonState == BalloonState.OpenedAlways,
                    optimizedMapCentering, optimizedMapCenteringMargin,
                    Resources.CopyToClipboardLinkName,
                    pushpin.Details,
                    ShowInfoForAllStops,
                    pushpin.ShowAddress);

                dictionary.Add(Convert.ToInt32(pushpinId, NumberFormatInfo.InvariantInfo), pushpin);
            }

            // process js commands and wait for them to complete
            await b.WaitAsync(cancellationToken);

            // process result
            var results = b.Results;
            foreach (var pid in results)
            {
                var pushpinId = pid.Key;
                var pushpin = dictionary[pushpinId];
                var returnValue = pid.Value;
                // A null page result maps to -1, the same as in AddPushpins.
                var returnedPushpinId = returnValue == null ? -1 : Convert.ToInt32(returnValue);

                result.Add(pushpin, returnedPushpinId);
            }

            return result;
        }

        /// <summary>
        /// Clears the pushpin from the map.
        /// </summary>
        /// <param name="pushpinId">The pushpin to be deleted id.</param>
        /// <returns>
        /// Returns true if pushpin is deleted; otherwise false, meaning the pushpin could
        /// not be deleted because it was not added yet.
        /// </returns>
        public bool ClearPushpin(int pushpinId)
        {
            WebControl.Evaluate("DeletePushpin", pushpinId);
            return true;
        }

        /// <summary>
        /// Deletes all pushpis.
        /// </summary>
        public void ClearAllPushpins()
        {
            WebControl.Execute("DeleteAllPushpins");
        }

        public void ShowAllPushpins()
        {
            WebControl.Execute("ShowAllPushpins");
        }
        /// <summary>
        /// Adds the rectangle.
        /// </summary>
        /// <param name="ltX">The leftop corner X coordinate.</param>
        /// <param name="ltY">The leftop corner Y coordinate.</param>
        /// <param name="rbX">The rightbottom corner X coordinate.</param>
        /// <param name="rbY">The rightbottom corner Y coordinate.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// rectangle; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The rectangle border color.</param>
        /// <returns>Added rectangle id.</returns>
        public int AddRectangle(
            double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth)
        {
            var ret = WebControl.Evaluate(
                "AddRectangle", ltX, ltY, rbX, rbY, zoom, color, fillColor, null, lineWidth);
            return Convert.ToInt32(ret, NumberFormatInfo.InvariantInfo);
        }

        public int AddRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor,
            int lineWidth, string rectangleName)
        {
            var ret = WebControl.Evaluate(
                "AddRectangle", ltX, ltY, rbX, rbY, zoom, color, fillColor,
                fillColor.GetOpacityAsString(0.5f), lineWidth, rectangleName, (ltY + rbY)/2, (ltX + rbX)/2);
            return Convert.ToInt32(ret, NumberFormatInfo.InvariantInfo);
        }

        public Task<int> AddRectangleAsync(double ltX, double ltY, double rbX, double rbY, bool zoom, Color strokeColor,
            Color fillColor, int strokeWidth, string name, CancellationToken cancellationToken)
        {
            return WebControl.EvaluateAsync<int>("AddRectangle", cancellationToken, ltX, ltY, rbX, rbY, zoom, strokeColor,
                fillColor, fillColor.GetOpacityAsString(0.5f), strokeWidth, name, (ltY + rbY)/2, (ltX + rbX)/2);
        }

        /// <summary>
        /// Clears the rectangle.
        /// </summary>
        /// <param name="rectangleId">The rectangle id.</param>
        /// <returns>
        /// Returns true if rectangle is deleted; otherwise false, meaning
        /// the rectangle could not be deleted because it was not added yet.
        /// </returns>
        public bool ClearRectangle(int rectangleId)
        {
            WebControl.Evaluate("DeleteRectangle", rectangleId);
            return true;
        }

        /// <summary>
        /// Clears all rectangles.
        /// </summary>
        public void ClearAllRectangles()
        {
            WebControl.Execute("DeleteAllRectangles");
        }

        /// <summary>
        /// Adds the circle.
        /// </summary>
        /// <param name="latitude">The circle center latitude.</param>
        /// <param name="longitude">The circle center longitude.</param>
        /// <param name="radius">The radius in meters.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// circle; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The circle border color.</param>
        /// <returns>Added circle id.</returns>
        public int AddCircle(
            double latitude, double longitude, double radius, bool zoom, Color color, int lineWidth)
        {
            var val = WebControl.Evaluate(
                "AddCircle", latitude, longitude, radius, zoom, color, null, null, lineWidth);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Added circle id.
        /// </summary>
        /// <param name="latitude">The circle center latitude.</param>
        /// <param name="longitude">The circle center longitude.</param>
        /// <param name="radius">The radius in meters.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// circle; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The circle border color.</param>
        /// <param name="fillColor">Color of the fill.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <returns>Added circle id.</returns>
        public int AddCircle(
            double latitude, double longitude, double radius, bool zoom, Color color, Color fillColor,
            int lineWidth)
        {
            var val = WebControl.Evaluate(
                "AddCircle", latitude, longitude, radius, zoom, color, fillColor, null,
                lineWidth);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        public int AddCircle(
            double latitude, double longitude, double radius, bool zoom, Color color, Color fillColor,
            int lineWidth, string circleName)
        {
            var val = WebControl.Evaluate(
                "AddCircle", latitude, longitude, radius, zoom, color, fillColor,
                fillColor.GetOpacityAsString(0.5f), lineWidth, circleName);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Clears the circle.
        /// </summary>
        /// <param name="circleId">The circle id.</param>
        /// <returns>
        /// Returns true if circle is deleted; otherwise false, meaning
        /// the circle could not be deleted because it was not added yet.
        /// </returns>
        public bool ClearCircle(int circleId)
        {
            WebControl.Execute("DeleteCircle", circleId);
            return true;
        }

        /// <summary>
        /// Clears all circles.
        /// </summary>
        public void ClearAllCircles()
        {
            WebControl.Execute("DeleteAllCircles");
        }

        /// <summary>
        /// Adds the polygon.
        /// </summary>
        /// <param name="polygon">The polygon.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// polygon; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The polygon border color.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <returns>Added polygon id.</returns>
        public int AddPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color color, int lineWidth)
        {
            // The points are staged on the page one call at a time. They must all be sent before
            // AddPolygon, which builds the polygon from the staged points.
            foreach (var loc in polygon)
            {
                WebControl.Execute("AddPolygonPoint", loc.Lat, loc.Long);
            }

            var val = WebControl.Evaluate(
                "AddPolygon", zoom, color, null, null, lineWidth);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Adds the polygon.
        /// </summary>
        /// <param name="polygon">The polygon.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// polygon; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The polygon border color.</param>
        /// <param name="fillColor">Color of the fill.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <returns>Added polygon id.</returns>
        public int AddPolygon(
            ICollection<IGpsLocation> polygon, bool zoom, Color color, Color fillColor,
            int lineWidth)
        {
            foreach (var loc in polygon)
            {
                WebControl.Execute("AddPolygonPoint", loc.Lat, loc.Long);
            }

            var val = WebControl.Evaluate(
                "AddPolygon", zoom, color, fillColor, null,
                lineWidth);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        public int AddPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color color, Color fillColor,
            int lineWidth, string polygonName, double[] center)
        {
            foreach (var loc in polygon)
            {
                WebControl.Execute("AddPolygonPoint", loc.Lat, loc.Long);
            }

            var val = WebControl.Evaluate(
                "AddPolygon", zoom, color, fillColor, fillColor.GetOpacityAsString(0.5f),
                lineWidth, polygonName, center[0], center[1]);
            return Convert.ToInt32(val, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Clears the polygon.
        /// </summary>
        /// <param name="polygonId">The polygon id.</param>
        /// <returns>
        /// Returns true if polygon is deleted; otherwise false, meaning
        /// the polygon could not be deleted because it was not added yet.
        /// </returns>
        public bool ClearPolygon(int polygonId)
        {
            WebControl.Execute("DeletePolygon", polygonId);
            return true;
        }

        /// <summary>
        /// Clears all polygons.
        /// </summary>
        public void ClearAllPolygons()
        {
            WebControl.Execute("DeleteAllPolygons");
        }

        /// <summary>
        /// Adds the road polygon.
        /// </summary>
        /// <param name="roadCoords">The road coordinates.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// road; otherwise, <b>false</b> to leave as is.</param>
        /// <param name="color">The road border color.</param>
        /// <param name="fillColor">Color of the road polygon fill area.</param>
        /// <param name="lineWidth">Width of the line.</param>
        /// <param name="diameter">The diameter.</param>
        /// <returns>
        /// Added road id.
        /// </returns>
        public int AddRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color color,
                                  Color fillColor, int lineWidth, float diameter, string zoneName)
        {
            // The road centre line is widened by diameter into one or more polygons. Each polygon
            // is sent as its own encoded polyline before AddRoadPolygon joins them.
            var calcCoords = NetTopologySuiteHelper.CreatePolygon(roadCoords, diameter);
            var enumerator = calcCoords.GetEnumerator();
            // The label is placed at the centre of the first polygon only. If CreatePolygon
            // returns an empty sequence, Current is undefined here.
            enumerator.MoveNext();
            var firstPolygon = InterMapBase.GetPolygonCenter(enumerator.Current);
            foreach (var calcCoord in calcCoords)
            {
                var roadPolygonEncodedCoord = EncodeCoordinates(calcCoord);
                // The levels string has one 'P' per vertex, so its length matches the point count
                // encoded in the polyline.
                var levels = new string('P', calcCoord.Count);

                WebControl.Execute("AddRoadPolygonPolyline", roadPolygonEncodedCoord, levels);
            }

            var val = WebControl.Evaluate(
                "AddRoadPolygon", zoom, color, fillColor, fillColor.GetOpacityAsString(0.5f),
                lineWidth, zoneName, firstPolygon[0], firstPolygon[1]);
            // The result is converted with ToInt16, so an id above 32767 throws OverflowException
            // even though the method returns int.
            return Convert.ToInt16(val, NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// Clears the road polygon.
        /// </summary>
        /// <param name="polygonId">The road polygon id.</param>
        /// <returns>
        /// Returns true if road is deleted; otherwise false, meaning
        /// the road could not be deleted because it was not added yet.
        /// </returns>
        public bool ClearRoadPolygon(int polygonId)
        {
            WebControl.Execute("DeleteRoadPolygon", polygonId);
            return true;
        }

        /// <summary>
        /// Clears all road polygons.
        /// </summary>
        public void ClearAllRoadPolygons()
        {
            WebControl.Execute("DeleteAllRoadPolygons");
        }

        /// <summary>
        /// Adds the polyline.
        /// </summary>
        /// <param name="polyline">The polyline.</param>
        /// <param name="zoom"> set to <b>true</b> zoom view to this
        /// polyline; otherwise, <b>false</b> to leave as is.</param>
        /// <returns>Polyline id</returns>
        public int AddPolyline(Polyline polyline, bool zoom)
        {
            var val = WebControl.Evaluate(
                "AddPolylineWithSegments", PolylineUtilities.ConvertToString(polyline), zoom);
            if (val == null) return -1;

            return Convert.ToInt32(val);
        }

        /// <summary>
        /// Deletes the polyline.
        /// </summary>
        /// <param name="polylineId">The polyline id.</param>
        /// <returns>
        /// Returns true if polyline is deleted; otherwise false, meaning
        /// the polyline could not be deleted because it was not added yet.
        /// </returns>
        public bool ClearPolyline(int polylineId)
        {
            WebControl.Execute("DeletePolyline", polylineId);
            return true;
        }

        public void ClearPolylines()
        {
            WebControl.Execute("DeleteAllPolylines");
        }


        /// <summary>
        /// Enters the geofence capture mode. In this mode js events accounts GeoFenceZoneSelected
        /// event instead of the default MapClick and MapDoubleClick for the time until some zone
        /// is selected by user
        /// </summary>
        /// <param name="geofenceZoneType">Type of the geofence zone.</param>
        /// <param name="geofenceLineColor">Color of the geofence line.</param>
        /// <param name="geofenceLineWidth">Width of the geofence line.</param>
        public void EnterGeofenceCaptureMode(GeoFenceZoneType geofenceZoneType, Color geofenceLineColor,
                                             int geofenceLineWidth)
        {
            WebControl.Execute(
                "EnterGeofenceCaptureMode", geofenceZoneType, geofenceLineColor, geofenceLineColor.A/255f,
                geofenceLineWidth);
        }

        /// <summary>
        /// Exits the geofence capture mode. In this mode default event handlers are involved.
        /// </summary>
        public void ExitGeofenceCaptureMode()
        {
            WebControl.Execute("ExitGeofenceCaptureMode");
        }

      

        /// <summary>
        /// Closes the current window.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Zooms the map view to all drawn geofences occupying,
        /// so all zones are in view then.
        /// </summary>
        public void ZoomToAllZones()
        {
            WebControl.Execute("ZoomToAllZones");
        }

        public int DrawEncodedPolyline(string polylinecode, Color color, int width, bool zoom)
        {
            // The colour is sent as an HTML colour string, unlike the other drawing methods, which
            // pass Color directly.
            string htmlColorCode = ColorTranslator.ToHtml(color);

            return Convert.ToInt32(WebControl.Evaluate("AddEncodedPolyline", polylinecode, htmlColorCode, width, null, zoom));
        }

        public void ClearEncodedPolyline(int destinationRouteId)
        {
            WebControl.Execute("ClearEncodedPolyline", destinationRouteId);
        }

        internal void ClearAllEncodedPolylines()
        {
            WebControl.Execute("ClearAllEncodedPolylines");
        }

        /// <summary>
        /// Gets the google maps page version.
        /// </summary>
        /// <returns></returns>
        private object GetMapPageVersion()
        {
            // This always reports version 3.
            return 3;
        }

        /// <summary>
        /// Zooms the map view to show specified rectangle area.
        /// </summary>
        /// <param name="topLeft">The top left point of bounding rectangle.</param>
        /// <param name="bottomRight">The bottom right point of bounding rectangle.</param>
        public void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            WebControl.Execute("ZoomToRectangle", topLeft.Lat, topLeft.Long, bottomRight.Lat, bottomRight.Long);
        }

        /// <summary>
        /// Sets the map view at specified location using current zoom level.
        /// </summary>
        /// <param name="location">The location to center map at.</param>
        public void CenterAt(IGpsLocation location)
        {
            WebControl.Execute("CenterAt", location.Lat, location.Long);
        }

        /// <summary>
        /// Centers the at.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="zoomLevel">if set to <c>-1</c> uses the current zoom level.</param>
        public void CenterAt(IGpsLocation location, int zoomLevel)
        {
            if (location == null) return;

            // These are remembered so OnPageLoaded can restore the view after a reload.
            _defaultLocation = location;
            _defaultZoomLevel = zoomLevel;

            // A negative zoom means the current zoom level is kept.
            if (zoomLevel < 0)
            {
                WebControl.Execute("CenterAt", location.Lat, location.Long);
            }
            else
            {
                WebControl.Execute("CenterAt", location.Lat, location.Long, zoomLevel);
            }
        }

        /// <summary>
        /// Shows address for specified location in a popup window.
        /// </summary>
        /// <param name="latitude">Location point latitude.</param>
        /// <param name="longitude">Location point longitude.</param>
        public void ShowAddress(double latitude, double longitude, string details, string title, bool showAddress)
        {
            WebControl.Execute("ShowPlaceBaloon", latitude, longitude, details, title, showAddress);
        }

        private void SetDebug()
        {
            WebControl.Execute("SetDebug", false);
        }

        private void SetMapLoadArgs()
        {
            // Without load args, the page's own defaults are used.
            if (_loadMapArgs == null)
                return;

            StringBuilder sb = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(sb))
            {
                _loadMapArgs.Save(stringWriter);
                WebControl.Execute("SetMapLoadArgs", sb.ToString());
            }
        }

        private void LoadMap()
        {
            WebControl.Execute("LoadMap");
        }


        /// <summary>
        /// Encodes the coordinates to a string used by google maps polyline.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>Encoded string to pass to google maps.</returns>
        public static string EncodeCoordinates(ICollection<IGpsLocation> coordinates)
        {
            int plat = 0, plng = 0;

            StringBuilder polylineCode = new StringBuilder();
            foreach (IGpsLocation loc in coordinates)
            {
                // Each coordinate is scaled by 1e5 and truncated toward zero, so 12.345678 becomes
                // 1234567. Only the difference from the previous point is encoded, which keeps the
                // numbers small. Example: latitudes 38.5 and 40.7 give 3850000 and then a delta of
                // 220000.
                int late6 = (int)(loc.Lat * 1E5);
                int lnge6 = (int)(loc.Long * 1E5);
                polylineCode.Append(EncodeSignedNumber(late6 - plat));
                polylineCode.Append(EncodeSignedNumber(lnge6 - plng));

                // The previous point must be updated after both deltas are appended. The first
                // point is therefore encoded against 0,0, and each later point against the point
                // before it.
                plat = late6; plng = lnge6;
            }

            return polylineCode.ToString();
        }

        /// <summary>
        /// Encodes the signed number as string. Used for polyline encoding.
        /// </summary>
        /// <param name="num">The number.</param>
        /// <returns>Encoded number as string.</returns>
        private static string EncodeSignedNumber(int num)
        {
            // This is a zig-zag sign fold. The value is shifted left and negatives are inverted,
            // so the lowest bit carries the sign. Example: 3 becomes 6 and -3 becomes 5, since
            // ~(-6) = 5. Either result is never negative, so EncodeNumber's loop ends.
            int shiftedNum = num << 1;
            if (num < 0)
            {
                shiftedNum = ~shiftedNum;
            }
            return EncodeNumber(shiftedNum);
        }

        /// <summary>
        /// Encodes the number as string. Used for polyline encoding.
        /// </summary>
        /// <param name="num">The number.</param>
        /// <returns>Encoded number as string.</returns>
        private static string EncodeNumber(int num)
        {
            var encodeString = new StringBuilder();
            // The value is emitted in 5-bit groups, lowest first. Every group except the last gets
            // 0x20 set to mean "more follows", and 63 is added to keep each char printable.
            // Example: 6 encodes as the single char 'E' (6 + 63 = 69).
            while (num >= 0x20)
            {
                encodeString.Append((char)((0x20 | (num & 0x1f)) + 63));
                num >>= 5;
            }
            // The final group is always below 0x20, so its continuation bit stays clear and it
            // ends this number's chars.
            encodeString.Append((char)(num + 63));
            return encodeString.ToString();
        }

        /// <summary>
        /// Converts mouse button int value to System.Windows.Forms.MouseButtons.
        /// </summary>
        /// <param name="input">The mouse button int value.</param>
        /// <returns>Mouse button</returns>
        private static MouseButtons ToMouseButtons(int input)
        {
            // MouseButtons:
            // None = 0,
            // Left = 0x100000,
            // Right = 0x200000,
            // Middle = 0x400000,
            // XButton1 = 0x800000,
            // XButton2 = 0x1000000
            MouseButtons output = MouseButtons.None;

            // Page button codes 0, 1 and 2 map to Left, Right, and Left plus Right. Any other code
            // gives MouseButtons.None.
            switch (input)
            {
                case 0: // Left
                    output = MouseButtons.Left;
                    break;
                case 1: // Right
                    output = MouseButtons.Right;
                    break;
                case 2: // Left and Right
                    output |= MouseButtons.Left | MouseButtons.Right;
                    break;
            }

            return output;
        }

        public void OnBalloonShown(string popupId, string html, double lon, double lat)
        {
            var args = new PopupBalloonShownEventArgs(popupId, lon, lat, html);
            OnBalloonShown(args);
        }

        protected virtual void OnBalloonShown(PopupBalloonShownEventArgs args)
        {
            if (PopupBalloonShown != null)
            {
                PopupBalloonShown(this, args);
            }
        }

        /// <summary>
        /// Appends the balloon text.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="text">The MapPopupForm text.</param>
        public void AppendBalloonText(string id, string text)
        {
            WebControl.Execute("AppendBalloonText", id, text);
        }

        /// <summary>
        /// Loads localized view/loading.htm text
        /// </summary>
        /// <returns>View/loading.htm localized text</returns>
        public string LoadLoadingString()
        {
            return Jalterex.Mapping.Properties.Resources.Loading;
        }

        /// <summary>
        /// Loads localized address string
        /// </summary>
        /// <returns>localized address string</returns>
        public string LoadAddressString()
        {
            return Jalterex.Mapping.Properties.Resources.Address;
        }

        /// <summary>
        /// Loads localized not found description.
        /// </summary>
        /// <returns></returns>
        public string LoadNotFoundString()
        {
            return Jalterex.Mapping.Properties.Resources.NotFound;
        }

        /// <summary>
        /// Called from C# client when reverse geocode source has been changed to check if city details
        /// needs to be updated on the page.
        /// </summary>
        public void OnRevGeoSourceChanged()
        {
            WebControl.Execute("OnRevGeoSourceChanged");
        }

        public IGpsLocation GetCenter()
        {
            // The page returns "lat;lng". null is returned unless there are exactly two
            // invariant-culture numbers.
            var centerCoords = (WebControl.Evaluate("GetCenterSemicolonSeparatedCoords") ?? "").ToString();
            if (string.IsNullOrEmpty(centerCoords)) return null;

            var coordStings = centerCoords.Split(';');
            if (coordStings.Length != 2) return null;

            double lat;
            if (!double.TryParse(coordStings[0], NumberStyles.Float, CultureInfo.InvariantCulture, out lat)) return null;

            double lng;
            if (!double.TryParse(coordStings[1], NumberStyles.Float, CultureInfo.InvariantCulture, out lng)) return null;

            return new GpsLocation(lat, lng);
        }

        public int GetZoomLevel()
        {
            return Convert.ToInt32(WebControl.Evaluate("GetZoomLevel"));
        }

        public void Reload()
        {
            // MapEnabled is cleared so that OnPageLoaded runs the full setup again after the
            // reload.
            MapEnabled = false;

            // The centre and zoom are read before the reload so the new page opens on the same
            // view. If the centre cannot be read, the earlier defaults are kept.
            var center = GetCenter();
            var zoomLevel = GetZoomLevel();
            if (center != null)
            {
                _defaultLocation = center;
                _defaultZoomLevel = zoomLevel;
            }

            WebControl.Browser.Reload();
        }

        public void OnAddToMyLocationPushPinMouseDown(string popupId, string html, double lon, double lat, int x, int y)
        {
            var args = new AddPushpinToMyLocationEventArgs(html, new GpsLocation(lat, lon), this.PointToScreen(new Point(x, y)));
            OnAddToMyLocationPushPinMouseDown(args);
        }

        protected virtual void OnAddToMyLocationPushPinMouseDown(AddPushpinToMyLocationEventArgs args)
        {
            if (AddToMyLocationPushPinMouseDown != null)
            {
                AddToMyLocationPushPinMouseDown(this, args);
            }
        }

        public IDictionary<Jalterex.Mapping.Shapes.Shape, int> DrawShapes(IEnumerable<Jalterex.Mapping.Shapes.Shape> shapes, bool showZoneNames)
        {
            var result = new Dictionary<Shape, int>();
            var dictionary = new Dictionary<int, Shape>();
            var b = new BulkEvaluate(WebControl);

            foreach (var shape in shapes)
            {
                var evaluateId = QueueShape(b, shape, showZoneNames);

                dictionary.Add(evaluateId, shape);
            }

            // process js commands and wait for them to complete
            b.Wait(-1);

            // process result
            foreach (var pid in b.Results)
            {
                Shape shape;
                // Results keys with no queued shape are skipped. A shape for which QueueShape
                // returned -1 is recorded under key -1, so a second unsupported shape makes Add
                // throw.
                if (dictionary.TryGetValue(pid.Key, out shape))
                {
                    var shapeId = pid.Value == null ? -1 : Convert.ToInt32(pid.Value);
                    result.Add(shape, shapeId);
                }
            }

            return result;
        }

        public int QueueShape(BulkEvaluate bulk, Shape shape, bool showZoneNames)
        {
            var circle = shape as Circle;
            if (circle != null)
                return QueueCircle(bulk, circle, showZoneNames);

            var rectangle = shape as Rectangle;
            if (rectangle != null)
                return QueueRectangle(bulk, rectangle, showZoneNames);

            var polygon = shape as Polygon;
            if (polygon != null)
                return QueuePolygon(bulk, polygon, showZoneNames);

            var road = shape as Road;
            if (road != null)
                return QueueRoad(bulk, road, showZoneNames);

            // -1 is returned for a shape type with no handler, and nothing is queued for it.
            return -1;
        }

        public int QueueCircle(BulkEvaluate bulk, Circle circle, bool showZoneName)
        {
            string circleName = showZoneName ? circle.Name : null;
            var idObj = bulk.Evaluate(
                "AddCircle",
                circle.Latitude,
                circle.Longitude,
                circle.Radius,
                false,
                circle.BorderColor,
                circle.FillColor.IsEmpty ? (object)null : circle.FillColor,
                circle.FillColor.IsEmpty ? (object)null : circle.FillColor.GetOpacityAsString(0.5f),
                circle.BorderWidth,
                circleName);

            return idObj;
        }

        public int QueueRectangle(BulkEvaluate bulk, Rectangle rectangle, bool showZoneName)
        {
            // The rectangle centre is passed as latitude then longitude. Example: North 10, South
            // 0, West 20, East 30 gives x = 5, y = 25.
            double x = (rectangle.North + rectangle.South)/2;
            double y = (rectangle.West + rectangle.East)/2;
            string rectangleName = showZoneName ? rectangle.Name : null;
            return bulk.Evaluate(
                "AddRectangle",
                rectangle.West,
                rectangle.North,
                rectangle.East,
                rectangle.South,
                false,
                rectangle.BorderColor,
                rectangle.FillColor.IsEmpty ? (object)null : rectangle.FillColor,
                rectangle.FillColor.IsEmpty ? (object)null : rectangle.FillColor.GetOpacityAsString(0.5f),
                rectangle.BorderWidth,
                rectangleName,
                x, y);
        }

        public int QueuePolygon(BulkEvaluate bulk, Polygon polygon, bool showZoneName)
        {
            // Add polygon center.
            var polyCenter = InterMapBase.GetPolygonCenter(polygon.Locations);

            var coordinatesString = CoordinatesToJson(polygon.Locations);
            string zoneName = showZoneName ? polygon.Name : null;

            return bulk.Evaluate("AddPolygonWithPoints",
                coordinatesString,
                false,
                polygon.BorderColor,
                polygon.FillColor.IsEmpty ? (object)null : polygon.FillColor,
                polygon.FillColor.IsEmpty ? (object)null : polygon.FillColor.GetOpacityAsString(0.5f),
                polygon.BorderWidth,
                zoneName,
                polyCenter[0], polyCenter[1]);
        }

        public int QueueRoad(BulkEvaluate bulk, Road road, bool showZoneNames)
        {
            // Add road.
            var calcCoords = NetTopologySuiteHelper.CreatePolygon(road.Locations, road.Diameter);
            
            // First() throws InvalidOperationException if the widened road yields no polygon.
            var firstPolygon = InterMapBase.GetPolygonCenter(calcCoords.First());

            var coordinatesString = CoordinatesToJson(calcCoords);

            return bulk.Evaluate("AddRoadPolygonWithPoints",
                coordinatesString,
                false,
                road.BorderColor,
                road.FillColor,
                road.FillColor.GetOpacityAsString(0.5f),
                road.BorderWidth,
                road.Name,
                firstPolygon[0], firstPolygon[1]);
        }

        private string CoordinatesToJson(IEnumerable<ICollection<IGpsLocation>> locations)
        {
            var jsonArray = locations.Select(CoordinatesToJson);
            return "[" + string.Join(", ", jsonArray) + "]";
        }

        private string CoordinatesToJson(IEnumerable<IGpsLocation> locations)
        {
            // Points are written as x = longitude and y = latitude with the invariant culture, so
            // a decimal comma never reaches the script.
            var jsonArray = locations.Select(x => string.Format(CultureInfo.InvariantCulture, "{{ x: {0}, y: {1} }}", x.Long, x.Lat));
            return "[" + string.Join(", ", jsonArray) + "]";
        }

        public Point GetPushpinLocation(int pushpinId)
        {
            string result = (WebControl.Evaluate("GetPushpinLocation", pushpinId) ?? "").ToString();

            // data will be formated like "111;222", representing X and Y as integer pair
            var coords = result.Split(';');
            int x, y;
            if (coords.Length >= 2 && int.TryParse(coords[0], out x) && int.TryParse(coords[1], out y))
            {
                // A point of (0,0), or text that does not parse, gives Point.Empty. Anything else
                // is converted to screen coordinates.
                if (x != 0 || y != 0)
                {
                    return PointToScreen(new Point(x, y));
                }
            }

            return Point.Empty;
        }

        public IList<ImagePreview> AddImages(IEnumerable<ImagePreview> images)
        {
            return new List<ImagePreview>(0);
        }

        public void ClearImages()
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            WebControl = new Jalterex.Chromium.Controls.WebControl();
            SuspendLayout();
            // 
            // WebControl
            // 
            WebControl.Dock = System.Windows.Forms.DockStyle.Fill;
            WebControl.Location = new System.Drawing.Point(0, 0);
            WebControl.Name = "WebControl";
            WebControl.Size = new System.Drawing.Size(559, 463);
            WebControl.TabIndex = 0;
            WebControl.Text = "WebControl";
            // 
            // ChromeMapControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(WebControl);
            Name = "ChromeMapControl";
            Size = new System.Drawing.Size(559, 463);
            ResumeLayout(false);
        }
        #endregion
    }
}
