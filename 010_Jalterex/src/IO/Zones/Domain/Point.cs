/*
 * Holds one latitude and longitude pair; PolygonZone lists its vertices as these.
 */
namespace Jalterex.IO.Zones.Domain
{
    public class Point
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
