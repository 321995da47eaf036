using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Schema of the route report data: the route rows and their summary, each with its country.
	/// </summary>
	public class RouteByDriver : DataSet
	{
		public RouteByDriver()
		{
			DataSetName = "RouteByDriver";
			Tables.Add("RouteData").Columns.Add("Country", typeof(string));
			Tables.Add("RouteDataSummary").Columns.Add("Country", typeof(string));
		}
	}
}
