using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Warnings report data: the warnings (alarms) of the objects or drivers.
	/// </summary>
	public class Warnings : DataSet
	{
		public Warnings()
		{
			DataSetName = "Warnings";
			var alarm = Tables.Add("Alarm");
			alarm.Columns.Add("ObjectId", typeof(int));
			alarm.Columns.Add("Type", typeof(int));
			alarm.Columns.Add("TypeText", typeof(string));
		}
	}
}
