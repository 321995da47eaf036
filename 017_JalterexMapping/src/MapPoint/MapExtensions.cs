using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MapPoint;
using Jalterex.Gps;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// Conversions between GPS coordinates and MapPoint locations, and helpers for the shapes.
    /// </summary>
    public static class MapExtensions
    {
        /// <summary>
        /// Null where MapPoint has no location for the coordinates.
        /// </summary>
        public static Location TryGetLocation(this Map map, double latitude, double longitude, double altitude)
        {
            try
            {
                return map.GetLocation(latitude, longitude, altitude);
            }
            catch (COMException)
            {
                return null;
            }
        }

        public static Location TryGetLocation(this Map map, IGpsLocation location)
        {
            return location == null ? null : map.TryGetLocation(location.Lat, location.Long, location.Alt);
        }

        /// <summary>
        /// The latitude and longitude of a location, in that order.
        /// </summary>
        public static void CalculatePosition(this Map map, Location location, out double latitude, out double longitude)
        {
            latitude = location.Latitude;
            longitude = location.Longitude;
        }

        public static IGpsLocation CalculatePosition(this Map map, Location location)
        {
            return new GpsLocation(location.Latitude, location.Longitude);
        }

        /// <summary>
        /// Shows the whole shape: the view goes to the union of its extent.
        /// </summary>
        public static void ZoomTo(this Map map, ShapeInfo shape)
        {
            var locations = shape.ExtentLocations.Where(x => x != null).ToArray();
            if (locations.Length > 0)
                map.Union(locations).GoTo();
        }

        /// <summary>
        /// Ends the list with its first item, unless it already does.
        /// </summary>
        public static IList<T> Close<T>(this IList<T> list)
        {
            if (list.Count > 1 && !Equals(list[0], list[list.Count - 1]))
                list.Add(list[0]);
            return list;
        }

        /// <summary>
        /// Drops each location that is at the same place as the one before it.
        /// </summary>
        public static IList<Location> RemoveDuplicateLocations(this IList<Location> locations)
        {
            var result = new List<Location>();
            foreach (var location in locations)
            {
                var last = result.LastOrDefault();
                if (last == null || last.Latitude != location.Latitude || last.Longitude != location.Longitude)
                    result.Add(location);
            }
            return result;
        }

        public static GeoBalloonState ToMapPointState(this BalloonState state)
        {
            switch (state)
            {
                case BalloonState.None:
                    return GeoBalloonState.geoDisplayNone;
                case BalloonState.Name:
                    return GeoBalloonState.geoDisplayName;
                default:
                    return GeoBalloonState.geoDisplayBalloon;
            }
        }
    }
}
