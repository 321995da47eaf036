using System;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace tavl.UserControls
{
    /// <summary>Names of the server's object columns.</summary>
    internal static class ServerColumns
    {
        public const string ObjectId = "ObjectId";
    }

    /// <summary>Names of the server's tables and their columns.</summary>
    internal static class DBNames
    {
        internal static class TableObject
        {
            public const string ObjectId = "ObjectId";
        }
    }

    internal static class FrmObjectsDataExtensions
    {
        public static T Get<T>(this DataRowView rowView, string column)
        {
            return rowView.Row.Field<T>(column);
        }

        /// <summary>The first row of the named table that matches, or null (also when the table is missing).</summary>
        public static DataRow GetSafeDataTableRow(this DataSet dataSet, string tableName, Func<DataRow, bool> predicate)
        {
            if (dataSet == null || !dataSet.Tables.Contains(tableName))
            {
                return null;
            }
            return dataSet.Tables[tableName].AsEnumerable().FirstOrDefault(predicate);
        }
    }

    /// <summary>A list of items that a grid can show (the placemark list).</summary>
    public class BindingListView<T> : BindingList<T>
    {
    }
}
