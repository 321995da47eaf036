using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Object details report data: the objects and the details of each object for each day.
	/// </summary>
	public class ObjectDetailsDaily : DataSet
	{
		public ObjectDetailsDaily()
		{
			DataSetName = "ObjectDetailsDaily";
			var objectTable = Tables.Add("Object");
			objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			var objectDetailsDailyTable = Tables.Add("ObjectDetailsDaily");
			objectDetailsDailyTable.Columns.Add("ObjectId", typeof(int));
			objectDetailsDailyTable.Columns.Add("Day", typeof(DateTime));
		}
	}
}
