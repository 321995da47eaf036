/*
 * Set-style operations and slicing helpers for Interval sequences. Merge sorts its own input,
 * while Invert, both sequence overloads of Intersect and Except expect input ordered by DateFrom,
 * and Invert and the two-sequence Intersect also expect non-overlapping input. Union, Except and
 * TrimNoData are built from Merge, Invert and Intersect. The Split methods produce boundary
 * DateTime sequences that ToIntervalEnumerable pairs back into contiguous intervals, optionally
 * converting between time zones, and the hourly splitters and the zone-aware GetDuration step or
 * measure in UTC so daylight-saving shifts are counted in real time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalterex.Logging;

namespace Telleza.Common
{
    public static class IntervalExtensions
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(IntervalExtensions));

        public static IEnumerable<Interval> Merge(this IEnumerable<Interval> intervals)
        {
            // Sorting here means callers can pass intervals in any order.
            var enumerator = intervals.OrderBy(x => x.DateFrom).GetEnumerator();

            if (!enumerator.MoveNext())
            {
                yield break;
            }

            var interval = enumerator.Current;


            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;

                // A range ending no later than the accumulated one is fully covered, so it is
                // dropped.
                if (current.DateTo <= interval.DateTo)
                {
                    continue;
                }

                //   curr.start <= prev.end
                if (current.DateFrom <= interval.DateTo)
                {
                    // Overlapping or touching ranges extend the accumulated one; [08:00-10:00]
                    // followed by [10:00-12:00] becomes [08:00-12:00].
                    interval = interval.WithDateTo(current.DateTo > interval.DateTo ? current.DateTo : interval.DateTo);
                    continue;
                }

                //   curr.start > prev.end
                if (interval.DateTo < current.DateFrom)
                {
                    // A gap was found, so the accumulated range is complete and the current one
                    // starts a new range.
                    yield return interval;
                    interval = current;
                }
            }

            // Emits the last accumulated range; an empty input exits earlier and yields nothing.
            yield return interval;
        }

        /// <summary>
        /// Yields the gaps between ranges, from DateTime.MinValue to DateTime.MaxValue. Empty input
        /// gives one interval covering everything. Input that is unsorted or overlapping makes
        /// Interval.Create throw, and input that starts at MinValue gives a leading empty gap.
        /// </summary>
        public static IEnumerable<Interval> Invert(this IEnumerable<Interval> intervals)
        {
            var prevTo = DateTime.MinValue;

            foreach (var interval in intervals)
            {
                yield return Interval.Create(prevTo, interval.DateFrom);
                prevTo = interval.DateTo;
            }

            yield return Interval.Create(prevTo, DateTime.MaxValue);
        }

        public static Interval Intersect(this Interval interval1, Interval interval2)
        {
            // The later start and the earlier end are taken; for example, [08:00-12:00] and
            // [10:00-14:00] give [10:00-12:00].
            var dateFrom = interval1.DateFrom < interval2.DateFrom ? interval2.DateFrom : interval1.DateFrom;
            var dateTo = interval1.DateTo < interval2.DateTo ? interval1.DateTo : interval2.DateTo;

            if (dateTo < dateFrom)
            {
                // Disjoint inputs give an empty interval at the later start; for example,
                // [08:00-09:00] and [10:00-11:00] give [10:00-10:00].
                return Interval.Create(dateFrom, dateFrom);
            }

            return Interval.Create(dateFrom, dateTo);
        }

        public static IEnumerable<Interval> Intersect(this IEnumerable<Interval> enumerable, Interval interval)
        {
            if (interval.IsEmpty)
            {
                yield break;
            }

            foreach (var curr in enumerable)
            {
                // Ranges ending before the window are skipped, and the first range starting after
                // it stops the loop, which relies on ascending order.
                if (curr.DateTo < interval.DateFrom) continue;
                if (interval.DateTo < curr.DateFrom) break;

                var intersection = Intersect(curr, interval);

                // Ranges that only touch the window clip to empty intervals, and these are not
                // yielded.
                if (!intersection.IsEmpty)
                {
                    yield return intersection;
                }
            }
        }

        /// <summary>
        /// A two-pointer sweep. Each step intersects the current pair, then advances whichever
        /// range ends first, or both when their ends are equal, so each range is compared only with
        /// the ranges that can still overlap it. The sweep stops as soon as either sequence runs
        /// out.
        /// </summary>
        public static IEnumerable<Interval> Intersect(this IEnumerable<Interval> intervals, IEnumerable<Interval> other)
        {
            var enumerator1 = intervals.GetEnumerator();
            var enumerator2 = other.GetEnumerator();

            if (!enumerator1.MoveNext() || !enumerator2.MoveNext())
            {
                yield break;
            }

            var interval1 = enumerator1.Current;
            var interval2 = enumerator2.Current;

            while (true)
            {
                var result = Intersect(interval1, interval2);

                if (!result.IsEmpty)
                {
                    yield return result;
                }

                // When both ranges end at the same time, neither can overlap the other's
                // successor, so both advance together.
                if (interval1.DateTo == interval2.DateTo)
                {
                    if (!enumerator1.MoveNext() || !enumerator2.MoveNext())
                    {
                        break;
                    }

                    interval1 = enumerator1.Current;
                    interval2 = enumerator2.Current;
                    continue;
                }
                // The range that ends earlier cannot reach the other sequence's next range, so
                // only it advances.
                if (interval1.DateTo < interval2.DateTo)
                {
                    if (!enumerator1.MoveNext())
                    {
                        break;
                    }

                    interval1 = enumerator1.Current;
                    continue;
                }

                if (!enumerator2.MoveNext())
                {
                    break;
                }

                interval2 = enumerator2.Current;
            }
        }

        public static IEnumerable<Interval> Union(this IEnumerable<Interval> intervals, IEnumerable<Interval> other)
        {
            // Merge sorts again itself, so the result is sorted and non-overlapping whatever the
            // order of the two inputs.
            return intervals.Concat(other).OrderBy(x => x.DateFrom).Merge();
        }

        public static IEnumerable<Interval> Except(this IEnumerable<Interval> intervals, IEnumerable<Interval> other)
        {
            // Keeps the parts of intervals that fall in the gaps of other. Empty gaps from Invert
            // yield nothing, because the sweep skips empty intersections.
            return intervals.Intersect(other.Invert());
        }

        public static IEnumerable<Interval> TrimNoData(this IEnumerable<Interval> intervals, IEnumerable<Interval> noDataIntervals)
        {
            return intervals.Except(noDataIntervals);
        }

        public static IEnumerable<Interval> JoinIf(this IEnumerable<Interval> intervals, Func<Interval, Interval, bool> condition)
        {
            // The condition sees the already joined interval as its first argument, so a chain of
            // accepted pairs collapses into one range from the first start to the last end.
            using (var enumerator = intervals.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    yield break;
                }

                var interval1 = enumerator.Current;

                while (enumerator.MoveNext())
                {
                    var interval2 = enumerator.Current;
                    var join = condition(interval1, interval2);

                    if (!join)
                    {
                        yield return interval1;
                        interval1 = interval2;
                    }
                    else
                    {
                        // Interval.Create throws if interval2 ends before interval1 starts.
                        interval1 = Interval.Create(interval1.DateFrom, interval2.DateTo);
                    }
                }

                yield return interval1;
            }
        }

        public static TimeSpan GetDuration(this IEnumerable<Interval> intervals)
        {
            // DefaultIfEmpty supplies a single zero so the sum always has an element, which gives
            // TimeSpan.Zero for an empty sequence.
            return intervals.Select(x => x.Duration).DefaultIfEmpty(TimeSpan.Zero).Sum();
        }

        public static TimeSpan GetDurationInInterval(this Interval interval, DateTime dateFrom, DateTime dateTo)
        {
            var intervalFrom = interval.DateFrom;
            var intervalTo = interval.DateTo;

            // Windows that only touch the interval count as zero; for example, [08:00-12:00] with
            // a window of 12:00-14:00 gives zero.
            if (intervalTo <= dateFrom || dateTo <= intervalFrom)
            {
                return TimeSpan.Zero;
            }

            if (dateFrom < intervalFrom)
            {
                dateFrom = intervalFrom;
            }

            if (intervalTo < dateTo)
            {
                dateTo = intervalTo;
            }

            if (dateTo <= dateFrom)
            {
                return TimeSpan.Zero;
            }

            // The window is clipped to the interval; for example, [08:00-12:00] with a window of
            // 10:00-14:00 becomes 10:00-12:00, giving 2 hours.
            return dateTo - dateFrom;
        }

        public static IEnumerable<Interval> ToIntervalEnumerable(this IEnumerable<DateTime> dateTime)
        {
            DateTime? intervalStart = null;
            DateTime? intervalEnd = null;

            // Distinct drops repeated points anywhere in the sequence, so neighbouring points
            // never match. Points must ascend, or Interval.Create throws.
            var enumerator = dateTime.Distinct().GetEnumerator();

            while (enumerator.MoveNext())
            {
                intervalStart = intervalEnd;
                intervalEnd = enumerator.Current;

                if (intervalStart != null)
                {
                    // Consecutive points are paired, so a, b, c gives [a-b] and [b-c]; zero or one
                    // point gives nothing.
                    yield return Interval.Create(intervalStart.Value, intervalEnd.Value);
                }
            }

            if (intervalStart != null && intervalStart == intervalEnd)
            {
                yield return Interval.Create(intervalStart.Value, intervalEnd.Value);
            }
        }

        public static IEnumerable<Interval> ToIntervalEnumerable(this IEnumerable<DateTime> dateTimes, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone)
        {
            DateTime? intervalStart = null;
            DateTime? intervalEnd = null;

            var enumerator = dateTimes.Distinct().GetEnumerator();

            while (enumerator.MoveNext())
            {
                intervalStart = intervalEnd;
                intervalEnd = enumerator.Current;

                if (intervalStart == null)
                {
                    continue;
                }

                // Each endpoint is converted from sourceTimeZone to destinationTimeZone after
                // pairing, so the points are read as source-zone times.
                var dateFrom = TimeZoneInfo.ConvertTime(intervalStart.Value, sourceTimeZone, destinationTimeZone);
                var dateTo = TimeZoneInfo.ConvertTime(intervalEnd.Value, sourceTimeZone, destinationTimeZone);

                yield return Interval.Create(dateFrom, dateTo);
            }

            if (intervalStart != null && intervalStart == intervalEnd)
            {
                var dateFrom = TimeZoneInfo.ConvertTime(intervalStart.Value, sourceTimeZone, destinationTimeZone);
                var dateTo = TimeZoneInfo.ConvertTime(intervalEnd.Value, sourceTimeZone, destinationTimeZone);

                yield return Interval.Create(dateFrom, dateTo);
            }
        }

        public static IEnumerable<DateTime> SplitDaily(this Interval interval)
        {
            var dateFrom = interval.DateFrom;
            var dateTo = interval.DateTo;

            // After the first step the loop jumps to the next midnight, so 10:00 on day 1 to 06:00
            // on day 3 gives 10:00, 00:00 on day 2, 00:00 on day 3, then 06:00. An empty interval
            // yields only dateTo.
            for (var dateTime = dateFrom; dateTime < dateTo; dateTime = dateTime.Date.AddDays(1))
            {
                yield return dateTime;
            }

            yield return dateTo;
        }

        public static IEnumerable<Interval> SplitDailyUsingPeriod(this Interval interval, TimeZoneInfo timeZone, TimeSpan timeStart, TimeSpan timeEnd)
        {
            // - An end time one second short of a whole hour is moved up to that hour, ie: 08:59:59 => 09:00:00
            // - this is necessary because we need to have effective 00:00:00 time so that our loop can do its magic
            timeEnd = FixEndTimeSpan59Second(timeEnd);

            var dateFrom = interval.DateFrom;
            var dateTo = interval.DateTo;

            // When the start time equals or follows the end time, the daily window wraps past
            // midnight; the equal case is handled first as a whole day.
            var crossMidnight = timeStart >= timeEnd;

            var spreadIntervals = new HashSet<Interval>();

            for (var dateTime = dateFrom; dateTime < dateTo; dateTime = dateTime.Date.AddDays(1))
            {
                var day = dateTime.Date;
                if (timeStart == timeEnd)
                {
                    // With equal start and end times the window covers all of each day, starting
                    // at the interval's own start on the first day.
                    spreadIntervals.Add(Interval.Create(dateTime, dateTime.Date.AddDays(1)));
                }
                else if (crossMidnight)
                {
                    // A wrapping window such as 22:00-06:00 becomes two pieces per day,
                    // 00:00-06:00 and 22:00-24:00.
                    spreadIntervals.Add(Interval.Create(day, day.Add(timeEnd)));
                    spreadIntervals.Add(Interval.Create(day.Add(timeStart), day.AddDays(1)));
                }
                else
                {
                    // The HashSet removes duplicate pieces that would otherwise arise from
                    // repeated days.
                    spreadIntervals.Add(Interval.Create(day.Add(timeStart), day.Add(timeEnd)));
                }
            }

            // The daily pieces are clipped to the interval, and each clipped piece is then treated
            // as timeZone wall time and converted to local time.
            return spreadIntervals.Intersect(interval).SelectMany(i => new[] { i.DateFrom, i.DateTo }.ToIntervalEnumerable(timeZone, TimeZoneInfo.Local));
        }

        private static TimeSpan FixEndTimeSpan59Second(this TimeSpan timeEnd)
        {
            // An end of 23:59:59 becomes one whole day, so day.Add(timeEnd) reaches the next
            // midnight. An end of 08:30:00 becomes 08:30:01, which has non-zero seconds, so it
            // stays unchanged.
            var nextSecond = timeEnd.Add(TimeSpan.FromSeconds(1));
            if (nextSecond.Minutes == 0 && nextSecond.Seconds == 0)
            {
                timeEnd = nextSecond; // 08:59:59 => 09:00:00
            }

            return timeEnd;
        }

        public static IList<Interval> ToDailyIntervals(this Interval interval, TimeZoneInfo timeZone)
        {
            // Each daily boundary is read as timeZone time, and the resulting intervals come back
            // in local time.
            var enumerable = interval
                .SplitDaily()
                .ToIntervalEnumerable(timeZone, TimeZoneInfo.Local);

            return enumerable.ToArray();
        }

        public static IEnumerable<DateTime> SplitHourly(this Interval interval, TimeZoneInfo timeZone)
        {

            var minDateFrom = interval.DateFrom;
            var maxDateTo = interval.DateTo;


            var dateFrom = minDateFrom;
            var dateTo = maxDateTo;


            // The start is floored and the end ceiled to whole hours; for example, 08:20-10:40
            // becomes 08:00-11:00.
            dateFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, dateFrom.Hour, 0, 0, DateTimeKind.Unspecified);

            dateTo = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, dateTo.Hour, 0, 0, DateTimeKind.Unspecified);

            if (dateTo < interval.DateTo)
            {
                dateTo = dateTo.AddHours(1);
            }

            // The hour grid is read as timeZone wall time and stepped in UTC, so a daylight-saving
            // change yields real hours rather than repeated or skipped wall-clock hours.
            dateFrom = TimeZoneInfo.ConvertTimeToUtc(dateFrom, timeZone);
            dateTo = TimeZoneInfo.ConvertTimeToUtc(dateTo, timeZone);

            for (var dateTime = dateFrom; dateTime < dateTo; dateTime = dateTime.AddHours(1))
            {
                var dateStart = TimeZoneInfo.ConvertTimeFromUtc(dateTime, timeZone);

                if (dateStart < minDateFrom)
                {
                    // The first floored slot is clamped to the interval start, so 08:20-10:40
                    // yields 08:20, 09:00, 10:00, then 10:40.
                    dateStart = minDateFrom;
                }

                yield return dateStart;
            }

            yield return maxDateTo;
        }

        public static IEnumerable<DateTime> SplitHalfHourly(this Interval interval, TimeZoneInfo timeZone)
        {
            var minDateFrom = interval.DateFrom;
            var maxDateTo = interval.DateTo;


            var dateFrom = minDateFrom;
            var dateTo = maxDateTo;


            // Only the start is floored to the hour, so for a start of 08:40 the 08:00 and 08:30
            // slots both clamp to 08:40 and that value repeats.
            dateFrom = new DateTime(dateFrom.Year, dateFrom.Month, dateFrom.Day, dateFrom.Hour, 0, 0, DateTimeKind.Unspecified);

            // The end is ceiled to a half hour, so 10:40 becomes 10:30 and then 11:00, while 10:30
            // stays as it is.
            dateTo = new DateTime(dateTo.Year, dateTo.Month, dateTo.Day, dateTo.Hour, dateTo.Minute / 30 * 30, 0, DateTimeKind.Unspecified);

            if (dateTo < interval.DateTo)
            {
                dateTo = dateTo.AddMinutes(30);
            }

            dateFrom = TimeZoneInfo.ConvertTimeToUtc(dateFrom, timeZone);
            dateTo = TimeZoneInfo.ConvertTimeToUtc(dateTo, timeZone);

            for (var dateTime = dateFrom; dateTime < dateTo; dateTime = dateTime.AddMinutes(30.0))
            {
                var dateStart = TimeZoneInfo.ConvertTimeFromUtc(dateTime, timeZone);

                if (dateStart < minDateFrom)
                {
                    dateStart = minDateFrom;
                }

                yield return dateStart;
            }

            yield return maxDateTo;
        }

        /// <summary>
        /// Flattens intervals into boundary points and skips a start equal to the previous end, so
        /// [08:00-09:00] and [09:00-10:00] give 08:00, 09:00, 10:00. A first start at
        /// DateTime.MinValue is also skipped.
        /// </summary>
        public static IEnumerable<DateTime> ToDateTimes(this IEnumerable<Interval> intervals)
        {
            var prevTo = DateTime.MinValue;

            foreach (var interval in intervals)
            {
                if (prevTo != interval.DateFrom)
                {
                    yield return interval.DateFrom;
                }

                if (prevTo != interval.DateTo)
                {
                    yield return interval.DateTo;
                }

                prevTo = interval.DateTo;
            }
        }

        public static DateTime FirstDateFrom(this IEnumerable<Interval> intervals)
        {
            // First throws InvalidOperationException on an empty sequence, as Last does below.
            return intervals.First().DateFrom;
        }

        public static DateTime LastDateTo(this IEnumerable<Interval> intervals)
        {
            return intervals.Last().DateTo;
        }

        public static TimeSpan GetDuration(this Interval interval, TimeZoneInfo timeZoneInfo)
        {
            var dateFrom = interval.DateFrom;
            var dateTo = interval.DateTo;

            if (dateFrom == dateTo)
            {
                return TimeSpan.Zero;
            }

            // Both ends are read as timeZoneInfo wall time and measured in UTC. In a zone that
            // moves its clocks forward one hour during 00:00-06:00, this gives 5 hours.
            dateFrom = TimeZoneInfo.ConvertTimeToUtc(dateFrom, timeZoneInfo);
            dateTo = TimeZoneInfo.ConvertTimeToUtc(dateTo, timeZoneInfo);

            return dateTo - dateFrom;
        }


        /// <remarks>
        /// This method is working unexpectedly and probably not correctly
        /// Instead of trying to fix this method, use method Interval.SplitDaily() which works very similar to this method and might replace it
        /// </remarks>
        public static DateTime GetDate(this Interval interval, TimeZoneInfo timeZoneInfo)
        {
            var dateFrom = interval.DateFrom;
            // One tick is removed so that an interval ending exactly at midnight belongs to the
            // day before.
            var dateTo = interval.DateTo.AddTicks(-1);

            try
            {
                dateFrom = TimeZoneInfo.ConvertTime(dateFrom, TimeZoneInfo.Local, timeZoneInfo).Date;
            }
            catch (ArgumentException) //System.ArgumentException: The given DateTime represents an invalid time
            {
                // When conversion throws, the time is retried one hour later.
                dateFrom = TimeZoneInfo.ConvertTime(dateFrom.AddHours(1), TimeZoneInfo.Local, timeZoneInfo).Date;
            }

            try
            {
                dateTo = TimeZoneInfo.ConvertTime(dateTo, TimeZoneInfo.Local, timeZoneInfo).Date;
            }
            catch (ArgumentException)
            {
                dateTo = TimeZoneInfo.ConvertTime(dateTo.AddHours(1), TimeZoneInfo.Local, timeZoneInfo).Date;
            }

            // An interval whose converted start and end fall on different calendar dates is
            // rejected.
            if (dateFrom < dateTo)
            {
                throw new ArgumentException("The interval spans more than one day.");
            }

            return dateFrom;
        }

        public static Interval Convert(this Interval interval, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone)
        {
            // Both ends are converted separately; if the conversion reverses their order,
            // Interval.Create throws.
            return Interval.Create(TimeZoneInfo.ConvertTime(interval.DateFrom, sourceTimeZone, destinationTimeZone), TimeZoneInfo.ConvertTime(interval.DateTo, sourceTimeZone, destinationTimeZone));
        }

        public static DateTime FromIfOutside(this Interval interval, DateTime value)
        {
            // Whether the value counts as inside depends on Between; values outside fall back to
            // the interval start, and in ToIfOutside to the end.
            return value.Between(interval) ? value : interval.DateFrom;
        }

        public static DateTime ToIfOutside(this Interval interval, DateTime value)
        {
            return value.Between(interval) ? value : interval.DateTo;
        }
    }
}
