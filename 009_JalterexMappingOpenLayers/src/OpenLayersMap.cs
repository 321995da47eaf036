/*
 * Adapts the InterMapBase contract to a ChromeMapControl. The control is created lazily on the
 * first read of MapControl, which also subscribes to its event service and forwards each event to
 * the matching base-class raiser. Nearly all drawing, zooming and clearing members delegate
 * through InternalMapControl, so calling any of them creates the control if it does not exist yet.
 * Initialize turns the parameter dictionary into a JavaScript snippet kept in CommonParams.
 * Subclasses supply MapOptions, Layer and WhiteList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalterex.Gps;
using Jalterex.Mapping.Shapes;
using Shape = Jalterex.Mapping.Shapes.Shape;

namespace Jalterex.Mapping.OpenLayers
{
    public abstract class OpenLayersMap : InterMapBase, IMapSettings
    {
        /// <summary>
        /// Keys looked up in the Initialize parameters; each key that is present becomes one
        /// property of the generated searchControlOptions object, in the order of this array.
        /// </summary>
        private static readonly string[] ResourceKeys = new[]
        {
            "ShowCurrentPointInfo", "SearchCleareButtonTitle", "SearchFindButtonCaption", "SearchFindButtonTitle",
            "PlacePushpinLabelAddress", "PlacePushpinLabelCountryCode", "PlacePushpinLabelAccuracy",
            "PlacePushpinLabelCoordinatesSaved", "MessageZoneCreatedSuccessfuly", "MessageZoneCreationFail",
            "SaveMyPlaceTitle", "AppendToRouteTitle", "AddrCoords", "PlacePushpinLabelButtonCreateZoneName",
            "PlacePushpinLabelButtonCreateZoneTitle", "PlacePushpinLabelRadiusTextBoxTitle"
        };

        /// <summary>
        /// Null until MapControl is first read, then kept for the life of this object.
        /// </summary>
        private ChromeMapControl _mapControl;
        /// <summary>
        /// Set to true when the control is created; Enabled only reports true when this flag and
        /// the control's MapEnabled are both true.
        /// </summary>
        private bool _enabled;

        public abstract string MapOptions { get; }

        public abstract string Layer { get; }

        public abstract string[] WhiteList { get; }

        public override bool Available
        {
            get { return true; }
        }

        public override bool Visible
        {
            // Reads the field directly, so it does not create the control and is false before
            // MapControl has been read.
            get { return _mapControl != null && _mapControl.Visible; }
        }

        public override bool Enabled
        {
            // Going through InternalMapControl means that reading Enabled creates the control on
            // first use.
            get { return _enabled && InternalMapControl.MapEnabled; }
            // A value set here before the control exists is replaced, because creating the control
            // sets the flag to true.
            set { _enabled = value; }
        }

        public override Control MapControl
        {
            get
            {
                // Lazy creation: only the first read builds the control and wires the handlers, so
                // no handler is subscribed twice.
                if (_mapControl == null)
                {
                    _mapControl = new ChromeMapControl(this);
                    // Gives the web client this map's ID.
                    _mapControl.WebControl.Client.Id = ID;

                    var events = _mapControl.EventService;

                    events.GeofencingZoneSelected += OnMapControlGeofencingZoneSelected;
                    events.MapClick += OnMapControlMapClick;
                    events.MapDoubleClick += OnMapControlMapDoubleClick;
                    events.MapContextMenuItemClick += OnMapControlContextMenuItemClickEvent;
                    events.OperationProgressEvent += OnMapControlOperationProgressEvent;
                    events.PopupBalloonShown += OnMapControlPopupBalloonShown;
                    events.AddToMyLocationPushPinMouseDown += OnMapControlAddToMyLocationPushPinMouseDownEvent;
                    events.ImagePreviewMouseDown += OnImagePreviewMouseDown;

                    // Creating the control enables the map, overriding any earlier Enabled =
                    // false.
                    _enabled = true;

                    events.GeofencingZoneDirectCreate += mapControl_GeofencingZoneDirectCreate;

                    events.SavingMyPlace += _mapControl_SavingMyPlace;
                    events.AppendingToRoute += _mapControl_AppendingToRoute;
                }

                return _mapControl;
            }
        }

        public override bool SuppressMapRedrawing { get; set; }

        public virtual string GlobalEval
        {
            get { return null; }
        }

        /// <summary>
        /// Stays null until Initialize runs, and remains null when the parameters lack either
        /// feature list.
        /// </summary>
        public virtual string CommonParams { get; private set; }

        private ChromeMapControl InternalMapControl
        {
            // Reads through the MapControl getter, so each member below creates the control on
            // demand.
            get { return MapControl as ChromeMapControl; }
        }

        public override void Initialize(object parameter)
        {
            base.Initialize(parameter);

            // A parameter that is not a string-keyed dictionary casts to null, which makes
            // CommonParams null.
            CommonParams = ExtractCommonParameters(parameter as IDictionary<string, object>);
        }

        public override void Close()
        {
        }

        public override void Shown()
        {
        }

        public override void Print(string title)
        {
            InternalMapControl.Print();
        }

        public override Point GpsToPoint(IGpsLocation location)
        {
            return InternalMapControl.GpsToPoint(location);
        }

        public override void CenterAt(IGpsLocation location, int zoomLevel)
        {
            InternalMapControl.CenterAt(location, zoomLevel);
        }

        public override void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            InternalMapControl.ZoomTo(topLeft, bottomRight);
        }

        public override void ZoomToZones(List<int> circles, List<int> rectangles, List<int> polygons)
        {
            ZoomToAllZones();
        }

        public override void ZoomToAllZones()
        {
            InternalMapControl.ZoomToAllZones();
        }

        public override IGpsLocation GetCenter()
        {
            return InternalMapControl.GetCenter();
        }

        public override int GetZoomLevel()
        {
            return InternalMapControl.GetZoomLevel();
        }

        public override void AppendBalloonText(string id, string text)
        {
            InternalMapControl.AppendBalloonText(id, text);
        }

        public override void Reload()
        {
            InternalMapControl.Reload();
        }

        public override void ClearGPSLayer()
        {
            InternalMapControl.ClearAll();
        }


        public override IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes, bool showZoneNames)
        {
            return InternalMapControl.DrawShapes(shapes, showZoneNames);
        }

        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color,
            Color fillColor, int lineWidth)
        {
            return InternalMapControl.AddRectangle(ltX, ltY, rbX, rbY, zoom, color, fillColor, lineWidth, null);
        }

        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color,
            Color fillColor, int lineWidth, string name)
        {
            return InternalMapControl.AddRectangle(ltX, ltY, rbX, rbY, zoom, color, fillColor, lineWidth, name);
        }

        public override bool ClearRectangle(int id)
        {
            return InternalMapControl.ClearRectangle(id);
        }

        public override void ClearAllRectangles()
        {
            InternalMapControl.ClearAllRectangles();
        }

        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor,
            Color fillColor, int borderLineWidth)
        {
            // AddCircle takes latitude before longitude, so the arguments are passed in the
            // opposite order to this method's parameters.
            return InternalMapControl.AddCircle(latitude, longitude, radius, zoom, borderLineColor, fillColor, borderLineWidth, null);
        }

        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor,
            Color fillColor, int borderLineWidth, string name)
        {
            return InternalMapControl.AddCircle(latitude, longitude, radius, zoom, borderLineColor, fillColor, borderLineWidth, name);
        }

        public override bool ClearCircle(int id)
        {
            return InternalMapControl.ClearCircle(id);
        }

        public override void ClearAllCircles()
        {
            InternalMapControl.ClearAllCircles();
        }

        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth)
        {
            return InternalMapControl.AddPolygon(polygon, zoom, borderLineColor, fillColor, borderLineWidth);
        }

        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor,
            int borderLineWidth, string name)
        {
            // A two-element center selects the overload that also takes the fill color, name and
            // center; any other length falls back to the overload given only the stroke color and
            // width, which passes neither name nor fill color.
            var center = GetPolygonCenter(polygon);
            return center.Length == 2
                ? InternalMapControl.AddPolygon(polygon, zoom, borderLineColor, fillColor, borderLineWidth, name, center)
                : InternalMapControl.AddPolygon(polygon, zoom, borderLineColor, borderLineWidth);
        }

        public override bool ClearPolygon(int id)
        {
            return InternalMapControl.ClearPolygon(id);
        }

        public override void ClearAllPolygons()
        {
            InternalMapControl.ClearAllPolygons();
        }

        public override int DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color borderLineColor, Color fillColor,
            int borderLineWidth, float diameter, string name)
        {
            return InternalMapControl.AddRoadPolygon(roadCoords, zoom, borderLineColor, fillColor, borderLineWidth, diameter,
                name);
        }

        public override bool ClearRoadPolygon(int id)
        {
            return InternalMapControl.ClearRoadPolygon(id);
        }

        public override void ClearAllRoadPolygons()
        {
            InternalMapControl.ClearAllRoadPolygons();
        }

        public override void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType, Color fillColor, Color strokeColor, int strokeWidth)
        {
            InternalMapControl.EnterGeofenceCaptureMode(zoneType, strokeColor, strokeWidth);  
        }

        public override void ExitGeoFencingCaptureMode()
        {
            InternalMapControl.ExitGeofenceCaptureMode();
        }

        public override int AddPushpin(Pushpin pushpin, bool center)
        {
            // The control flag is raised only for this call; the finally block lowers it again
            // even if AddPushpin throws, so later additions start with it off.
            if (ShowInfoForAllStops)
            {
                InternalMapControl.ShowInfoForAllStops = true;
            }

            try
            {
                return InternalMapControl.AddPushpin(pushpin, center, OptimizedMapCentering, OptimizedMapCenteringMargin);
            }
            finally
            {
                if (InternalMapControl.ShowInfoForAllStops)
                {
                    InternalMapControl.ShowInfoForAllStops = false;
                }
            }
        }

        public override Dictionary<Pushpin, int> AddPushpins(List<Pushpin> pushpins, bool zoom)
        {
            if (ShowInfoForAllStops)
            {
                InternalMapControl.ShowInfoForAllStops = true;
            }

            // The returned dictionary maps each pushpin to the id the control assigned it.
            var ids = InternalMapControl.AddPushpins(pushpins, OptimizedMapCentering, OptimizedMapCenteringMargin);

            if (InternalMapControl.ShowInfoForAllStops)
            {
                InternalMapControl.ShowInfoForAllStops = false;
            }

            // Zooming happens after the whole batch has been added, so the view can cover every
            // new pushpin.
            if (zoom)
            {
                InternalMapControl.ShowAllPushpins();
            }

            // Raises the progress event with 0 once the batch has been added.
            OnOperationProgressEvent(0);

            return ids;
        }

        public override bool ClearPushpin(int pushpinId)
        {
            return InternalMapControl.ClearPushpin(pushpinId);
        }

        public override void ClearPushpins(List<int> pushpinIds)
        {
            // The boolean result of each removal is discarded, so ids that cannot be cleared are
            // passed over without notice.
            foreach (int pushpinId in pushpinIds)
            {
                InternalMapControl.ClearPushpin(pushpinId);
            }
        }


        public override int DrawPolyline(Polyline polyline, bool zoom)
        {
            return InternalMapControl.AddPolyline(polyline, zoom);
        }

        public override bool ClearPolyline(int polylineId)
        {
            return InternalMapControl.ClearPolyline(polylineId);
        }

        public override void ClearPolylines()
        {
            InternalMapControl.ClearPolylines();
        }


        /// <summary>
        /// This handler and the other private handlers below are subscribed in MapControl and only
        /// re-raise the control's event through the matching base-class method.
        /// </summary>
        private void OnMapControlOperationProgressEvent(object sender, OperationProgressEventArgs e)
        {
            OnOperationProgressEvent(e);
        }

        private void OnMapControlAddToMyLocationPushPinMouseDownEvent(object sender, AddPushpinToMyLocationEventArgs e)
        {
            OnAddToMyLocationPushPinMouseDownEvent(e);
        }

        private void OnMapControlPopupBalloonShown(object sender, PopupBalloonShownEventArgs e)
        {
            OnBalloonShownEvent(e);
        }

        private void OnMapControlMapClick(object sender, MapClickEventArgs e)
        {
            OnClickEvent(e);
        }

        private void OnMapControlMapDoubleClick(object sender, MapClickEventArgs e)
        {
            OnDoubleClickEvent(e);
        }

        private void OnMapControlGeofencingZoneSelected(object sender, GeoFenceZoneSelectedEventArgs e)
        {
            OnGeoFencingZoneEvent(e);
        }

        private void OnMapControlContextMenuItemClickEvent(object sender, MapContextMenuItemClickEventArgs e)
        {
            OnContextMenuItemClickEvent(e);
        }

        private void OnImagePreviewMouseDown(object sender, ImagePreviewMouseDownEventArgs e)
        {
            OnImagePreviewMouseDownEvent(e);
        }

        public override IList<ImagePreview> AddImages(IList<ImagePreview> images)
        {
            return InternalMapControl.AddImages(images);
        }

        public override void ClearImages()
        {
            InternalMapControl.ClearImages();
        }

        private void _mapControl_AppendingToRoute(object sender, LocationEventArgs e)
        {
            OnAppendingToRoute(e);
        }

        private void _mapControl_SavingMyPlace(object sender, LocationEventArgs e)
        {
            OnSavingMyPlace(e);
        }

        public override void ShowAddress(double latitude, double longitude, string details, string title, bool showControls)
        {
            _mapControl.ShowAddress(latitude, longitude, details, title, showControls);
        }

        private void mapControl_GeofencingZoneDirectCreate(object sender, GeoFenceZoneDirectCreateEventArgs e)
        {
            OnGeoFencingZoneDirectCreateEvent(e);
        }
        
        /// <summary>
        /// Composes javascript variables with the common parameters.
        /// </summary>
        /// <param name="parameters">Parameters passed to Initialize</param>
        private static string ExtractCommonParameters(IDictionary<string, object> parameters)
        {
            // Returns null unless both feature lists are present; the dictionary's key comparer
            // decides how keys match.
            if (parameters == null ||
                !parameters.Keys.Contains("UserFeatures") ||
                !parameters.Keys.Contains("UserExtraFeatures"))
            {
                return null;
            }

            // Each value must be an int array, otherwise the cast throws InvalidCastException; a
            // null array makes string.Join throw ArgumentNullException.
            string extraFeaturesString = string.Join(",", (int[])parameters["UserFeatures"]);
            string additionalFeaturesString = string.Join(",", (int[])parameters["UserExtraFeatures"]);

            var sb = new System.Text.StringBuilder();
            // Example: UserFeatures {1,2} and UserExtraFeatures {} give the lines var
            // userFeatures=[1,2]; and var userExtraFeatures=[]; ahead of the options object.
            sb.AppendLine("var userFeatures=[" + extraFeaturesString + "];");
            sb.AppendLine("var userExtraFeatures=[" + additionalFeaturesString + "];");
            sb.AppendLine("var searchControlOptions={");

            foreach (string param in ResourceKeys.Where(parameters.ContainsKey))
            {
                // Example: SaveMyPlaceTitle mapped to Save appends SaveMyPlaceTitle:'Save', with
                // every entry, the last included, ending in a comma; a value that is not a string
                // makes the cast throw, and a null value yields an empty quoted string.
                sb.Append(param).Append(":'").Append(EscapeJavaScriptString((string)parameters[param])).Append("',");
            }

            // Closes the options object; with no resource keys present the result is an empty
            // object.
            sb.Append("};");
            return sb.ToString();
        }

        private static string EscapeJavaScriptString(string value)
        {
            // Null and empty strings come back unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // Backslashes are doubled first so the backslashes added by the later replacements are
            // not doubled again; example: a'b\c becomes a\'b\\c, and a line break becomes \n.
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public override void OpenDevTools()
        {
            _mapControl.WebControl.OpenDevTools();
        }
    }
}
