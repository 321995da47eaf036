using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Zone visitor report data; its tables come with the report data.
	/// </summary>
	public class ZoneVisitor : DataSet
	{
		public ZoneVisitor()
		{
			DataSetName = "ZoneVisitor";
		}
	}
}
