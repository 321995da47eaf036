using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Tank filling report data of several objects: each object with its distance, fuel and
	/// tank totals, and the fillings and pourings of each.
	/// </summary>
	public class TankFillingMultiObject : DataSet
	{
		public TankFillingMultiObject()
		{
			DataSetName = "TankFillingMultiObject";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			foreach (var column in new[] { "Distance", "FuelUsed", "TankageForStart", "TankageForEnd", "TotalFilling", "TotalPouring" })
				objectTable.Columns.Add(column, typeof(double));
			Tables.Add("TankFilling").Columns.Add("ObjectId", typeof(int));
		}
	}
}
