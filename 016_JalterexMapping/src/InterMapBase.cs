/*
 * Provides a common base for map implementations. Drawing, pushpin, zone and view members are
 * abstract and left to subclasses, while this class turns shape objects into calls to those
 * primitives, wraps some calls in tasks, and raises events through protected helpers. DrawShapes
 * sends each shape, by its runtime type, to an overload such as DrawCircle(Circle, bool). That
 * overload unpacks the shape's fields into the abstract primitive and returns the map id the
 * primitive gives back. Many virtual members here are empty defaults that a subclass may override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.Gps;
using Jalterex.Mapping.Shapes;

namespace Jalterex.Mapping
{
	public abstract class InterMapBase : IInterMap
	{
		public abstract string ID { get; }
		public abstract string Name { get; }
		public abstract bool Available { get; }
		public abstract bool Enabled { get; set; }
		public abstract bool Visible { get; }
		public abstract Control MapControl { get; }
		public abstract Icon MapIcon { get; }
		public abstract bool SuppressMapRedrawing { get; set; }
		public abstract void ZoomTo(IGpsLocation topLeft, IGpsLocation bottomRight);
		public abstract void CenterAt(IGpsLocation location, int zoomLevel);
		public abstract IGpsLocation GetCenter();
		public abstract int GetZoomLevel();
		public abstract void Close();
		public abstract void Shown();
		public abstract void Print(string title);
		public abstract void ClearGPSLayer();
		public abstract int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth);
		public abstract int DrawRectangle(double ltX, double ltY, double rbX, double rbY, bool zoom, Color color, Color fillColor, int lineWidth, string name);
		public abstract bool ClearRectangle(int id);
		public abstract void ClearAllRectangles();
		public abstract int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth);
		public abstract int DrawCircle(double longitude, double latitude, double radius, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name);
		public abstract bool ClearCircle(int id);
		public abstract void ClearAllCircles();
		public abstract int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor,	Color fillColor, int borderLineWidth);
		public abstract int DrawPolygon(ICollection<IGpsLocation> polygon, bool zoom, Color borderLineColor, Color fillColor, int borderLineWidth, string name);
		public abstract bool ClearPolygon(int id);
		public abstract void ClearAllPolygons();
		public abstract int DrawRoadPolygon(ICollection<IGpsLocation> roadCoords, bool zoom, Color borderLineColor,
		                                    Color fillColor, int borderLineWidth, float diameter, string name);
		public abstract bool ClearRoadPolygon(int id);
		public abstract void ClearAllRoadPolygons();
		public abstract void EnterGeoFencingCaptureMode(GeoFenceZoneType zoneType, Color fillColor, Color strokeColor, int strokeWidth);
		public abstract void ExitGeoFencingCaptureMode();
		public abstract int AddPushpin(Pushpin pushpin, bool center);
		public abstract Dictionary<Pushpin, int> AddPushpins(List<Pushpin> pushpins, bool zoom);
		public abstract bool ClearPushpin(int pushpinId);
		public abstract void ClearPushpins(List<int> pushpinIds);
		public abstract int DrawPolyline(Polyline polyline, bool zoom);
		public abstract bool ClearPolyline(int polylineId);
		public abstract void ClearPolylines();
		public abstract IList<ImagePreview> AddImages(IList<ImagePreview> images);
		public abstract void ClearImages();
		public bool OptimizedMapCentering { get; set; }
		public bool ShowInfoForAllStops { get; set; }
		public virtual bool ShowAddressOnMap { get; set; }
		public int OptimizedMapCenteringMargin { get; set; }
		/// <summary>
		/// Empty default, so a subclass that needs no setup can skip overriding it.
		/// </summary>
		public virtual void Initialize(object parameter)
		{
		}

		/// <summary>
		/// Draw shapes on the map
		/// </summary>
		/// <param name="shapes">Shapes to draw</param>
		/// <param name="showZoneNames">Show zone names?</param>
		/// <returns>A dictionary that maps supplied shape objects to map object ids</returns>
		public virtual IDictionary<Shape, int> DrawShapes(ICollection<Shape> shapes, bool showZoneNames)
		{
			// Collects the map id of each input shape. If the same shape appears twice, it is
			// drawn twice and only the last id is kept.
			var ignoredMapIds = new Dictionary<Shape, int>();
			foreach (var shape in shapes)
			{
				// Each cast yields null when the shape is not of that type. The chain below tests
				// them in the order circle, rectangle, polyline, polygon, road, so a shape that
				// matches more than one type takes the first branch that matches.
				var c = shape as Circle;
				var r = shape as Shapes.Rectangle;
				var p = shape as Polygon;
				var l = shape as Shapes.Polyline;
				var m = shape as Road;
				if (c != null)
				{
					ignoredMapIds[shape] = DrawCircle(c, showZoneNames);
				}
				else if (r != null)
				{
					ignoredMapIds[shape] = DrawRectangle(r, showZoneNames);
				}
				else if (l != null)
				{
					ignoredMapIds[shape] = DrawPolyline(l, showZoneNames);
				}
				else if (p != null)
				{
					ignoredMapIds[shape] = DrawPolygon(p, showZoneNames);
				}
				else if (m != null)
				{
					ignoredMapIds[shape] = DrawRoad(m, showZoneNames);
				}
				else
				{
					// Shapes of any other type are not drawn and map to -1, so the result still
					// has one entry per distinct input shape.
					ignoredMapIds[shape] = -1;
				}
			}
			return ignoredMapIds;
		}

		public virtual void ZoomToZones(List<int> circles, List<int> rectangles, List<int> polygons)
		{
		}

		public virtual void ZoomToAllZones()
		{
		}

		/// <summary>
		/// Calls the synchronous DrawRectangle on the calling thread and returns a task that is
		/// already completed. An exception from the draw is stored in the task and surfaces when
		/// the task is awaited, not at the call itself.
		/// </summary>
		public virtual Task<int> DrawRectangleAsync(double ltX, double ltY, double rbX, double rbY, bool zoom, Color strokeColor, Color fillColor, int strokeWidth, string name, CancellationToken cancellationToken = new CancellationToken())
		{
			var taskSource = new TaskCompletionSource<int>();
			try
			{
				var result = DrawRectangle(ltX, ltY, rbX, rbY, zoom, strokeColor, fillColor, strokeWidth, name);
				taskSource.TrySetResult(result);
			}
			catch (Exception ex)
			{
				taskSource.TrySetException(ex);
			}
			return taskSource.Task;
		}

		public virtual int DrawRectangle(Shapes.Rectangle rectangle, bool showZoneName)
		{
			// The named overload is used only when names are requested and the rectangle has a
			// non-empty name. West and North become the left-top corner and East and South the
			// right-bottom corner, so X carries longitude and Y carries latitude. Zoom is always
			// false here.
			if (showZoneName && !string.IsNullOrEmpty(rectangle.Name))
			{
				return DrawRectangle(rectangle.West, rectangle.North, rectangle.East, rectangle.South, false, rectangle.BorderColor,
					rectangle.FillColor, rectangle.BorderWidth, rectangle.Name);
			}
			return DrawRectangle(rectangle.West, rectangle.North, rectangle.East, rectangle.South, false, rectangle.BorderColor,
				rectangle.FillColor, rectangle.BorderWidth);
		}

		public virtual int DrawCircle(Circle circle, bool showZoneName)
		{
			// Same rule as for rectangles. Note that the primitive takes longitude before
			// latitude, so the argument order matters.
			if (showZoneName && !string.IsNullOrEmpty(circle.Name))
			{
				return DrawCircle(circle.Longitude, circle.Latitude, circle.Radius, false, circle.BorderColor, circle.FillColor,
					circle.BorderWidth, circle.Name);
			}
			return DrawCircle(circle.Longitude, circle.Latitude, circle.Radius, false, circle.BorderColor, circle.FillColor,
				circle.BorderWidth);
		}

		public virtual int DrawPolygon(Polygon polygon, bool showZoneName)
		{
			if (showZoneName && !string.IsNullOrEmpty(polygon.Name))
			{
				return DrawPolygon(polygon.Locations, false, polygon.BorderColor, polygon.FillColor, polygon.BorderWidth,
					polygon.Name);
			}
			return DrawPolygon(polygon.Locations, false, polygon.BorderColor, polygon.FillColor, polygon.BorderWidth);
		}

		public virtual int DrawRoad(Road road, bool showZoneName)
		{
			// Roads have a single primitive that always takes a name. Passing null when names are
			// off takes the place of the unnamed overload that the other shapes use.
			return DrawRoadPolygon(road.Locations, false, road.BorderColor, road.FillColor, road.BorderWidth, road.Diameter, showZoneName ? road.Name : null);
		}

		public virtual Task<int> AddPushpinAsync(Pushpin pushpin, bool center,
			CancellationToken cancellationToken = default(CancellationToken))
		{
			return TaskUtils.Wrap(() => AddPushpin(pushpin, center), cancellationToken);
		}

		public virtual Task<Dictionary<Pushpin, int>> AddPushpinsAsync(List<Pushpin> pushpins, bool zoom,
			CancellationToken cancellationToken)
		{
			return TaskUtils.Wrap(() => AddPushpins(pushpins, zoom), cancellationToken);
		}

		public virtual Task<bool> ClearPushpinAsync(int pushpinId, CancellationToken cancellationToken = new CancellationToken())
		{
			return TaskUtils.Wrap(() => ClearPushpin(pushpinId), cancellationToken);
		}

		public Task ClearPushpinsAsync(List<int> pushpinIds, CancellationToken cancellationToken)
		{
			return TaskUtils.Wrap(() => ClearPushpins(pushpinIds), cancellationToken);
		}

		/// <summary>
		/// Default returns Point.Empty, which is (0,0), for implementations that do not convert
		/// coordinates to screen points.
		/// </summary>
		public virtual System.Drawing.Point GpsToPoint(IGpsLocation location)
		{
			return System.Drawing.Point.Empty;
		}

		public virtual int DrawPolyline(Shapes.Polyline polyline, bool showZoneName)
		{
			// Rebuilds the shape as a Mapping.Polyline from its segments, border color and width,
			// and draws it without zooming.
			var jalterexPolyline = new Mapping.Polyline(polyline.Segments, polyline.BorderColor, polyline.BorderWidth);
			return DrawPolyline(jalterexPolyline, false);
		}


		#region Event methods and declarations

		public virtual event EventHandler<GeoFenceZoneSelectedEventArgs> GeoFencingZoneEvent;
		public virtual event EventHandler<GeoFenceZoneDirectCreateEventArgs> GeoFencingZoneDirectCreateEvent;
		public virtual event EventHandler<AddPushpinToMyLocationEventArgs> AddToMyLocationPushPinMouseDownEvent;
		public virtual event EventHandler<PopupBalloonShownEventArgs> BalloonShownEvent;
		public virtual event OperationProgressHandler OperationProgressEvent;
		public virtual event MapClickEventHandler DoubleClickEvent;
		public virtual event MapClickEventHandler ClickEvent;
		public virtual event EventHandler<MapContextMenuItemClickEventArgs> MapContextMenuItemClickEvent;
		public event EventHandler<ImagePreviewMouseDownEventArgs> ImagePreviewMouseDownEvent;
		public virtual event EventHandler<LocationEventArgs> SaveMyPlaceEvent;
		public virtual event EventHandler<LocationEventArgs> AppendToRouteEvent;

		/// <summary>
		/// True when at least one handler is subscribed to ClickEvent, so a subclass can test
		/// whether anyone listens before doing click work.
		/// </summary>
		protected bool ClickHandlerAssigned
		{
			get { return ClickEvent != null; }
		}

		protected bool DoubleClickHandlerAssigned
		{
			get { return DoubleClickEvent != null; }
		}

		protected virtual void OnGeoFencingZoneEvent(GeoFenceZoneSelectedEventArgs e)
		{
			// The delegate is copied into a local before the null check, so a handler removed on
			// another thread between the check and the call cannot cause a null invocation. The
			// other On methods below follow the same pattern.
			var handler = GeoFencingZoneEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnGeoFencingZoneDirectCreateEvent(GeoFenceZoneDirectCreateEventArgs e)
		{
			var handler = GeoFencingZoneDirectCreateEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		/// <summary>
		/// Empty hook; unlike its neighbours it raises no event unless a subclass overrides it.
		/// </summary>
		protected virtual void OnAddressAddedOnMap(LocationEventArgs e)
		{
		}

		protected virtual void OnSavingMyPlace(LocationEventArgs e)
		{
			var handler = SaveMyPlaceEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnAppendingToRoute(LocationEventArgs e)
		{
			var handler = AppendToRouteEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnAddToMyLocationPushPinMouseDownEvent(AddPushpinToMyLocationEventArgs e)
		{
			var handler = AddToMyLocationPushPinMouseDownEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnBalloonShownEvent(PopupBalloonShownEventArgs e)
		{
			var handler = BalloonShownEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnOperationProgressEvent(OperationProgressEventArgs e)
		{
			var handler = OperationProgressEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnDoubleClickEvent(MapClickEventArgs e)
		{
			var handler = DoubleClickEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnContextMenuItemClickEvent(MapContextMenuItemClickEventArgs e)
		{
			var handler = MapContextMenuItemClickEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		protected virtual void OnClickEvent(MapClickEventArgs e)
		{
			var handler = ClickEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Unlike the other raisers, this one is not virtual, so subclasses call it but cannot
		/// change how it dispatches.
		/// </summary>
		protected void OnImagePreviewMouseDownEvent(ImagePreviewMouseDownEventArgs e)
		{
			var handler = ImagePreviewMouseDownEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Wraps a bare percentage with an empty message and routes it through the overload that
		/// takes event args. An override of that overload therefore also sees these calls.
		/// </summary>
		protected virtual void OnOperationProgressEvent(int percentDone)
		{
			OnOperationProgressEvent(new OperationProgressEventArgs(percentDone, string.Empty));
		}
		#endregion

		/// <summary>
		/// Empty default; subclasses that show balloons override it.
		/// </summary>
		public virtual void AppendBalloonText(string id, string text)
		{

		}

		/// <summary>
		/// Returns the centre of the points' bounding box, not the area centroid, as [latitude,
		/// longitude]. Fewer than three points gives an empty array, so callers must check its
		/// length. Example: points (lat 10, long 20), (12, 24) and (11, 30) give latitude (10+12)/2
		/// = 11 and longitude (20+30)/2 = 25, so the result is [11, 25].
		/// </summary>
		public static double[] GetPolygonCenter(ICollection<IGpsLocation> polygon)
		{
			if (polygon.Count < 3) //there can not be any polygon with less than 3 sides
			{
				return new double[] { };
			}
			var minLat = polygon.Select(p => p.Lat).Min();
			var minLong = polygon.Select(p => p.Long).Min();
			var maxLat = polygon.Select(p => p.Lat).Max();
			var maxLong = polygon.Select(p => p.Long).Max();

			var lat = (minLat + maxLat) / 2;
			var lon = (minLong + maxLong) / 2;

			return new[] { lat, lon };
		}

		public abstract void ShowAddress(double latitude, double longitude, string details, string title, bool showControls);

		/// <summary>
		/// Reload, SetGoogleTrafficLayer and OpenDevTools are no-op defaults for implementations
		/// that lack these features.
		/// </summary>
		public virtual void Reload()
		{
		}

		public virtual void SetGoogleTrafficLayer(bool enable)
		{
		}

		public virtual void OpenDevTools()
		{
		}
	}


}
