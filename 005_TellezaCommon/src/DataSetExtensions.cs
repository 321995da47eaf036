/*
 * Extension methods for ADO.NET tables and data sets: checking columns and data, renaming,
 * filtering and copying through DataView, building relations, switching tables in and out of load
 * mode, adding, updating and removing rows, and merging several tables into one. Most methods
 * return the object they were given, so calls can be chained. Null handling differs by method:
 * some return null, false or an empty sequence, and others throw. Every AddRelation overload ends
 * in the one that takes DataTable arguments and a createConstraint flag. LoadDataSet and
 * LoadDataTable wrap a callback between BeginLoadData and EndLoadData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telleza.Common.Domain;

namespace Telleza.Common
{
	public static class DataSetExtensions
	{
		/// <summary>
		/// A null table counts as having no data, so callers need no separate null check.
		/// </summary>
		public static bool HasData(this DataTable dataTable)
		{
			if (dataTable == null)
			{
				return false;
			}
			return dataTable.Rows.Count > 0;
		}

		/// <summary>
		/// Names are applied to tables by position, and names beyond the table count are ignored.
		/// For example, with 3 tables and names "A","B", tables 0 and 1 are renamed and table 2
		/// keeps its name.
		/// </summary>
		public static DataSet RenameTables(this DataSet dataSet, IEnumerable<string> names)
		{
			int count = dataSet.Tables.Count;
			int index = 0;

			foreach (string item in names.Take(count))
			{
				// Giving a table a name that another table in the set already has makes the
				// DataSet throw.
				dataSet.Tables[index++].TableName = item;
			}

			return dataSet;
		}

		public static DataSet RenameTables(this DataSet dataSet, params string[] names)
		{
			return RenameTables(dataSet, (IEnumerable<string>)names);
		}

		/// <summary>
		/// Returns the original set unchanged when the named table is missing. Otherwise it returns
		/// a copy of the set in which that table is replaced by its filtered rows.
		/// </summary>
		public static DataSet Filter(this DataSet dataSet, string table, string filter, params object[] args)
		{
			DataTable dataTable = dataSet.Tables[table];
			
			if (dataTable == null)
			{
				return dataSet;
			}
			
			dataSet = dataSet.Copy();

			DataView dataView = dataTable.DefaultView;
			// The filter is a composite format string. For example, "ObjectId = {0}" with 5
			// becomes "ObjectId = 5".
			dataView.RowFilter = string.Format(filter, args);

			// The filtered table is built from the source table's view, so the copied table is
			// dropped first and the filtered one is added in its place.
			dataSet.Tables.Remove(table);
			dataSet.Tables.Add(dataView.ToTable());

			return dataSet;
		}

		/// <summary>
		/// Unlike the DataSet overload, this throws on a null table or filter and returns a new
		/// table holding only the matching rows.
		/// </summary>
		public static DataTable Filter(this DataTable dataTable, string filter, params object[] args)
		{
			if (dataTable == null)
			{
				throw new ArgumentNullException("dataTable");
			}

			if (filter == null)
			{
				throw new ArgumentNullException("filter");
			}

			DataView dataView = dataTable.DefaultView;
			dataView.RowFilter = string.Format(filter, args);
			return dataView.ToTable();
		}

		/// <summary>
		/// Returns the table's owning set if it has one. Otherwise it wraps the table in a new
		/// invariant-culture DataSet, which from then on owns the table.
		/// </summary>
		public static DataSet ToDataSet(this DataTable table)
		{
			if (table.DataSet != null)
			{
				return table.DataSet;
			}

			return new DataSet { Locale = CultureInfo.InvariantCulture, Tables = {table}};
		}

		/// <summary>
		/// Customizes primary key of <see cref="DataTable"/>.
		/// </summary>
		/// <param name="dataTable">The <see cref="DataTable"/> to set primary key on.</param>
		/// <param name="columns">The columns to define primary key.</param>
		/// <returns>Returns the same <see cref="DataTable"/>.</returns>
		public static DataTable SetPrimaryKey(this DataTable dataTable, params string[] columns)
		{
			if (dataTable == null)
			{
				return null;
			}
			DataColumn[] primaryKey = dataTable.PrimaryKey;

			// A key is assigned only when the table has none yet. If a key exists and no columns
			// are given, the key is cleared. If a key exists and columns are given, the table is
			// left as it is.
			if (primaryKey.Length == 0)
			{
				dataTable.PrimaryKey = columns.Select(x => dataTable.Columns[x]).ToArray();
			}
			else if (columns == null || columns.Length == 0)
			{
				dataTable.PrimaryKey = null;
			}

			return dataTable;
		}

		/// <summary>
		/// For rows whose ObjectId equals state.ObjectId, the value is replaced with
		/// state.DriverId, the old Number is moved into Comment, and Number is set to the driver
		/// text. Rows for other objects are left untouched.
		/// </summary>
		public static DataTable TransformObjectTable(this DataTable dataTable, ObjectDriverState state, string driver)
		{
			if (!dataTable.Columns.Contains("ObjectId"))
			{
				throw new ArgumentException("The dataTable must contain ObjectId column.", "dataTable");
			}

			var objectIdColumn = dataTable.Columns["ObjectId"];
			var commentColumn = dataTable.Columns.Contains("Comment") ? dataTable.Columns["Comment"] : null;
			var numberColumn = dataTable.Columns.Contains("Number") ? dataTable.Columns["Number"] : null;

			var table =
				(from x in dataTable.AsEnumerable()
				 select new { Row = x, ObjectId = x.Field<int>(objectIdColumn) })
				 .Where(x => x.ObjectId == state.ObjectId);

			foreach (var row in table)
			{
				row.Row[objectIdColumn] = state.DriverId;
				// Number is copied into Comment before it is overwritten, so this step must stay
				// ahead of the next assignment.
				if (commentColumn != null && numberColumn != null)
				{
					row.Row[commentColumn] = row.Row[numberColumn];
				}
				if (numberColumn != null)
				{
					row.Row[numberColumn] = driver;
				}
			}

			return dataTable;
		}

		/// <summary>
		/// Despite the name, the parameter lists the columns to keep, and every other column is
		/// removed.
		/// </summary>
		public static DataTable RemoveColumns(this DataTable dataTable, params string[] columnsToKeep)
		{
			// The list is built into an array first, because removing from Columns while
			// enumerating it would throw.
			var removeColumns = dataTable.Columns
				.OfType<DataColumn>()
				.Where(x => !columnsToKeep.Contains(x.ColumnName))
				.ToArray();

			foreach (var column in removeColumns)
			{
				dataTable.Columns.Remove(column);
			}

			return dataTable;
		}

		public static void VerifyHasColumn(this DataTable dataTable, string columnName)
		{
			if (dataTable == null)
			{
				throw new ArgumentNullException("dataTable");
			}

			if (string.IsNullOrEmpty(columnName))
			{
				throw new ArgumentNullException("columnName");
			}

			if (!dataTable.Columns.Contains(columnName))
			{
				throw new InvalidOperationException(string.Format("The data table does not contain \"{0}\" column.", columnName));
			}
		}

		/// <summary>
		/// The column type must be assignable to T. For example, T = object accepts any column, and
		/// T = string rejects an Int32 column.
		/// </summary>
		public static void VerifyHasColumn<T>(this DataTable dataTable, string columnName)
		{
			dataTable.VerifyHasColumn(columnName);

			var dataColumn = dataTable.Columns[columnName];

			if (!typeof(T).IsAssignableFrom(dataColumn.DataType))
			{
				using (var errorMessage = new StringWriter())
				{
					errorMessage.WriteLine("The data column type is not valid.");
					errorMessage.WriteLine();
					errorMessage.WriteLine(" * Expected: {0}", typeof(T).FullName);
					errorMessage.WriteLine(" * Actual: {0}", dataColumn.DataType.FullName);

					throw new InvalidOperationException(errorMessage.ToString());
				}
			}
		}

		public static bool HasColumns(this DataTable dataTable, params string[] columns)
		{
			if (dataTable == null)
			{
				return false;
			}

			// An empty or null list of names is treated as satisfied.
			if (columns == null || columns.Length == 0)
			{
				return true;
			}

			return columns.All(x => dataTable.Columns.Contains(x));
		}

		#region DataRelations

		/// <summary>
		/// Returns null when either named table is missing, and builds the relation without
		/// constraints.
		/// </summary>
		public static DataRelation AddRelation(this DataSet dataSet, string parentTableName, string childTableName, params string[] columnNames)
		{
			if (dataSet == null)
			{
				throw new ArgumentNullException("dataSet");
			}

			if (string.IsNullOrEmpty(parentTableName))
			{
				throw new ArgumentNullException("parentTableName");
			}

			if (string.IsNullOrEmpty(childTableName))
			{
				throw new ArgumentNullException("childTableName");
			}

			var parentDataTable = dataSet.Tables[parentTableName];

			if (parentDataTable == null)
			{
				return null;
			}

			var childDataTable = dataSet.Tables[childTableName];

			if (childDataTable == null)
			{
				return null;
			}

			if (columnNames == null)
			{
				throw new ArgumentNullException("columnNames");
			}

			return AddRelation(dataSet, parentDataTable, childDataTable, false, columnNames);
		}
	
		public static DataRelation AddRelation(this DataSet dataSet, string parentTableName, string childTableName, bool createConstraint, params string[] columnNames)
		{
			if (dataSet == null)
			{
				throw new ArgumentNullException("dataSet");
			}

			if (string.IsNullOrEmpty(parentTableName))
			{
				throw new ArgumentNullException("parentTableName");
			}

			if (string.IsNullOrEmpty(childTableName))
			{
				throw new ArgumentNullException("childTableName");
			}

			var parentDataTable = dataSet.Tables[parentTableName];

			if (parentDataTable == null)
			{
				return null;
			}

			var childDataTable = dataSet.Tables[childTableName];

			if (childDataTable == null)
			{
				return null;
			}

			if (columnNames == null)
			{
				throw new ArgumentNullException("columnNames");
			}

			return AddRelation(dataSet, parentDataTable, childDataTable, createConstraint, columnNames);
		}

		/// <summary>
		/// Unlike the other overloads, null arguments here give null instead of an exception.
		/// </summary>
		public static DataRelation AddRelation(this DataSet dataSet, DataTable parentDataTable, DataTable childDataTable, params string[] columnNames)
		{
			if (dataSet == null || parentDataTable == null || childDataTable == null)
			{
				return null;
			}

			return AddRelation(dataSet, parentDataTable, childDataTable, false, columnNames);
		}

		public static DataRelation AddRelation(this DataSet dataSet, DataTable parentDataTable, DataTable childDataTable, bool createConstraint, params string[] columnNames)
		{
			if (dataSet == null)
			{
				throw new ArgumentNullException("dataSet");
			}

			if (parentDataTable == null)
			{
				throw new ArgumentNullException("parentDataTable");
			}

			if (childDataTable == null)
			{
				throw new ArgumentNullException("childDataTable");
			}

			if (columnNames == null)
			{
				throw new ArgumentNullException("columnNames");
			}

			var parentColumns = columnNames.Select(x => parentDataTable.Columns[x]).ToArray();
			var childColumns = columnNames.Select(x => childDataTable.Columns[x]).ToArray();

			// Columns are looked up by the same names in both tables, so each name must exist in
			// both the parent and the child table.
			if (parentColumns.Any(x => x == null))
			{
				throw new ArgumentException("The column names array contains invalid column name(s).");
			}
			if (childColumns.Any(x => x == null))
			{
				throw new ArgumentException("The column names array contains invalid column name(s).");
			}

			if (parentColumns.Length == 0 || childColumns.Length == 0)
			{
				return null;
			}

			// The relation name is "Parent_Child", for example "Object_DailyDistance". An existing
			// relation with that name is returned as it is.
			var relationName = string.Format("{0}_{1}", parentDataTable.TableName, childDataTable.TableName);

			if (dataSet.Relations.Contains(relationName))
			{
				return dataSet.Relations[relationName];
			}

			// A relation already joining the same tables on these columns is renamed and reused,
			// so it is not added twice.
			var relationBySameColumn = dataSet.Relations
				.Cast<DataRelation>()
				.FirstOrDefault(r => r.ParentTable == parentDataTable
					&& r.ChildTable == childDataTable
					&& parentColumns.All(pc => r.ParentColumns.Contains(pc))
					&& childColumns.All(pc => r.ChildColumns.Contains(pc)));

			if (relationBySameColumn == null)
			{
				return dataSet.Relations.Add(relationName, parentColumns, childColumns, createConstraint);
			}
			else
			{
				relationBySameColumn.RelationName = relationName;
				return relationBySameColumn;
			}
		}

		#endregion

		#region BeginLoadData / EndLoadData

		/// <summary>
		/// Puts every table in load mode, which suspends notifications, index upkeep and constraint
		/// checks until EndLoadData.
		/// </summary>
		public static T BeginLoadData<T>(this T dataSet)
			where T : DataSet
		{
			IEnumerable<DataTable> tables = dataSet.Tables.OfType<DataTable>();

			foreach (var table in tables)
			{
				table.BeginLoadData();
			}

			return dataSet;
		}

		/// <summary>
		/// Ending load mode rebuilds indexes and checks constraints, so rows added in between can
		/// make this throw.
		/// </summary>
		public static T EndLoadData<T>(this T dataSet)
			where T : DataSet
		{
			IEnumerable<DataTable> tables = dataSet.Tables.OfType<DataTable>();

			foreach (var table in tables)
			{
				table.EndLoadData();
			}

			return dataSet;
		}

		public static T LoadDataSet<T>(this T dataSet, Action<T> callback)
			where T : DataSet
		{
			dataSet.BeginLoadData();
			callback(dataSet);
			dataSet.EndLoadData();

			return dataSet;
		}

		public static T LoadDataTable<T>(this T dataTable, Action<T> callback)
			where T : DataTable
		{
			dataTable.BeginLoadData();
			callback(dataTable);
			dataTable.EndLoadData();

			return dataTable;
		}

		#endregion

		/// <summary>
		/// Builds a new table from a view using the filter, sort and row state. The default
		/// CurrentRows leaves out deleted rows.
		/// </summary>
		public static DataTable Copy(this DataTable dataTable, string filter, string sort = "", DataViewRowState rowState = DataViewRowState.CurrentRows)
		{
			if (dataTable == null)
			{
				return null;
			}

			var dataView = new DataView(dataTable, filter, sort, rowState);

			return dataView.ToTable();
		}

		public static void DropConstraints(this DataSet dataSet)
		{
			var tables = dataSet.Tables.OfType<DataTable>().ToArray();

			// Relations are cleared first, because constraints that belong to a relation cannot be
			// removed while it exists.
			dataSet.Relations.Clear();

			bool repeat;

			// A unique constraint that a foreign key depends on cannot be removed until that key
			// is gone. The loop therefore repeats until a pass removes nothing.
			do
			{
				repeat = false;

				foreach (var dataTable in tables)
				{
					var constraints = dataTable.Constraints
						.OfType<Constraint>()
						.Where(x => dataTable.Constraints.CanRemove(x))
						.ToArray();

					foreach (var constraint in constraints)
					{
						dataTable.Constraints.Remove(constraint);
						repeat = true;
					}
				}
			}
			while (repeat);
		}

		/// <summary>
		/// Adds or updates data row to table by selected criteria.
		/// </summary>
		/// <param name="dataTable">The data table to add or update data row to.</param>
		/// <param name="selector">Selector method.</param>
		/// <param name="addUpdate">Add/update row method.</param>
		/// <returns>Returns data row.</returns>
		public static DataRow AddOrUpdate(this DataTable dataTable, Func<DataRow, bool> selector, Action<DataRow> addUpdate)
		{
			if (dataTable == null)
			{
				return null;
			}

			// Only the first row that matches is updated. When none matches, the new row is filled
			// before Rows.Add, so column rules are checked against complete values.
			var row = dataTable.AsEnumerable().FirstOrDefault(selector);

			if (row != null)
			{
				addUpdate(row);
			}
			else
			{
				row = dataTable.NewRow();
				addUpdate(row);
				dataTable.Rows.Add(row);
			}

			return row;
		}

		/// <summary>
		/// Removes data rows from table by selected criteria.
		/// </summary>
		/// <param name="dataTable">The data table to remove rows from.</param>
		/// <param name="selector">Selector method.</param>
		/// <returns>Returns the number of data rows removed.</returns>
		public static int Remove(this DataTable dataTable, Func<DataRow, bool> selector)
		{
			// Matching rows are collected into an array before removal. Rows.Remove drops them
			// outright instead of marking them deleted.
			dataTable.BeginLoadData();
			var rows = dataTable.AsEnumerable().Where(selector).ToArray();

			foreach (var row in rows)
			{
				dataTable.Rows.Remove(row);
			}

			dataTable.EndLoadData();
			return rows.Length;
		}

		/// <summary>
		/// Inserts a new row into table as necessary.
		/// </summary>
		/// <param name="dataTable">The data table to append the new row to.</param>
		/// <param name="args">Values to insert into fields in the new row.</param>
		/// <returns>Returns the new row.</returns>
		public static DataRow Add(this DataTable dataTable, params object[] args)
		{
			if (dataTable == null)
			{
				return null;
			}

			// Values are placed in column order.
			return dataTable.Rows.Add(args);
		}

		/// <summary>
		/// Adds a new row to table.
		/// </summary>
		/// <param name="dataTable">The data table to append the new row to.</param>
		/// <param name="add">Method that fills the fields of the new row.</param>
		/// <returns>Returns the new row.</returns>
		public static DataRow Add(this DataTable dataTable, Action<DataRow> add)
		{
			if (dataTable == null)
			{
				return null;
			}

			var dataRow = dataTable.NewRow();
			add(dataRow);
			dataTable.Rows.Add(dataRow);

			return dataRow;
		}

		/// <summary>
		/// Gets particular data set named table data rows if such one exists. Otherwise it returns an empty sequence.
		/// </summary>
		/// <param name="tableName">The name of the table to look for.</param>
		/// <returns>Returns particular data set named table data rows if such one exists. Otherwise it returns an empty sequence.</returns>
		public static IEnumerable<DataRow> GetTable(this DataSet dataSet, string tableName)
		{
			if (dataSet == null)
			{
				return Enumerable.Empty<DataRow>();
			}

			// A null data set yields no rows, but a null table name is still treated as a caller
			// error.
			if (tableName == null)
			{
				throw new ArgumentNullException("tableName");
			}

			var table = dataSet.Tables[tableName];

			if (table == null)
			{
				return Enumerable.Empty<DataRow>();
			}

			return table.AsEnumerable();
		}

		public static IEnumerable<DataRow> GetTable(this DataTable dataTable)
		{
			if (dataTable == null)
			{
				return Enumerable.Empty<DataRow>();
			}

			return dataTable.AsEnumerable();
		}

		/// <summary>
		/// Merges multiple data tables into one.
		/// </summary>
		/// <param name="dataTables">The data tables to merge.</param>
		/// <returns>Returns merged data tables into one, based on a copy of the first one.</returns>
		public static DataTable Merge(this IEnumerable<DataTable> dataTables)
		{
			// The first non-null table is copied, so no input table is changed. Later tables are
			// merged into the copy, which matches rows by primary key when one exists. Null tables
			// are skipped, and if all are null, or there are none, the result is null.
			DataTable dataTable = null;

			foreach (var table in dataTables)
			{
				if (table != null)
				{
					if (dataTable == null)
					{
						dataTable = table.Copy();
					}
					else
					{
						dataTable.Merge(table);
					}
				}
			}

			if (dataTable != null)
			{
				// Marks every merged row as unchanged.
				dataTable.AcceptChanges();
			}

			return dataTable;
		}

		public static DataTable GetTable(this IEnumerable<DataTable> dataTables, string name)
		{
			// Returns the first non-null table whose name matches, ignoring case.
			return dataTables
				.Where(x => x != null)
				.FirstOrDefault(x => string.Equals(x.TableName, name, StringComparison.OrdinalIgnoreCase));
		}

		public static DataColumn GetColumn(this DataTable dataTable, string column)
		{
			if (dataTable == null || !dataTable.Columns.Contains(column))
			{
				return null;
			}

			return dataTable.Columns[column];
		}
	}
}
