/*
 * Reassigns driven-distance data from an object to a driver, and merges two driven-distance sets.
 */
using System;
using System.Data;
using Telleza.Common.Domain;
using Telleza.Common.Reporting.DataSets;

namespace Telleza.Common
{
	public static class DrivenDistanceExtensions
	{
		public static DrivenDistance Transform(this DrivenDistance dataSet, ObjectDriverState state, string driver)
		{
			// Constraints are off while ObjectId values change in both tables, and turning them
			// back on checks the result.
			dataSet.EnforceConstraints = false;
			// When no driver text is given, state.Value is used.
			driver = driver ?? state.Value;
			dataSet.Object.TransformObjectTable(state, driver);
			dataSet.DailyDistance.Transform(state, driver);
			dataSet.EnforceConstraints = true;

			return dataSet;
		}

		public static void Transform(this DrivenDistance.DailyDistanceDataTable dataTable, ObjectDriverState state, string driver)
		{
			// Only rows whose Day falls between the start and end dates, both included, are moved
			// to the driver.
			var table =
				dataTable.AsEnumerable()
				.Where(x => x.ObjectId == state.ObjectId)
				.Where(x => state.DateStarted.Date <= x.Day && x.Day <= state.DateEnded.Date);

			foreach (var row in table)
			{
				row.ObjectId = state.DriverId;
			}
		}

		public static DrivenDistance MergeDataSet(this DrivenDistance drivenDistance, DrivenDistance other)
		{
			// Object rows are combined with TotalDistance summed and Comment joined by
			// Functions.ConcatIfNotContains. DailyDistance is registered with ObjectId and Day,
			// and its Distance is summed.
			var merger = DataSetMerger.Create(drivenDistance, other);

			merger
				.Add("Object")
				.Add<double>("TotalDistance", Functions.Sum)
				.Add<string>("Comment", Functions.ConcatIfNotContains);

			merger
				.Add("DailyDistance", "ObjectId", "Day")
				.Add<double>("Distance", Functions.Sum);

			return merger.Merge();
		}
	}
}
