/*
 * A road shape with a width in Diameter and its own copy of the given locations, as Polygon keeps
 * them; null gives an empty list.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.Mapping.Shapes {
    public sealed class Road : Shape {
        private readonly IList<IGpsLocation> _locations;

        public Road(int id, IEnumerable<IGpsLocation> locations = null) : base(id) {
            _locations = locations != null ? new List<IGpsLocation>(locations) : new List<IGpsLocation>();
        }

        public float Diameter { get; set; }

        public IList<IGpsLocation> Locations {
            get { return _locations; }
        }
    }
}
