using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Fuel tank car report data: the objects and the fuel amounts each gave.
	/// </summary>
	public class FuelTankCar : DataSet
	{
		public FuelTankCar()
		{
			DataSetName = "FuelTankCar";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("Comment", typeof(string));
			var fuelAmount = Tables.Add("FuelAmount");
			fuelAmount.Columns.Add("ObjectId", typeof(int));
			fuelAmount.Columns.Add("Amount", typeof(double));
		}
	}
}
