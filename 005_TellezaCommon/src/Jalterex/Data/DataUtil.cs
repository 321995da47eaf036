/*
 * Extension helpers over ADO.NET data sets. SetAttributeMapping switches columns to attribute
 * mapping, which changes how the set writes XML. PrintDataSet, PrintDataRow and the recursive
 * PrintChildRows build text dumps of relations, tables, rows and child-row trees and send them to
 * the Debug level of a logger. MessageDataSetToString instead returns its text, reading a Message
 * table through its Message_Data child relation and filtering by the DataSourceId of a separate
 * row.
 */
namespace Jalterex.Data
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Text;
    using Jalterex.Logging;

    public static class DataUtil
    {
        /// <summary>
        /// Sets the attribute mapping to data tables and views.
        /// </summary>
        /// <param name="dataSet">
        /// The data set.
        /// </param>
        public static void SetAttributeMapping(this DataSet dataSet)
        {
            // Covers only the tables present at call time; tables or columns added later keep the
            // default Element mapping.
            foreach (DataTable dataTable in dataSet.Tables)
            {
                dataTable.SetAttributeMapping();
            }
        }

        /// <summary>
        /// Sets the attribute mapping to data views.
        /// </summary>
        /// <param name="dataTable">
        /// The data table.
        /// </param>
        public static void SetAttributeMapping(this DataTable dataTable)
        {
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                // With Attribute, WriteXml writes the column as an XML attribute on the row
                // element instead of as a child element.
                dataColumn.ColumnMapping = MappingType.Attribute;
            }
        }

        /// <summary>
        /// Converts the data set to string.
        /// </summary>
        /// <param name="dataSet">
        /// The data set to be converted.
        /// </param>
        /// <returns>
        /// The string with <paramref name="dataSet"/> content.
        /// </returns>
        [Obsolete("Use PrintDataSet.", false)]
        public static string MessageDataSetToString(string caption, DataSet dataSet, DataRow dataSourceRow)
        {
            StringBuilder sb = new StringBuilder()
                                    .AppendFormat("Printing message data set: ")
                                    .AppendLine(caption);

            // Field<int> throws if the value is DBNull, so the caller's row must carry a
            // DataSourceId before any text is built.
            int dataSourceId = dataSourceRow.Field<int>("DataSourceId");

            // Each Message row keeps only its first Message_Data child whose DataSourceId matches;
            // messages with no match are dropped, and the rest are grouped by ObjectId with values
            // sorted by GpsTime. Example: two readings for object 7 at 10:05 and 10:01 print under
            // one header as 10:01, then 10:05.
            var groupBy =
                from x in dataSet.Tables["Message"].AsEnumerable()

                // Select message and message data(message data with priority the same as dataSource)
                select new { Message = x, Data = x.GetChildRows("Message_Data").FirstOrDefault(r => r.Field<int>("DataSourceId") == dataSourceId) } into x

                // Filter out messages without message data
                where x.Data != null

                // Select desired values from message and message data
                select new
                {
                    ObjectId = x.Message.Field<int>("ObjectId"),
                    DateTime = x.Message.Field<DateTime>("GpsTime"),
                    Value = x.Data.Field<double>("Value")
                } into x

                // Group by object number
                group x by x.ObjectId into y
                select new { ObjectId = y.Key, Values = (from i in y
                                                          orderby i.DateTime
                                                          select new { i.DateTime, i.Value }).ToArray() };

            // Groups appear in the order each ObjectId first occurs among the kept messages,
            // because group by keeps first-occurrence order.
            foreach (var x in groupBy)
            {
                sb.Append("ObjectId: ").Append(x.ObjectId).AppendLine();
                foreach (var val in x.Values)
                {
                    // The timestamp uses a fixed pattern, while Append(double) formats the value
                    // with the current culture.
                    sb.Append("  * ")
                        .Append(val.DateTime.ToString("yyyy-MM-dd HH:mm:ss")).Append(": ")
                        .Append(val.Value).AppendLine();
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Print data set to logger <see cref="Jalterex.Logging.ILog.Debug(Object)"/>.  
        /// </summary>
        /// <param name="dataSetName">
        /// The data set name.
        /// </param>
        /// <param name="dataSet">
        /// The data set to be printed.
        /// </param>
        public static void PrintDataSet(string dataSetName, DataSet dataSet)
        {
            var log = LogManager.GetLogger(dataSetName);

            var sb = new StringBuilder();

            //// Print relations
            foreach (DataRelation relation in dataSet.Relations)
            {
                sb.AppendFormat(
                    "Found Relation: [Name: {0}, Parent Columns: {1}, Child Columns:{2}]{3}", 
                    relation.RelationName,
                    string.Join("; ", relation.ParentColumns.Select(p => p.ColumnName).ToArray()), 
                    string.Join("; ", relation.ChildColumns.Select(p => p.ColumnName).ToArray()), 
                    Environment.NewLine);
            }

            //// Print tables
            foreach (DataTable table in dataSet.Tables)
            {
                var rowCount = table.Rows != null ? table.Rows.Count : 0;
                // Column names are read once per table and reused to index every row by name.
                var tableColumns = (from column in table.Columns.Cast<DataColumn>()
                            select column.ColumnName).ToArray();

                sb.AppendFormat("Table:[Name:{0}, RowCount:{1}, Columns:{2}]{3}",
                    table.TableName, 
                    rowCount, 
                    string.Join("; ", tableColumns), 
                    Environment.NewLine);

                if (table.Rows != null && rowCount != 0)
                {
                    for (var i = 0; i < rowCount; i++)
                    {
                        // The index is padded to four digits, so row 12 prints as RowIndex:0012,
                        // followed by the row's RowState.
                        sb.AppendFormat("RowIndex:{0:0000}, State:{1} - ", i, table.Rows[i].RowState);

                        foreach (string tableColumn in tableColumns)
                        {
                            // Each cell goes through its ToString, so a DBNull cell shows as an
                            // empty value.
                            sb.AppendFormat("{0}: {1}; ", tableColumn, table.Rows[i][tableColumn]);
                        }

                        sb.Append(Environment.NewLine);
                    }

                    log.Debug(sb.ToString());
                }
            }
        }

        /// <summary>
        /// Writes one Debug entry with every column of the row as Name:[value], joined by commas;
        /// when printChildRows is true, a second entry holds the indented dump of all descendant
        /// rows.
        /// </summary>
        public static void PrintDataRow(this DataRow row, bool printChildRows = false)
        {
            var log = LogManager.GetLogger("PrintDataRow");
            log.Debug("PRINTING DATA ROW");
            log.Debug(
                row.Table.Columns.Cast<DataColumn>()
                .Select(x => string.Format("{0}:[{1}]", x.ColumnName, row[x.Ordinal]))
                .Aggregate((x, next) => string.Format("{0}, {1}", x, next)));

            if (!printChildRows) {
                return;
            }

            log.DebugFormat("CHILD ROWS: {0}{1}", Environment.NewLine, PrintChildRows(row, "\t"));
        }

        /// <summary>
        /// Walks each child relation of the row's table, writes one line per child row, then
        /// descends into that child's own relations with one more tab. Example: a row with two
        /// children that each have one grandchild gives lines at one, two, one and two tabs, with
        /// each grandchild directly after its parent.
        /// </summary>
        private static string PrintChildRows(this DataRow row, string indent = "\t")
        {
            var sb = new StringBuilder();
            // With no child relations the loop runs over an empty sequence, and the result is an
            // empty string.
            var childRelatons = (row.Table.ChildRelations.Count > 0) ? row.Table.ChildRelations.Cast<DataRelation>() : Enumerable.Empty<DataRelation>();

            foreach (DataRelation childRelation in childRelatons)
            {
                DataRow[] childRows = row.GetChildRows(childRelation);
                for (int i = 0; i < childRows.Length; i++)
                {
                    DataRow child = childRows[i];

                    // The Aggregate format wraps every column after the first in an extra bracket
                    // pair, for example Id:[1], [Name:[A]].
                    sb.AppendFormat(
                        "{0}Child from {1}->using {2} = [{3}]{4}",
                        indent,
                        row.Table.TableName,
                        childRelation.RelationName,
                        child.Table.Columns.Cast<DataColumn>().Select(x => string.Format("{0}:[{1}]", x.ColumnName, child[x.Ordinal])).Aggregate((x, next) => string.Format("{0}, [{1}]", x, next)),
                        Environment.NewLine);

                    // The nested text is appended right after this child's own line, so each
                    // subtree stays under its parent.
                    if (child.Table.ChildRelations.Count > 0)
                    {
                        sb.Append(PrintChildRows(child, indent + "\t"));      
                    }
                }
            }

            return sb.ToString();
        }
    }
}
