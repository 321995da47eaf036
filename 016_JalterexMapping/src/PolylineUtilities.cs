/*
 * Serializes a Polyline into text shaped like a JavaScript array of objects. Runs of consecutive
 * segments with equal color and width each become one { color, width, points } entry. Formatting
 * uses the invariant culture, so decimals use a dot on any machine.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Jalterex.Gps;

namespace Jalterex.Mapping {
    public static class PolylineUtilities {
        /// <summary>
        /// An empty polyline gives "[]".
        /// </summary>
        public static string ConvertToString(Polyline polyline) {
            IList<IList<LineSegment>> groups = GroupSegmentsByColorAndWidth(polyline.LineSegmentCollection);
            string[] segments = groups.Select(ConvertToString).Where(x => x != null).ToArray();
            return "[" + string.Join(", ", segments) + "]";
        }

        /// <summary>
        /// Takes color and width from the first segment, which grouping makes the same for the
        /// whole list. Null or empty input gives null, and the caller filters that out.
        /// </summary>
        public static string ConvertToString(IList<LineSegment> segments) {
            if (segments == null || segments.Count == 0) {
                return null;
            }
            string color = ConvertToString(segments[0].Color);
            int width = segments[0].Width;
            IList<IGpsLocation> locations = GetPoints(segments);
            string points = ConvertToString(locations);

            return string.Format(CultureInfo.InvariantCulture, "{{ color: {0}, width : {1}, points: {2} }}", color,
                                 width, points);
        }

        /// <summary>
        /// Fully opaque and fully transparent colors both give '#RRGGBB' with alpha dropped; any
        /// other alpha gives rgba with alpha scaled to 0–1, e.g. A = 128 gives about 0.502.
        /// </summary>
        public static string ConvertToString(Color color) {
            if (color.A == 255 || color.A == 0) {
                return string.Format(CultureInfo.InvariantCulture, "'#{0:X2}{1:X2}{2:X2}'", color.R, color.G, color.B);
            } else {
                return string.Format(CultureInfo.InvariantCulture, "'rgba({0}, {1}, {2}, {3})'", color.R, color.G, color.B,
                                     (float)color.A / 255);
            }
        }

        /// <summary>
        /// x is longitude and y latitude, e.g. "{ x: 14.5, y: 50.1 }".
        /// </summary>
        public static string ConvertToString(IEnumerable<IGpsLocation> locations) {
            string[] points = locations.Select(
                x => string.Format(CultureInfo.InvariantCulture, "{{ x: {0}, y: {1} }}", x.Long, x.Lat)).ToArray();
            return "[" + string.Join(", ", points) + "]";
        }

        /// <summary>
        /// Takes the first segment's start plus every segment's end, so n segments give n + 1
        /// points; a gap between segments is not noticed.
        /// </summary>
        public static IList<IGpsLocation> GetPoints(IList<LineSegment> segments) {
            if (segments == null || segments.Count == 0) {
                return (null);
            }
            var locations = new List<IGpsLocation> { segments[0].LocationFrom };
            foreach (LineSegment segment in segments) {
                locations.Add(segment.LocationTo);
            }
            return (locations);
        }

        /// <summary>
        /// Only neighbours merge: red, red, blue, red gives three groups. System.Drawing.Color
        /// equality treats a named color and the same ARGB from FromArgb as different.
        /// </summary>
        public static IList<IList<LineSegment>> GroupSegmentsByColorAndWidth(IEnumerable<LineSegment> segments) {
            List<IList<LineSegment>> result = new List<IList<LineSegment>>();
            List<LineSegment> currentGroup = null;
            LineSegment prev = null;
            foreach (LineSegment segment in segments) {
                if (prev == null || prev.Color != segment.Color || prev.Width != segment.Width) {
                    currentGroup = new List<LineSegment> {segment};
                    result.Add(currentGroup);
                } else {
                    currentGroup.Add(segment);
                }
                prev = segment;
            }
            return result;
        }
    }
}
