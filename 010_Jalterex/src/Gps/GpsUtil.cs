using System;
using System.Collections.Generic;

namespace Jalterex.Gps
{
    ///<summary>
    /// Calculations on GPS coordinates over a spherical earth. Distances, radii and margins are in
    /// kilometres, angles in degrees.
    ///</summary>
    public static class GpsUtil
    {
        private const double EarthRadiusKm = 6371.0;

        public static bool LatitudeValid(double latitude)
        {
            return latitude >= -90 && latitude <= 90;
        }

        public static bool LongitudeValid(double longitude)
        {
            return longitude >= -180 && longitude <= 180;
        }

        public static double Distance(IGpsLocation from, IGpsLocation to)
        {
            return Distance(from.Long, from.Lat, to.Long, to.Lat);
        }

        /// <summary>
        /// Great-circle (haversine) distance in kilometres; longitude comes before latitude.
        /// </summary>
        public static double Distance(double long1, double lat1, double long2, double lat2)
        {
            double dLat = ToRadians(lat2 - lat1);
            double dLong = ToRadians(long2 - long1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadians(lat1)) * Math.Cos(ToRadians(lat2)) * Math.Sin(dLong / 2) * Math.Sin(dLong / 2);
            return EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// The point reached from the start after the given distance (km) along the bearing
        /// (degrees clockwise from north).
        /// </summary>
        public static IGpsLocation DestinationPoint(double longitude, double latitude, double bearing, double distance)
        {
            double angular = distance / EarthRadiusKm;
            double b = ToRadians(bearing);
            double lat1 = ToRadians(latitude);
            double long1 = ToRadians(longitude);
            double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(angular) + Math.Cos(lat1) * Math.Sin(angular) * Math.Cos(b));
            double long2 = long1 + Math.Atan2(Math.Sin(b) * Math.Sin(angular) * Math.Cos(lat1),
                                              Math.Cos(angular) - Math.Sin(lat1) * Math.Sin(lat2));
            return new GpsLocation(ToDegrees(lat2), (ToDegrees(long2) + 540) % 360 - 180);
        }

        /// <summary>
        /// The box that holds a circle of the given radius (km) around the point.
        /// </summary>
        public static IGpsBounds CalculateCircleBounds(double longitude, double latitude, double radius)
        {
            var north = DestinationPoint(longitude, latitude, 0, radius);
            var east = DestinationPoint(longitude, latitude, 90, radius);
            var south = DestinationPoint(longitude, latitude, 180, radius);
            var west = DestinationPoint(longitude, latitude, 270, radius);
            return new GpsBounds(new GpsLocation(north.Lat, west.Long), new GpsLocation(south.Lat, east.Long));
        }

        /// <summary>
        /// Approximates a circle with the points at every <paramref name="step"/> degrees of
        /// bearing.
        /// </summary>
        public static IGpsLocation[] CircleToPolygon(IGpsLocation center, double radius, double step)
        {
            var points = new List<IGpsLocation>();
            for (double bearing = 0; bearing < 360; bearing += step)
            {
                points.Add(DestinationPoint(center.Long, center.Lat, bearing, radius));
            }
            return points.ToArray();
        }

        public static PointFenceRelation InsideCircle(IGpsLocation center, double radius, IGpsLocation point, double margin)
        {
            double distance = Distance(center, point);
            return Relation(distance <= radius, Math.Abs(distance - radius), margin);
        }

        public static PointFenceRelation InsideRectangle(IGpsLocation leftTop, IGpsLocation rightBottom, IGpsLocation point, double margin)
        {
            return InsidePolygon(new IGpsLocation[]
            {
                leftTop, new GpsLocation(leftTop.Lat, rightBottom.Long),
                rightBottom, new GpsLocation(rightBottom.Lat, leftTop.Long)
            }, point, margin);
        }

        /// <summary>
        /// Ray casting decides inside or outside; a point closer than the margin (km) to an edge
        /// also intersects the boundary.
        /// </summary>
        public static PointFenceRelation InsidePolygon(IGpsLocation[] polygon, IGpsLocation point, double margin)
        {
            bool inside = false;
            double edgeDistance = double.MaxValue;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                IGpsLocation a = polygon[i], b = polygon[j];
                if ((a.Lat > point.Lat) != (b.Lat > point.Lat) &&
                    point.Long < (b.Long - a.Long) * (point.Lat - a.Lat) / (b.Lat - a.Lat) + a.Long)
                {
                    inside = !inside;
                }
                edgeDistance = Math.Min(edgeDistance, SegmentDistance(point, a, b));
            }
            return Relation(inside, edgeDistance, margin);
        }

        private static PointFenceRelation Relation(bool inside, double boundaryDistance, double margin)
        {
            var relation = inside ? PointFenceRelation.Inside : PointFenceRelation.Outside;
            return boundaryDistance <= margin ? relation | PointFenceRelation.IntersectsBoundary : relation;
        }

        /// <summary>
        /// Distance (km) from a point to a segment, on a local flat projection around the point.
        /// </summary>
        private static double SegmentDistance(IGpsLocation p, IGpsLocation a, IGpsLocation b)
        {
            double kmPerLat = Math.PI * EarthRadiusKm / 180;
            double kmPerLong = kmPerLat * Math.Cos(ToRadians(p.Lat));
            double ax = (a.Long - p.Long) * kmPerLong, ay = (a.Lat - p.Lat) * kmPerLat;
            double bx = (b.Long - p.Long) * kmPerLong, by = (b.Lat - p.Lat) * kmPerLat;
            double dx = bx - ax, dy = by - ay;
            double lengthSquared = dx * dx + dy * dy;
            double t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, -(ax * dx + ay * dy) / lengthSquared));
            double x = ax + t * dx, y = ay + t * dy;
            return Math.Sqrt(x * x + y * y);
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        private static double ToDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }
    }
}
