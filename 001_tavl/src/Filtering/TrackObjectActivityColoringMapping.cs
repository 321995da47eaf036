/*
 * Restyles track segments according to the object activity recorded on each segment's end row,
 * using one color and one width per activity from AppConfig. Initialize only checks that an
 * ObjectActivity column exists. CreateSegment converts that row's value to the ObjectActivity enum
 * and applies the mapped color and width on top of the segment the base class built. Activities
 * other than Spreading, Shoveling, Checking and SpreadingAndShoveling leave the segment exactly as
 * built.
 */
using System;
using System.Data;
using System.Drawing;
using Telleza.Common;
using Jalterex.Mapping;
using tavl.Filtering;
using tavl.Properties;

namespace tavl.Filtering
{
    /// <summary>
    /// Changes Line widths and color depending on ActivityType
    /// </summary>
    public sealed class TrackObjectActivityColoringMapping : TrackColoringMapping
    {
        private readonly Color _spreadingLineColor;
        private readonly Color _shovelingLineColor;
        private readonly Color _checkingLineColor;
        private readonly Color _spreadingAndShovelingLineColor;
        private readonly int _spreadingLineWidth;
        private readonly int _shovelingLineWidth;
        private readonly int _checkingLineWidth;
        private readonly int _spreadingAndShovelingLineWidth;
        private bool _hasObjectActivityData;
        public TrackObjectActivityColoringMapping(AppConfig config)
            : base(config)
        {
            _spreadingLineColor = config.SpreadingLineColor;
            _shovelingLineColor = config.ShovelingLineColor;
            _checkingLineColor = config.CheckingLineColor;
            _spreadingAndShovelingLineColor = config.SpreadingAndShovelingLineColor;
            _spreadingLineWidth = config.SpreadingLineWidth;
            _shovelingLineWidth = config.ShovelingLineWidth;
            _checkingLineWidth = config.CheckingLineWidth;
            _spreadingAndShovelingLineWidth = config.SpreadingAndShovelingLineWidth;
        }

        public override void Initialize(DataTable dataTable)
        {
            _hasObjectActivityData = dataTable.Columns.Contains("ObjectActivity");
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var segment = base.CreateSegment(dataRow0, dataRow1);
            if (!_hasObjectActivityData)
            {
                return segment;
            }
            // Only the second row decides the activity, so a segment shows the state reached at
            // its end point. Convert.ToInt32 accepts any convertible value, such as the string
            // "1", but throws on DBNull.
            var objectActivity = (ObjectActivity)Convert.ToInt32(dataRow1["ObjectActivity"], System.Globalization.NumberFormatInfo.InvariantInfo);
            var color = GetColor(objectActivity);
            var width = GetWidth(objectActivity);
            if (color != null)
            {
                segment.Color = color.Value;
            }
            // Both the -1 fallback and any configured width of zero or less keep the base width.
            if (width > 0)
            {
                segment.Width = width;
            }
            return segment;
        }

        /// <summary>
        /// A null result means the color is left unchanged, and GetWidth's -1 plays the same role
        /// for width.
        /// </summary>
        private Color? GetColor(ObjectActivity activity)
        {
            switch (activity)
            {
                case ObjectActivity.Spreading:
                    return _spreadingLineColor;
                case ObjectActivity.Shoveling:
                    return _shovelingLineColor;
                case ObjectActivity.Checking:
                    return _checkingLineColor;
                case ObjectActivity.SpreadingAndShoveling:
                    return _spreadingAndShovelingLineColor;
                default:
                    return null;
            }
        }

        private int GetWidth(ObjectActivity activity)
        {
            switch (activity)
            {
                case ObjectActivity.Spreading:
                    return _spreadingLineWidth;
                case ObjectActivity.Shoveling:
                    return _shovelingLineWidth;
                case ObjectActivity.Checking:
                    return _checkingLineWidth;
                case ObjectActivity.SpreadingAndShoveling:
                    return _spreadingAndShovelingLineWidth;
                default:
                    return -1;
            }
        }
    }
}
