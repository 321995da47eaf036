/*
 * Finds the first TimeInterval in a sequence that contains a given moment, matched by its
 * DateTimeOffset bounds or its DateTime bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telleza.Common
{
    public static class TimeIntervalExtensions
    {
        public static TimeInterval GetTimeInterval(this IEnumerable<TimeInterval> intervals, DateTimeOffset dateTime)
        {
            // Both bounds are inclusive, and when nothing matches the result is FirstOrDefault's
            // default.
            return intervals.FirstOrDefault(x => x.DateFromOffset <= dateTime && dateTime <= x.DateToOffset);
        }

        public static TimeInterval GetTimeInterval(this IEnumerable<TimeInterval> intervals, DateTime dateTime)
        {
            return intervals.FirstOrDefault(x => x.DateFrom <= dateTime && dateTime <= x.DateTo);
        }
    }
}
