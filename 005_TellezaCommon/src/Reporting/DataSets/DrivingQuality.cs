using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Driving quality report data; its tables come with the report data.
	/// </summary>
	public class DrivingQuality : DataSet
	{
		public DrivingQuality()
		{
			DataSetName = "DrivingQuality";
		}
	}
}
