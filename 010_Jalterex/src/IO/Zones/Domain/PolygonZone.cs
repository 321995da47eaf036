/*
 * A zone shaped by the points in Locations, which starts empty; its Type is always Polygon.
 */
using System.Collections.Generic;

namespace Jalterex.IO.Zones.Domain
{
    public class PolygonZone : Zone
    {
        public PolygonZone()
        {
            Locations = new List<Point>();
        }

        public List<Point> Locations { get; set; }

        public override ZoneType Type
        {
            get { return ZoneType.Polygon; }
        }
    }
}
