using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// DIN2 work time report data: the objects and the work time of each object for each day.
	/// </summary>
	public class Din2WorkTime : DataSet
	{
		public Din2WorkTime()
		{
			DataSetName = "Din2WorkTime";
			var objects = Tables.Add("Objects");
			objects.Columns.Add("ObjectId", typeof(int));
			objects.Columns.Add("Number", typeof(string));
			var day = Tables.Add("Day");
			day.Columns.Add("ObjectId", typeof(int));
			day.Columns.Add("Date", typeof(DateTime));
		}
	}
}
