namespace Jalterex.Gps
{
    ///<summary>
    /// A GPS coordinate: latitude and longitude in degrees, altitude in metres.
    ///</summary>
    public class GpsLocation : IGpsLocation
    {
        public GpsLocation()
        {
        }

        public GpsLocation(double lat, double lng)
        {
            Lat = lat;
            Long = lng;
        }

        public GpsLocation(double lat, double lng, int alt, object tag)
            : this(lat, lng)
        {
            Alt = alt;
            Tag = tag;
        }

        public double Lat { get; set; }

        public double Long { get; set; }

        public int Alt { get; set; }

        public object Tag { get; set; }
    }
}
