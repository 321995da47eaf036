/*
 * Builds an empty DATASOURCE table with a fixed set of columns, and copies chosen tables of a
 * DataSet into a new one with the same locale.
 */
using System.Data;

namespace tavl
{
    public static class DataSetUtilities
    {
        public static DataTable CreateDataSourceTable()
        {
            // The table has no rows, keys or constraints; callers fill it.
            return new DataTable("DATASOURCE")
            {
                Columns =
                {
                    { "DataSourceId", typeof(int) },
                    { "SourceName", typeof(string) },
                    { "Units", typeof(string) },
                    { "Format", typeof(string) },
                    { "Type", typeof(short) },
                    { "ClientDataSourceId", typeof(int) },
                    { "SourceNameId", typeof(int) },
                    { "a0", typeof(double) },
                    { "a1", typeof(double) },
                    { "a2", typeof(double) },
                    { "a3", typeof(double) }
                }
            };
        }

        /// <summary>
        /// Copies each named table that exists, structure and rows, into a new DataSet. Unknown
        /// names are skipped, and a name listed twice makes the second Add throw. Relations between
        /// tables are not carried over, because DataTable.Copy copies single tables.
        /// </summary>
        public static DataSet Copy(this DataSet dataSet, params string[] tables)
        {
            var copy = new DataSet { Locale = dataSet.Locale };
            copy.BeginInit();

            foreach (var source in tables)
            {
                if (dataSet.Tables.Contains(source))
                {
                    copy.Tables.Add(dataSet.Tables[source].Copy());
                }
            }

            copy.EndInit();

            return copy;
        }
    }
}
