/*
 * Adds map factory methods that build a circle, rectangle, polyline, polygon or road shape and
 * draw it on a MapPoint map. Each method checks its arguments, builds the info object, then calls
 * Create followed by ApplyStyle. Any exception is logged as a warning and the method returns null,
 * so callers get null both for rejected input and for a failed drawing.
 */
using System;
using System.Collections.Generic;
using MapPoint;
using Jalterex.Gps;
using Jalterex.Logging;
using Colors = System.Drawing.Color;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// Extensions for shapes.
    /// </summary>
    public static class ShapeExtensions
    {
        /// <summary>
        /// One logger is shared by every factory method.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger("Jalterex.Mapping.MapPoint");

        /// <summary>
        /// Creates the <seealso cref="CircleInfo"/> object.
        /// </summary>
        public static CircleInfo CreateCircle(this Map map, IGpsLocation center, double radius, Colors stroke, int strokeWidth, string name)
        {
            // Bad input returns null straight away, without logging.
            if (center == null || radius <= 0)
                return null;
            try
            {
                var circle = new CircleInfo(stroke, strokeWidth, center, radius, name);
                // Create must run before ApplyStyle, because only Create adds the shapes to the
                // map.
                circle.Create(map);
                circle.ApplyStyle(map);
                return circle;
            }
            catch (Exception ex)
            {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("Error creating circle: {0}", ex);
            }
            return null;
        }

        /// <summary>
        /// Creates the <seealso cref="RectangleInfo"/> object.
        /// </summary>
        public static RectangleInfo CreateRectangle(this Map map, IGpsLocation center, double width, double height, Colors stroke, int strokeWidth, string name)
        {
            // The coordinate range checks are done in the RectangleInfo constructor. If they fail,
            // the exception is caught below and logged.
            if (width <= 0 || height <= 0 || center == null)
                return null;
            try
            {
                var rect = new RectangleInfo(stroke, strokeWidth, center, width, height, name);
                rect.Create(map);

                // Styling comes after Create, since the shape only exists once Create has added
                // it.
                rect.ApplyStyle(map);
                return rect;
            }
            catch (Exception ex)
            {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("Error creating rectangle: {0}", ex);
            }
            return null;
        }

        /// <summary>
        /// Creates the <seealso cref="PolylineInfo"/> object.
        /// </summary>
        public static PolylineInfo CreatePolyline(this Map map, Polyline polyline)
        {
            // Only a null polyline is rejected here. A polyline with too few valid points fails
            // inside Create and is logged.
            if (polyline == null)
                return null;
            try
            {
                var shape = new PolylineInfo(polyline);
                shape.Create(map);
                shape.ApplyStyle(map);
                return shape;
            }
            catch (Exception ex)
            {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("Error creating polyline: {0}", ex);
            }
            return null;
        }


        /// <summary>
        /// Creates the <seealso cref="PolygonInfo"/> object.
        /// </summary>
        public static PolygonInfo CreatePolygon(this Map map, IEnumerable<IGpsLocation> polygon, Colors stroke, int strokeWidth, string name, bool closePolygon)
        {
            // Passes closePolygon on so that the caller decides whether the single ring is closed.
            if (polygon == null)
                return null;
            try
            {
                var shape = new PolygonInfo(stroke, strokeWidth, polygon, name, closePolygon);
                shape.Create(map);
                shape.ApplyStyle(map);
                return shape;
            }
            catch (Exception ex)
            {
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("Error creating polygon: {0}", ex);
            }
            return null;
        }

        /// <summary>
        /// Builds a polygon around a road path, using the given diameter, and draws it through the
        /// PolygonInfo that takes several rings.
        /// </summary>
        public static PolygonInfo CreateRoad(this Map map, ICollection<IGpsLocation> road, float diameter, Colors stroke, int strokeWidth, string name, bool closePolygon = true)
        {
            try
            {
                // There is no argument guard, so any exception raised for a null or short road is
                // caught below and leads to a null result.
                var polygon = NetTopologySuiteHelper.CreatePolygon(road, diameter);
                PolygonInfo shape = new PolygonInfo(stroke, strokeWidth, polygon, name, closePolygon);
                shape.Create(map);
                shape.ApplyStyle(map);
                return shape;
            }
            catch (Exception ex)
            {
                // Failures are logged under the label "road", so they can be told apart from plain
                // polygon failures.
                if (Log.IsWarnEnabled)
                    Log.WarnFormat("Error creating road: {0}", ex);
            }
            return null;
        }

    }
}
