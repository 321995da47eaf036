/*
 * Represents one or more outlines of GPS points and draws each one on a MapPoint map as a
 * polyline. The constructors copy the input into a list of rings, optionally closing each ring.
 * Create then works out the combined bounds and centre, converts every point to a map location,
 * and adds one shape per ring. The Center, Extent and location properties stay null until Create
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MapPoint;
using Jalterex.Gps;
using Colors = System.Drawing.Color;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// Information about a polygon.
    /// </summary>
    public sealed class PolygonInfo : ShapeInfo
    {
        /// <summary>
        /// One list of points per ring, copied from the caller's sequences.
        /// </summary>
        readonly IList<IList<IGpsLocation>> _polygons;
        /// <summary>
        /// Holds one shape per ring, in ring order, once Create has filled it.
        /// </summary>
        readonly IList<Shape> _shapes = new List<Shape>();
        IGpsLocation _center;
        IGpsBounds _extent;
        Location _centerLocation;
        Location[] _extentLocations;

        /// <summary>
        /// Initializes a new instance of the <seealso cref="PolygonInfo"/> class.
        /// </summary>
        public PolygonInfo(Colors stroke, int strokeWidth, IEnumerable<IGpsLocation> locations, string name = null, bool closePolygon = true)
            : base(stroke, strokeWidth, name)
        {
            // Only the outer sequence is checked; its items are copied into the first ring.
            if (locations == null)
                throw new ArgumentNullException("locations");
            _polygons = new List<IList<IGpsLocation>>() { new List<IGpsLocation>(locations) };
            if (closePolygon)
                _polygons[0].Close();
        }

        /// <summary>
        /// Initializes a new instance of the <seealso cref="PolygonInfo"/> class.
        /// </summary>
        public PolygonInfo(Colors stroke, int strokeWidth, IEnumerable<IEnumerable<IGpsLocation>> locations, string name = null, bool closePolygon = true)
            : base(stroke, strokeWidth, name)
        {
            if (locations == null)
                throw new ArgumentNullException("locations");

            // Each inner sequence is copied with ToList, so later changes to the caller's
            // sequences are not seen here.
            _polygons = locations.Select(x => (IList<IGpsLocation>)x.ToList()).ToList();
            if (closePolygon)
                foreach (var polygon in _polygons)
                    polygon.Close();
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
            // The bounds cover the points of every ring taken together, not just the first ring.
            _extent = _polygons.SelectMany(x => x).GetBounds(0);
            _center = _extent.GetCenter();
            // Corners that do not resolve to a map location are dropped, so this array can hold
            // fewer items than the corners returned.
            _extentLocations = _extent.GetCorners().Select(x => map.TryGetLocation(x)).Where(x => x != null).ToArray();
            _centerLocation = map.TryGetLocation(_center);

            // For each ring, points that do not resolve are dropped, duplicates are removed and
            // the ring is closed again, because dropping points can leave it open.
            var polygons = _polygons
                .Select(x => x.Select(p => map.TryGetLocation(p)).Where(p => p != null).ToList().RemoveDuplicateLocations().Close())
                .ToList();
            if (polygons.Count == 0)
                throw new NotSupportedException("The empty polygon object is not supported.");
            foreach (var y in polygons)
            {
                // A ring reduced to one point or none stops the loop. Shapes already added for
                // earlier rings stay on the map and in _shapes.
                if (y == null || y.Count <= 1)
                    throw new NotSupportedException("The polygon must not be null or empty.");
                _shapes.Add(map.Shapes.AddPolyline(y.ToArray()));
            }
        }

        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        public override IEnumerator<Shape> GetEnumerator()
        {
            // Yields nothing before Create has run.
            return _shapes.GetEnumerator();
        }

    }
}
