/*
 * Reduces a polyline's segment list by merging runs of consecutive same-coloured segments into
 * single straight segments, and converts a polyline into the mapping library's shape type.
 * SimplifyPolyline changes the passed polyline in place and returns that same instance.
 */
using System.Collections.Generic;
using System.Linq;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public static class PolylineExtensions
    {
        /// <summary>
        /// A merged segment keeps its first segment's start, colour and width and takes the latest
        /// end point, so intermediate points are dropped and width changes alone never split it.
        /// Example with minDistance 0.001: same-coloured A→B, B→C, C→D with distances from A of
        /// 0.0004, 0.0008 and 0.0012 become A→B, then A→C, then A→D, which is emitted as one
        /// segment.
        /// </summary>
        public static Polyline SimplifyPolyline(this Polyline polyline, double minDistance = 0.001)
        {
            var lineSegmentCollection = polyline.LineSegmentCollection.ToList();

            var newLineSegmentCollection = new List<LineSegment>();
            LineSegment lastSegment = null;
            foreach (var seg in lineSegmentCollection)
            {
                //Start new polyline segment
                if (lastSegment == null)
                    lastSegment = new LineSegment(seg.LocationFrom, seg.LocationTo, seg.Color, seg.Width);
                //New color
                else if (lastSegment.Color != seg.Color)
                {
                    // A colour change emits the pending segment even when it is shorter than
                    // minDistance.
                    newLineSegmentCollection.Add(lastSegment);
                    lastSegment = new LineSegment(seg.LocationFrom, seg.LocationTo, seg.Color, seg.Width);
                }
                //Merge to last segment
                else
                    lastSegment.LocationTo = seg.LocationTo;

                var dist = GpsUtil.Distance(lastSegment.LocationFrom, lastSegment.LocationTo);
                //Add to collection if polyline distance is different enough from its start point
                if (dist >= minDistance)
                {
                    newLineSegmentCollection.Add(lastSegment);
                    lastSegment = null;
                }
            }

            // Emits a trailing run that never reached minDistance, so the end point is kept.
            if (lastSegment != null)
                newLineSegmentCollection.Add(lastSegment);

            polyline.LineSegmentCollection = newLineSegmentCollection;
            return polyline;
        }

        public static Jalterex.Mapping.Shapes.Polyline ToShape(this Polyline polyline)
        {
            // Segments are copied into an array, and the polyline's colour and width become the
            // border colour and width.
            var lineShape = new Jalterex.Mapping.Shapes.Polyline(-1)
            {
                Segments = polyline.LineSegmentCollection.ToArray(),
                BorderColor = polyline.Color,
                BorderWidth = polyline.Width,
            };
            
            return lineShape;
        }
    }
}
