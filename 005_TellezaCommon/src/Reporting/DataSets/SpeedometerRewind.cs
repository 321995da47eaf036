using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Speedometer rewind report data: the objects and the rewinds of each.
	/// </summary>
	public class SpeedometerRewind : DataSet
	{
		public SpeedometerRewind()
		{
			DataSetName = "SpeedometerRewind";
			Tables.Add("Object").Columns.Add("ObjectId", typeof(int));
			Tables.Add("SpeedometerRewind").Columns.Add("ObjectId", typeof(int));
		}
	}
}
