/*
 * Puts a MapPoint ActiveX control behind the InterMapBase map interface. Initialise creates a
 * Europe map, or a North America map if that fails, turns on toolbars, loads six symbol sets and
 * hooks the click, double-click and selection events. Shapes, roads, polylines and pushpins are
 * created through helpers on the map and stored in per-kind dictionaries, each keyed by its own
 * IdentityGenerator; the Clear methods remove them by those ids. Geofence capture is a
 * click-driven state machine: OnBeforeClick, OnBeforeDblClick and OnPreviewKeyDown share _points,
 * _push1, _leftTop, _rightBottom and _selectingPolygon, and SetGeoFencingZone draws the final zone
 * and raises the event. Initialise must run first, either through the constructor that takes a
 * control or the first read of MapControl, because most members dereference _map.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxMapPoint;
using Jalterex.Gps;
using Jalterex.Logging;
using Jalterex.Mapping.MapPoint.Properties;
using Jalterex.Windows.Forms;
using GpsLocation = Jalterex.Gps.GpsLocation;

#endregion // Using

namespace Jalterex.Mapping.MapPoint
{
    using MapPoint = global::MapPoint;

    public sealed partial class MapPointMap : InterMapBase
    {
        #region Primitives

        /// <summary>
        /// The single value returned by both ID and Name.
        /// </summary>
        private const string MapName = "MapPoint";
        private static readonly ILog Log = LogManager.GetLogger(typeof(MapPointMap));

        #endregion

        #region Declaration

        #region Fields

        #region Map

        /// <summary>
        /// Each shape kind has its own dictionary and its own id counter, so a circle and a
        /// rectangle can share the same number. An id must be cleared through the Clear method for
        /// its own kind.
        /// </summary>
        private readonly Dictionary<int, CircleInfo> _circles = new Dictionary<int, CircleInfo>();
        private readonly Dictionary<int, RectangleInfo> _rectangles = new Dictionary<int, RectangleInfo>();
        private readonly Dictionary<int, PolygonInfo> _polygons = new Dictionary<int, PolygonInfo>();
        private readonly Dictionary<int, PushpinInfo> _pushpins = new Dictionary<int, PushpinInfo>();
        private readonly Dictionary<int, PolylineInfo> _polylines = new Dictionary<int, PolylineInfo>();
        /// <summary>
        /// Roads are PolygonInfo objects too, but they are kept apart from _polygons and get ids
        /// from _roadIdentity.
        /// </summary>
        private readonly Dictionary<int, PolygonInfo> _roads = new Dictionary<int, PolygonInfo>();
        private readonly IdentityGenerator _circleIdentity = new IdentityGenerator();
        private readonly IdentityGenerator _rectangleIdentity = new IdentityGenerator();
        private readonly IdentityGenerator _polygonIdentity = new IdentityGenerator();
        private readonly IdentityGenerator _pushpinIdentity = new IdentityGenerator();
        private readonly IdentityGenerator _polylineIdentity = new IdentityGenerator();
        private readonly IdentityGenerator _roadIdentity = new IdentityGenerator();

        #endregion // Map

        /// <summary>
        /// Assigned by CreateMap. It stays null until Initialise succeeds, and nearly every map
        /// operation below dereferences it.
        /// </summary>
        private MapPoint.Map _map;
        /// <summary>
        /// This field holds the control passed to this instance's Initialise.
        /// </summary>
        private AxMapPoint.AxMappointControl _mapPointControl;

        /// <summary>
        /// Counts the points picked in the current geofence selection. For Square and Circle it
        /// goes from 0 to 2. For Polygon and Road it counts vertices and is reset to 0 when the
        /// zone is finished.
        /// </summary>
        private int _points;
        /// <summary>
        /// Marker pushpins for the first and second picked points. A non-null _push1 with _points
        /// at 0 tells the Polygon and Road click branches that a finished selection is still on
        /// screen.
        /// </summary>
        private MapPoint.Pushpin _push1, _push2;
        private bool _enabled;
        /// <summary>
        /// The two coordinates that CalculatePosition gives for the first and second picked points.
        /// SetGeoFencingZone builds the zone from them.
        /// </summary>
        private double _outx1, _outx2, _outy1, _outy2;
        /// <summary>
        /// Id of the temporary or final zone shape in the dictionary for _selectingZoneType. -1
        /// means nothing is drawn.
        /// </summary>
        private int _selectingZoneId = -1;

        /// <summary>
        /// Map locations of the picked points. For Circle, the distance between them becomes the
        /// radius.
        /// </summary>
        private MapPoint.Location _leftTop;
        private MapPoint.Location _rightBottom;
        /// <summary>
        /// Set when a click lands on more than one pushpin. The stored args are sent from
        /// OnSelectionChange once MapPoint reports which pushpin got selected.
        /// </summary>
        private bool _objectSelectionPending;
        private MapClickEventArgs _objectSlectionPendingClickArgs;
        /// <summary>
        /// Names handed out by GetUniquePushpinName. DeletePushpin removes a name so it can be used
        /// again, and ClearPushpinsCore empties the list.
        /// </summary>
        private readonly List<string> _pushpinNames = new List<string>();

        private MapControl _mapControl;
        private GeoFenceZoneType _selectingZoneType;
        private Collection<IGpsLocation> _selectingPolygon;

        /// <summary>
        /// Each dictionary maps a Symbol to the MapPoint symbol ID loaded for it. GetSymbols picks
        /// one by SymbolSet.
        /// </summary>
        private Dictionary<Symbol, short> _defaultSymbols;
        private Dictionary<Symbol, short> _activeSymbols;
        private Dictionary<Symbol, short> _pasiveSymbols;
        private Dictionary<Symbol, short> _defaultSmallSymbols;
        private Dictionary<Symbol, short> _activeSmallSymbols;
        private Dictionary<Symbol, short> _pasiveSmallSymbols;

        /// <summary>
        /// Drawing style stored by EnterGeoFencingCaptureMode and used for every temporary and
        /// final zone shape.
        /// </summary>
        private Color _fillColor;
        private Color _strokeColor;
        private int _strokeWidth;

        #endregion // Fields

        /// <summary>
        /// Leaves _map null. The first read of MapControl creates a control and initialises it.
        /// </summary>
        public MapPointMap()
        {
        }

        /// <summary>
        /// Initialises at once, so a null control or a failed map creation throws from the
        /// constructor.
        /// </summary>
        public MapPointMap(AxMappointControl mapPointControl)
            : this()
        {
            Initialise(mapPointControl);
        }

        #endregion // Declaration

        #region Initialise

        /// <summary>
        /// Throws Exception for a null control and ApplicationException when neither region map can
        /// be created. It is also called from the MapControl getter, so reading MapControl on an
        /// instance built with a control creates a new control and replaces _mapPointControl and
        /// _map.
        /// </summary>
        private void Initialise(AxMappointControl mapPointControl)
        {
            if (mapPointControl != null)
            {
                Log.DebugFormat("Initializing MapPoint");
                _mapPointControl = mapPointControl;
                Log.Info("MaipPoint control version: " + _mapPointControl.Build);

                // Europe is tried first. CreateMap returns false on an exception or a null map,
                // and then North America is tried.
                if (!CreateMap(MapPointMapType.Europe))
                    CreateMap(MapPointMapType.NorthAmerica);

                if (_map != null)
                {
                    // The three toolbars are switched on before anything else uses the new map.
                    SetToolbars(GeoControlType.StandardToolbar, true);
                    SetToolbars(GeoControlType.FindToolbar, true);
                    SetToolbars(GeoControlType.DirectionsToolbar, true);
                    // Clears any capture count left from an earlier Initialise.
                    _points = 0;

                    // Load custom symbols
                    LoadCustomSymbols();

                    // These handlers are attached on every Initialise. Capture mode does not
                    // attach OnBeforeDblClick again, so it stays attached once.
                    _mapPointControl.BeforeClick += MapPointControlBeforeClick;
                    _mapPointControl.BeforeDblClick += OnBeforeDblClick;
                    _mapPointControl.SelectionChange += OnSelectionChange;
                    // Enabled only becomes true after the map exists and the handlers are
                    // attached.
                    _enabled = true;
                }
                else
                {
                    // Both regions failed, so _map is null and nothing else can work; the instance
                    // is not left half-initialised.
                    Log.Error("Creating MapPoint map failed.");
                    throw new ApplicationException(Resources.CannotCreateMapExceptionMessage);
                }
            }
            else
            {
                Log.Error("Cannot init MapPoint control!");
                throw new Exception(Resources.CannotInitializeMapExceptionMessage);
            }
        }

        /// <summary>
        /// Returns true only when NewMap gives back a non-null map. Exceptions are logged and
        /// turned into false so Initialise can try the other region.
        /// </summary>
        private bool CreateMap(MapPointMapType mapPointMap)
        {
            try
            {
                Log.DebugFormat("Creating MapPoint {0} map.", mapPointMap.ToString());
                
                _map =
                    _mapPointControl.NewMap(mapPointMap == MapPointMapType.Europe
                                                ? MapPoint.GeoMapRegion.geoMapEurope
                                                : MapPoint.GeoMapRegion.geoMapNorthAmerica);

                // Units follow the region: kilometres for Europe, miles for North America. They
                // are set before the null check, so a null map still leaves the units changed.
                _mapPointControl.Units = mapPointMap == MapPointMapType.Europe
                                             ? MapPoint.GeoUnits.geoKm
                                             : MapPoint.GeoUnits.geoMiles;

                if (_map != null)
                {
                    Log.DebugFormat("MapPoint {0} map created ok.", mapPointMap.ToString());
                    return true;
                }
            }
            catch(Exception ex)
            {
                Log.Error("Cannot create " + mapPointMap + " map.", ex);
            }
            return false;
        }

        #endregion // Initialise
        #region InterMap Members

        #region Properties

        public override string ID
        {
            get { return MapName; }
        }

        public override string Name
        {
            get { return MapName; }
        }

        public override bool Available
        {
            get
            {
                // The ProgIDs are tried in order and the first registered one wins. Availability
                // only checks registration; no control is created here.
                Type mapType = Type.GetTypeFromProgID("MapPoint.Control.9") ??
                    Type.GetTypeFromProgID("MapPoint.Control.11") ??
                    Type.GetTypeFromProgID("MapPoint.Control.13") ??
                    Type.GetTypeFromProgID("MapPoint.Control");
                if (mapType == null)
                    return false;

                return true;
            }
        }

        public override bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public override bool Visible
        {
            // False until MapControl has been read and a control created.
            get { return _mapControl != null ? _mapControl.Visible : false; }
        }

        /// <summary>
        /// Creates and initialises the control lazily on first read. Errors are logged with the
        /// exception and then rethrown.
        /// </summary>
        public override System.Windows.Forms.Control MapControl
        {
            get
            {
                if (_mapControl == null)
                {
                    if (Log.IsDebugEnabled)
                    {
                        Log.DebugFormat("Creating MapControl ... ");
                    }
                    try
                    {
                        // Assigned before Initialise runs, so Initialise works against the new
                        // control's inner MapPoint control.
                        _mapControl = new MapControl();
                        // init map control
                        Initialise(_mapControl.MapPointControl);
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("Done");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.ErrorFormat("Error creating MapControl: {0}", ex);
                        throw;
                    }
                }
                return _mapControl;
            }
        }

        public override Icon MapIcon
        {
            get { return Resources.MapPointIcon; }
        }

        public override bool SuppressMapRedrawing
        {
            get;
            set;
        }

        #endregion // Properties
        #region Methods

        public override void Shown()
        {
        }

        public override void Close()
        {
            // Marks the map as saved through SetSaved.
            SetSaved(true);
        }

        public override void Print(string title)
        {
            // Prints the MapPoint map with the given title; every other PrintOut argument is a
            // fixed value.
            _map.PrintOut("", title, 1, (MapPoint.GeoPrintArea)0, (MapPoint.GeoPrintQuality)0, (MapPoint.GeoPrintOrientation)2, false, false, false, false);
        }

        /// <summary>
        /// Removing the name before deleting keeps _pushpinNames in step with the map, so
        /// GetUniquePushpinName can give the name out again.
        /// </summary>
        private void DeletePushpin(MapPoint.Pushpin pushpin)
        {
            if (pushpin != null)
            {
                _pushpinNames.Remove(pushpin.Name);
                pushpin.Delete();
            }
        }

        private void ZoomAllSymbols()
        {
            try
            {
                // Calls ZoomTo on each pushpin data set in turn. Failures are logged as warnings,
                // not thrown.
                foreach (MapPoint.DataSet dataSet in _map.DataSets.Cast<MapPoint.DataSet>().Where(x => x.DataMapType == MapPoint.GeoDataMapType.geoDataMapTypePushpin))
                {
                    dataSet.ZoomTo();
                }
            }
            catch (Exception ex)
            {
                Log.WarnFormat("Error in ZoomAllSymbols: {0}", ex);
            }
        }

        /// <summary>
        /// The name list is emptied first, even when there are no data sets. Then every pushpin
        /// data set is deleted, and errors are logged as warnings.
        /// </summary>
        private void ClearPushpinsCore()
        {
            _pushpinNames.Clear();
            if (_map.DataSets == null)
                return;

            try
            {
                foreach (MapPoint.DataSet ds in _map.DataSets.Cast<MapPoint.DataSet>().Where(x => x.DataMapType == MapPoint.GeoDataMapType.geoDataMapTypePushpin))
                    ds.Delete();
            }
            catch (Exception ex)
            {
                Log.WarnFormat("Error in ClearPushpinsCore: {0}", ex);
            }
        }

        /// <summary>
        /// Three folders (the default folder, Active and Pasive) crossed with two name tables give
        /// six dictionaries, one per SymbolSet value handled in GetSymbols.
        /// </summary>
        private void LoadCustomSymbols()
        {
            _defaultSymbols = LoadCustomSymbols(MapUtils.SymbolNames, MapUtils.DefaultSymbolsDirectory);
            _activeSymbols = LoadCustomSymbols(MapUtils.SymbolNames, Path.Combine(MapUtils.DefaultSymbolsDirectory, "Active"));
            _pasiveSymbols = LoadCustomSymbols(MapUtils.SymbolNames, Path.Combine(MapUtils.DefaultSymbolsDirectory, "Pasive"));
            _defaultSmallSymbols = LoadCustomSymbols(MapUtils.SymbolNamesSmall, MapUtils.DefaultSymbolsDirectory);
            _activeSmallSymbols = LoadCustomSymbols(MapUtils.SymbolNamesSmall, Path.Combine(MapUtils.DefaultSymbolsDirectory, "Active"));
            _pasiveSmallSymbols = LoadCustomSymbols(MapUtils.SymbolNamesSmall, Path.Combine(MapUtils.DefaultSymbolsDirectory, "Pasive"));
        }

        /// <summary>
        /// Adds each symbol file under the given folder to the map and records the ID MapPoint
        /// returns. The first failure stops the loop, is logged, and the symbols loaded so far are
        /// returned. AddPushpin then returns -1 for any symbol that is missing.
        /// </summary>
        private Dictionary<Symbol, short> LoadCustomSymbols(Dictionary<Symbol, string> symbolNames, string path)
        {
            var result = new Dictionary<Symbol, short>();
            Log.Debug("Loading MapPoint symbols from: " + path);
            try
            {
                foreach (Symbol symbol in MapUtils.SymbolNames.Keys)
                {
                    result[symbol] = _map.Symbols.Add(Path.Combine(path, symbolNames[symbol])).ID;
                }
            }
            catch (Exception ex)
            {
                Log.Error("LoadCustomSymbols to MapPoint FAILED", ex);
            }
            return result;
        }

        /// <summary>
        /// Clears pushpins through ClearPushpinsCore.
        /// </summary>
        public override void ClearGPSLayer()
        {
            ClearPushpinsCore();
        }

        #endregion // Methods
        #region Figures

        #region Rectangle

        /// <summary>
        /// Same as the named overload, with a null name.
        /// </summary>
        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth)
        {
            return DrawRectangle(ltX, ltY, rbX, rbY, zoom, color, fillColor, lineWidth, null);
        }

        /// <summary>
        /// Coordinates are X for longitude and Y for latitude. Example: ltX 10, rbX 12, ltY 50, rbY
        /// 48 gives a centre of (11, 49). Width is measured along the top edge and height along the
        /// left edge.
        /// </summary>
        public override int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth, string name)
        {
            double centerX = (ltX + rbX) / 2;
            double centerY = (ltY + rbY) / 2;

            // calculate width and height for rectangle
            IGpsLocation topRight = new GpsLocation(ltY, rbX);
            IGpsLocation bottomLeft = new GpsLocation(rbY, ltX);
            IGpsLocation topLeft = new GpsLocation(ltY, ltX);
            double width = GpsUtil.Distance(topLeft, topRight);
            // A zero width, for example when ltX equals rbX, becomes 0.001 so the rectangle never
            // has a zero size.
            width = width > 0 ? width : 0.001;

            double height = GpsUtil.Distance(topLeft, bottomLeft);
            height = height > 0 ? height : 0.001;

            // create rectangle
            RectangleInfo rectangle = _map.CreateRectangle(new GpsLocation(centerY, centerX), width, height, color, lineWidth, name);
            // Returns -1 when the map helper cannot build the rectangle. No id is used up in that
            // case.
            if (rectangle == null)
                return -1;

            int id = _rectangleIdentity.Next();
            _rectangles.Add(id, rectangle);

            // The zoom happens after the rectangle is registered, so the id is valid whatever
            // ZoomTo does.
            if (zoom)
            {
                _map.ZoomTo(rectangle);
            }

            return id;
        }

        /// <summary>
        /// Writes MapPoint's Saved flag on the current map.
        /// </summary>
        public void SetSaved(bool save)
        {
            _map.Saved = save;
        }

        /// <summary>
        /// Failed deletes are logged, and the dictionary is still cleared. The pushpins named
        /// "Point 1" and "Point 2" are also looked up and deleted when found.
        /// </summary>
        public override void ClearAllRectangles()
        {
            foreach (RectangleInfo rectangle in _rectangles.Values)
            {
                try
                {
                    rectangle.Delete();
                }
                catch (Exception ex)
                {
                    Log.WarnFormat("Error in ClearAllRectangles: {0}", ex);
                }
            }

            _rectangles.Clear();
            
            MapPoint.Pushpin pushpinPoint0 = _map.FindPushpin("Point 1");
            MapPoint.Pushpin pushpinPoint1 = _map.FindPushpin("Point 2");
            
            if (pushpinPoint0 != null) DeletePushpin(pushpinPoint0);
            if (pushpinPoint1 != null) DeletePushpin(pushpinPoint1);
        }

        /// <summary>
        /// Returns true only when the id is known, Delete succeeds and the entry is removed. If
        /// Delete throws, the entry is still removed but the result is false.
        /// </summary>
        public override bool ClearRectangle(int id)
        {
            bool result = false;
            if (_rectangles.ContainsKey(id))
            {
                result = true;
                try
                {
                    _rectangles[id].Delete();
                }
                catch
                {
                    result = false;
                }
                result &= _rectangles.Remove(id);
            }
            return result;
        }

        #endregion // Rectangle
        #region Geo Fencing

        /// <summary>
        /// Stores the style, starts an empty vertex list, resets the point count and attaches the
        /// capture handlers. MapPointControlBeforeClick stays attached, so both click handlers run
        /// while capturing. Each call adds the handlers again, so calls should pair with
        /// ExitGeoFencingCaptureMode.
        /// </summary>
        public override void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType, Color fillColor, Color strokeColor, int strokeWidth)
        {
            _selectingZoneType = zoneType;
            _fillColor = fillColor;
            _strokeColor = strokeColor;
            _strokeWidth = strokeWidth;

            _selectingPolygon = new Collection<IGpsLocation>();
            _points = 0;
            _mapPointControl.BeforeClick += OnBeforeClick;
            _mapPointControl.PreviewKeyDown += OnPreviewKeyDown;
        }

        /// <summary>
        /// Detaches the capture handlers, then removes the zone shape and marker pushpins.
        /// </summary>
        public override void ExitGeoFencingCaptureMode()
        {
            _mapPointControl.BeforeClick -= OnBeforeClick;
            _mapPointControl.PreviewKeyDown -= OnPreviewKeyDown;
            
            _points = 0;
            ClearSelectingZone();
            ClearPoints();
            // Reset last on purpose: ClearSelectingZone switches on the zone type and throws for
            // None when a shape id is still set.
            _selectingZoneType = GeoFenceZoneType.None;
        }

        /// <summary>
        /// Raises the public double-click event when a handler is assigned, then finishes a Polygon
        /// or Road capture. The MapPoint button bits map as 1 Left, 2 Right, 4 Middle, 8 XButton1
        /// and 16 XButton2. For example, e.button of 3 gives Left plus Right.
        /// </summary>
        private void OnBeforeDblClick(object sender, _IMappointCtrlEvents_BeforeDblClickEvent e)
        {
            if (DoubleClickHandlerAssigned)
            {
                System.Windows.Forms.MouseButtons button = System.Windows.Forms.MouseButtons.None;

                if ((e.button & 1) == 1)
                {
                    button |= System.Windows.Forms.MouseButtons.Left;
                }
                if ((e.button & 4) == 4)
                {
                    button |= System.Windows.Forms.MouseButtons.Middle;
                }
                if ((e.button & 2) == 2)
                {
                    button |= System.Windows.Forms.MouseButtons.Right;
                }
                if ((e.button & 8) == 8)
                {
                    button |= System.Windows.Forms.MouseButtons.XButton1;
                }
                if ((e.button & 16) == 16)
                {
                    button |= System.Windows.Forms.MouseButtons.XButton2;
                }

                // The pixel is turned into a location on the active map, and _map turns that
                // location into coordinates.
                MapPoint.Location loc = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
                double lat, lon;
                _map.CalculatePosition(loc, out lon, out lat);

                // The two modifier flags come from bits 1 and 2 of e.shift.
                MapClickEventArgs args = new MapClickEventArgs(lat, lon,
                        new MouseEventArgs(button, 1, e.x, e.y, 0),
                        (e.shift & 1) == 1, (e.shift & 2) == 2);

                OnDoubleClickEvent(args);
            }
            // A double-click with any modifier held goes to the event only, not to capture.
            if (e.shift != 0)
                return;

            switch (_selectingZoneType)
            {
                case GeoFenceZoneType.Polygon:
                case GeoFenceZoneType.Road:

                    // Cancelling stops MapPoint's own double-click action. Resetting _points while
                    // _push1 stays set makes the next click clear this zone and start a new one.
                    e.cancel = true;
                    SetGeoFencingZone();
                    _points = 0;
                    break;
            }
        }

        /// <summary>
        /// Runs only in capture mode. Clicks with a modifier fall through to MapPoint unchanged.
        /// Every handled click is cancelled so MapPoint does not act on it as well.
        /// </summary>
        private void OnBeforeClick(object sender, _IMappointCtrlEvents_BeforeClickEvent e)
        {
            if (e.shift != 0)
                return;

            switch (_selectingZoneType)
            {
                case GeoFenceZoneType.Square:
                case GeoFenceZoneType.Circle:
                    e.cancel = true;
                    // Two-click state machine. At 0 the first point is picked, at 1 the second,
                    // and any click after two clears everything back to 0. A "No" answer in either
                    // dialog deletes that marker and keeps the same count, so the point can be
                    // picked again.
                    switch (_points)
                    {
                        case 0:
                            // Get top-left corner of the rectangle
                            _leftTop = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
                            // The name uses the current count, so the markers are "Point 0" and
                            // "Point 1", the names ClearPoints looks up.
                            _push1 = _mapPointControl.ActiveMap.AddPushpin(_leftTop, "Point " + _points.ToString(CultureInfo.CurrentCulture)); // put pushpin on top-left corner
                            _map.CalculatePosition(_leftTop, out _outy1, out _outx1);
                            DialogResult res = RtlAwareMessageBox.Show(_mapPointControl.Parent, Resources.GeoFenceSelectPointQuestionDialogMessage, Resources.GeoFenceSelectFirstPointDialogCaption, MessageBoxButtons.YesNo);
                            if (res == DialogResult.No)
                            {
                                DeletePushpin(_push1);
                                _push1 = null;
                                _points = 0;
                            }
                            else
                            {
                                _points++;
                            }
                            break;

                        case 1:
                            // Get bottom-right corner of the rectangle
                            _rightBottom = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
                            _push2 = _mapPointControl.ActiveMap.AddPushpin(_rightBottom, "Point " + _points.ToString(CultureInfo.CurrentCulture)); // put pushpin on bottom-right corner
                            _map.CalculatePosition(_rightBottom, out _outy2, out _outx2);
                            res = RtlAwareMessageBox.Show(_mapPointControl.Parent, Resources.GeoFenceSelectPointQuestionDialogMessage, Resources.GeoFenceSelectSecondPointDialogCaption, MessageBoxButtons.YesNo);
                            if (res == DialogResult.No)
                            {
                                DeletePushpin(_push2);
                                _push2 = null;
                                _points = 1;
                            }
                            else
                            {
                                _points++;
                                // Both points are confirmed, so the zone is drawn and reported.
                                SetGeoFencingZone();
                            }
                            break;

                        default:
                            ClearPoints();
                            ClearSelectingZone();
                            break;
                    }


                    break;

                case GeoFenceZoneType.Polygon:

                    e.cancel = true;
                    // A finished polygon is still shown. This click only clears it and starts a
                    // new vertex list; it does not add a vertex.
                    if (_push1 != null && _points == 0)
                    {
                        ClearPoints();
                        ClearSelectingZone();
                        _selectingPolygon = new Collection<IGpsLocation>();
                        break;
                    }

                    _leftTop = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
                    // Only the first vertex gets a marker pushpin.
                    if (_points == 0)
                        _push1 = _mapPointControl.ActiveMap.AddPushpin(_leftTop, "Point " + _points.ToString(CultureInfo.CurrentCulture));
                    _map.CalculatePosition(_leftTop, out _outy1, out _outx1);
                    _selectingPolygon.Add(new GpsLocation(_outy1, _outx1));
                    _points++;
                    // Redraws the open shape after each vertex, so the user sees the outline grow.
                    RedrawSelectingZone();
                    break;

                // Works the same as Polygon, but the vertices are drawn as a road.
                case GeoFenceZoneType.Road:

                    e.cancel = true;
                    if (_push1 != null && _points == 0)
                    {
                        ClearPoints();
                        ClearSelectingZone();
                        _selectingPolygon = new Collection<IGpsLocation>();
                        break;
                    }

                    _leftTop = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
                    if (_points == 0)
                        _push1 = _mapPointControl.ActiveMap.AddPushpin(_leftTop, "Point " + _points.ToString(CultureInfo.CurrentCulture));
                    _map.CalculatePosition(_leftTop, out _outy1, out _outx1);
                    _selectingPolygon.Add(new GpsLocation(_outy1, _outx1));
                    _points++;
                    RedrawSelectingZone();
                    break;

                default:
                    // Reached for None or any type not listed, for example when capture mode was
                    // entered with None.
                    throw new NotSupportedException("The zone type " + _selectingZoneType + " is not supported.");
            }
        }

        /// <summary>
        /// Backspace removes the last polygon vertex. Because _points must be above 1, the first
        /// vertex and its marker can never be removed. Example: with three vertices, one press
        /// leaves two. Road capture has no undo.
        /// </summary>
        private void OnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (_selectingZoneType == GeoFenceZoneType.Polygon &&
                e.KeyCode == Keys.Back &&
                _points > 1)
            {
                _selectingPolygon.RemoveAt(_selectingPolygon.Count - 1);
                _points--;
                RedrawSelectingZone();
            }
        }

        /// <summary>
        /// Clearing first keeps only one temporary shape on the map and frees its id before a new
        /// one is taken.
        /// </summary>
        private void RedrawSelectingZone()
        {
            ClearSelectingZone();
            DrawSelectingZone();
        }

        /// <summary>
        /// While capturing, a polygon is drawn open (closePolygon false), and a road is drawn with
        /// no fill and a diameter of 100.
        /// </summary>
        private void DrawSelectingZone()
        {
            switch (_selectingZoneType)
            {
                case GeoFenceZoneType.Polygon:
                    _selectingZoneId = DrawPolygonCore(_selectingPolygon, false, _strokeColor, _fillColor, _strokeWidth, null, false);
                    break;
                case GeoFenceZoneType.Road:
                    _selectingZoneId = DrawRoadPolygon(_selectingPolygon, false, _strokeColor, Color.Empty,
                        _strokeWidth, 100f, null);
                    break;
                default:
                    throw new NotSupportedException("The zone type " + _selectingZoneType + " is not supported.");
            }
        }

        /// <summary>
        /// Replaces any temporary or earlier shape with the final zone, stores its id in
        /// _selectingZoneId and raises the geofence event. It is only reached from the Square and
        /// Circle second-click branch and from the Polygon and Road double-click branch.
        /// </summary>
        private void SetGeoFencingZone()
        {
            switch (_selectingZoneType)
            {
                case GeoFenceZoneType.Square:
                    if (_selectingZoneId != -1)
                    {
                        ClearRectangle(_selectingZoneId);
                        _selectingZoneId = -1;
                    }
                    // Corner order follows DrawRectangle: the first pick is passed as left-top and
                    // the second as right-bottom.
                    _selectingZoneId = DrawRectangle(_outx1, _outy1, _outx2, _outy2, false, _strokeColor, _fillColor, _strokeWidth);
                    OnGeoFencingZoneEvent(new GeoFenceZoneSelectedEventArgs(new GpsLocation(_outy1, _outx1),
                        new GpsLocation(_outy2, _outx2)));
                    break;

                case GeoFenceZoneType.Circle:
                    // The radius is the map distance from the first picked location to the second;
                    // the first pick is the centre.
                    double distance = _map.Distance(_leftTop, _rightBottom);
                    if (_selectingZoneId != -1)
                    {
                        ClearCircle(_selectingZoneId);
                        _selectingZoneId = -1;
                    }
                    _selectingZoneId = DrawCircle(_outx1, _outy1, distance, false, _strokeColor, _fillColor, _strokeWidth);
                    OnGeoFencingZoneEvent(new GeoFenceZoneSelectedEventArgs(new GpsLocation(_outy1, _outx1),
                        distance));
                    break;

                case GeoFenceZoneType.Polygon:
                    if (_selectingZoneId != -1)
                    {
                        ClearPolygon(_selectingZoneId);
                        _selectingZoneId = -1;
                    }
                    // The final polygon is drawn closed. The event gets the same collection
                    // instance, and later clicks replace _selectingPolygon with a new collection
                    // instead of changing it.
                    _selectingZoneId = DrawPolygonCore(_selectingPolygon, false, _strokeColor, _fillColor, _strokeWidth, null, true);
                    OnGeoFencingZoneEvent(new GeoFenceZoneSelectedEventArgs(_selectingPolygon));
                    break;

                case GeoFenceZoneType.Road:
                    if (_selectingZoneId != -1)
                    {
                        ClearRoadPolygon(_selectingZoneId);
                        _selectingZoneId = -1;
                    }

                    // The final road uses the capture fill colour, unlike the unfilled temporary
                    // one.
                    _selectingZoneId = DrawRoadPolygon(_selectingPolygon, false, _strokeColor, _fillColor, _strokeWidth, 100f, null);
                    OnGeoFencingZoneEvent(new GeoFenceZoneSelectedEventArgs(_selectingPolygon, GeoFenceZoneType.Road));
                    break;

                default:
                    throw new NotSupportedException("The zone type " + _selectingZoneType + " is not supported.");
            }
        }

        /// <summary>
        /// The marker pushpins are looked up by name, not through the fields. Nulling _push1
        /// matters because the Polygon and Road branches treat a non-null _push1 at count 0 as a
        /// finished selection.
        /// </summary>
        private void ClearPoints()
        {
            _points = 0;
            MapPoint.Pushpin push0 = _mapPointControl.ActiveMap.FindPushpin("Point 0");
            MapPoint.Pushpin push1 = _mapPointControl.ActiveMap.FindPushpin("Point 1");

            if (push0 != null) DeletePushpin(push0);
            if (push1 != null) DeletePushpin(push1);
            _push1 = null;
            _push2 = null;
        }

        /// <summary>
        /// Clears the shape through the Clear method matching the current zone type, so it must run
        /// before the type changes. It leaves the id at -1 in every case.
        /// </summary>
        private void ClearSelectingZone()
        {
            if (_selectingZoneId != -1)
            {
                switch (_selectingZoneType)
                {
                    case GeoFenceZoneType.Square:
                        ClearRectangle(_selectingZoneId);
                        break;
                    case GeoFenceZoneType.Circle:
                        ClearCircle(_selectingZoneId);
                        break;
                    case GeoFenceZoneType.Polygon:
                        ClearPolygon(_selectingZoneId);
                        break;
                    case GeoFenceZoneType.Road:
                        ClearRoadPolygon(_selectingZoneId);
                        break;
                    default:
                        throw new NotSupportedException("The zone type " + _selectingZoneType + " is not supported.");
                }
            }
            _selectingZoneId = -1;
        }

        #endregion // Geo Fencing
        #region Road

        /// <summary>
        /// Failed deletes are logged as warnings, and the dictionary is cleared anyway.
        /// </summary>
        public override void ClearAllRoadPolygons()
        {
            foreach (PolygonInfo road in _roads.Values)
            {
                try
                {
                    road.Delete();
                }
                catch (Exception ex)
                {
                    Log.WarnFormat("Error in ClearAllRoadPolygons: {0}", ex);
                }
            }
            _roads.Clear();
        }

        #endregion // Road
        #region Point

        #region Click & Selection Change

        /// <summary>
        /// Always attached. It raises the click event only when a click handler is assigned, and it
        /// never cancels the click. The Tag is set from the pushpins under the cursor: none gives
        /// an empty string, one gives its name, and a second one defers the event.
        /// </summary>
        private void MapPointControlBeforeClick(object sender, _IMappointCtrlEvents_BeforeClickEvent e)
        {
            if (!ClickHandlerAssigned)
                return;

            System.Windows.Forms.MouseButtons button = System.Windows.Forms.MouseButtons.None;

            if ((e.button & 1) == 1)
            {
                button |= System.Windows.Forms.MouseButtons.Left;
            }
            if ((e.button & 4) == 4)
            {
                button |= System.Windows.Forms.MouseButtons.Middle;
            }
            if ((e.button & 2) == 2)
            {
                button |= System.Windows.Forms.MouseButtons.Right;
            }
            if ((e.button & 8) == 8)
            {
                button |= System.Windows.Forms.MouseButtons.XButton1;
            }
            if ((e.button & 16) == 16)
            {
                button |= System.Windows.Forms.MouseButtons.XButton2;
            }

            MapPoint.Location loc = _mapPointControl.ActiveMap.XYToLocation(e.x, e.y);
            double lat, lon;
            _map.CalculatePosition(loc, out lon, out lat);

            MapClickEventArgs args = new MapClickEventArgs(lat, lon,
                new MouseEventArgs(button, 1, e.x, e.y, 0),
                (e.shift & 1) == 1, (e.shift & 2) == 2);

            string name = string.Empty;
            // Finding a second pushpin shows the click is ambiguous. The event then waits for
            // MapPoint's selection change to say which pushpin was meant.
            MapPoint.FindResults found = _map.ObjectsFromPoint(e.x, e.y);
            bool clickForSelect = false;
            foreach (var o in found)
            {
                var pushpin = o as MapPoint.Pushpin;
                if (pushpin != null)
                {
                    if (!string.IsNullOrEmpty(name))
                    {
                        clickForSelect = true;
                        break;
                    }
                    name = pushpin.Name;
                }
            }
            args.Tag = name;

            if (!clickForSelect)
            {
                OnClickEvent(args);
            }
            else
            {
                _objectSelectionPending = true;
                _objectSlectionPendingClickArgs = args;
            }
        }

        /// <summary>
        /// Only acts while a click is pending. The flag is cleared first, so a selection that is
        /// not a pushpin simply drops the pending click.
        /// </summary>
        private void OnSelectionChange(object sender, _IMappointCtrlEvents_SelectionChangeEvent e)
        {
            if (_objectSelectionPending)
            {
                _objectSelectionPending = false;
                MapPoint.Pushpin pushpin = e.pNewSelection as MapPoint.Pushpin;
                if (pushpin != null)
                {
                    // The Tag is replaced with the selected pushpin's name before the stored click
                    // is raised.
                    _objectSlectionPendingClickArgs.Tag = pushpin.Name;
                    OnClickEvent(_objectSlectionPendingClickArgs);
                }
            }
        }

        #endregion // Click & Selection Change
        #region Circle

        /// <summary>
        /// Same as the named overload, with a null name.
        /// </summary>
        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor,
                                       Color fillColor, int borderLineWidth)
        {
            return DrawCircle(longitude, latitude, radius, zoom, borderLineColor, fillColor, borderLineWidth, null);
        }

        /// <summary>
        /// Only this Draw method checks for a missing map, returning -1 before Initialise. The
        /// radius goes to the circle helper unchanged.
        /// </summary>
        public override int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name)
        {
            int id = -1;
            if (_map == null)
                return id;

            // create circle
            var circle = _map.CreateCircle(new GpsLocation(latitude, longitude), radius, borderLineColor, borderLineWidth, name);
            if (circle == null)
                return id;

            // An id is used up only after the circle exists.
            id = _circleIdentity.Next();
            _circles.Add(id, circle);

            if (zoom)
            {
                _map.ZoomTo(circle);
            }

            return id;
        }

        /// <summary>
        /// Same result rules as ClearRectangle: false for an unknown id or a failed Delete, and the
        /// entry is removed either way once found.
        /// </summary>
        public override bool ClearCircle(int id)
        {
            bool result = false;
            if (_circles.ContainsKey(id))
            {
                result = true;
                try
                {
                    _circles[id].Delete();
                }
                catch
                {
                    result = false;
                }
                result &= _circles.Remove(id);
            }
            return result;
        }

        /// <summary>
        /// Failures are logged per circle, and the dictionary is always cleared.
        /// </summary>
        public override void ClearAllCircles()
        {
            foreach (CircleInfo circle in _circles.Values)
            {
                try
                {
                    circle.Delete();
                }
                catch (Exception ex)
                {
                    Log.WarnFormat("Error in ClearAllCircles: {0}", ex);
                }
            }

            _circles.Clear();
        }

        #endregion // Circle
        #region Polygon

        /// <summary>
        /// The public overloads use the default closePolygon of true, so callers always get a
        /// closed polygon.
        /// </summary>
        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth)
        {
            return DrawPolygonCore(polygon, zoom, borderLineColor, fillColor, borderLineWidth);
        }

        public override int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name)
        {
            return DrawPolygonCore(polygon, zoom, borderLineColor, fillColor, borderLineWidth, name);
        }

        /// <summary>
        /// Shared by the public overloads and geofence capture; capture passes closePolygon false
        /// for the outline it draws while the user is still clicking. Returns -1 when the map
        /// helper gives no polygon.
        /// </summary>
        private int DrawPolygonCore(IEnumerable<IGpsLocation> polygon, bool zoom, Color strokeColor, Color fillColor, int strokeWidth, string name = null, bool closePolygon = true)
        {
            int id = -1;

            // create polygon
            var mapPolygon = _map.CreatePolygon(polygon, strokeColor, strokeWidth, name, closePolygon);
            if (mapPolygon == null)
                return id;

            id = _polygonIdentity.Next();
            _polygons.Add(id, mapPolygon);

            if (zoom)
            {
                _map.ZoomTo(mapPolygon);
            }

            return id;
        }

        public override bool ClearPolygon(int id)
        {
            bool result = false;
            if (_polygons.ContainsKey(id))
            {
                result = true;
                try
                {
                    _polygons[id].Delete();
                }
                catch
                {
                    result = false;
                }
                result &= _polygons.Remove(id);
            }
            return result;
        }

        public override void ClearAllPolygons()
        {
            foreach (PolygonInfo polygon in _polygons.Values)
            {
                try
                {
                    polygon.Delete();
                }
                catch (Exception ex)
                {
                    Log.WarnFormat("Error in ClearAllPolygons: {0}", ex);
                }
            }

            _polygons.Clear();
        }

        /// <summary>
        /// Builds a road of the given diameter along the coordinates. Unlike the other Draw
        /// methods, it zooms before the id is taken and the road registered.
        /// </summary>
        public override int DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color borderLineColor,
                                            Color fillColor, int borderLineWidth, float diameter, string name)
        {
            int id = -1;
            var road = _map.CreateRoad(roadCoords, diameter, borderLineColor, borderLineWidth, name, true);
            if (road == null)
                return id;

            if (zoom)
            {
                _map.ZoomTo(road);
            }

            id = _roadIdentity.Next();
            _roads.Add(id, road);
            return id;
        }

        /// <summary>
        /// Returns false for an unknown id or a null entry. Unlike the other Clear methods, an
        /// exception from Delete is not caught, and the entry then stays in the dictionary.
        /// </summary>
        public override bool ClearRoadPolygon(int id)
        {
            PolygonInfo road;

            if (!_roads.TryGetValue(id, out road) || road == null)
                return false;

            road.Delete();
            _roads.Remove(id);
            return true;
        }

        #endregion // Polygon
        #region Pushpin

        /// <summary>
        /// Returns -1 when the coordinates give no map location or the symbol is not in the chosen
        /// set. In those cases the map is not centred. The altitude passed for the lookup is 0.
        /// </summary>
        public override int AddPushpin(Pushpin pushpin, bool center)
        {
            int id = -1;
            MapPoint.Location loc = _map.TryGetLocation(pushpin.Location.Lat, pushpin.Location.Long, 0);
            if (loc != null)
            {
                // The unique title is reserved in _pushpinNames before the pushpin is created.
                string title = GetUniquePushpinName(pushpin.Title);
                MapPoint.Pushpin push = _map.AddPushpin(loc, title);
                var symbols = GetSymbols(pushpin.SymbolSet);
                if (symbols == null || !symbols.ContainsKey(pushpin.Symbol))
                {
                    return id;
                }
                push.Symbol = symbols[pushpin.Symbol];
                push.Note = pushpin.Details;
                push.BalloonState = pushpin.BalloonState.ToMapPointState();
                push.Select();
                id = _pushpinIdentity.Next();
                _pushpins.Add(id, new PushpinInfo(push));
            }
            // With OptimizedMapCentering the map moves only when the pushpin is near an edge;
            // otherwise it always goes to the pushpin.
            if (center && loc != null)
            {
                if (OptimizedMapCentering)
                {
                    CenterMapOptimized(loc);
                }
                else
                {
                    loc.GoTo();
                }
            }
            return id;
        }

        /// <summary>
        /// Adds each pushpin without centring and maps every input to its id, with -1 for failures.
        /// Progress is index divided by count times 100. Example: three pushpins report 0, 33 and
        /// 66, then 0 at the end. The same Pushpin instance listed twice makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public override Dictionary<Pushpin, int> AddPushpins(List<Pushpin> pushpins, bool zoom)
        {
            var result = new Dictionary<Pushpin, int>(pushpins.Count);

            foreach (Pushpin pushpin in pushpins)
            {
                OnOperationProgressEvent((int) (((float) pushpins.IndexOf(pushpin)/(float) pushpins.Count)*100));
                int pushpinId = AddPushpin(pushpin, false);
                if (pushpinId < - 1 && !result.ContainsValue(pushpinId))
                {
                    result.Add(pushpin, pushpinId);
                }
                else
                {
                    result.Add(pushpin, pushpinId);
                }
            }
            // One zoom over all pushpin data sets after the loop, instead of one per pushpin.
            if (zoom)
                ZoomAllSymbols();

            OnOperationProgressEvent(0);
            return result;
        }

        /// <summary>
        /// Returns null for any SymbolSet not listed, and AddPushpin then returns -1.
        /// </summary>
        private Dictionary<Symbol, short> GetSymbols(SymbolSet symbolSet)
        {
            switch (symbolSet)
            {
                case SymbolSet.Default:
                    return _defaultSymbols;
                case SymbolSet.Active:
                    return _activeSymbols;
                case SymbolSet.Pasive:
                    return _pasiveSymbols;
                case SymbolSet.DefaultSmall:
                    return _defaultSmallSymbols;
                case SymbolSet.ActiveSmall:
                    return _activeSmallSymbols;
                case SymbolSet.PasiveSmall:
                    return _pasiveSmallSymbols;
                default:
                    return null;
            }
        }

        /// <summary>
        /// True only when the id is known, the delete succeeds and the entry is removed. A failed
        /// delete still removes the entry.
        /// </summary>
        public override bool ClearPushpin(int pushpinId)
        {
            bool isClear = false;
            if (_pushpins.ContainsKey(pushpinId))
            {
                isClear = true;
                try
                {
                    DeletePushpin(_pushpins[pushpinId].Pushpin);
                }
                catch
                {
                    isClear = false;
                }
                isClear &= _pushpins.Remove(pushpinId);
            }
            return isClear;
        }
        
        /// <summary>
        /// Unknown ids are skipped. A failed delete is logged, and the entry is removed anyway.
        /// </summary>
        public override void ClearPushpins(List<int> pushpinIds)
        {
            foreach (int pushpinId in pushpinIds)
            {
                if (_pushpins.ContainsKey(pushpinId))
                {
                    try
                    {
                        DeletePushpin(_pushpins[pushpinId].Pushpin);
                    }
                    catch (Exception ex)
                    {
                        Log.WarnFormat("Error in ClearPushpins: {0}", ex);
                    }

                    _pushpins.Remove(pushpinId);
                }
            }
        }

        /// <summary>
        /// Moves the map only when the location is inside the margin band at any edge. Example:
        /// width 800 and margin 50 re-centre for x below 50 or above 750; x 400 and a y well inside
        /// leave the view unchanged.
        /// </summary>
        private void CenterMapOptimized(MapPoint.Location location)
        {
            int x = _map.LocationToX(location);
            int y = _map.LocationToY(location);
            if (x < OptimizedMapCenteringMargin ||
                y < OptimizedMapCenteringMargin ||
                x > _map.Width - OptimizedMapCenteringMargin ||
                y > _map.Height - OptimizedMapCenteringMargin)
            {
                location.GoTo();
            }
        }

        #endregion // Pushpin
        #region ZoomTo

        /// <summary>
        /// Collects the extent locations of the listed circles, rectangles and polygons. Unknown
        /// ids are skipped and failures are logged per shape. The map then goes to their union, and
        /// an empty result leaves the view alone. Roads and polylines are not included.
        /// </summary>
        public override void ZoomToZones(List<int> circles,
                                         List<int> rectangles,
                                         List<int> polygons)
        {
            // List of Locations
            List<MapPoint.Location> locations = new List<MapPoint.Location>();
            foreach (int circleId in circles)
            {
                if (_circles.ContainsKey(circleId))
                {
                    try
                    {
                        locations.AddRange(_circles[circleId].ExtentLocations);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("In ZoomToAllZones.", ex);
                    }
                }
            }
            foreach (int rectangleId in rectangles)
            {
                if (_rectangles.ContainsKey(rectangleId))
                {
                    try
                    {
                        locations.AddRange(_rectangles[rectangleId].ExtentLocations);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("In ZoomToAllZones.", ex);
                    }
                }
            }
            foreach (int polygonId in polygons)
            {
                if (_polygons.ContainsKey(polygonId))
                {
                    try
                    {
                        locations.AddRange(_polygons[polygonId].ExtentLocations);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("In ZoomToAllZones.", ex);
                    }
                }
            }
            if (locations.Count > 0)
                _map.Union(locations.ToArray()).GoTo();
        }

        /// <summary>
        /// The keys are copied into new lists before being passed on.
        /// </summary>
        public override void ZoomToAllZones()
        {
            ZoomToZones(
                new List<int>(_circles.Keys),
                new List<int>(_rectangles.Keys),
                new List<int>(_polygons.Keys));
        }

        #endregion // ZoomTo
        #region Helper Methods

        /// <summary>
        /// Adds " 1", " 2" and so on until the name is free, then reserves it. Example: with "Car"
        /// and "Car 1" taken, "Car" becomes "Car 2".
        /// </summary>
        private string GetUniquePushpinName(string name)
        {
            string uniqueName = name;
            int i = 1;
            while (_pushpinNames.Contains(uniqueName))
            {
                uniqueName = string.Format("{0} {1}", name, i);
                i++;
            }
            _pushpinNames.Add(uniqueName);
            return uniqueName;
        }

        #endregion // Helper Methods

        #endregion // Point
        #region Polyline

        /// <summary>
        /// Returns -1 when the map helper gives no polyline. Otherwise the polyline is registered,
        /// then zoomed to if asked.
        /// </summary>
        public override int DrawPolyline(Polyline polyline, bool zoom)
        {
            int id = -1;

            // create polyline
            var mapPolyline = _map.CreatePolyline(polyline);
            if (mapPolyline == null)
                return id;

            id = _polylineIdentity.Next();
            _polylines.Add(id, mapPolyline);

            if (zoom)
            {
                _map.ZoomTo(mapPolyline);
            }

            return id;
        }

        /// <summary>
        /// Same result rules as the other Clear methods: false for an unknown id or a failed
        /// Delete, and the entry is removed once found.
        /// </summary>
        public override bool ClearPolyline(int id)
        {
            bool result = false;
            if (_polylines.ContainsKey(id))
            {
                result = true;
                try
                {
                    _polylines[id].Delete();
                }
                catch
                {
                    result = false;
                }
                result &= _polylines.Remove(id);
            }
            return result;
        }

        /// <summary>
        /// Failures are logged per polyline, and the dictionary is always cleared.
        /// </summary>
        public override void ClearPolylines()
        {
            foreach (PolylineInfo polyline in _polylines.Values)
            {
                try
                {
                    polyline.Delete();
                }
                catch (Exception ex)
                {
                    Log.WarnFormat("Error in ClearPolylines: {0}", ex);
                }
            }

            _polylines.Clear();
        }

        #endregion // Polyline
        #endregion
        #region Other Members

        public override void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight)
        {
            // The map goes to the union of the two corner locations.
            _map.Union(new[] { _map.TryGetLocation(topLeft), _map.TryGetLocation(bottomRight) }).GoTo();
        }

        /// <summary>
        /// Works in two steps. First it goes to the extent that GpsBounds works out for the zoom
        /// level and the current pixel size, if both corners resolve. Then it goes to the location
        /// built from the point's latitude, longitude and altitude.
        /// </summary>
        public override void CenterAt(IGpsLocation location, int zoomLevel)
        {
            // Zoom to approximate bounds
            IGpsBounds boundsExtent = GpsBounds.GetExtentForZoom(zoomLevel, location, new Size(_map.Width, _map.Height));
            MapPoint.Location northWest = _map.TryGetLocation(boundsExtent.NorthWest);
            MapPoint.Location southEast = _map.TryGetLocation(boundsExtent.SouthEast);
            if (northWest != null && southEast != null)
            {
                _map.Union(new[] { northWest, southEast }).GoTo();
            }

            // Pan to precise location
            _map.GetLocation(location.Lat, location.Long, location.Alt).GoTo();
        }

        public override IGpsLocation GetCenter()
        {
            // The centre pixel. Example: an 800 by 600 map gives (400, 300).
            return PointToGps(new Point(_map.Width / 2, _map.Height / 2));
        }

        /// <summary>
        /// Converts the two corner pixels to coordinates and asks GpsBounds for the zoom matching
        /// that extent at the current pixel size. Returns 0 if either corner cannot be converted.
        /// </summary>
        public override int GetZoomLevel()
        {
            IGpsLocation topLeft = PointToGps(new Point(0, 0));
            if (topLeft == null)
                return 0;

            IGpsLocation bottomRight = PointToGps(new Point(_map.Width, _map.Height));
            if (bottomRight == null)
                return 0;

            IGpsBounds bounds = GpsBounds.GetBounds(new[] { topLeft, bottomRight });
            return GpsBounds.GetZoomForExtent(bounds, new Size(_map.Width, _map.Height));
        }

        /// <summary>
        /// Point.Empty, which is (0, 0), is returned when the location cannot be resolved, so that
        /// case cannot be told apart from the top-left pixel.
        /// </summary>
        public override Point GpsToPoint(IGpsLocation location)
        {
            MapPoint.Location mapLocation = _map.TryGetLocation(location);
            if (mapLocation == null)
                return Point.Empty;

            int x = _map.LocationToX(mapLocation);
            int y = _map.LocationToY(mapLocation);
            return new Point(x, y);
        }

        private IGpsLocation PointToGps(Point point)
        {
            // The point is used as given, in map pixels
            MapPoint.Location mapLocation = _map.XYToLocation(point.X, point.Y);
            // Null when the pixel gives no map location; GetZoomLevel checks for this.
            if (mapLocation == null)
                return null;

            return _map.CalculatePosition(mapLocation);
        }
        #endregion

        #region Images
        
        /// <summary>
        /// Images are not drawn on this map; the method always returns an empty list.
        /// </summary>
        public override IList<ImagePreview> AddImages(IList<ImagePreview> images)
        {
            return new List<ImagePreview>(0);
        }

        /// <summary>
        /// Does nothing, because AddImages never adds images.
        /// </summary>
        public override void ClearImages()
        {
        }

        #endregion // Images

        /// <summary>
        /// Does nothing for this map.
        /// </summary>
        public override void ShowAddress(double latitude, double longitude, string details, string title, bool showControls)
        {
        }
        #endregion // InterMap Members
    }
}
