/*
 * Builds a name/value DataTable of initial query parameters from SelectedObject and UserName. The
 * Table getter creates the INITQUERYDATA table on first read and caches it. On every read it
 * clears that cached table, refills it through LoadDataTable, and returns a Copy of the result, so
 * the table a caller receives is never the cached instance.
 */
using System.Data;
using System.Globalization;
using Telleza.Common;

namespace Telleza.Reporting
{
    public class InitialQueryData
    {
        private DataTable _table;

        public InitialQueryData()
        {
            // -1 means no object is selected, and in that case the ObjectId row is left out.
            SelectedObject = -1;
        }

        public int SelectedObject { get; set; }
        public string UserName { get; set; }

        public DataTable Table
        {
            get
            {
                // The cache is created lazily, and the column layout is defined only once.
                DataTable initQueryDataTable = _table;
                if (initQueryDataTable == null)
                {
                    initQueryDataTable = new DataTable("INITQUERYDATA")
                                             {
                                                 Locale = CultureInfo.InvariantCulture,
                                                 Columns =
                                                     {
                                                         {"Name", typeof (string)},
                                                         {"Value", typeof (object)}
                                                     }
                                             };
                    initQueryDataTable.SetPrimaryKey("Name");
                    _table = initQueryDataTable;
                }
                // The cached table is emptied on each read so its rows always reflect the current
                // property values.
                initQueryDataTable.Clear();
                return initQueryDataTable.LoadDataTable(t =>
                                                            {
                                                                // For example, SelectedObject 5 with an empty
                                                                // UserName gives one row, ObjectId = 5, and the
                                                                // defaults give an empty table.
                                                                if (SelectedObject != -1)
                                                                {
                                                                    DataRow row = t.NewRow();
                                                                    row["Name"] = "ObjectId";
                                                                    row["Value"] = SelectedObject;
                                                                    t.Rows.Add(row);
                                                                }
                                                                // Both null and empty user names are skipped.
                                                                if (!string.IsNullOrEmpty(UserName))
                                                                {
                                                                    DataRow row = t.NewRow();
                                                                    row["Name"] = "UserName";
                                                                    row["Value"] = UserName;
                                                                    t.Rows.Add(row);
                                                                }
                                                                // Marks the added rows as Unchanged before the table
                                                                // is copied and returned.
                                                                t.AcceptChanges();
                                                            }
                    ).Copy();
            }
        }
    }
}
