using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Daily over-speeding by object report data; its tables come with the report data.
	/// </summary>
	public class OverSpeedingByObjectDaily : DataSet
	{
		public OverSpeedingByObjectDaily()
		{
			DataSetName = "OverSpeedingByObjectDaily";
		}
	}
}
