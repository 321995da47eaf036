/*
 * Draws track segments with the configured rewind color and width when the Rewind flag is set on
 * the segment's end row. Initialize only records whether that column exists. CreateSegment checks
 * the flag after the base class builds the segment, and leaves unflagged segments unchanged.
 */
using System;
using System.Data;
using System.Drawing;
using Jalterex.Mapping;
using tavl.Filtering;
using tavl.Properties;

namespace tavl.Filtering
{
    /// <summary>
    /// Changes Line width and color where the Rewind column is set
    /// </summary>
    public sealed class TrackRewindColoringMapping : TrackColoringMapping
    {
        private readonly Color _rewindLineColor;
        private readonly int _rewindLineWidth;
        private bool _hasRewind;

        public TrackRewindColoringMapping(AppConfig config)
            : base(config)
        {
            _rewindLineColor = config.RewindLineColor;
            _rewindLineWidth = config.RewindLineWidth;
        }

        public override void Initialize(DataTable dataTable)
        {
            _hasRewind = dataTable.Columns.Contains("Rewind");
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var segment = base.CreateSegment(dataRow0, dataRow1);
            if (!_hasRewind)
            {
                return segment;
            }
            // Field<bool> throws for DBNull or a non-bool value, so every row needs a filled
            // Rewind value once the column exists.
            bool rewind = dataRow1.Field<bool>("Rewind");
            if (rewind)
            {
                segment.Color = _rewindLineColor;
                segment.Width = _rewindLineWidth;
            }
            return segment;
        }
    }
}
