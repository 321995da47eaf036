using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telleza.Common
{
	/// <summary>
	/// Data table merger, that allows you to set different merge functions for merging data tables.
	/// </summary>
	public sealed class DataTableMerger
	{
		private readonly DataTable _resultDataTable;
		private readonly DataTable _dataTable1;
		private readonly DataTable _dataTable2;
		private readonly string[] _privateKeyColumns;
		private readonly IDictionary<string, DataColumn> _columns;
		private readonly IDictionary<string, Func<object, object, object>> _columnMappers = new Dictionary<string, Func<object, object, object>>();

		/// <summary>
		/// Data table merger factory.
		/// </summary>
		/// <param name="dataTable1">First data table to merge.</param>
		/// <param name="dataTable2">Second data table to merge.</param>
		/// <param name="privateKeyColumns">Private key columns.</param>
		/// <returns>Data table merger.</returns>
		public static DataTableMerger Create(DataTable dataTable1, DataTable dataTable2, params string[] privateKeyColumns)
		{
			var resultDataTable = dataTable1;
			// The snapshot of the first table is taken here, so the merge reads the original
			// values while it writes into the live table.
			dataTable1 = dataTable1.Copy();
			return new DataTableMerger(resultDataTable, dataTable1, dataTable2, privateKeyColumns);
		}

		/// <summary>
		/// Data table merger factory.
		/// </summary>
		/// <param name="resultDataTable">Resulting data table.</param>
		/// <param name="dataTable1">First data table to merge.</param>
		/// <param name="dataTable2">Second data table to merge.</param>
		/// <param name="privateKeyColumns">Private key columns.</param>
		/// <returns>Data table merger.</returns>
		public static DataTableMerger Create(DataTable resultDataTable, DataTable dataTable1, DataTable dataTable2, params string[] privateKeyColumns)
		{
			return new DataTableMerger(resultDataTable, dataTable1, dataTable2, privateKeyColumns);
		}

		/// <summary>
		/// Constructor for data table merger.
		/// </summary>
		/// <param name="resultDataTable">Resulting data table.</param>
		/// <param name="dataTable1">First data table to merge.</param>
		/// <param name="dataTable2">Second data table to merge.</param>
		/// <param name="privateKeyColumns">Private key columns.</param>
		public DataTableMerger(DataTable resultDataTable, DataTable dataTable1, DataTable dataTable2, params string[] privateKeyColumns)
		{
			if (resultDataTable == null)
				throw new ArgumentNullException("resultDataTable");
			if (dataTable1 == null)
				throw new ArgumentNullException("dataTable1");
			if (dataTable2 == null)
				throw new ArgumentNullException("dataTable2");
			_resultDataTable = resultDataTable;
			_dataTable1 = dataTable1;
			_dataTable2 = dataTable2;
			// When no key columns are given, the primary key of the result table is used. If that
			// is also empty, construction throws.
			if (privateKeyColumns.Length == 0)
				privateKeyColumns = _resultDataTable.PrimaryKey.Select(x => x.ColumnName).ToArray();
			_privateKeyColumns = privateKeyColumns;
			if (_privateKeyColumns.Length == 0)
				throw new ArgumentNullException("privateKeyColumns");
			IEnumerable<DataColumn> columns1 = _resultDataTable.Columns.OfType<DataColumn>();
			IEnumerable<DataColumn> columns2 = _dataTable1.Columns.OfType<DataColumn>();
			IEnumerable<DataColumn> columns3 = _dataTable2.Columns.OfType<DataColumn>();
			// All columns of the three tables are collected by name, first occurrence winning. The
			// key columns are then removed, so only non-key columns get merged.
			_columns = columns1
				.Concat(columns2)
				.Concat(columns3)
				.GroupBy(x => x.ColumnName)
				.ToDictionary(x => x.Key, x => x.First());
			// Every key column must exist in at least one table, otherwise ArgumentException lists
			// all the requested key names.
			if (_privateKeyColumns.All(x => _columns.ContainsKey(x)))
			{
				foreach (string columnName in _privateKeyColumns)
					_columns.Remove(columnName);
				return;
			}
			throw new ArgumentException(string.Format("The column \"{0}\" does not exist.", string.Join(", ", privateKeyColumns)), "privateKeyColumns");
		}

		/// <summary>
		/// Adds merge function for column in second data table.
		/// </summary>
		/// <typeparam name="TColumn">Column type.</typeparam>
		/// <param name="column">Column name.</param>
		/// <param name="function">Column merge function.</param>
		/// <returns>Data table merger.</returns>
		public DataTableMerger Add<TColumn>(string column, Func<TColumn, TColumn, TColumn> function)
		{
			if (string.IsNullOrEmpty(column))
				throw new ArgumentNullException("column");
			if (function == null)
				throw new ArgumentNullException("function");
			DataColumn dataColumn;
			if (!_columns.TryGetValue(column, out dataColumn) || dataColumn == null)
				throw new ArgumentException(string.Format("The column \"{0}\" does not exist.", column));
			// The type must match exactly, e.g. Func<int,int,int> on an Int32 column. Nullable or
			// base types are rejected.
			if (dataColumn.DataType != typeof(TColumn))
				throw new ArgumentException("The function type does not match column type.");
			_columnMappers[column] = (a1, a2) => function((TColumn)a1, (TColumn)a2);
			return this;
		}

		/// <summary>
		/// Clears all merge functions.
		/// </summary>
		/// <returns>Data table merger.</returns>
		public DataTableMerger Clear()
		{
			_columnMappers.Clear();
			return this;
		}

		/// <summary>
		/// Merges two data tables.
		/// </summary>
		/// <returns>Data table merger.</returns>
		public DataTableMerger Merge()
		{
			// ToDictionary throws if two rows in one table share the same key values.
			var resultDataRows = _resultDataTable.AsEnumerable().ToDictionary(x => new KeyColumns(x, _privateKeyColumns));
			var dataRows1 = _dataTable1.AsEnumerable().ToDictionary(x => new KeyColumns(x, _privateKeyColumns));
			var dataRows2 = _dataTable2.AsEnumerable().ToDictionary(x => new KeyColumns(x, _privateKeyColumns));
			var keys = resultDataRows.Keys.Concat(dataRows1.Keys).Concat(dataRows2.Keys).Distinct();
			var dataRows = keys
				.Select(x => new
				{
					DataRow1 = dataRows1.GetValue(x),
					DataRow2 = dataRows2.GetValue(x),
					ResultDataRow = resultDataRows.GetValue(x),
				})
				.Where(x => x.DataRow1 != x.DataRow2);
			foreach (var x in dataRows)
			{
				DataRow resultDataRow = x.ResultDataRow;
				DataRow dataRow1 = x.DataRow1;
				DataRow dataRow2 = x.DataRow2;
				// A row present only in the second table is appended to the result table.
				if (dataRow1 == null)
				{
					_resultDataTable.Rows.Add(dataRow2.ItemArray);
				}
				else if (dataRow2 != null)
				{
					// When both rows exist, each non-key column is merged into the result row.
					// When only the first row exists, the result row stays unchanged.
					foreach (var column in _columns.Keys)
					{
						if (!_resultDataTable.Columns.Contains(column))
							continue;
						object value1 = dataRow1.Table.Columns.Contains(column) ? dataRow1[column] : DBNull.Value;
						object value2 = dataRow2.Table.Columns.Contains(column) ? dataRow2[column] : DBNull.Value;
						resultDataRow[column] = Merge(column, value1, value2);
					}
				}
			}
			return this;
		}

		private object Merge(string column, object value1, object value2)
		{
			if (string.IsNullOrEmpty(column))
				throw new ArgumentNullException(column);
			// Null or DBNull on one side takes the other side's value, so a mapper only ever sees
			// two real values.
			if (value1 == null || value1 == DBNull.Value)
				return value2 ?? DBNull.Value;
			if (value2 == null || value2 == DBNull.Value)
				return value1;
			Func<object, object, object> function;
			// Without a mapper, the first table's value wins.
			if (!_columnMappers.TryGetValue(column, out function) || function == null)
				return value1;
			// A mapper result equal to the default of object, meaning null, or DBNull is stored as
			// DBNull. A result of 0 stays 0, because T here is object.
			return Get(function(value1, value2), DBNull.Value);
		}

		private static object Get<T>(T value, object @default)
		{
			// Equals is checked against default(T). With T as object, that only catches null.
			if (Equals(value, default(T)) || value is DBNull)
				return @default;
			return value;
		}
	}
}
