/*
 * Forwards polyline drawing and clearing to the map and remembers, per map, the polyline drawn
 * most recently; GetLastPolyline reads that record while holding the base class's Semaphore.
 */
using System.Collections.Generic;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public class PolylineCollection : ShapeCollection<Polyline>
    {
        private readonly Dictionary<IInterMap, Polyline> _lastPolyline = new Dictionary<IInterMap, Polyline>();

        public Polyline GetLastPolyline(IInterMap map)
        { 
            var semaphore = Semaphore;
            semaphore.Wait();
            
            try
            {
                Polyline last;
                // Leaves last null when this map has drawn nothing since its last clear-all.
                _lastPolyline.TryGetValue(map, out last);
                return last;
            }
            finally
            {
                semaphore.Release();
            }
        }

        protected override int Draw(IInterMap map, Polyline shape, bool zoom)
        {
            // Recorded before drawing, so the entry is set even if the map call throws.
            _lastPolyline[map] = shape;
            return map.DrawPolyline(shape, zoom);
        }

        /// <summary>
        /// Clearing one polyline by id leaves the last-polyline record untouched.
        /// </summary>
        protected override bool ClearFromMap(IInterMap map, int id)
        {
            return map.ClearPolyline(id);
        }

        protected override void ClearAllFromMap(IInterMap map)
        {
            map.ClearPolylines();
            // Dropping the entry makes GetLastPolyline return null after a full clear.
            _lastPolyline.Remove(map);
        }
    }
}
