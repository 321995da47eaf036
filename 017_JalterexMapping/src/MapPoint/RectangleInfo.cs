/*
 * Describes a rectangle given by a GPS centre, a width and a height, and draws it on a MapPoint
 * map as a rectangle AutoShape. The constructor checks and stores these inputs. Create adds the
 * shape and works out the bounds from points half the size away from the centre. Until Create
 * runs, only Center is set.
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
    /// Information about a rectangle.
    /// </summary>
    public sealed class RectangleInfo : ShapeInfo
    {
        /// <summary>
        /// The centre is held as given; it is not converted to a map location until Create runs.
        /// </summary>
        readonly IGpsLocation _center;
        readonly double _width;
        readonly double _height;
        Shape _shape;
        IGpsBounds _extent;
        Location _centerLocation;
        Location[] _extentLocations;

        /// <summary>
        /// Initializes a new instance of the <seealso cref="RectangleInfo"/> class.
        /// </summary>
        public RectangleInfo(Colors stroke, int strokeWidth, IGpsLocation center, double width, double height, string name = null)
            : base(stroke, strokeWidth, name)
        {
            if (center == null)
                throw new ArgumentNullException("center");
            // Latitude must lie in -90..90 and longitude in -180..180, with both ends allowed.
            if (center.Lat > 90d || center.Lat < -90d || center.Long > 180d || center.Long < -180d)
                throw new ArgumentOutOfRangeException("center", "The center is an invalid coordinate.");
            if (width <= 0)
                throw new ArgumentNullException("width", "The width must be a positive number.");
            if (height <= 0)
                throw new ArgumentNullException("height", "The height must be a positive number.");

            _center = center;
            _width = width;
            _height = height;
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

            _centerLocation = map.TryGetLocation(_center);
            // The shape is placed at the map location of the centre and sized by the stored width
            // and height.
            _shape = map.Shapes.AddShape(GeoAutoShapeType.msoShapeRectangle, _centerLocation, _width, _height);
            // The four points lie north, south, east and west of the centre, at bearings 0, 180,
            // 90 and 270. For example, with a width of 200 and a height of 100, the north and
            // south points are 50 from the centre and the east and west points are 100 from it.
            var extent = new IGpsLocation[] { GpsUtil.DestinationPoint(_center.Long, _center.Lat, 0, _height / 2.0), GpsUtil.DestinationPoint(_center.Long, _center.Lat, 180, _height / 2.0), GpsUtil.DestinationPoint(_center.Long, _center.Lat, 90, _width / 2.0), GpsUtil.DestinationPoint(_center.Long, _center.Lat, 270, _width / 2.0) }; ;

            // The bounds are fitted to those four edge points and not to the rectangle's corners.
            _extent = GpsBounds.GetBounds(extent);
            // Points that do not resolve are kept as nulls here, unlike in PolygonInfo, so the
            // array always has four items.
            _extentLocations = extent.Select(x => map.TryGetLocation(x)).ToArray();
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
