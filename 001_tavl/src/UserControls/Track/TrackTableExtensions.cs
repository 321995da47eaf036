using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace tavl.UserControls
{
    /// <summary>
    /// Picks the track rows that carry a position, for exporting the track.
    /// </summary>
    public static class TrackTableExtensions
    {
        /// <summary>
        /// Rows with coordinates. A speed of 255 marks a record without a position fix (the rule
        /// the track form uses everywhere; speed may be kept as text), so such rows are left out.
        /// </summary>
        public static IEnumerable<DataRow> FilterForData(this DataTable table)
        {
            bool hasSpeed = table.Columns.Contains("Speed");
            return table.AsEnumerable().Where(row =>
            {
                int speed;
                return row.RowState != DataRowState.Deleted &&
                       row["X"] != DBNull.Value && row["Y"] != DBNull.Value &&
                       !(hasSpeed && int.TryParse(row["Speed"].ToString(), out speed) && speed == ObjectMessages.UnknownSpeed);
            });
        }

        public static IList<ObjectInfo> ToObjectInfoCollection(this IEnumerable<DataRow> rows)
        {
            return rows.Select(row => new ObjectInfo(row)).ToList();
        }
    }
}
