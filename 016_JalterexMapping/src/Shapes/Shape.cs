/*
 * Abstract base for map shapes: an id fixed at construction, plus a settable name, border color,
 * fill color and border width.
 */
using System.Drawing;
using Color = System.Drawing.Color;

namespace Jalterex.Mapping.Shapes
{
    public abstract class Shape
    {
        private readonly int _id;

        protected Shape(int id)
        {
            _id = id;
        }

        public int Id
        {
            get { return _id; }
        }

        public string Name { get; set; }

        public Color BorderColor { get; set; }

        public Color FillColor { get; set; }

        public int BorderWidth { get; set; }
    }
}
