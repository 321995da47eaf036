using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MapPoint;
using Jalterex.Gps;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// Polyline information.
    /// </summary>
    public sealed class PolylineInfo : ShapeInfo
    {
        readonly Polyline _polyline;
        Shape _shape;
        IGpsLocation _center;
        IGpsBounds _extent;
        Location _centerLocation;
        Location[] _extentLocations;

        /// <summary>
        /// Initializes a new instance of the <seealso cref="PolylineInfo"/> class.
        /// </summary>
        public PolylineInfo(Polyline polyline)
            : base(polyline.Color, polyline.Width, null)
        {
            if (polyline == null)
                throw new ArgumentNullException("polyline");
            _polyline = polyline;
        }

        /// <summary>
        /// Gets the center coordinates.
        /// </summary>
        public override IGpsLocation Center
        {
            get { return _center; }
        }

        /// <summary>
        /// Gets the extent.
        /// </summary>
        public override IGpsBounds Extent
        {
            get { return _extent; }
        }

        /// <summary>
        /// Gets the center location.
        /// </summary>
        public override Location CenterLocation
        {
            get { return _centerLocation; }
        }

        /// <summary>
        /// Gets the extent locations.
        /// </summary>
        public override Location[] ExtentLocations
        {
            get { return _extentLocations; }
        }

        /// <summary>
        /// Creates the specified map.
        /// </summary>
        public override void Create(Map map)
        {
            if (map == null)
                throw new ArgumentNullException("map");

            // Points without a map location are skipped and repeats removed, so at least two
            // distinct placeable points must remain.
            var points = _polyline.Points.Select(x => map.TryGetLocation(x)).Where(x => x != null).ToList().RemoveDuplicateLocations();
            // A single point cannot form a line; this throws before any shape is added.
            if (points.Count <= 1)
                throw new NotSupportedException("The polyline requires at least two valid points.");
            _shape = map.Shapes.AddPolyline(points.ToArray());
            // The extent uses all raw points, including ones that could not be placed and were
            // skipped in the drawn line.
            _extent = _polyline.Points.GetBounds(0);
            // Corners are not filtered, so the array may contain null entries.
            _extentLocations = _extent.GetCorners().Select(x => map.TryGetLocation(x)).ToArray();
            _center = _extent.GetCenter();
            _centerLocation = map.TryGetLocation(_center);
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        public override IEnumerator<Shape> GetEnumerator()
        {
            if (_shape != null)
                yield return _shape;
        }

    }
}
