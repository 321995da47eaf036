using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Engine hours report data: the objects, their engine hours for each day and the totals.
	/// </summary>
	public class MotoHoursDaily : DataSet
	{
		public MotoHoursDaily()
		{
			DataSetName = "MotoHoursDaily";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("WorkTime", typeof(string));
			objectTable.Columns.Add("AverageFuelRate", typeof(double));
			var motoHoursDailyTable = Tables.Add("MotoHoursDaily");
			motoHoursDailyTable.Columns.Add("ObjectId", typeof(int));
			motoHoursDailyTable.Columns.Add("Day", typeof(DateTime));
			motoHoursDailyTable.Columns.Add("WorkTime", typeof(string));
			motoHoursDailyTable.Columns.Add("FuelRate", typeof(double));
			var total = Tables.Add("Total");
			total.Columns.Add("WorkTime", typeof(string));
			total.Columns.Add("AverageFuelRate", typeof(double));
		}
	}
}
