using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Work hours report data: the work hours of each object for each day.
	/// </summary>
	public class WorkHours : DataSet
	{
		public WorkHours()
		{
			DataSetName = "WorkHours";
			var dailyWorkHours = Tables.Add("DailyWorkHours");
			dailyWorkHours.Columns.Add("ObjectId", typeof(int));
			dailyWorkHours.Columns.Add("Day", typeof(DateTime));
			dailyWorkHours.Columns.Add("LastStopAddress", typeof(string));
		}
	}
}
