/*
 * A circle shape given by its center longitude and latitude and a radius.
 */
using Jalterex.Gps;

namespace Jalterex.Mapping.Shapes
{
    public sealed class Circle : Shape
    {
        public Circle(int id) : base(id) { }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public double Radius { get; set; }
    }
}
