using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Extended work time report data: the objects and their work time.
	/// </summary>
	public class WorkTimeDetailedExtended : DataSet
	{
		public WorkTimeDetailedExtended()
		{
			DataSetName = "WorkTimeDetailedExtended";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("Comment", typeof(string));
			var workTime = Tables.Add("WorkTime");
			workTime.Columns.Add("ObjectId", typeof(int));
			workTime.Columns.Add("Number", typeof(string));
			workTime.Columns.Add("Comment", typeof(string));
		}
	}
}
