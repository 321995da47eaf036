/*
 * Draws and removes road polygons on an IInterMap for ShapeCollection<Road>, passing each road's
 * locations, colors, border width and diameter to the map.
 */
using Jalterex.Mapping.Shapes;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public sealed class RoadPolygonCollection : ShapeCollection<Road>
    {
        protected override int Draw(IInterMap map, Road shape, bool zoom)
        {
            // A label is passed only when zone names are shown and the name contains
            // non-whitespace text, so a name such as "  " is drawn as null.
            return string.IsNullOrWhiteSpace(shape.Name) || !this.ShowZoneNames ?
                map.DrawRoadPolygon(shape.Locations, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, shape.Diameter, null) :
                map.DrawRoadPolygon(shape.Locations, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, shape.Diameter, shape.Name);
        }

        protected override bool ClearFromMap(IInterMap map, int id)
        {
            return map.ClearRoadPolygon(id);
        }

        protected override void ClearAllFromMap(IInterMap map)
        {
            map.ClearAllRoadPolygons();
        }
    }
}
