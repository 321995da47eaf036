/*
 * Recolors track segments whose time span falls within or overlaps one of a list of time ranges.
 * Initialize enables this only when a DateTime column exists. CreateSegment takes the times of the
 * segment's two rows and passes them to GetColor. GetColor scans the ranges from a cursor that
 * only moves forward across calls and is not reset by Initialize. Segments should therefore arrive
 * in time order with ranges sorted by time, since a segment earlier than a passed range is not
 * matched to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Jalterex.Mapping;
using tavl.Filtering;

namespace tavl.Filtering
{
    /// <summary>
    /// this class can color LineSegments in track based on Ranges
    /// </summary>
    public sealed class TrackHighlightColoringMapping : TrackColoringMapping
    {
        public sealed class Range
        {
            private readonly DateTime _from;
            private readonly DateTime _to;
            private readonly Color _color;
            private readonly int _lineWidth;

            /// <summary>
            /// An omitted from becomes MinValue and an omitted to becomes MaxValue, so a Range with
            /// neither covers all time. An empty Color means the range recolors nothing.
            /// </summary>
            public Range(DateTime from = default(DateTime), DateTime to = default(DateTime), Color color = default(Color), int lineWidth = default(int))
            {
                _from = (from != default(DateTime)) ? from : DateTime.MinValue;
                _to = (to != default(DateTime)) ? to : DateTime.MaxValue;
                _color = color;
                _lineWidth = -1;
            }

            public DateTime From
            {
                get { return _from; }
            }

            public DateTime To
            {
                get { return _to; }
            }

            public Color Color
            {
                get { return _color; }
            }

            public int LineWidth
            {
                get { return _lineWidth; }
            }
        }

        private readonly IList<Range> _ranges;
        private bool _hasDateTime;
        /// <summary>
        /// This is the index of the first range not yet passed, and it only ever increases.
        /// </summary>
        private int _rangeIndex;

        public TrackHighlightColoringMapping(AppConfig config, IList<Range> ranges) : base(config)
        {
            _ranges = ranges;
        }

        public override void Initialize(DataTable dataTable)
        {
            base.Initialize(dataTable);
            _hasDateTime = dataTable.Columns.Contains("DateTime");
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var segment = base.CreateSegment(dataRow0, dataRow1);
            if (!_hasDateTime)
            {
                return segment;
            }
            var from = GetDateTime(dataRow0);
            var to = GetDateTime(dataRow1);
            var color = GetColor(@from, to);
            if (color != null)
            {
                segment.Color = color.Value;
            }
            return segment;
        }

        private Color? GetColor(DateTime dateFrom, DateTime dateTo)
        {
            Range range;
            while (_rangeIndex < _ranges.Count)
            {
                range = _ranges[_rangeIndex];
                // A segment wholly inside a range takes its color. For example, the segment 10:15
                // to 10:20 inside the range 10:00 to 11:00 is recolored, or keeps the base color
                // if that range has none.
                if (range.From <= dateFrom && dateTo <= range.To)
                {
                    if (!range.Color.IsEmpty)
                    {
                       return range.Color;
                    }
                    return null;
                }
                // A partial overlap counts only for colored ranges. It applies when either end of
                // the range lies within the segment, as with the segment 9:55 to 10:05 against the
                // range 10:00 to 11:00. The cursor is not advanced, so the next segment checks
                // this range again.
                if (!range.Color.IsEmpty
                    && ((dateFrom <= range.To && range.To <= dateTo)
                        || (dateFrom <= range.From && range.From <= dateTo)))
                {
                    return range.Color;
                }
                // A range that starts after this segment is kept for the later segments.
                if (dateTo < range.From)
                {
                    return null;
                }
                // Otherwise moves past the range, and no earlier range is checked again.
                _rangeIndex++;
            }
            // A segment after every range (or with no ranges at all) is left unchanged, as one
            // before them is.
            return null;
        }


        private static DateTime GetDateTime(DataRow dataRow)
        {
            // A null row or a DBNull time maps to MinValue, which only a range with an open start
            // can contain.
            if (dataRow == null || dataRow.IsNull("DateTime"))
            {
                return DateTime.MinValue;
            }
            return dataRow.Field<DateTime>("DateTime");
        }
    }
}
