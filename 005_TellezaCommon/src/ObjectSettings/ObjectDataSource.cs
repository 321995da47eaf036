/*
 * Describes a data source by id, name and input type. Create builds one instance per row of table
 * that has a ClientDataSourceId, and takes each input type from the Int16 Type of the matching row
 * in the client table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telleza.Common.ObjectSettings
{
    [Serializable]
    public class ObjectDataSource
    {
        public int DataSourceId { get; set; }

        public String Name { get; set; }

        public InputType InputType { get; set; }

        public static IList<ObjectDataSource> Create(DataTable table, DataTable clientDataSourceTable)
        {
            // A duplicate ClientDataSourceId makes ToDictionary throw, and a referenced id missing
            // here makes the indexer throw KeyNotFoundException.
            var clientSources = clientDataSourceTable.AsEnumerable().ToDictionary(f => f.Field<Int32>("ClientDataSourceId"), f => f.Field<Int16>("Type"));

            var result = table.AsEnumerable()
                .Where(d => !d.IsNull("ClientDataSourceId"))
                .Select(x => new ObjectDataSource
                             {
                                 DataSourceId = x.Field<Int32>("DataSourceId"),
                                 Name = x.Field<String>("Name"),
                                 InputType = (InputType)clientSources[(Int32)x["ClientDataSourceId"]]
                             })
                .ToList();
            return result;
        }
    }
}
