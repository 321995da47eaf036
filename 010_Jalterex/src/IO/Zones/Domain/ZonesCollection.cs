using System.Collections.Generic;

namespace Jalterex.IO.Zones.Domain
{
    /// <summary>
    /// The zones of a file: the ungrouped zones and the groups with their zones.
    /// </summary>
    public class ZonesCollection
    {
        public ZonesCollection()
        {
            Zones = new List<Zone>();
            Groups = new List<ZoneGroup>();
        }

        public List<Zone> Zones { get; set; }

        public List<ZoneGroup> Groups { get; set; }
    }
}
