/*
 * Draws, clears and bulk-clears polygon shapes on an IInterMap for the base ShapeCollection,
 * forwarding each call to the matching polygon method on the map.
 */
using Jalterex.Mapping;
using Jalterex.Mapping.Shapes;

namespace tavl.Mapping
{
    public sealed class PolygonCollection : ShapeCollection<Polygon>
    {
        protected override int Draw(IInterMap map, Polygon shape, bool zoom)
        {
            // The name is passed as a label only when it has non-blank text and ShowZoneNames is
            // on; otherwise the unlabelled overload is used.
            return string.IsNullOrWhiteSpace(shape.Name) || !ShowZoneNames
                ? map.DrawPolygon(shape.Locations, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth)
                : map.DrawPolygon(shape.Locations, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, shape.Name);
        }

        protected override bool ClearFromMap(IInterMap map, int id)
        {
            return map.ClearPolygon(id);
        }

        protected override void ClearAllFromMap(IInterMap map)
        {
            map.ClearAllPolygons();
        }
    }
}
