/*
 * Checks DataRow columns for null by name or ordinal, and measures the distance between two
 * message rows from their coordinate columns.
 */
using System.Data;
using Jalterex.Gps;

namespace tavl.Extensions {
    public static class DataRowExtensions {
        public static bool IsDbNull(this DataRow row, string columnName) {
            return row.IsNull(columnName);
        }

        public static bool IsNotDbNull(this DataRow row, string columnName) {
            return !IsDbNull(row, columnName);
        }

        public static bool IsDbNull(this DataRow row, int ordinal) {
            return row.IsNull(ordinal);
        }

        public static bool IsNotDbNull(this DataRow row, int ordinal) {
            return !IsDbNull(row, ordinal);
        }

        public static double GetDistanceBetweenMessages(this DataRow messageDataRowFrom, DataRow messageDataRowTo)
        {
            // Reads Y as latitude and X as longitude. Both rows need non-null values, because
            // Field<double> cannot return DBNull.
            var messageLat1 = messageDataRowFrom.Field<double>("Y");
            var messageLong1 = messageDataRowFrom.Field<double>("X");

            var messageLat2 = messageDataRowTo.Field<double>("Y");
            var messageLong2 = messageDataRowTo.Field<double>("X");
            // GpsUtil.Distance takes each point's longitude before its latitude.
            return GpsUtil.Distance(messageLong1, messageLat1, messageLong2, messageLat2);
        }
    }
}
