using System.Collections.Generic;

namespace Jalterex.IO.Zones.Domain
{
    /// <summary>
    /// A road: the line through Locations, widened by Radius on each side.
    /// </summary>
    public class RoadZone : Zone
    {
        public RoadZone()
        {
            Locations = new List<Point>();
        }

        public List<Point> Locations { get; set; }

        public double Radius { get; set; }

        public override ZoneType Type
        {
            get { return ZoneType.Road; }
        }
    }
}
