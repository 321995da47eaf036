/*
 * Draws and removes rectangle shapes on an IInterMap for ShapeCollection<Rectangle>, passing each
 * rectangle's west, north, east and south bounds, colors, border width and optional label to the
 * map. Draw and DrawAsync return the map's integer result. ClearFromMap removes one rectangle by
 * an integer id, and ClearAllFromMap removes every rectangle.
 */
using System;
using Jalterex.Mapping;
using Jalterex.Mapping.Shapes;
using System.Threading.Tasks;
using System.Threading;

namespace tavl.Mapping
{
    public sealed class RectangleCollection : ShapeCollection<Rectangle>
    {
        protected override Int32 Draw(IInterMap map, Rectangle shape, Boolean zoom)
        {
            var name = shape.Name;

            // When zone names are hidden, the label becomes null and the rectangle is drawn
            // without text. Otherwise the shape's own name is passed unchanged, even if it is
            // null.
            if (!this.ShowZoneNames)
            {
                name = null;
            }

            return map.DrawRectangle(shape.West, shape.North, shape.East, shape.South, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, name);
        }

        /// <summary>
        /// Uses the same label rule as Draw, but calls the map's asynchronous method and passes the
        /// cancellation token on to it.
        /// </summary>
        protected override Task<Int32> DrawAsync(IInterMap map, Rectangle shape, Boolean zoom, CancellationToken cancellationToken)
        {
            var name = shape.Name;

            if (!this.ShowZoneNames)
            {
                name = null;
            }

            return map.DrawRectangleAsync(shape.West, shape.North, shape.East, shape.South, zoom, shape.BorderColor, shape.FillColor, shape.BorderWidth, name, cancellationToken);
        }

        protected override Boolean ClearFromMap(IInterMap map, Int32 id)
        {
            return map.ClearRectangle(id);
        }

        protected override void ClearAllFromMap(IInterMap map)
        {
            map.ClearAllRectangles();
        }
    }
}
