using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Daily trip and stop report data: the objects, their day totals and the trips and stops of each day.
	/// </summary>
	public class TripStopDaily : DataSet
	{
		public TripStopDaily()
		{
			DataSetName = "TripStopDaily";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("Comment", typeof(string));
			var dayTotals = Tables.Add("DayTotals");
			dayTotals.Columns.Add("ObjectId", typeof(int));
			dayTotals.Columns.Add("Date", typeof(DateTime));
			var tripStop = Tables.Add("TripStop");
			tripStop.Columns.Add("ObjectId", typeof(int));
			tripStop.Columns.Add("Date", typeof(DateTime));
			tripStop.Columns.Add("MessageId", typeof(long));
		}
	}
}
