/*
 * A polygon shape whose constructor copies the given locations into its own list, so later changes
 * to the source don't show; null gives an empty list. Locations can be edited but not replaced.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.Mapping.Shapes {
    public sealed class Polygon : Shape {
        private readonly IList<IGpsLocation> _locations;

        public Polygon(int id, IEnumerable<IGpsLocation> locations = null) : base(id) {
            _locations = locations != null ? new List<IGpsLocation>(locations) : new List<IGpsLocation>();
        }

        public IList<IGpsLocation> Locations {
            get { return _locations; }
        }
    }
}
