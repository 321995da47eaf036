/*
 * Finds the input type of a data row by following its ClientDataSourceId to the matching row of
 * the ClientDataSource table in the same DataSet.
 */
using System;
using System.Data;
using System.Linq;
using Telleza.Common;


namespace tavl.Extensions
{
    public static class DataSourceRowExtensions
    {
        /// <summary>
        /// Any missing link gives null: the row, column, id, DataSet, table or matching row;
        /// FirstOrDefault on the nullable projection returns null when no row matches.
        /// </summary>
        public static InputType? GetInputType(this DataRow dataRow)
        {
            if (dataRow == null)
                return null;
            var dataTable = dataRow.Table;
            if (dataTable == null || !dataTable.Columns.Contains("ClientDataSourceId"))
                return null;
            var clientDataSourceId = dataRow.Field<int?>("ClientDataSourceId");
            if (!clientDataSourceId.HasValue)
                return null;
            var dataSet = dataTable.DataSet;
            if (dataSet == null)
                return null;
            var clientDataSourceTable = dataSet.Tables["ClientDataSource"];
            if (clientDataSourceTable == null)
                return null;
            return (from x in clientDataSourceTable.AsEnumerable() 
                    select new
                    {
                        // Type is stored as a short and narrowed to byte before it becomes
                        // InputType, so a Type of 3 gives the InputType whose value is 3.
                        Id = x.Field<int>("ClientDataSourceId"),
                        Type = x.Field<short>("Type")
                    }
                        into y 
                    where y.Id == clientDataSourceId.GetValueOrDefault() && clientDataSourceId.HasValue
                    select (InputType?) (byte)y.Type).FirstOrDefault();
        }
    }
}
