/*
 * Describes one circle for a MapPoint map. The constructor only checks and stores the GPS centre
 * and the radius, and Create must run before any value that depends on the map exists. Until then,
 * Extent, CenterLocation and ExtentLocations are null and enumeration yields nothing. After it,
 * they hold the map location of the centre, the GPS box around the circle, and the map locations
 * of its four compass points.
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
    /// Information about a circle; the radius is in the map's distance units.
    /// </summary>
    public sealed class CircleInfo : ShapeInfo
    {
        readonly IGpsLocation _center;
        readonly double _radius;
        Shape _shape;
        IGpsBounds _extent;
        Location _centerLocation;
        Location[] _extentLocations;

        public CircleInfo(Colors stroke, int strokeWidth, IGpsLocation center, double radius, string name = null)
            : base(stroke, strokeWidth, name)
        {
            if (center == null)
                throw new ArgumentNullException("center");
            if (radius <= 0)
                throw new ArgumentOutOfRangeException("radius", "The radius must be a positive number.");

            _center = center;
            _radius = radius;
        }

        public override IGpsLocation Center
        {
            get { return _center; }
        }

        public override IGpsBounds Extent
        {
            get { return _extent; }
        }

        public override Location CenterLocation
        {
            get { return _centerLocation; }
        }

        public override Location[] ExtentLocations
        {
            get { return _extentLocations; }
        }

        /// <summary>
        /// Draws the circle around its centre; the extent is the box of the four points one radius
        /// north, east, south and west of it.
        /// </summary>
        public override void Create(Map map)
        {
            // Each call adds a new shape to the map, and _shape keeps only the latest, so a second
            // call leaves the earlier circle drawn but out of enumeration.
            if (map == null)
                throw new ArgumentNullException("map");

            _centerLocation = map.TryGetLocation(_center);
            // AddShape takes a width and a height, so both are the diameter: a radius of 5 gives a
            // 10 by 10 shape.
            _shape = map.Shapes.AddShape(GeoAutoShapeType.geoShapeRadius, _centerLocation, _radius * 2, _radius * 2);
            var extent = new[] { 0d, 90d, 180d, 270d }.Select(x => GpsUtil.DestinationPoint(_center.Long, _center.Lat, x, _radius)).ToArray();
            _extent = GpsBounds.GetBounds(extent);
            // Keeps the order of extent (north, east, south, west), so index 0 is always the
            // northern point.
            _extentLocations = extent.Select(x => map.TryGetLocation(x)).ToArray();
        }

        public override IEnumerator<Shape> GetEnumerator()
        {
            if (_shape != null)
                yield return _shape;
        }
    }
}
