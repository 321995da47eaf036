using System.Collections.Generic;
using System.Data;
using System.Linq;
using Jalterex.Mapping;
using tavl.Filtering;

namespace tavl.Mapping
{
    /// <summary>
    /// Turns a track table (rows with X, Y, Altitude and DateTime) into the line drawn on the map.
    /// </summary>
    public static class TrackTableExtensions
    {
        /// <summary>
        /// Drops the rows that have no position (X or Y missing, or both zero), in place.
        /// </summary>
        public static DataTable FilterForMap(this DataTable trackData)
        {
            foreach (var row in trackData.Rows.Cast<DataRow>().ToList())
            {
                var x = row.Field<double?>("X");
                var y = row.Field<double?>("Y");
                if (x == null || y == null || (x.Value == 0 && y.Value == 0))
                {
                    trackData.Rows.Remove(row);
                }
            }
            return trackData;
        }

        /// <summary>
        /// One segment for each pair of following rows, coloured by the highlight ranges when
        /// given, else by the ignition state.
        /// </summary>
        public static Polyline ToPolyline(this DataTable trackData, TrackHighlightColoringMapping.Range[] ranges = null)
        {
            TrackColoringMapping mapping = ranges != null
                ? (TrackColoringMapping)new TrackHighlightColoringMapping(AppConfig.Default, ranges)
                : new IgnitionBasedColoringMapping(AppConfig.Default);
            using (mapping)
            {
                mapping.Initialize(trackData);
                var segments = new List<LineSegment>();
                for (int i = 0; i + 1 < trackData.Rows.Count; i++)
                {
                    var segment = mapping.Map(trackData.Rows[i], trackData.Rows[i + 1]);
                    if (segment != null)
                    {
                        segments.Add(segment);
                    }
                }
                return new Polyline(segments, AppConfig.Default.MapLineColor, AppConfig.Default.MapLineWidth);
            }
        }
    }
}
