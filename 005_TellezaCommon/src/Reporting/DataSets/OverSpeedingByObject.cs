using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Over-speeding by object report data; its tables come with the report data.
	/// </summary>
	public class OverSpeedingByObject : DataSet
	{
		public OverSpeedingByObject()
		{
			DataSetName = "OverSpeedingByObject";
		}
	}
}
