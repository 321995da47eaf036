using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Jalterex.Gps;
using Jalterex.Json;
using Jalterex.Logging;
using Jalterex.Mapping.GoogleMaps.GoogleMapsWS;
using Jalterex.Mapping.GoogleMaps.Properties;
using Jalterex.Mapping.Shapes;
using Shape = Jalterex.Mapping.Shapes.Shape;

namespace Jalterex.Mapping.GoogleMaps
{
    public sealed class GoogleMap : InterMapBase
    {
        private const string MapId = "GoogleMaps";
        private const string MapName = "Google Maps";
        private const string ServiceVirtualPath = "GoogleMaps/GoogleMaps.asmx";
        private static readonly ILog Log = LogManager.GetLogger(typeof(GoogleMap));

        private bool _enabled;
        private ChromeMapControl _mapControl;
        private JsonObject _loadMapArgs;
        private string _customIconsUrl;
        private bool _useCustomIcon;

        // page url caching
        private string _googleMapsPageUrl;
        private bool _isPageUrlCached;

        // web service settings
        private string _googleMapsWebServiceUrl;
        private string _webServiceGroup;
        private bool _useCustomProxyServer;
        private string _customProxyServerAddress;
        private int _customProxyServerPort;
        private bool _customProxyServerReqAuth;
        private string _customProxyServerUserName;
        private string _customProxyServerPassword;

        /// <summary>
        /// Initializes a new instance of the <see cref="GoogleMap"/> class.
        /// </summary>
        public GoogleMap()
        {
            if (Log.IsInfoEnabled)
                Log.InfoFormat("Assembly FullName: {0}", Assembly.GetExecutingAssembly().FullName);
        }

        /// <summary>
        /// Gets Google Maps id.
        /// </summary>
        public override string ID
        {
            get
            {
                return MapId;
            }
        }

        /// <summary>
        /// Gets Google Maps name.
        /// </summary>
        public override string Name
        {
            get
            {
                return MapName;
            }
        }

        /// <summary>
        /// Gets value indicting whether Google Maps is available.
        /// e.g. If internet is not available Google Maps will be not available.
        /// </summary>
        public override bool Available
        {
            get
            {
                // The page address is fetched at most once per instance, on the first read of
                // Available. The flag is set before the call, so a failed or empty fetch is never
                // retried and Available stays false until a new GoogleMap is made.
                if (string.IsNullOrEmpty(_googleMapsPageUrl) && !_isPageUrlCached)
                {
                    // Setting the flag first also means that if the fetch throws, later reads do
                    // not call the service again.
                    _isPageUrlCached = true;//we should only try once to get page url
                    _googleMapsPageUrl = GetGoogleMapsPageUrl();
                }

                // Available is true only when a non-empty page address was obtained.
                return !string.IsNullOrEmpty(_googleMapsPageUrl);
            }
        }

        /// <summary>
        /// Asks the web service for the map page address, passing this assembly's version and the
        /// configured group. Returns null when the version cannot be read or the service answers
        /// with an empty or blank address. Service errors are not caught here, so they reach the
        /// caller of Available.
        /// </summary>
        private string GetGoogleMapsPageUrl()
        {
            //Creating a web service instance.
            var googleMapsWebService = new GoogleMapsWS.GoogleMaps
            {
                Url = _googleMapsWebServiceUrl,
                //using system proxy.
                Credentials = CredentialCache.DefaultCredentials
            };

            // A custom proxy replaces the system proxy entirely. Its credentials are set only when
            // authentication is flagged, using the user name and password given to Initialize.
            if (_useCustomProxyServer)
            {
                //set custom server
                googleMapsWebService.Proxy =
                    new WebProxy(_customProxyServerAddress, _customProxyServerPort);

                //check if authentication required
                if (_customProxyServerReqAuth)
                {
                    googleMapsWebService.Proxy.Credentials = new NetworkCredential(_customProxyServerUserName,
                                                                                   _customProxyServerPassword);
                }
            }
            else
            {
                //using system default proxy server
                googleMapsWebService.Proxy = WebRequest.DefaultWebProxy;
                // DefaultWebProxy can be null when no system proxy is configured; in that case
                // requests go direct and no proxy credentials are set.
                if (googleMapsWebService.Proxy != null)
                {
                    googleMapsWebService.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
            }

            var regex = new Regex(@"Version\=(?<version>[^,]*)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            
            if (!regex.IsMatch(Assembly.GetExecutingAssembly().FullName)) return null;

            var match = regex.Match(Assembly.GetExecutingAssembly().FullName);
            // The service decides which page address fits this build's version, so the version
            // string must be sent exactly as it appears in the assembly name.
            var googleMapsUrl = googleMapsWebService.GetGoogleMapsUrl(match.Groups["version"].Value, _webServiceGroup);

            if (string.IsNullOrWhiteSpace(googleMapsUrl)) return null;

            //the page url takes the port of the web service url.
            var port = new Uri(_googleMapsWebServiceUrl).Port;

            var uriBuilder = new UriBuilder(googleMapsUrl)
            {
                Port = port
            };

            return uriBuilder.ToString();
        }

        /// <summary>
        /// Gets and sets whether Google Maps is enabled.
        /// </summary>
        public override bool Enabled
        {
            // Reading Enabled goes through MapControl, so it can start the page address fetch and
            // create the control as a side effect.
            get { return _enabled && MapControl != null && ((ChromeMapControl)MapControl).MapEnabled; }
            set
            {
                _enabled = value;
            }
        }

        /// <summary>
        /// Gets whether Google Maps are visible to user right now.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return _mapControl != null && _mapControl.Visible;
            }
        }

        /// <summary>
        /// Gets <see cref="MapControl"/> value of this map implementation.
        /// </summary>
        public override Control MapControl
        {
            get
            {
                //if map control not create and map is available, create map control.
                if (_mapControl == null && Available)
                {
                    //Create map control
                    _mapControl = new ChromeMapControl(_googleMapsPageUrl, _customIconsUrl, _useCustomIcon, _loadMapArgs);

                    // Tags the browser client with the map id "GoogleMaps".
                    _mapControl.WebControl.Client.Id = ID;

                    //sign up for geofencing edit events.
                    _mapControl.GeofencingZoneSelected += mapControl_GeofencingZoneSelected;

                    //forward certain events
                    _mapControl.MapClick += mapControl_MapClick;
                    _mapControl.AddressAddedOnMap += mapControl_AddressAddedOnMap;
                    _mapControl.MapDoubleClick += mapControl_MapDoubleClick;
                    _mapControl.MapContextMenuItemClick += mapControl_MapContextMenuItemClick;
                    _mapControl.OperationProgressEvent += mapControl_OperationProgressEvent;
                    _mapControl.PopupBalloonShown += _mapControl_PopupBalloonShown;
                    // A newly created control starts enabled, whatever Enabled was set to before.
                    _enabled = true;
                    _mapControl.AddToMyLocationPushPinMouseDown += _mapControl_AddToMyLocationPushPinMouseDownEvent;
                    _mapControl.GeofencingZoneDirectCreate += mapControl_GeofencingZoneDirectCreate;
                    _mapControl.SavingMyPlace += _mapControl_SavingMyPlace;
                    _mapControl.AppendingToRoute += _mapControl_AppendingToRoute;
                }

                return _mapControl;
            }
        }

        /// <summary>
        /// Gets Google Maps icon.
        /// </summary>
        public override Icon MapIcon
        {
            get
            {
                return Properties.Resources.Google;
            }
        }

        /// <summary>
        /// Gets and sets value inticating whether map redrawing should be suppressed.
        /// </summary>
        public override bool SuppressMapRedrawing { get; set; }

        /// <summary>
        /// Initializes intermap implementation.
        /// </summary>
        /// <param name="parameter">Map settings.</param>
        public override void Initialize(object parameter)
        {
            base.Initialize(parameter);

            // Settings are read only when the parameter is a Dictionary<string, object>; any other
            // type leaves every setting at its default.
            var parameters = parameter as Dictionary<string, object>;
            if (parameters != null)
            {
                var setup = parameters;

                #region Web service URL setup

                // A null value is treated the same as a missing key for the web service settings.
                if (setup.ContainsKey("WebServiceUrl") && setup["WebServiceUrl"] != null)
                {
                    _googleMapsWebServiceUrl = setup["WebServiceUrl"].ToString();

                    //if url user gives is not ending with ,asmx then we concat Google Maps service path
                    if (!_googleMapsWebServiceUrl.EndsWith(".asmx"))
                    {
                        if (!_googleMapsWebServiceUrl.EndsWith("/"))
                            _googleMapsWebServiceUrl += '/';

                        _googleMapsWebServiceUrl += ServiceVirtualPath;
                    }
                }

                if (setup.ContainsKey("WebServiceGroup") && setup["WebServiceGroup"] != null)
                {
                    _webServiceGroup = setup["WebServiceGroup"].ToString();
                }

                if (setup.ContainsKey("UseCustomProxyServer") && setup["UseCustomProxyServer"] != null)
                {
                    // Unboxing casts: the stored values must be a boxed bool here and a boxed int
                    // for the port below, otherwise an InvalidCastException is thrown.
                    _useCustomProxyServer = (bool)setup["UseCustomProxyServer"];
                }

                if (setup.ContainsKey("CustomProxyServerAddress") && setup["CustomProxyServerAddress"] != null)
                {
                    _customProxyServerAddress = setup["CustomProxyServerAddress"].ToString();
                }

                if (setup.ContainsKey("CustomProxyServerPort") && setup["CustomProxyServerPort"] != null)
                {
                    _customProxyServerPort = (int)setup["CustomProxyServerPort"];
                }

                if (setup.ContainsKey("CustomProxyServerReqAuth") && setup["CustomProxyServerReqAuth"] != null)
                {
                    _customProxyServerReqAuth = (bool)setup["CustomProxyServerReqAuth"];
                }

                if (setup.ContainsKey("CustomProxyServerUserName") && setup["CustomProxyServerUserName"] != null)
                {
                    _customProxyServerUserName = setup["CustomProxyServerUserName"].ToString();
                }

                if (setup.ContainsKey("CustomProxyServerPassword") && setup["CustomProxyServerPassword"] != null)
                {
                    _customProxyServerPassword = setup["CustomProxyServerPassword"].ToString();
                }

                #endregion

                // Keys are added with Add, so the arguments object gathers every entry from each
                // call to Initialize.
                if (_loadMapArgs == null)
                {
                    _loadMapArgs = new JsonObject();
                }

                _loadMapArgs.Add("NewPOIContextMenuTitle", Properties.Resources.SavePointOfInterest);

                // Only the presence of this key matters; its value is never read.
                if (setup.ContainsKey("new-customer-context-menu"))
                {
                    _loadMapArgs.Add("ShowNewCustomerContextMenu", true);
                    _loadMapArgs.Add("NewCustomerContextMenuTitle", Properties.Resources.AddIntoCustomersList);
                }

                string[] keyList = { "ShowCurrentPointInfo",
                                     "SearchCleareButtonTitle", 
                                     "SearchFindButtonCaption", 
                                     "SearchFindButtonTitle", 
                                     "PlacePushpinLabelAddress", 
                                     "PlacePushpinLabelCountryCode", 
                                     "PlacePushpinLabelAccuracy", 
                                     "PlacePushpinLabelCoordinatesSaved", 
                                     "MessageZoneCreatedSuccessfuly",
                                     "MessageZoneCreationFail",
                                     "SaveMyPlaceTitle",
                                     "AppendToRouteTitle",
                                     "AddrCoords",
                                     //area feature
                                     "PlacePushpinLabelButtonCreateZoneName",
                                     "PlacePushpinLabelButtonCreateZoneTitle",
                                     "PlacePushpinLabelRadiusTextBoxTitle",

                                    };
                // Only keys that are present are copied. Each value must be a string or null,
                // because of the cast.
                foreach (string key in keyList.Where(key => setup.ContainsKey(key)))
                {
                    _loadMapArgs.Add(key, (string)setup[key]);
                }

                // Unlike the web service settings, these two keys are read without a null check: a
                // null "CustomIconsUrl" throws on ToString, and a null "UseCustomIcon" throws on
                // the cast.
                if (setup.ContainsKey("CustomIconsUrl"))
                {
                    _customIconsUrl = setup["CustomIconsUrl"].ToString();
                }

                if (setup.ContainsKey("UseCustomIcon"))
                {
                    _useCustomIcon = (bool)setup["UseCustomIcon"];
                }

                // The default shape and marker styles the page uses, sent as colour strings and
                // opacities between 0 and 1.
                _loadMapArgs.Add("shapeBackgroundColor", "#ffff00");
                _loadMapArgs.Add("shapeBackgroundOpacity", 0.3d);
                _loadMapArgs.Add("shapeLineColor", "#CD5C5C");
                _loadMapArgs.Add("shapeLineOpacity", 0.5d);
                _loadMapArgs.Add("shapeLineWeight", 1);
                _loadMapArgs.Add("labeledMarkerBackroundColor", "#00ff00");
                _loadMapArgs.Add("labeledMarkerBackroundOpacity", 0.6d);
                _loadMapArgs.Add("labeledMarkerFontColor", "#000000");

                //extra features
                if (setup.ContainsKey("roadTrafficText"))
                {
                    _loadMapArgs.Add("roadTrafficText", setup["roadTrafficText"].ToString());
                    _loadMapArgs.Add("roadTrafficTooltip", setup["roadTrafficTooltip"].ToString());
                    _loadMapArgs.Add("addIntoCustomerListText", setup["addIntoCustomerListText"].ToString());
                    _loadMapArgs.Add("savePointOfInterestText", setup["savePointOfInterestText"].ToString());
                    
                    _loadMapArgs.Add("showCurrentPointInformationText", setup["showCurrentPointInformationText"].ToString());
                }

                if (setup.ContainsKey("UserFeatures"))
                {
                    // The feature lists are passed to the page as JSON text strings, not as nested
                    // objects.
                    _loadMapArgs.Add("userFeatures", new JavaScriptSerializer().Serialize(setup["UserFeatures"]));
                }

                if (setup.ContainsKey("UserExtraFeatures"))
                {
                    _loadMapArgs.Add("userExtraFeatures", new JavaScriptSerializer().Serialize(setup["UserExtraFeatures"]));
                }
            }
        }

        /// <summary>
        /// Closes Map.
        /// </summary>
        public override void Close()
        {
            // This and the members below use _mapControl directly, so MapControl must have created
            // the control first.
            _mapControl.Close();
        }

        /// <summary>
        /// Called when the map is first shown.
        /// </summary>
        public override void Shown()
        {
        }

        /// <summary>
        /// Prints the map with the given title.
        /// </summary>
        /// <param name="title">The title.</param>
        public override void Print(string title)
        {
            _mapControl.Print(title);
        }

        /// <summary>
        /// Clears all added pushpins, circles and polygons from the map.
        /// </summary>
        public override void ClearGPSLayer()
        {
            _mapControl.ClearAll();
        }

        /// <summary>
        /// Draws rectangle on a map using the given parameters.
        /// </summary>
        /// <param name="ltX">Left top corner X coordinate.</param>
        /// <param name="ltY">Left top corner Y coordinate.</param>
        /// <param name="rbX">Right bottom corner X coordinate.</param>
        /// <param name="rbY">Right bottom corner Y coordinate.</param>
        /// <param name="zoom">Indicates whether map should be centered to this rectangle.</param>
        /// <param name="color">Rectangle stroke color.</param>
        /// <param name="fillColor">Rectangle fill color.</param>
        /// <param name="lineWidth">Rectangle stroke width.</param>
        /// <returns>Drawn rectangle's id.</returns>
        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth)
        {
            return _mapControl.AddRectangle(ltX, ltY, rbX, rbY, zoom, color, fillColor, lineWidth);
        }

        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth, string name)
        {
            return _mapControl.AddRectangle(ltX, ltY, rbX, rbY, zoom, color, fillColor, lineWidth, name);
        }

        /// <summary>
        /// Draws rectangle async on a map using the given parameters.
        /// </summary>
        /// <param name="ltX">Left top corner X coordinate.</param>
        /// <param name="ltY">Left top corner Y coordinate.</param>
        /// <param name="rbX">Right bottom corner X coordinate.</param>
        /// <param name="rbY">Right bottom corner Y coordinate.</param>
        /// <param name="zoom">Indicates whether map should be centered to this rectangle.</param>
        /// <param name="strokeColor">Rectangle border line color.</param>
        /// <param name="fillColor">Rectangle fill color.</param>
        /// <param name="strokeWidth">Rectangle border line width.</param>
        /// <param name="name">Name of the rectangle.</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>Added rectangle id.</returns>
        public override Task<int> DrawRectangleAsync(double ltX, double ltY, double rbX, double rbY, bool zoom, Color strokeColor, Color fillColor, int strokeWidth, string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            return _mapControl.AddRectangleAsync(ltX, ltY, rbX, rbY, zoom, strokeColor, fillColor, strokeWidth, name, cancellationToken);
        }

        /// <summary>
        /// Clear rectangle from a map (if it was added).
        /// </summary>
        /// <param name="id">Rectangle id.</param>
        /// <returns>Whether rectangle was deleted.</returns>
        public override bool ClearRectangle(int id)
        {
            return _mapControl.ClearRectangle(id);
        }

        /// <summary>
        /// Clears all added rectangles.
        /// </summary>
        public override void ClearAllRectangles()
        {
            _mapControl.ClearAllRectangles();
        }

        /// <summary>
        /// Draws circle on a map using the given parameters.
        /// </summary>
        /// <param name="longitude">Circle center X coordinate.</param>
        /// <param name="latitude">Circle center Y coordinate.</param>
        /// <param name="radius">Circle radius.</param>
        /// <param name="zoom">Indicates whether map should be centered to this circle.</param>
        /// <param name="borderLineColor">Circle border line color.</param>
        /// <param name="fillColor">Circle fill color.</param>
        /// <param name="borderLineWidth">Circle border line width.</param>
        /// <returns>Drawn circle's id.</returns>
        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth)
        {
            // The base signature takes longitude first, while the control expects latitude first,
            // so the order is swapped here. Keep the swap if either signature changes.
            return _mapControl.AddCircle(latitude, longitude, radius, zoom, borderLineColor, fillColor, borderLineWidth);
        }

        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name)
        {
            // Same longitude/latitude swap as the overload above.
            return _mapControl.AddCircle(latitude, longitude, radius, zoom, borderLineColor, fillColor, borderLineWidth, name);
        }

        /// <summary>
        /// Clear circle from a map (if it was added).
        /// </summary>
        /// <param name="id">Circle id.</param>
        /// <returns>Whether circle was deleted.</returns>
        public override bool ClearCircle(int id)
        {
            return _mapControl.ClearCircle(id);
        }

        /// <summary>
        /// Clears all added circles.
        /// </summary>
        public override void ClearAllCircles()
        {
            _mapControl.ClearAllCircles();
        }

        /// <summary>
        /// Draws polygon on a map using the given parameters.
        /// </summary>
        /// <param name="polygon">Polygon coordinates.</param>
        /// <param name="zoom">Indicates whether map should be centered to this polygon.</param>
        /// <param name="borderLineColor">Polygon border line color.</param>
        /// <param name="fillColor">Polygon fill color.</param>
        /// <param name="borderLineWidth">Polygon border line width.</param>
        /// <returns>Drawn polygon id.</returns>
        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth)
        {
            return _mapControl.AddPolygon(polygon, zoom, borderLineColor, fillColor, borderLineWidth);
        }

        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name)
        {
            // The named overload needs a two-value center to place the name label. With any other
            // result it falls back to the unnamed call, which passes no fill colour and no name.
            var center = GetPolygonCenter(polygon);
            if (center.Length == 2)
                return _mapControl.AddPolygon(polygon, zoom, borderLineColor, fillColor, borderLineWidth, name, center);
            else
                return _mapControl.AddPolygon(polygon, zoom, borderLineColor, borderLineWidth);
        }

        /// <summary>
        /// Clear polygon from a map (if it was added).
        /// </summary>
        /// <param name="id">Polygon id.</param>
        /// <returns>Whether polygon was deleted.</returns>
        public override bool ClearPolygon(int id)
        {
            return _mapControl.ClearPolygon(id);
        }

        /// <summary>
        /// Clears all added polygons.
        /// </summary>
        public override void ClearAllPolygons()
        {
            _mapControl.ClearAllPolygons();
        }

        /// <summary>
        /// Enters Google Maps geofence capture mode.
        /// </summary>
        /// <param name="zoneType">Geofence zone type.</param>
        /// <param name="fillColor">Geo-fence zone fill color.</param>
        /// <param name="strokeColor">Geo-fence zone stroke color.</param>
        /// <param name="strokeWidth">Geo-fence zone stroke width.</param>
        public override void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType,
                                                        Color fillColor, Color strokeColor, int strokeWidth)
        {
            _mapControl.EnterGeofenceCaptureMode(zoneType, strokeColor, strokeWidth);
        }

        /// <summary>
        /// Leaves Google Maps geofence capture mode.
        /// </summary>
        public override void ExitGeoFencingCaptureMode()
        {
            _mapControl.ExitGeofenceCaptureMode();
        }

        /// <summary>
        /// Adds pushpin on a map using the given parameters.
        /// </summary>
        /// <param name="pushpin">Pushpin object.</param>
        /// <param name="center">Indicates whether map should be centered to this pushpin coords.e.g. Set current location.</param>
        /// <returns>Added pushpin id.</returns>
        public override int AddPushpin(Pushpin pushpin, bool center)
        {
            // The base class's centering options are passed on so that single pushpins are placed
            // the same way as batches.
            return _mapControl.AddPushpin(pushpin, center, OptimizedMapCentering, OptimizedMapCenteringMargin);
        }

        /// <summary>
        /// Shows address on a map using the given parameters.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        /// <param name="details">Details.</param>
        /// <param name="title">Title.</param>
        /// <param name="showControls">Indication to show controls (get address, add to favorites, add to car's route, save my place).</param>
        public override void ShowAddress(double latitude, double longitude, string details, string title, bool showControls)
        {
            _mapControl.ShowAddress(latitude, longitude, details, title, showControls);
        }

        /// <summary>
        /// Adds multiple pushpins on a map using the given parameters.
        /// </summary>
        /// <param name="pushpins">List of pushpins.</param>
        /// <param name="zoom">Indicates whether map should be centered to these pushpins.</param>
        /// <returns>Dictionary with pushpins and their corresponding Google Maps ids.</returns>
        public override Dictionary<Pushpin, int> AddPushpins(List<Pushpin> pushpins, bool zoom)
        {
            // The base class's flag is copied to the control for this batch only and cleared
            // afterwards, so later single additions do not show info for all stops.
            if (ShowInfoForAllStops)
            {
                _mapControl.ShowInfoForAllStops = true;
            }
            var result = _mapControl.AddPushpins(pushpins, OptimizedMapCentering, OptimizedMapCenteringMargin);
            if (_mapControl.ShowInfoForAllStops)
            {
                _mapControl.ShowInfoForAllStops = false;
            }
            if (zoom)
            {
                // Zooming happens after all pushpins are added, so the view covers the whole
                // batch.
                _mapControl.ShowAllPushpins();
            }

            // Reports progress 0 once the batch is done, so any progress messages sent while
            // adding are closed off.
            OnOperationProgressEvent(0); // in case if messages were sent.
            return result;
        }

        public override async Task<Dictionary<Pushpin, int>> AddPushpinsAsync(List<Pushpin> pushpins, bool zoom, CancellationToken cancellationToken)
        {
            // Same set-then-clear handling of ShowInfoForAllStops as in AddPushpins. When the
            // await throws or is cancelled, the flag is not cleared.
            if (ShowInfoForAllStops)
            {
                _mapControl.ShowInfoForAllStops = true;
            }

            var result = await _mapControl.AddPushpinsAsync(pushpins, OptimizedMapCentering, OptimizedMapCenteringMargin, cancellationToken);
            if (_mapControl.ShowInfoForAllStops)
            {
                _mapControl.ShowInfoForAllStops = false;
            }
            if (zoom)
                _mapControl.ShowAllPushpins();

            // Progress is reset after the awaited batch, the same as in the synchronous version.
            OnOperationProgressEvent(0); // in case if messages were sent.
            return result;
        }

        /// <summary>
        /// Clear pushpin from a map (if it was added).
        /// </summary>
        /// <param name="pushpinId">Pushpin id.</param>
        /// <returns>True - success; False otherwise.</returns>
        public override bool ClearPushpin(int pushpinId)
        {
            return _mapControl.ClearPushpin(pushpinId);
        }

        /// <summary>
        /// Removes all pushpins corresponding to a given ids.
        /// </summary>
        /// <param name="pushpinIds">Google Maps pushpin ids list.</param>
        public override void ClearPushpins(List<int> pushpinIds)
        {
            // The individual results are discarded; ids that are not on the map are passed to the
            // control like any other.
            foreach (var pushpinId in pushpinIds)
            {
                _mapControl.ClearPushpin(pushpinId);
            }
        }

        /// <summary>
        /// Draws polyline on a map using the given parameters.
        /// </summary>
        /// <param name="polyline">Polyline.</param>
        /// <param name="zoom">Indicates whether map should be centered to this polyline.</param>
        /// <returns>Drawn polyline's id.</returns>
        public override int DrawPolyline(Polyline polyline, bool zoom)
        {
            return _mapControl.AddPolyline(polyline, zoom);
        }

        /// <summary>
        /// Clear polyline from a map (if it was added).
        /// </summary>
        /// <param name="polylineId">Polyline id.</param>
        /// <returns>Whether polyline was deleted.</returns>
        public override bool ClearPolyline(int polylineId)
        {
            return _mapControl.ClearPolyline(polylineId);
        }

        /// <summary>
        /// Clears all added polylines.
        /// </summary>
        public override void ClearPolylines()
        {
            _mapControl.ClearPolylines();
        }

        /// <summary>
        /// Draw shapes.
        /// </summary>
        /// <param name="shapes">Shapes.</param>
        /// <param name="showZoneNames">Whether to show or not zone names on a map.</param>
        public override IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes, bool showZoneNames)
        {
            return _mapControl.DrawShapes(shapes, showZoneNames);
        }

        /// <summary>
        /// Zoom map so that all passed zones would be visible.
        /// </summary>
        /// <param name="circles">List of circle ids.</param>
        /// <param name="rectangles">List of rectangle ids.</param>
        /// <param name="polygons">List of polygons ids.</param>
        public override void ZoomToZones(List<int> circles, List<int> rectangles, List<int> polygons)
        {
            // Always zooms to all zones, whatever the three id lists contain.
            ZoomToAllZones();
        }

        /// <summary>
        /// Zooms merged bounding boxes of all zones.
        /// </summary>
        public override void ZoomToAllZones()
        {
            _mapControl.ZoomToAllZones();
        }

        /// <summary>
        /// Zooms to rectangle with top left and bottom right coordinates.
        /// </summary>
        /// <param name="topLeft">Top left corner coordinates.</param>
        /// <param name="bottomRight">Bottom right corner coordinates.</param>
        public override void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            _mapControl.ZoomTo(topLeft, bottomRight);
        }

        /// <summary>
        /// Centers map at given location and zooms to provided zoom level.
        /// </summary>
        /// <param name="location">Location.</param>
        /// <param name="zoomLevel">Zoom level.</param>
        public override void CenterAt(IGpsLocation location, int zoomLevel)
        {
            _mapControl.CenterAt(location, zoomLevel);
        }

        /// <summary>
        /// Gets current map center coordinates.
        /// </summary>
        /// <returns>Current center coordinates.</returns>
        public override IGpsLocation GetCenter()
        {
            return _mapControl.GetCenter();
        }

        /// <summary>
        /// Gets map current zoom level.
        /// </summary>
        /// <returns>Current zoom level.</returns>
        public override int GetZoomLevel()
        {
            return _mapControl.GetZoomLevel();
        }

        #region Event Firing Methods
        /// <summary>
        /// The handlers below only forward control events to the base class, so host subscribers
        /// see them as coming from this map.
        /// </summary>
        void mapControl_MapDoubleClick(object sender, MapClickEventArgs e)
        {
            OnDoubleClickEvent(e);
        }

        void mapControl_MapClick(object sender, MapClickEventArgs e)
        {
            OnClickEvent(e);
        }

        void mapControl_GeofencingZoneSelected(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            OnGeoFencingZoneEvent(e);
        }

        void mapControl_GeofencingZoneDirectCreate(object sender, GeoFenceZoneDirectCreateEventArgs e)
        {
            OnGeoFencingZoneDirectCreateEvent(e);
        }

        void mapControl_AddressAddedOnMap(object sender, LocationEventArgs e)
        {
            OnAddressAddedOnMap(e);
        }

        void mapControl_OperationProgressEvent(object sender, OperationProgressEventArgs e)
        {
            OnOperationProgressEvent(e);
        }

        void mapControl_MapContextMenuItemClick(object sender, MapContextMenuItemClickEventArgs e)
        {
            OnContextMenuItemClickEvent(e);
        }

        private void _mapControl_PopupBalloonShown(object sender, PopupBalloonShownEventArgs e)
        {
            OnBalloonShownEvent(e);
        }

        void _mapControl_AddToMyLocationPushPinMouseDownEvent(object sender, AddPushpinToMyLocationEventArgs e)
        {
            OnAddToMyLocationPushPinMouseDownEvent(e);
        }

        void _mapControl_AppendingToRoute(object sender, LocationEventArgs e)
        {
            OnAppendingToRoute(e);
        }

        void _mapControl_SavingMyPlace(object sender, LocationEventArgs e)
        {
            OnSavingMyPlace(e);
        }

        #endregion

        /// <summary>
        /// Append text to event balloon.
        /// </summary>
        /// <param name="id">Event element id.</param>
        /// <param name="text">Text appended to popup balloon.</param>
        public override void AppendBalloonText(string id, string text)
        {
            _mapControl.AppendBalloonText(id, text);
        }

        /// <summary>
        /// Used to notify js map that revgeo source have been changed.
        /// </summary>
        public void OnRevGeoSourceChanged()
        {
            _mapControl.OnRevGeoSourceChanged();
        }

        /// <summary>
        /// Draws road polygon (red) within blue poly line.
        /// </summary>
        /// <param name="roadCoords">Road coordinates.</param>
        /// <param name="zoom">Indication to zoom and center road.</param>
        /// <param name="borderLineColor">Border line color of the red polygon.</param>
        /// <param name="fillColor">Color of inside the red polygon.</param>
        /// <param name="borderLineWidth">Border line width of the red polygon.</param>
        /// <param name="diameter">Diameter of the blue poly line.</param>
        /// <param name="name">Zone name.</param>
        /// <returns>Id of added road polygon.</returns>
        public override int DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, float diameter, string name)
        {
            return _mapControl.AddRoadPolygon(roadCoords, zoom, borderLineColor, fillColor, borderLineWidth, diameter, name);
        }

        /// <summary>
        /// Clears road polygon with given id.
        /// </summary>
        /// <param name="id">Id of road polygon.</param>
        public override bool ClearRoadPolygon(int id)
        {
            return _mapControl.ClearRoadPolygon(id);
        }

        /// <summary>
        /// Clears all road polygons.
        /// </summary>
        public override void ClearAllRoadPolygons()
        {
            _mapControl.ClearAllRoadPolygons();
        }

        public override void Reload()
        {
            _mapControl.Reload();
        }

        public override void SetGoogleTrafficLayer(bool enable)
        {
            // Turns the traffic layer on or off through the control's property.
            _mapControl.ShowTrafficLayer = enable;
        }

        public override IList<ImagePreview> AddImages(IList<ImagePreview> images)
        {
            return _mapControl.AddImages(images);
        }

        public override void ClearImages()
        {
            _mapControl.ClearImages();
        }

        /// <summary>
        /// Opens dev console window
        /// </summary>
        public override void OpenDevTools()
        {
            // Opens the embedded browser's developer tools for the map page.
            _mapControl.WebControl.OpenDevTools();
        }
    }
}
