using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MapPoint;
using Jalterex.Gps;
using Colors = System.Drawing.Color;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// A zone or line drawn on a MapPoint map as one or more MapPoint shapes, with its stroke and
    /// name. Create draws it; the shapes are enumerated after that.
    /// </summary>
    public abstract class ShapeInfo : IEnumerable<Shape>
    {
        readonly Colors _stroke;
        readonly int _strokeWidth;
        readonly string _name;

        protected ShapeInfo(Colors stroke, int strokeWidth, string name)
        {
            _stroke = stroke;
            _strokeWidth = strokeWidth;
            _name = name;
        }

        public abstract IGpsLocation Center { get; }

        public abstract IGpsBounds Extent { get; }

        public abstract Location CenterLocation { get; }

        public abstract Location[] ExtentLocations { get; }

        public abstract void Create(Map map);

        public abstract IEnumerator<Shape> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gives every shape the stroke colour and width, and the name when there is one.
        /// </summary>
        public void ApplyStyle(Map map)
        {
            foreach (var shape in this)
            {
                shape.Line.ForeColor = ColorTranslator.ToOle(_stroke);
                shape.Line.Weight = _strokeWidth;
                if (!string.IsNullOrEmpty(_name))
                    shape.Name = _name;
            }
        }

        /// <summary>
        /// Removes the shapes from the map.
        /// </summary>
        public void Delete()
        {
            foreach (var shape in this.ToList())
                shape.Delete();
        }
    }
}
