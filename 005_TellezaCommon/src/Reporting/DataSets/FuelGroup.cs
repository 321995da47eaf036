using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Fuel by group report data: the fuel of each object of the group.
	/// </summary>
	public class FuelGroup : DataSet
	{
		public FuelGroup()
		{
			DataSetName = "FuelGroup";
			var fuelGroupTable = Tables.Add("FuelGroup");
			fuelGroupTable.Columns.Add("ObjectId", typeof(int));
		}
	}
}
