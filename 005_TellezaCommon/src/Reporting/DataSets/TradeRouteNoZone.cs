using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Trade route (without zones) report data; its tables come with the report data.
	/// </summary>
	public class TradeRouteNoZone : DataSet
	{
		public TradeRouteNoZone()
		{
			DataSetName = "TradeRouteNoZone";
		}
	}
}
