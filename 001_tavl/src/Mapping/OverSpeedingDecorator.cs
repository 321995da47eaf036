/*
 * Recolours, in place, the segments of a track polyline where the recorded speed exceeds a limit.
 * Construct it with the polyline, then call Process once the segments exist; it returns nothing.
 */
using System.Drawing;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    public sealed class OverSpeedingDecorator
    {
        private Polyline polyline;
        private int maxAllovedSpeed;
        private Color overSpeedingColor;

        public OverSpeedingDecorator(Polyline polyline, int maxAllovedSpeed, Color overSpeedingColor)
        {
            this.polyline = polyline;
            this.maxAllovedSpeed = maxAllovedSpeed;
            this.overSpeedingColor = overSpeedingColor;
        }

        public void Process()
        {
            foreach (LineSegment lineSegment in polyline.LineSegmentCollection)
            {
                // Only the segment's starting point decides its colour; segments without a tagged
                // row or a Speed column keep their colour.
                var dataRow = lineSegment.LocationFrom.Tag as System.Data.DataRow;
                if (dataRow != null && dataRow.Table.Columns.Contains("Speed"))
                {
                    int objectSpeed = (int)dataRow["Speed"];
                    // With a limit of 90, a speed of 95 recolours the segment and 90 does not; the
                    // unknown-speed marker is skipped.
                    if (objectSpeed != ObjectMessages.UnknownSpeed && objectSpeed > maxAllovedSpeed)
                    {
                        lineSegment.Color = overSpeedingColor;
                    }
                }
            }
        }
    }
}
