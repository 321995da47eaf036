/*
 * Defines the contract the program uses to drive a map component. It covers the Windows Forms
 * control that hosts the map, drawing and clearing zones, road polygons, polylines, pushpins and
 * images, zooming and centering, geofence capture, and the events the map raises back. Most
 * drawing methods return an int identifier, and the matching Clear method takes that identifier,
 * so callers keep the ids to remove single items later. The ClearAll methods remove a whole kind
 * at once. Several calls have Task-returning twins that take a CancellationToken.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Jalterex.Gps;
using Jalterex.Mapping.Shapes;

namespace Jalterex.Mapping
{
    public interface IInterMap
    {
        string ID { get; }
        string Name { get; }
        bool Available { get; }
        bool Enabled { get; }
        System.Windows.Forms.Control MapControl { get; }
        Icon MapIcon { get; }

        bool SuppressMapRedrawing { get; set; }
        bool OptimizedMapCentering { get; set; }
        int OptimizedMapCenteringMargin { get; set; }

        bool Visible { get; }
        bool ShowInfoForAllStops { get; set; }
        bool ShowAddressOnMap { get; set; }

        void Initialize(object parameter);

        void Close();
        void Shown();
        void Print(string title);
        void ClearGPSLayer();

#region Rectangle

        /// <summary>
        /// Corners are passed as four bare doubles rather than IGpsLocation values, unlike the
        /// polygon methods; the returned id is what ClearRectangle takes.
        /// </summary>
        int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth);
        int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth, string name);

        /// <summary>
        /// The async twin has no overload without a name, and its cancellation token defaults to
        /// none.
        /// </summary>
        System.Threading.Tasks.Task<int> DrawRectangleAsync(
            double ltX, double ltY, double rbX, double rbY, bool zoom,
            Color strokeColor, Color fillColor, int strokeWidth,
            string name,
            System.Threading.CancellationToken cancellationToken = default);

        bool ClearRectangle(int id);
        void ClearAllRectangles();

#endregion

#region Circle

        /// <summary>
        /// The centre is given as longitude and then latitude, the reverse of ShowAddress, and both
        /// are plain doubles, so a swap still compiles.
        /// </summary>
        int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth);
        int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name);
        bool ClearCircle(int id);
        void ClearAllCircles();

#endregion

#region Polygon

        int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth);
        int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name);
        bool ClearPolygon(int id);
        void ClearAllPolygons();

#endregion

#region RoadPolygon

        /// <summary>
        /// Unlike DrawPolygon, there is no overload without a name, and it takes a float diameter
        /// besides the border line width.
        /// </summary>
        int DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, float diameter, string name);
        bool ClearRoadPolygon(int id);
        void ClearAllRoadPolygons();

#endregion

        /// <summary>
        /// Draws a mixed collection in one call and returns the ids keyed by shape, so the caller
        /// can find which id to clear for a given shape.
        /// </summary>
        IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes, bool showZoneNames);

        /// <summary>
        /// The id lists come in the order circles, rectangles, polygons, which differs from the
        /// order of the drawing regions above; swapping two lists still compiles.
        /// </summary>
        void ZoomToZones(List<int> circles, List<int> rectangles, List<int> polygons);
        void ZoomToAllZones();
        /// <summary>
        /// Entering and leaving capture mode are separate calls, so a caller that enters it must
        /// also call ExitGeoFencingCaptureMode.
        /// </summary>
        void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType, Color fillColor, Color strokeColor, int strokeWidth);
        void ExitGeoFencingCaptureMode();

        int AddPushpin(Pushpin pushpin, bool center);
        /// <summary>
        /// The single-item async forms default their token, while the list forms below require one;
        /// AddPushpin's center flag becomes zoom in AddPushpins.
        /// </summary>
        System.Threading.Tasks.Task<int> AddPushpinAsync(Pushpin pushpin, bool center, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Ids come back keyed by the Pushpin objects themselves, so a lookup depends on Pushpin
        /// equality.
        /// </summary>
        Dictionary<Pushpin, int> AddPushpins(List<Pushpin> pushpins, bool zoom);
        System.Threading.Tasks.Task<Dictionary<Pushpin, int>> AddPushpinsAsync(List<Pushpin> pushpins, bool zoom, System.Threading.CancellationToken cancellationToken);
        bool ClearPushpin(int pushpinId);
        System.Threading.Tasks.Task<bool> ClearPushpinAsync(int pushpinId, System.Threading.CancellationToken cancellationToken = default);
        void ClearPushpins(List<int> pushpinIds);
        System.Threading.Tasks.Task ClearPushpinsAsync(List<int> pushpinIds, System.Threading.CancellationToken cancellationToken);

        int DrawPolyline(Polyline polyline, bool zoom);
        bool ClearPolyline(int polylineId);
        void ClearPolylines();

        /// <summary>
        /// ZoomTo fits two corners, while CenterAt takes one point and an explicit zoom level of
        /// the same kind that GetZoomLevel returns.
        /// </summary>
        void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight);
        void CenterAt(IGpsLocation gpsLocation, int zoomLevel);
        IGpsLocation GetCenter();
        int GetZoomLevel();

        void AppendBalloonText(string id, string text);

        event EventHandler<GeoFenceZoneSelectedEventArgs> GeoFencingZoneEvent;
        event EventHandler<GeoFenceZoneDirectCreateEventArgs> GeoFencingZoneDirectCreateEvent;
        event OperationProgressHandler OperationProgressEvent;
        event MapClickEventHandler DoubleClickEvent;
        event MapClickEventHandler ClickEvent;
        event EventHandler<MapContextMenuItemClickEventArgs> MapContextMenuItemClickEvent;

        event EventHandler<PopupBalloonShownEventArgs> BalloonShownEvent;

        event EventHandler<AddPushpinToMyLocationEventArgs> AddToMyLocationPushPinMouseDownEvent;
        event EventHandler<LocationEventArgs> SaveMyPlaceEvent;
        event EventHandler<LocationEventArgs> AppendToRouteEvent;

        /// <summary>
        /// The result is a System.Drawing.Point, so it has integer coordinates.
        /// </summary>
        Point GpsToPoint(IGpsLocation location);
        void Reload();
        void SetGoogleTrafficLayer(bool enable);
        void OpenDevTools();

        IList<ImagePreview> AddImages(IList<ImagePreview> images);
        void ClearImages();
        event EventHandler<ImagePreviewMouseDownEventArgs> ImagePreviewMouseDownEvent;

        /// <summary>
        /// Takes latitude before longitude, the reverse of DrawCircle.
        /// </summary>
        void ShowAddress(double latitude, double longitude, string details, string title, bool showControls);
    }
}
