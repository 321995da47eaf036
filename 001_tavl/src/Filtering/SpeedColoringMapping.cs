/*
 * Colors each track segment by the integer mean of the speeds at its two end rows, using five
 * bands. Segments with the sentinel speed at either end are colored separately. CreateSegment lets
 * the base class build the segment, then overwrites its color. With no speed column name, every
 * segment gets DefaultLineColor.
 */
using System.Data;
using System.Drawing;
using Jalterex.Mapping;
using tavl.Properties;

namespace tavl.Filtering
{
    /// <summary>
    /// Colors LineSegments by the average speed of their two points
    /// </summary>
    public sealed class SpeedColoringMapping : IgnitionBasedColoringMapping
    {
        /// <summary>
        /// This sentinel speed is checked before averaging, so such a segment is drawn OrangeRed
        /// regardless of the other end.
        /// </summary>
        private const int InvalidSpeed = 255;

        public SpeedColoringMapping(AppConfig config)
            : base(config)
        {
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var segment = base.CreateSegment(dataRow0, dataRow1);
            segment.Color = GetColor(dataRow0, dataRow1);
            return segment;
        }

        protected override Color GetColor(DataRow dataRow0, DataRow dataRow1)
        {
            if (string.IsNullOrEmpty(SpeedColumnName))
            {
                return DefaultLineColor;
            }
            // The casts require the column to hold boxed ints, and a DBNull or another type would
            // throw.
            var speedFrom = (int)dataRow0[SpeedColumnName];
            var speedTo = (int)dataRow1[SpeedColumnName];
            if (speedFrom == InvalidSpeed || speedTo == InvalidSpeed)
            {
                return Color.OrangeRed;
            }
            // Integer division truncates, so speeds 39 and 40 average to 39, which is still below
            // 40 and drawn DeepSkyBlue. Speeds 100 and 150 average to 125 and are drawn Crimson.
            var averageSpeed = (speedFrom + speedTo) / 2;
            if (averageSpeed < 40)
            {
                return Color.DeepSkyBlue;
            }
            if (averageSpeed < 60)
            {
                return Color.DodgerBlue;
            }
            if (averageSpeed < 90)
            {
                return Color.Blue;
            }
            if (averageSpeed < 120)
            {
                return Color.Purple;
            }
            return Color.Crimson;
        }
    }
}
