/*
 * A polyline shape whose segment list stays null until assigned.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Jalterex.Mapping.Shapes
{
    public sealed class Polyline : Shape
    {
        public Polyline(int id) : base(id) { }

        public IList<LineSegment> Segments { get; set; }
    }
}
