using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Milk load report data; its tables come with the report data.
	/// </summary>
	public class MilkLoad : DataSet
	{
		public MilkLoad()
		{
			DataSetName = "MilkLoad";
		}
	}
}
