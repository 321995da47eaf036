/*
 * Extension helpers for the TripStop reporting DataSet. Transform rewrites its Object table for a
 * driver state, and MergeDataSet folds another TripStop into it through DataSetMerger, combining
 * the listed Object columns with the given functions.
 */
using System;
using System.Linq;
using Jalterex.Utils;
using Telleza.Common.Reporting.DataSets;

namespace Telleza.Common
{
    public static class TripStopExtensions
    {
        public static TripStop Transform(this TripStop dataSet, Domain.ObjectDriverState state, string driver)
        {
            // Constraints are suspended while the Object table is rewritten, and re-enabling them
            // validates the result. The same instance is returned, and a null driver falls back to
            // state.Value.
            dataSet.EnforceConstraints = false;
            dataSet.Object.TransformObjectTable(state, driver ?? state.Value);
            dataSet.EnforceConstraints = true;
            return dataSet;
        }

        public static TripStop MergeDataSet(this TripStop tripStrop, TripStop other)
        {
            var merger = DataSetMerger.Create(tripStrop, other);
            // Each listed column of the Object table is paired with the function that combines the
            // two datasets' values, and Merge produces the result.
            merger.Add("Object")
                  .Add<double>("StartDrivedDistance", Functions.Min)
                  .Add<double>("EndDrivedDistance", Functions.Max)
                  .Add<int>("MaxSpeed", Functions.Max)
                  .Add<double>("TotalDrivedDistance", Functions.Sum)
                  .Add<TimeSpan>("TotalDrivingTimeSpan", Functions.Sum)
                  .Add<TimeSpan>("TotalStopTimeSpan", Functions.Sum)
                  .Add<string>("TotalStopTime", Functions.TimeSpanSum)
                  .Add<string>("TotalDrivingTime", Functions.TimeSpanSum)
                  .Add<string>("TotalWorkTime", Functions.TimeSpanSum)
                  .Add<string>("Comment", Functions.ConcatIfNotContains);
            return merger.Merge();
        }
    }
}
