using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Activity by zone report data: the activity in each zone for each day.
	/// </summary>
	public class ActivityByGeozone : DataSet
	{
		public ActivityByGeozone()
		{
			DataSetName = "ActivityByGeozone";
			var activity = Tables.Add("Activity");
			activity.Columns.Add("Day", typeof(DateTime));
			activity.Columns.Add("Activity", typeof(int));
			activity.Columns.Add("Zone", typeof(string));
		}
	}
}
