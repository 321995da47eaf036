/*
 * Builds an empty data set for the driven distance report: an Object table keyed by ObjectId, and
 * a typed DailyDistance table whose rows can be read as DailyDistanceRow. The two tables share the
 * ObjectId column name, but no relation links them, so the code that reads them must match daily
 * rows to their object itself.
 */
using System;
using System.Data;

// ReSharper disable once CheckNamespace
namespace Telleza.Common.Reporting.DataSets
{
	/// <summary>
	/// Driven distance report data: the objects with their total distance and the distance of
	/// each object for each day.
	/// </summary>
	public class DrivenDistance : DataSet
	{
		public DrivenDistance()
		{
			DataSetName = "DrivenDistance";
			var objectTable = new DataTable("Object");
			var objectId = objectTable.Columns.Add("ObjectId", typeof(int));
			objectTable.Columns.Add("Number", typeof(string));
			objectTable.Columns.Add("Comment", typeof(string));
			objectTable.Columns.Add("TotalDistance", typeof(double));
			// The key makes Object reject a second row with the same ObjectId and lets Rows.Find
			// look a row up by it.
			objectTable.PrimaryKey = new[] { objectId };
			Tables.Add(objectTable);
			Tables.Add(new DailyDistanceDataTable());
		}

		public DataTable Object
		{
			get { return Tables["Object"]; }
		}

		public DailyDistanceDataTable DailyDistance
		{
			get { return (DailyDistanceDataTable)Tables["DailyDistance"]; }
		}

		public class DailyDistanceDataTable : TypedTableBase<DailyDistanceRow>
		{
			public DailyDistanceDataTable()
			{
				TableName = "DailyDistance";
				Columns.Add("ObjectId", typeof(int));
				Columns.Add("Day", typeof(DateTime));
				Columns.Add("Distance", typeof(double));
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DailyDistanceRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(DailyDistanceRow);
			}
		}

		public class DailyDistanceRow : DataRow
		{
			internal DailyDistanceRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ObjectId
			{
				// Casts the raw cell, so an empty (DBNull) cell throws InvalidCastException.
				get { return (int)this["ObjectId"]; }
				set { this["ObjectId"] = value; }
			}

			public DateTime Day
			{
				get { return (DateTime)this["Day"]; }
			}
		}
	}
}
