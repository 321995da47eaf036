// Stand-in for the tracking server: its database, kept in memory. It is loaded from an XML file
// whose root holds one element a row, named by its table, with one attribute a column, e.g.
// <Object ObjectId="1" ClientId="1" Number="LY-101" />. The tables and column types are those of
// Schema (every table there exists, empty when the file has none of its rows). Times are written
// in UTC ("...Z"); all of them are moved on so that the newest track record is at the minute the
// server starts (columns holding dates only, by whole days to today), which keeps "today",
// "yesterday" and "last 24 h" meaningful. Changes the client sends stay in memory.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Xml;

    public sealed class DataStore
    {
        private DataStore(DataSet data)
        {
            Data = data;
        }

        public DataSet Data { get; private set; }

        public static DataStore Load(string path)
        {
            var document = new XmlDocument();
            document.Load(path);
            var data = new DataSet("TavlData") { Locale = CultureInfo.InvariantCulture };
            foreach (var name in Schema.Tables.Keys)
            {
                var table = data.Tables.Add(name);
                foreach (var column in Schema.Columns(name))
                    table.Columns.Add(column, Schema.TypeOf(name, column));
            }
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                var element = node as XmlElement;
                if (element == null)
                    continue;
                var table = data.Tables[element.Name] ?? data.Tables.Add(element.Name);
                var row = table.NewRow();
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    var column = table.Columns[attribute.Name] ?? table.Columns.Add(attribute.Name, Schema.TypeOf(table.TableName, attribute.Name));
                    row[column] = Parse(attribute.Value, column.DataType);
                }
                table.Rows.Add(row);
            }
            var store = new DataStore(data);
            store.ShiftTimes();
            data.AcceptChanges();
            return store;
        }

        private static object Parse(string text, Type type)
        {
            if (type == typeof(string))
                return text;
            if (text.Length == 0)
                return DBNull.Value;
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Local);
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text.ToLowerInvariant());
            if (type == typeof(byte[]))
                return Convert.FromBase64String(text);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private void ShiftTimes()
        {
            var messages = Data.Tables["Message"];
            if (messages == null || messages.Rows.Count == 0)
                return;
            var newest = messages.AsEnumerable().Max(r => r.Field<DateTime>("GpsTime"));
            var now = DateTime.Now;
            var shift = TimeSpan.FromMinutes(Math.Floor((new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0) - newest).TotalMinutes));
            int days = (DateTime.Today - newest.Date).Days;
            foreach (DataTable table in Data.Tables)
                foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(DateTime)).ToList())
                {
                    // A column of dates only (no time of day in any row) keeps them dates.
                    bool dates = table.AsEnumerable().All(r => r.IsNull(column) || ((DateTime)r[column]).TimeOfDay == TimeSpan.Zero);
                    foreach (DataRow row in table.Rows)
                        if (!row.IsNull(column))
                            row[column] = dates ? ((DateTime)row[column]).AddDays(days) : (DateTime)row[column] + shift;
                }
        }

        /// <summary>The table of that name, made empty (with the given columns) when the file has none.</summary>
        public DataTable Table(string name, params string[] columns)
        {
            var table = Data.Tables[name] ?? Data.Tables.Add(name);
            foreach (var column in columns)
                if (!table.Columns.Contains(column))
                    table.Columns.Add(column, Schema.TypeOf(name, column));
            return table;
        }

        /// <summary>The rows of a table; the columns named are added (empty) where the file has none.</summary>
        public IEnumerable<DataRow> Rows(string table, params string[] columns)
        {
            var t = columns.Length > 0 ? Table(table, columns) : Data.Tables[table];
            return t == null ? Enumerable.Empty<DataRow>() : t.AsEnumerable();
        }

        public DataRow Find(string table, string column, object value)
        {
            return Rows(table).FirstOrDefault(r => Equals(r[column], value));
        }

        /// <summary>
        /// A new table named <paramref name="name"/> holding the given columns (all columns of the
        /// source table when none are given) of the rows, with the column types of the store.
        /// </summary>
        public DataTable Copy(string name, string source, IEnumerable<DataRow> rows, params string[] columns)
        {
            var from = Table(source, columns);
            var result = new DataTable(name) { Locale = CultureInfo.InvariantCulture };
            var names = columns.Length > 0 ? columns : from.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            foreach (var column in names)
                result.Columns.Add(column, from.Columns[column].DataType);
            foreach (var row in rows)
                result.Rows.Add(names.Select(c => row.Table.Columns.Contains(c) ? row[c] : DBNull.Value).ToArray());
            return result;
        }

        public DataTable Copy(string name, string source, Func<DataRow, bool> where, params string[] columns)
        {
            return Copy(name, source, Rows(source, columns).Where(where), columns);
        }

        /// <summary>The next free id of a column (one more than the largest).</summary>
        public long NextId(string table, string column)
        {
            var rows = Rows(table).Where(r => !r.IsNull(column)).ToList();
            return rows.Count == 0 ? 1 : rows.Max(r => Convert.ToInt64(r[column], CultureInfo.InvariantCulture)) + 1;
        }

        /// <summary>
        /// Writes the rows of a table the client sent into the store table: rows found by the key
        /// columns are updated (or removed when deleted), the others are added. New rows whose key
        /// is not set above zero get the next free id. Returns the id of the last row added.
        /// </summary>
        public int Save(string storeTable, DataTable sent, params string[] key)
        {
            int lastId = 0;
            if (sent == null)
                return lastId;
            var table = Table(storeTable, key);
            foreach (DataColumn column in sent.Columns)
                if (!table.Columns.Contains(column.ColumnName))
                    table.Columns.Add(column.ColumnName, column.DataType);
            foreach (DataRow row in sent.Rows)
            {
                var version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                var found = table.AsEnumerable().FirstOrDefault(r => key.All(k => Equals(Convert.ToString(r[k], CultureInfo.InvariantCulture), Convert.ToString(row[k, version], CultureInfo.InvariantCulture))));
                if (row.RowState == DataRowState.Deleted)
                {
                    if (found != null)
                        table.Rows.Remove(found);
                    continue;
                }
                if (found == null)
                {
                    found = table.NewRow();
                    table.Rows.Add(found);
                    if (key.Length == 1 && (row.IsNull(key[0]) || Convert.ToInt64(row[key[0]], CultureInfo.InvariantCulture) <= 0))
                    {
                        long id = NextId(storeTable, key[0]);
                        found[key[0]] = Convert.ChangeType(id, table.Columns[key[0]].DataType, CultureInfo.InvariantCulture);
                        lastId = (int)id;
                        foreach (DataColumn column in sent.Columns)
                            if (column.ColumnName != key[0])
                                found[column.ColumnName] = row[column];
                        continue;
                    }
                }
                foreach (DataColumn column in sent.Columns)
                    found[column.ColumnName] = row[column];
                if (key.Length == 1)
                    lastId = Convert.ToInt32(found[key[0]], CultureInfo.InvariantCulture);
            }
            table.AcceptChanges();
            return lastId;
        }
    }
}
