/*
 * A rectangle shape bounded by its north, south, west and east edges.
 */
using Jalterex.Gps;

namespace Jalterex.Mapping.Shapes {
    public sealed class Rectangle : Shape {
        public Rectangle(int id) : base(id) {
        }

        public double North { get; set; }

        public double South { get; set; }

        public double West { get; set; }

        public double East { get; set; }
    }
}
