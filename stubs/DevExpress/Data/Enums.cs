// Stands in for DevExpress (DevExpress.Data): sort orders and unbound column value types.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public static class UnboundColumnTypes
    {
        /// <summary>The .NET type of an unbound column's values.</summary>
        public static Type ToType(this UnboundColumnType type)
        {
            switch (type)
            {
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Boolean: return typeof(bool);
                default: return typeof(object);
            }
        }
    }
}
