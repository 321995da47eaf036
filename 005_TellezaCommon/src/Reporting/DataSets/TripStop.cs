/*
 * Builds an empty data set for the trip and stop report. It has an Object table keyed by ObjectId,
 * holding each object's distances, top speed and time totals, and a TripStop table pairing objects
 * with message ids. No relation joins the two tables, and only Object has a property, so TripStop
 * is reached as Tables["TripStop"].
 */
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Trip and stop report data: the objects with their totals and the trips and stops of each.
	/// </summary>
	public class TripStop : DataSet
	{
		public TripStop()
		{
			DataSetName = "TripStop";
			var objectTable = new DataTable("Object");
			var objectId = objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("Comment", typeof(string));
			objectTable.Columns.Add("StartDrivedDistance", typeof(double));
			objectTable.Columns.Add("EndDrivedDistance", typeof(double));
			objectTable.Columns.Add("MaxSpeed", typeof(int));
			objectTable.Columns.Add("TotalDrivedDistance", typeof(double));
			// The totals exist twice, as TimeSpan columns and as string columns; they are separate
			// columns, and nothing here keeps them in step.
			objectTable.Columns.Add("TotalDrivingTimeSpan", typeof(TimeSpan));
			objectTable.Columns.Add("TotalStopTimeSpan", typeof(TimeSpan));
			objectTable.Columns.Add("TotalStopTime", typeof(string));
			objectTable.Columns.Add("TotalDrivingTime", typeof(string));
			objectTable.Columns.Add("TotalWorkTime", typeof(string));
			objectTable.PrimaryKey = new[] { objectId };
			Tables.Add(objectTable);

			var tripStopTable = new DataTable("TripStop");
			tripStopTable.Columns.Add("ObjectId", typeof(int));
			tripStopTable.Columns.Add("MessageId", typeof(long));
			Tables.Add(tripStopTable);
		}

		public DataTable Object
		{
			get { return Tables["Object"]; }
		}
	}
}
