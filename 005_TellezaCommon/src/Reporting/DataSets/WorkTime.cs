using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Work time report data: the objects with their work time and the work time of each object
	/// for each day.
	/// </summary>
	public class WorkTime : DataSet
	{
		public WorkTime()
		{
			DataSetName = "WorkTime";
			var workTime = Tables.Add("WorkTime");
			workTime.Columns.Add("ObjectId", typeof(int));
			workTime.Columns.Add("Number", typeof(string));
			workTime.Columns.Add("Comment", typeof(string));
			var workTimeByDay = Tables.Add("WorkTimeByDay");
			workTimeByDay.Columns.Add("ObjectId", typeof(int));
			workTimeByDay.Columns.Add("Day", typeof(DateTime));
		}
	}
}
