/*
 * Hosts an OpenLayers map page in an embedded Chromium control and turns .NET calls into named
 * script calls on that page. Draw methods send coordinates, colours and options, and they read
 * back numeric ids for pushpins and shapes. Those ids are what the matching Delete calls later
 * take. Bulk methods queue many calls on a BulkEvaluate, wait once, and pair each queued key with
 * the id the page returned. The control is set as the browser processor's script object. Its On*
 * methods pass page-side events on to the EventService. The last centre and zoom are kept in
 * fields so the view comes back after a reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

using Jalterex.Chromium;
using Jalterex.Chromium.Controls;
using Jalterex.Logging;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Mapping.Properties;
using Jalterex.Mapping.Shapes;

using Rectangle = Jalterex.Mapping.Shapes.Rectangle;

namespace Jalterex.Mapping.OpenLayers
{
	/// <summary>
	/// A WinForms user control that fills itself with WebControl and loads the map page from a
	/// shared local HTTP server.
	/// </summary>
	public class ChromeMapControl : UserControl
	{
		/// <summary>
		/// One logger shared by all instances; it is created first in the static constructor so
		/// that server failures can be logged.
		/// </summary>
		private static readonly ILog Log;
		private readonly OpenLayersMap _openLayersMap;
		/// <summary>
		/// View to restore when the page loads. It is set by Reload and by CenterAt(location,
		/// zoomLevel), and it stays null until one of them runs.
		/// </summary>
		private IGpsLocation _defaultLocation;
		private int _defaultZoomLevel;
		/// <summary>
		/// Collects points from OnPolygonZonePointAdded until OnPolygonZoneSelected raises them and
		/// empties the list.
		/// </summary>
		private readonly List<IGpsLocation> _tmpSelectedPolygonPoints = new List<IGpsLocation>();
		/// <summary>
		/// Same accumulate-then-raise buffer as the polygon one, used for road capture.
		/// </summary>
		private readonly List<IGpsLocation> _tmpSelectedRoadPoints = new List<IGpsLocation>();
		private readonly EventService _eventService;

		/// <summary>
		/// Runs once per process, before any instance. Reading Server creates the shared server
		/// here, so a failure is logged early instead of surfacing in the first constructor. The
		/// exception is swallowed, so the type still initialises and IconProvider is still
		/// assigned.
		/// </summary>
		static ChromeMapControl()
		{
			Log = LogManager.GetLogger(typeof(ChromeMapControl));
			try
			{
				if (Server == null)
				{
					throw new Exception("Failed to create server.");
				}
			}
			catch (Exception ex)
			{
				Log.Error("Initializing open layers.", ex);
			}
			IconProvider = new IconProvider(null, CompatibleSymbolFormat.Png);
		}

		public ChromeMapControl(OpenLayersMap openLayersMap)
		{
			// Created before the argument check, so the EventService exists even when the
			// constructor then throws.
			_eventService = new EventService(this);

			if (openLayersMap == null)
			{
				throw new ArgumentNullException("openLayersMap");
			}

			_openLayersMap = openLayersMap;
			ShowInfoForAllStops = false;

			InitializeComponent();

			// The page is served by the shared local server, so every instance loads the same HTML
			// file from the same base URL.
			WebControl.StartUrl = Server.Url + "OpenLayers-2.12.html";
			foreach (string url in openLayersMap.WhiteList)
			{
				WebControl.Client.HostsWhiteList.Add(url);
			}
			// Localhost is always added to the whitelist because the start page and pin images
			// come from the local server.
			WebControl.Client.HostsWhiteList.Add("localhost");
			// The script object is assigned both after browser creation and on every page load, so
			// it is set again after a Reload.
			WebControl.Client.LifeSpanHandler.AfterCreated += OnAfterCreated;
			WebControl.Client.LoadHandler.Loaded += OnPageLoaded;
		}

		private static readonly IconProvider IconProvider;

		private static OpenLayersHttpServer _server;
		private static OpenLayersHttpServer Server
		{
			get
			{
				// Lazy creation: the first read builds the server and later reads reuse it. There
				// is no lock, so this relies on the first read happening in the static
				// constructor.
				return _server ?? (_server = CreateServer());
			}
		}

		public EventService EventService
		{
			get { return _eventService; }
		}

		private static OpenLayersHttpServer CreateServer()
		{
			return new OpenLayersHttpServer();
		}

		public bool ShowInfoForAllStops { get; set; }

		public bool MapEnabled { get; private set; }

		public void Reload()
		{
			// Saves the current view so OnPageLoaded can call CenterAt with it after the reload.
			// If GetCenter gives null, for example when the page has not answered yet, the
			// previous saved view is kept.
			var center = GetCenter();
			var zoomLevel = GetZoomLevel();
			if (center != null)
			{
				_defaultLocation = center;
				_defaultZoomLevel = zoomLevel;
			}
			// Browser can be null before the Chromium browser is created; in that case nothing is
			// reloaded, but the view is still saved.
			var browser = WebControl.Browser;
			if (browser != null)
			{
				browser.Reload();
			}
		}

		/// <summary>
		/// Queues one AddPushpin per non-null pin and waits once. It returns each pin mapped to the
		/// id the page gave it, or -1 where the page returned null. Pins are never centred one by
		/// one here.
		/// </summary>
		public Dictionary<Pushpin, int> AddPushpins(
			IList<Pushpin> pushpins,
			bool optimizedMapCentering,
			int optimizedMapCenteringMargin)
		{
			var result = new Dictionary<Pushpin, int>();

			// A null or empty list returns an empty dictionary without touching the page.
			if (pushpins == null || !pushpins.Any()) return result;

			var rMap = new Dictionary<int, Pushpin>();

			var bulk = new BulkEvaluate(WebControl);

			foreach (var pushpin in pushpins)
			{
				if (pushpin == null) continue;

				// A pin with no known icon size is drawn as 16 by 16 pixels.
				Size iconSize = IconProvider.GetIconSize(pushpin) ?? new Size(16, 16);
				string iconPath = IconProvider.GetIconPath(pushpin);
				string pinUrl = ImageService.Default.GetImageResourceUrl(iconPath);
				var pinUri = new Uri(pinUrl);

				// Details newlines become <br/> because the balloon shows the text as HTML. For
				// example, "Line1\nLine2" is sent as "Line1<br/>Line2".
				var id = bulk.Evaluate("AddPushpin",
					iconSize.Width, iconSize.Height,
					pushpin.Location.Lat, pushpin.Location.Long,
					pinUri.ToString(),
					pushpin.Title,
					pushpin.Details.Replace("\n", "<br/>"),
					false, // center
					pushpin.BalloonState == BalloonState.Show,
					pushpin.BalloonState == BalloonState.ShowWithClose,
					pushpin.BalloonState == BalloonState.ShowWithAnimation,
					optimizedMapCentering,
					optimizedMapCenteringMargin,
					ShowInfoForAllStops,
					pushpin.ShowAddress
				);
				// The queue key is stored as the link from a bulk result back to its pin. A key
				// outside the Int16 range makes Convert throw an OverflowException.
				rMap.Add(Convert.ToInt16(id, NumberFormatInfo.InvariantInfo), pushpin);
			}
			// Results only exist after Wait; reading them earlier would miss calls still in
			// flight.
			bulk.Wait();

			var results = bulk.Results;
			foreach (var pair in results)
			{
				int key = pair.Key;
				object value = pair.Value;
				// Every result key must have been added above, or the indexer throws
				// KeyNotFoundException.
				Pushpin pin = rMap[key];
				int rId = value == null ? -1 : Convert.ToInt32(value);
				result.Add(pin, rId);
			}

			return result;
		}

		public int AddPushpin(Pushpin pushpin, bool center, bool optimizedMapCentering, int optimizedMapCenteringMargin)
		{
			// A null pin returns -1, the same value the other add methods use for "not added".
			if (pushpin == null)
			{
				return -1;
			}

			Size iconSize = IconProvider.GetIconSize(pushpin) ?? new Size(16, 16);
			string iconPath = IconProvider.GetIconPath(pushpin);
			string pinUrl = ImageService.Default.GetImageResourceUrl(iconPath);
			var pinUri = new Uri(pinUrl);

			var result = WebControl.Evaluate("AddPushpin",
				iconSize.Width, iconSize.Height,
				pushpin.Location.Lat, pushpin.Location.Long,
				pinUri.ToString(),
				pushpin.Title,
				pushpin.Details.Replace("\n", "<br/>"),
				center,
				pushpin.BalloonState == BalloonState.Show,
				pushpin.BalloonState == BalloonState.ShowWithClose,
				pushpin.BalloonState == BalloonState.ShowWithAnimation,
				optimizedMapCentering,
				optimizedMapCenteringMargin,
				ShowInfoForAllStops,
				pushpin.ShowAddress);
			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// The page replies "x;y" in control pixels, which are turned into screen coordinates. A
		/// reply that does not parse, or one of exactly "0;0", gives Point.Empty.
		/// </summary>
		public Point GetPushpinLocation(int pushpinId)
		{
			var result = WebControl.Evaluate("GetPushpinLocation", pushpinId);

			var s = (result ?? string.Empty).ToString()
				.Split(
					new[]
						{
							';'
						});
			int x;
			int y;
			if (s.Length >= 2 && int.TryParse(s[0], out x) &&
			    int.TryParse(s[1], out y))
			{
				if (!(x == 0 && y == 0))
				{
					return PointToScreen(new Point(x, y));
				}
			}
			return Point.Empty;
		}

		/// <summary>
		/// Always returns true; the result of the page call is not checked.
		/// </summary>
		public bool ClearPushpin(int pushpinId)
		{
			WebControl.Execute("DeletePushpin", pushpinId);
			return true;
		}

		public void ClearAllPushpins()
		{
			WebControl.Execute("DeleteAllPushpins");
		}

		public void ShowAllPushpins()
		{
			WebControl.Execute("ShowAllPushpins");
		}

		public int AddPolyline(Polyline polyline, bool zoom)
		{
			// An empty polyline returns -1 and the page is not called.
			if (polyline.Points.Count <= 0) return -1;

			// All points are sent in one string built by PolylineUtilities and drawn in one call,
			// unlike polygons, which are sent point by point.
			string locations = PolylineUtilities.ConvertToString(polyline);
			var id = WebControl.Evaluate("AddPolylineWithSegments", locations, zoom);

			return id == null ? -1 : Convert.ToInt32(id);
		}

		public bool ClearPolyline(int polylineId)
		{
			WebControl.Execute("DeletePolyline", polylineId);
			return true;
		}

		public void ClearPolylines()
		{
			WebControl.Execute("DeleteAllPolylines");
		}

		public int AddRectangle(double x1, double y1, double x2, double y2, bool zoom, Color color, Color fillColor,
			int lineWidth, string rectangleName = null)
		{
			// x1/y1/x2/y2 follow the order used by QueueRectangle: west, north, east, south. The
			// fill opacity is sent as a separate string built from fillColor with 0.5f.
			var result = WebControl.Evaluate(
				"AddRectangle3",
				x1, y1, x2, y2,
				zoom, color, fillColor, fillColor.GetOpacityAsString(0.5f),
				lineWidth, rectangleName);

			return Convert.ToInt32(result, NumberFormatInfo.InvariantInfo);
		}

		public bool ClearRectangle(int rectangleId)
		{
			WebControl.Execute("DeleteRectangle", rectangleId);
			return true;
		}

		public void ClearAllRectangles()
		{
			WebControl.Execute("DeleteAllRectangles");
		}

		/// <summary>
		/// Callback for a rectangle drawn on the page in capture mode; it passes the corners
		/// straight to the event service.
		/// </summary>
		public void OnRectangleZoneSelected(double x1, double y1, double x2, double y2)
		{
			_eventService.RaiseRectangleSelected(x1, y1, x2, y2);
		}

		public int AddCircle(double latitude, double longitude, double radius, bool zoom, Color color, Color fillColor,
			int lineWidth, string circleName = null)
		{
			var fillOpacity = fillColor.GetOpacityAsString(0.5f);
			var result = WebControl.Evaluate(
				"AddCircle3",
				latitude, longitude, radius,
				zoom, color, fillColor, fillOpacity,
				lineWidth, circleName);

			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		public bool ClearCircle(int circleId)
		{
			WebControl.Execute("DeleteCircle", circleId);
			return true;
		}

		public void ClearAllCircles()
		{
			WebControl.Execute("DeleteAllCircles");
		}

		public void OnCircleZoneSelected(double x, double y, double radius)
		{
			_eventService.RaiseCircleSelected(x, y, radius);
		}

		public int AddPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color color, int lineWidth)
		{
			// The page gathers points from these calls and uses them in the AddPolygon evaluate
			// that follows, so the points must be sent first.
			foreach (var point in polygon)
			{
				WebControl.Execute("AddPolygonPoint", point.Lat, point.Long);
			}

			var result = WebControl.Evaluate(
				"AddPolygon",
				zoom, color, lineWidth);

			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		public int AddPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color color, Color fillColor, int lineWidth)
		{
			foreach (var point in polygon)
			{
				WebControl.Execute("AddPolygonPoint", point.Lat, point.Long);
			}

			var result = WebControl.Evaluate(
				"AddPolygon2",
				zoom, color, fillColor, fillColor.GetOpacityAsString(0.5f), lineWidth);

			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		/// <summary>
		/// center must hold at least two values; center[0] and center[1] are passed as separate
		/// script arguments.
		/// </summary>
		public int AddPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color color, Color fillColor, int lineWidth, string polygonName, double[] center)
		{
			foreach (var point in polygon)
			{
				WebControl.Execute("AddPolygonPoint", point.Lat, point.Long);
			}

			var result = WebControl.Evaluate(
				"AddPolygon3",
				zoom, color, fillColor, fillColor.GetOpacityAsString(0.5f), lineWidth, polygonName, center[0], center[1]);

			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		public bool ClearPolygon(int polygonId)
		{
			WebControl.Execute("DeletePolygon", polygonId);
			return true;
		}

		public void ClearAllPolygons()
		{
			WebControl.Execute("DeleteAllPolygons");
		}

		/// <summary>
		/// x is longitude and y is latitude, so they are swapped into GpsLocation's (lat, long)
		/// order. For example, x=13.4 and y=52.5 gives Lat 52.5 and Long 13.4.
		/// </summary>
		public void OnPolygonZonePointAdded(double x, double y)
		{
			_tmpSelectedPolygonPoints.Add(new GpsLocation(y, x));
		}

		public void OnPolygonZoneSelected()
		{
			// The buffer is cleared after raising, so each capture starts with no points.
			_eventService.RaisePolygonSelected(_tmpSelectedPolygonPoints);
			_tmpSelectedPolygonPoints.Clear();
		}

		public int AddRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color color, Color fillColor,
			int lineWidth,
			float diameter, string zoneName)
		{
			// Buffers the road line by diameter into one or more linear rings. Each ring's points
			// are sent and then closed with AddRoadPolygonLinearRing, before AddRoadPolygon builds
			// the shape from all the rings.
			var linearRings = NetTopologySuiteHelper.CreatePolygon(roadCoords, diameter);
			foreach (var linearRing in linearRings)
			{
				foreach (var coord in linearRing)
				{
					WebControl.Execute("AddLinearRingPoint", coord.Lat, coord.Long);
				}
				WebControl.Execute("AddRoadPolygonLinearRing");
			}

			var result = WebControl.Evaluate("AddRoadPolygon", zoom, color, fillColor,
				fillColor.GetOpacityAsString(0.5f), lineWidth, zoneName);
			return Convert.ToInt16(result, NumberFormatInfo.InvariantInfo);
		}

		public bool ClearRoadPolygon(int polygonId)
		{
			WebControl.Execute("DeleteRoadPolygon", polygonId);
			return true;
		}

		public void ClearAllRoadPolygons()
		{
			WebControl.Execute("DeleteAllRoadPolygons");
		}

		public void OnRoadZonePointAdded(double x, double y)
		{
			_tmpSelectedRoadPoints.Add(new GpsLocation(y, x));
		}

		public void OnRoadZoneSelected()
		{
			_eventService.RaiseRoadSelected(_tmpSelectedRoadPoints);
			_tmpSelectedRoadPoints.Clear();
		}

		public void ClearAll()
		{
			WebControl.Execute("DeleteAll");
		}

		/// <summary>
		/// Queues every shape, waits once, and maps each shape to its page id, or to -1 where the
		/// page returned null. Result keys with no queued shape are skipped.
		/// </summary>
		public IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes, bool showZoneNames)
		{
			IDictionary<Shape, int> result = new Dictionary<Shape, int>();
			var rMap = new Dictionary<int, Shape>();
			var bulk = new BulkEvaluate(WebControl);
			foreach (var shape in shapes)
			{
				var id = QueueShape(bulk, shape, showZoneNames);
				rMap.Add(id, shape);
			}
			bulk.Wait();

			var results = bulk.Results;
			foreach (var pair in results)
			{
				int key = pair.Key;
				object value = pair.Value;
				Shape shape;
				if (rMap.TryGetValue(key, out shape))
				{
					int shapeId = value == null ? -1 : Convert.ToInt32(value);
					result.Add(shape, shapeId);
				}
			}
			return result;
		}

		/// <summary>
		/// Picks the queue method by runtime type in the order circle, rectangle, polygon, road.
		/// Any other shape queues nothing and returns -1.
		/// </summary>
		public int QueueShape(BulkEvaluate bulk, Shape shape, bool showZoneNames)
		{
			var circle = shape as Circle;
			var rectangle = shape as Rectangle;
			var polygon = shape as Polygon;
			var road = shape as Road;

			if (circle != null)
			{
				return QueueCircle(bulk, circle, showZoneNames);
			}
			if (rectangle != null)
			{
				return QueueRectangle(bulk, rectangle, showZoneNames);
			}
			if (polygon != null)
			{
				return QueuePolygon(bulk, polygon, showZoneNames);
			}
			if (road != null)
			{
				return QueueRoad(bulk, road, showZoneNames);
			}
			return -1;
		}

		public int QueueCircle(BulkEvaluate bulk, Circle circle, bool showZoneName)
		{
			int id;

			// There are three script variants. The named one is used only when names are wanted
			// and the shape has a name; the filled one when a fill colour is set; otherwise a
			// border-only one. Zoom is always false during bulk drawing.
			if (showZoneName && !string.IsNullOrEmpty(circle.Name))
			{
				id = bulk.Evaluate(
					"AddCircle3",
					circle.Latitude, circle.Longitude, circle.Radius,
					false,
					circle.BorderColor, circle.FillColor, circle.FillColor.GetOpacityAsString(0.5f),
					circle.BorderWidth,
					circle.Name);
			}
			else if (!circle.FillColor.IsEmpty)
			{
				id = bulk.Evaluate(
					"AddCircle2",
					circle.Latitude, circle.Longitude, circle.Radius,
					false,
					circle.BorderColor, circle.FillColor, circle.FillColor.GetOpacityAsString(0.5f),
					circle.BorderWidth);
			}
			else
			{
				id = bulk.Evaluate(
					"AddCircle",
					circle.Latitude, circle.Longitude, circle.Radius,
					false,
					circle.BorderColor,
					circle.BorderWidth);
			}

			return id;
		}

		public int QueueRectangle(BulkEvaluate bulk, Rectangle rectangle, bool showZoneName)
		{
			int id;
			if (showZoneName && !string.IsNullOrEmpty(rectangle.Name))
			{
				// West, North, East, South are sent as x1, y1, x2, y2.
				id = bulk.Evaluate(
					"AddRectangle3",
					rectangle.West, rectangle.North, rectangle.East, rectangle.South,
					false,
					rectangle.BorderColor, rectangle.FillColor,
					rectangle.FillColor.GetOpacityAsString(0.5f),
					rectangle.BorderWidth,
					rectangle.Name);
			}
			else if (!rectangle.FillColor.IsEmpty)
			{
				id = bulk.Evaluate(
					"AddRectangle2",
					rectangle.West, rectangle.North, rectangle.East, rectangle.South,
					false,
					rectangle.BorderColor, rectangle.FillColor,
					rectangle.FillColor.GetOpacityAsString(0.5f),
					rectangle.BorderWidth);
			}
			else
			{
				id = bulk.Evaluate(
					"AddRectangle",
					rectangle.West, rectangle.North, rectangle.East, rectangle.South,
					false,
					rectangle.BorderColor,
					rectangle.BorderWidth);
			}
			return id;
		}

		public int QueuePolygon(BulkEvaluate bulk, Polygon polygon, bool showZoneName)
		{
			// Points go to the page as one literal string instead of one call per point, so a
			// polygon takes a single queued call.
			var coords = CoordinatesToJson(polygon.Locations);
			int id;
			if (showZoneName && !string.IsNullOrEmpty(polygon.Name))
			{
				id = bulk.Evaluate(
					"AddPolygonWithPoints3",
					coords, false,
					polygon.BorderColor, polygon.FillColor,
					polygon.FillColor.GetOpacityAsString(0.5f),
					polygon.BorderWidth,
					polygon.Name);
			}
			else if (!polygon.FillColor.IsEmpty)
			{
				id = bulk.Evaluate(
					"AddPolygonWithPoints2",
					coords, false,
					polygon.BorderColor, polygon.FillColor,
					polygon.FillColor.GetOpacityAsString(0.5f),
					polygon.BorderWidth);
			}
			else
			{
				id = bulk.Evaluate(
					"AddPolygonWithPoints",
					coords, false,
					polygon.BorderColor,
					polygon.BorderWidth);
			}
			return id;
		}

		public int QueueRoad(BulkEvaluate bulk, Road road, bool showZoneNames)
		{
			// A road is sent as its buffered rings, so coords is an array of arrays. The name is
			// sent whatever showZoneNames is.
			var coords = CoordinatesToJson(NetTopologySuiteHelper.CreatePolygon(road.Locations, road.Diameter));
			return bulk.Evaluate(
				"AddRoadPolygonWithPoints",
				coords, false, road.BorderColor, road.FillColor, road.FillColor.GetOpacityAsString(0.5f),
				road.BorderWidth, road.Name);
		}

		private string CoordinatesToJson(IEnumerable<ICollection<IGpsLocation>> locations)
		{
			// Each ring goes through the single-list overload, giving a nested literal such as
			// "[[{ x: 1, y: 2 }], [{ x: 3, y: 4 }]]".
			var lsJsons = locations.Select(CoordinatesToJson);
			return "[" + string.Join(", ", lsJsons) + "]";
		}

		private string CoordinatesToJson(IEnumerable<IGpsLocation> locations)
		{
			var points = locations
				.Select(x => string.Format(CultureInfo.InvariantCulture, "{{ x: {0}, y: {1} }}", x.Long, x.Lat));
			return "[" + string.Join(", ", points) + "]";
		}

		/// <summary>
		/// Puts the page into drawing mode for the given zone type. The drawn zone then comes back
		/// through the On*Selected callbacks.
		/// </summary>
		public void EnterGeofenceCaptureMode(GeoFenceZoneType geofenceZoneType, Color lineColor, int lineWidth)
		{
			WebControl.Execute("EnterGeofenceCaptureMode", geofenceZoneType, lineColor, lineWidth);
		}

		public void ExitGeofenceCaptureMode()
		{
			WebControl.Execute("ExitGeofenceCaptureMode");
		}


		/// <summary>
		/// Sends all images as one JSON array. The page replies with comma-separated ids, and the
		/// i-th id is stored on the i-th image, so "5,6" sets images[0] to 5 and images[1] to 6.
		/// The same list is returned, with ids filled in.
		/// </summary>
		public IList<ImagePreview> AddImages(IList<ImagePreview> images)
		{

			// An empty list returns a new empty list without calling the page.
			if (!images.Any()) return new List<ImagePreview>(0);
			var serializer = new JavaScriptSerializer();
			var serializedImages = serializer.Serialize(images);
			var id = WebControl.Evaluate("AddImages", serializedImages);
			var mark = id.ToString();

			if (string.IsNullOrEmpty(mark)) return new List<ImagePreview>(0);

			var array = mark.Split(',');
			for (var i = 0; i < array.Length; i++)
			{
				images[i].PuhpinId = int.Parse(array[i]);
			}
			return images;
		}

		public void ClearImages()
		{
			WebControl.Execute("DeleteAllImages");
		}

		public void OnMapLoadCompleted()
		{
			// Marks the map usable, then sets two page globals to localised resource strings
			// before the page shows address or loading text.
			MapEnabled = true;
			var addressCmd = string.Format("AddressString = \"{0}\";\nLoadingString = \"{1}\";",
				LoadAddressString(), LoadLoadingString());
			var frame = WebControl.Browser.GetMainFrame();
			frame.ExecuteJavaScript(addressCmd, "Load Address String", 0);
		}

		public void OnMapClick(int x, int y, double longitude, double latitude, int mouseButton, bool shiftKey, bool ctrlKey)
		{
			// Clicks are posted to the UI thread with BeginInvoke and return at once. The other
			// callbacks raise their events on whatever thread calls them.
			Action act = () => _eventService.RaiseMapClick(x, y, longitude, latitude, shiftKey, ctrlKey);
			BeginInvoke(act);
		}

		public void OnMapDoubleClick(int x, int y, double longitude, double latitude, int mouseButton, bool shiftKey, bool ctrlKey)
		{
			Action act = () => _eventService.RaiseMapDoubleClick(x, y, longitude, latitude, shiftKey, ctrlKey);
			BeginInvoke(act);
		}

		public void OnAddToMyLocationPushPinMouseDown(string popupId, string html, double lon, double lat, int x, int y)
		{
			// Page coordinates are relative to the control, so they are turned into screen
			// coordinates for menus or popups placed by handlers.
			_eventService.RaiseAddToMyLocationClick(html, new GpsLocation(lat, lon), PointToScreen(new Point(x, y)));
		}

		public void OnBalloonShown(string popupId, string html, double lon, double lat)
		{
			_eventService.RaiseBallonShown(popupId, html, lon, lat);
		}

		public void AppendBalloonText(string id, string text)
		{
			WebControl.Execute("AppendBalloonText", id, text);
		}

		public string LoadLoadingString()
		{
			return Resources.Loading;
		}

		public string LoadAddressString()
		{
			return Resources.Address;
		}

		public void OnOperationProgressEvent(int percentDone, string message)
		{
			_eventService.RaiseOperationProgress(percentDone, message);
		}

		public void OnContextMenuItemClick(double lat, double lon, int x, int y)
		{
			_eventService.RaiseContextMenuItemClick(new GpsLocation(lat, lon), PointToScreen(new Point(x, y)));
		}

		public bool SetIsDebugging()
		{
			var isDebugging = System.Diagnostics.Debugger.IsAttached;
			// Tells the page whether a .NET debugger is attached.
			WebControl.Execute("EvalCommonVars", "debugging", isDebugging);
			return isDebugging;
		}

		public void LogError(string message, string header = null, bool show = false)
		{
			// The header defaults to "MAP ERROR". The message is logged at Debug level, and a
			// message box is shown only when show is true.
			header = header ?? "MAP ERROR";
			Log.DebugFormat("\r\n{0}:\\r\n\tMessage: [{1}].", header, message);
			if (show)
			{
				MessageBox.Show(message, header);
			}
		}

		public void ShowImage(string json)
		{
			var serializer = new JavaScriptSerializer();
			// The page sends the clicked preview as JSON, which is turned back into an
			// ImagePreview before the event is raised.
			var ip = serializer.Deserialize<ImagePreview>(json);
			_eventService.RaiseImagePreviewMouseDown(ip);
		}

		public void SaveMyPlace(double latitude, double longitude, string address)
		{
			_eventService.RaiseSavingMyPlace(latitude, longitude, address);
		}

		public void AppendToRoute(double latitude, double longitude, string address)
		{
			_eventService.RaiseAppendingToRoute(latitude, longitude, address);
		}

		public string DirectCreateCircleZone(double lat, double lng, double r, string zoneName)
		{
			string result;
			try
			{
				// r is divided by 1000 for the event, so 250 becomes 0.25. The label appends r
				// with "m" after an HTML character entity, so "Depot" with r=250 becomes "Depot
				// (&#8960;-250 m)".
				_eventService.RaiseZoneCreated(new GpsLocation(lat, lng), r / 1000d, string.Format(@"{0} (&#8960;-{1} m)", zoneName, r));
				// The reply goes back as text: "True" on success, otherwise the exception message,
				// so the caller can tell them apart.
				result = bool.TrueString;
			}
			catch (Exception ex)
			{
				Log.Error("ERROR ON ZONE CREATING\r\n" +
						  ex.TargetSite + "\r\n" +
						  ex.Message + "\r\n" +
						  ex.StackTrace);
				result = ex.Message;
			}
			return result;
		}

		public void ShowAddress(double latitude, double longitude, string details, string title, bool showAddress)
		{
			WebControl.Execute("ShowPlaceBaloon", latitude, longitude, details, title, showAddress);
		}

		/// <summary>
		/// The input is in screen coordinates; the page's reply has "." as its decimal mark
		/// whatever the culture, so it is parsed with the invariant culture.
		/// </summary>
		public IGpsLocation PointToGps(Point point)
		{
			// PixelToGps works in control pixels, so the screen point is turned into client
			// coordinates first. If the reply does not parse, the result is null.
			point = PointToClient(point);
			var result = WebControl.Evaluate("PixelToGps", point.X, point.Y);

			var s = (result ?? string.Empty).ToString()
				.Split(
					new[]
						{
							';'
						});
			double x;
			double y;
			if (s.Length >= 2 && double.TryParse(s[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) &&
				double.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
			{
				return new GpsLocation(x, y);
			}
			return null;
		}

		public Point GpsToPoint(IGpsLocation location)
		{
			// The reverse of PointToGps: the page replies "x;y" in control pixels, which are
			// turned into screen coordinates, and an unparsable reply gives Point.Empty. Unlike
			// GetPushpinLocation, "0;0" is kept as a real point.
			var result = WebControl.Evaluate("GpsToPixel", location.Lat, location.Long);

			var s = (result ?? string.Empty).ToString()
				.Split(
					new[]
						{
							';'
						});
			int x;
			int y;
			if (s.Length >= 2 && int.TryParse(s[0], out x) &&
				int.TryParse(s[1], out y))
			{
				return PointToScreen(new Point(x, y));
			}
			return Point.Empty;
		}

		/// <summary>
		/// Only moves the view; unlike the overload with a zoom level, it does not update the view
		/// restored after a reload.
		/// </summary>
		public void CenterAt(IGpsLocation location)
		{
			WebControl.Execute("CenterAt", location.Lat, location.Long);
		}

		public void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
		{
			WebControl.Execute("ZoomToRectangle", topLeft.Lat, topLeft.Long, bottomRight.Lat, bottomRight.Long);
		}

		public void ZoomToAllZones()
		{
			WebControl.Execute("ZoomToAllZones");
		}

		/// <summary>
		/// Records the view for OnPageLoaded to restore. A negative zoomLevel centres at the
		/// current zoom and leaves the saved zoom unchanged, and a null location does nothing.
		/// </summary>
		public void CenterAt(IGpsLocation location, int zoomLevel)
		{
			if (location == null) return;
			_defaultLocation = location;
			if (zoomLevel >= 0)
			{
				_defaultZoomLevel = zoomLevel;
				WebControl.Execute("CenterAt2", location.Lat, location.Long, zoomLevel);
				return;
			}
			WebControl.Execute("CenterAt2", location.Lat, location.Long);
		}

		/// <summary>
		/// The script replies "lon;lat"; anything other than exactly two invariant-parsable parts
		/// gives null.
		/// </summary>
		public IGpsLocation GetCenter()
		{
			var result = (WebControl.Evaluate("GetCenter") ?? string.Empty).ToString();
			var s = result.Split(
				new[]
				{
					';'
				});
			if (s.Length != 2)
			{
				return null;
			}
			double longitude;
			if (!double.TryParse(s[0], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
			{
				return null;
			}
			double latitude;
			if (!double.TryParse(s[1], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude))
			{
				return null;
			}
			return new GpsLocation(latitude, longitude);
		}

		public int GetZoomLevel()
		{
			// A null reply converts to 0, so an unanswered call reads as zoom level 0.
			return Convert.ToInt32(WebControl.Evaluate("GetZoomLevel"));
		}

		private void OnAfterCreated(object sender, AfterCreatedEventArgs e)
		{
			WebControl.Client.Processor.ScriptObject = this;
		}

		private void OnPageLoaded(object sender, EventArgs e)
		{
			// Set again here so the script object is in place on every load, including after
			// Reload.
			WebControl.Client.Processor.ScriptObject = this;

			var processor = WebControl.Client.Processor;
			// Starts the map with the configured options, layer and UI culture tag, for example
			// "de-DE", then restores the saved view. When no view has been saved, CenterAt returns
			// without doing anything.
			processor.Execute("Load",
				_openLayersMap.GlobalEval,
				_openLayersMap.MapOptions,
				_openLayersMap.Layer,
				Thread.CurrentThread.CurrentUICulture.IetfLanguageTag);

			CenterAt(_defaultLocation, _defaultZoomLevel);
		}

		public void Print()
		{
			WebControl.Print();
		}

		protected override void Dispose(bool disposing)
		{
			// components is only disposed when it exists and disposal is explicit. WebControl is a
			// child control, so base.Dispose disposes it.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// A public field, so callers can reach the browser directly. All script calls in this
		/// class go through it.
		/// </summary>
		public Jalterex.Chromium.Controls.WebControl WebControl;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.WebControl = new Jalterex.Chromium.Controls.WebControl();
			this.SuspendLayout();
			// 
			// WebControl
			// 
			this.WebControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WebControl.Location = new System.Drawing.Point(0, 0);
			this.WebControl.Name = "WebControl";
			this.WebControl.Size = new System.Drawing.Size(559, 463);
			this.WebControl.TabIndex = 0;
			this.WebControl.Text = "WebControl";
			// 
			// ChromeMapControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.WebControl);
			this.Name = "ChromeMapControl";
			this.Size = new System.Drawing.Size(559, 463);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
