/*
 * A named group of zones with a comment; Zones starts as an empty list, not null.
 */
using System.Collections.Generic;

namespace Jalterex.IO.Zones.Domain
{
    public class ZoneGroup
    {
        public ZoneGroup()
        {
            Zones = new List<Zone>();
        }

        public string Name { get; set; }

        public string Comment { get; set; }

        public List<Zone> Zones { get; set; }
    }
}
