/*
 * Gives a location the shape of a GeoJSON Point, with lower-case type and coordinates members.
 * Coordinates are built fresh on each read as [longitude, latitude], and after SetLocation(null),
 * reading them throws NullReferenceException.
 */
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    /// <summary>
    /// GeoJSON point; the position is longitude, then latitude.
    /// </summary>
    public class Point : IPoint
    {
        private IGpsLocation _location = new GpsLocation();

        public string type
        {
            get { return "Point"; }
        }

        public IGpsLocation GetLocation()
        {
            return _location;
        }

        public void SetLocation(IGpsLocation location)
        {
            _location = location;
        }

        public double[] coordinates
        {
            get { return new[] { _location.Long, _location.Lat }; }
        }
    }
}
