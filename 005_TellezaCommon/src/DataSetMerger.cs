using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telleza.Common
{
	/// <summary>
	/// Data set merger factory.
	/// </summary>
	public static class DataSetMerger
	{
		/// <summary>
		/// Creates data set merger.
		/// </summary>
		/// <param name="dataSet1">First data set to merge.</param>
		/// <param name="dataSet2">Second data set to merge.</param>
		/// <returns>Data set merger.</returns>
		public static DataSetMerger<TDataSet> Create<TDataSet>(TDataSet dataSet1, TDataSet dataSet2)
			where TDataSet : DataSet
		{
			return new DataSetMerger<TDataSet>(dataSet1, dataSet2);
		}
	}

	/// <summary>
	/// Data set merger.
	/// </summary>
	public class DataSetMerger<TDataSet>
		where TDataSet : DataSet
	{
		private readonly TDataSet _dataSet1;
		private readonly TDataSet _dataSet2;
		private readonly IDictionary<string, DataTableMerger> _mergers = new Dictionary<string, DataTableMerger>();
		private readonly IDictionary<string, Type> _dataTables;
		private readonly ISet<string> _copiedTables = new HashSet<string>();

		/// <summary>
		/// Constructor for data set merger.
		/// </summary>
		/// <param name="dataSet1">First data set to merge.</param>
		/// <param name="dataSet2">Second data set to merge.</param>
		public DataSetMerger(TDataSet dataSet1, TDataSet dataSet2)
		{
			_dataSet1 = dataSet1;
			_dataSet2 = dataSet2;
			var dataTables1 = _dataSet1.Tables.OfType<DataTable>();
			var dataTables2 = _dataSet2.Tables.OfType<DataTable>();
			// Each table name is kept once. The first occurrence wins, and tables from the first
			// data set come first, so their runtime type is the one recorded.
			_dataTables = dataTables1
				.Concat(dataTables2)
				.GroupBy(x => x.TableName)
				.ToDictionary(x => x.Key, x => x.First().GetType());
		}

		/// <summary>
		/// Adds merger for data table.
		/// </summary>
		/// <param name="name">Data table name.</param>
		/// <param name="privateKeyColumns">Private key columns.</param>
		/// <returns>DataSet merger.</returns>
		public DataTableMerger Add(string name, params string[] privateKeyColumns)
		{
			Type type;
			// The name must exist in at least one of the two data sets.
			if (!_dataTables.TryGetValue(name, out type) || type == null)
				throw new ArgumentException(string.Format("The data table \"{0}\" does not exist in data set.", name), "name");
			DataTable resultDataTable = _dataSet1.Tables[name];
			DataTable dataTable = _dataSet2.Tables[name];
			// When only the second set has the table, a copy is added to the first set right away.
			// No merger is registered, and null is returned.
			if (resultDataTable == null)
			{
				_dataSet1.Tables.Add(_dataSet2.Tables[name].Copy());
				_copiedTables.Add(name);
				return null;
			}
			// When only the first set has the table, there is nothing to merge, and null is
			// returned.
			if (dataTable == null)
				return null;
			// Registering the same name again replaces the earlier merger.
			return _mergers[name] = DataTableMerger.Create(resultDataTable, dataTable, privateKeyColumns);
		}

		/// <summary>
		/// Clears all merge functions.
		/// </summary>
		public void Clear()
		{
			_mergers.Clear();
		}

		/// <summary>
		/// Merges two data sets.
		/// </summary>
		/// <returns>Result data set.</returns>
		public TDataSet Merge()
		{
			var dataTables1 = _dataSet1.Tables.OfType<DataTable>().ToDictionary(x => x.TableName);
			var dataTables2 = _dataSet2.Tables.OfType<DataTable>().ToDictionary(x => x.TableName);
			// Each table name is visited once. A table missing from the first set is copied in,
			// and one missing from the second set is left as it is.
			var names = dataTables1.Keys.Concat(dataTables2.Keys).Distinct();
			var tables = from x in names
						 let name = x
						 let dataTable1 = _dataSet1.Tables[x]
						 let dataTable2 = _dataSet2.Tables[x]
						 select new { Name = name, DataTable1 = dataTable1, DataTable2 = dataTable2 };
			foreach (var table in tables)
			{
				DataTable dataTable1 = table.DataTable1;
				DataTable dataTable2 = table.DataTable2;
				if (dataTable1 == null)
				{
					_dataSet1.Tables.Add(dataTable2.Copy());
				}
				else if (dataTable2 != null && !_copiedTables.Contains(table.Name))
				{
					DataTableMerger merger;
					// Tables without a registered merger fall back to the standard
					// DataTable.Merge, which matches rows by primary key.
					if (!_mergers.TryGetValue(table.Name, out merger) || merger == null)
					{
						dataTable1.Merge(dataTable2);
					}
					else
					{
						merger.Merge();
					}
				}
			}
			// The result is the first data set, modified in place, not a new instance.
			return _dataSet1;
		}
	}
}
