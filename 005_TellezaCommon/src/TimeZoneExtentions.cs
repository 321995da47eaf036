/*
 * Breaks time ranges into day-bounded points and intervals, and converts dates between time zones.
 * The Split overloads produce an ordered sequence of boundary points: the start, each midnight in
 * between, and the end. The offset-aware variants ask the time zone for the UTC offset at each
 * point, so a daylight-saving change gets the right offset. The overloads taking spans insert
 * extra time-of-day points between consecutive boundaries, and ToIntervals pairs consecutive
 * distinct points into TimeInterval values, giving the chain Split, optional Split with spans,
 * then ToIntervals. The remaining helpers shift intervals or single dates by offset differences
 * and round times to whole minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalterex.Utils;

namespace Telleza.Common
{
    public static class TimeZoneExtentions
    {
        /// <summary>
        /// The interval's DateFrom and DateTo are read as wall-clock times in timeZone before
        /// splitting.
        /// </summary>
        public static IEnumerable<DateTimeOffset> Split(this TimeZoneInfo timeZone, Interval interval)
        {
            return Split(timeZone, interval.DateFrom.ToDateTimeOffset(timeZone), interval.DateTo.ToDateTimeOffset(timeZone));
        }

        /// <summary>
        /// Both ends are first moved to timeZone, so the day boundaries are that zone's local
        /// midnights. Example: 10:30 on day 1 to 08:00 on day 3 yields 10:30 day 1, 00:00 day 2,
        /// 00:00 day 3 and 08:00 day 3. If the start is not before the end, only the end is
        /// yielded.
        /// </summary>
        public static IEnumerable<DateTimeOffset> Split(this TimeZoneInfo timeZone, DateTimeOffset dateFromOffset, DateTimeOffset dateToOffset)
        {
            DateTimeOffset dateFrom = dateFromOffset.ToTimeZone(timeZone);
            DateTime to = dateToOffset.ToTimeZone(timeZone).DateTime;

            for (var current = dateFrom.DateTime; current < to; current = current.Date.AddDays(1))
            {
                // The offset is recomputed for each point from its local wall time, because a
                // daylight-saving change can give two midnights different offsets.
                yield return new DateTimeOffset(current, timeZone.GetUtcOffset(current));
            }

            yield return new DateTimeOffset(to, timeZone.GetUtcOffset(to));
        }

        /// <summary>
        /// Pakoreguoja datą taip, kad jos laikrodis būtų nustatomas pagal nurodytąją laiko juostą.
        /// Teoriškai, šiai operacijai atlikti užtenka įvertinti dienos UTC nuokrypį ir pakeisti DateTimeOffset priklausomybę.
        /// Praktikoje tačiau kelios valstybės vasaros laiką nustato ne pagal UTC koreguojant +1, o keičiant laiko zoną.
        /// Todėl norint nustatyti teisingai reikia naudotis TimeZone.GetUtcOffset funkcija.
        /// </summary>
        public static DateTimeOffset ToTimeZone(this DateTimeOffset dateTime, TimeZoneInfo timeZone)
        {
            // The offset is taken for this instant, and ToOffset keeps the instant while changing
            // the wall time.
            TimeSpan offset = timeZone.GetUtcOffset(dateTime);

            return dateTime.ToOffset(offset);
        }

        public static DateTimeOffset ToDateTimeOffset(this DateTime dateTime, TimeZoneInfo timeZone)
        {
            // The DateTime is treated as wall time in timeZone; a Utc or Local kind whose offset
            // disagrees makes the DateTimeOffset constructor throw.
            return new DateTimeOffset(dateTime, timeZone.GetUtcOffset(dateTime));
        }

        public static IEnumerable<DateTimeOffset> Split(DateTimeOffset dateFrom, DateTimeOffset dateTo)
        {
            // This overload always splits by the machine's local zone.
            TimeZoneInfo timeZone = TimeZoneInfo.Local;

            var time = dateFrom;
            var timeOffset = timeZone.GetUtcOffset(time);
            // Comparing with the DateTime from Date goes through the implicit conversion, which
            // applies the local offset. A start that is not midnight is yielded as is and followed
            // by the next midnight, re-anchored to the new offset if it changed.
            if (time != time.Date)
            {
                yield return time;
                time = new DateTimeOffset(time.Date, time.Offset).AddDays(1);
                var dayOffset = timeZone.GetUtcOffset(time);
                if (timeOffset != dayOffset)
                    time = new DateTimeOffset(time.Date, dayOffset);
                timeOffset = dayOffset;
            }

            // Midnights up to and including dateTo are yielded. Example: 2nd 10:00 to 4th 06:00
            // gives 2nd 10:00, 3rd 00:00, 4th 00:00, then 4th 06:00 from the final check.
            while (time <= dateTo)
            {
                yield return time;
                time = time.AddDays(1);
                var dayOffset = timeZone.GetUtcOffset(time);
                // AddDays keeps the old offset, so after a daylight-saving change the point would
                // no longer be local midnight; rebuilding it from the date with the new offset
                // restores it.
                if (timeOffset != dayOffset)
                    time = new DateTimeOffset(time.Date, dayOffset);
                timeOffset = dayOffset;
            }

            if (dateTo != dateTo.Date)
                yield return dateTo;
        }

        public static IEnumerable<DateTimeOffset> Split(IEnumerable<DateTimeOffset> intervals, params TimeSpan[] splits)
        {
            // Spans are sorted so the extra points come out in ascending order within each pair.
            splits = splits.OrderBy(x => x).ToArray();

            // default(DateTimeOffset) marks that no point has been read yet.
            DateTimeOffset last = default(DateTimeOffset);

            foreach (var current in intervals)
            {
                if (last == default(DateTimeOffset))
                {
                    last = current;
                    continue;
                }
                yield return last;

                foreach (TimeSpan span in splits)
                {
                    // Split points are measured from midnight of last's date in last's offset, so
                    // a gap longer than a day only gets the first day's points. Example: 00:00 and
                    // 24:00 with spans 8h and 20h give 00:00, 08:00, 20:00, 24:00; a point equal
                    // to either end is not repeated.
                    var split = new DateTimeOffset(last.Date, last.Offset) + span;
                    if (last < split && split < current)
                        yield return split;
                }
                last = current;
            }

            if (last != default(DateTimeOffset))
                yield return last;
        }

        public static IEnumerable<TimeInterval> ToIntervals(this IEnumerable<DateTimeOffset> times)
        {
            // Repeated points are removed first, then each consecutive pair forms one interval.
            // Example: a, b, b, c gives (a, b) and (b, c); a single point gives nothing.
            var enumerator = times.Distinct().GetEnumerator();

            DateTimeOffset intervalStart = default(DateTimeOffset), intervalEnd = default(DateTimeOffset);
            for (; enumerator.MoveNext(); )
            {
                intervalStart = intervalEnd;
                intervalEnd = enumerator.Current;
                if (intervalStart != default(DateTimeOffset))
                {
                    yield return new TimeInterval(intervalStart, intervalEnd);
                }
            }

            if (intervalStart != default(DateTimeOffset) && intervalStart == intervalEnd)
                yield return new TimeInterval(intervalStart, intervalEnd);
        }

        public static IEnumerable<DateTime> Split(DateTime dateFrom, DateTime dateTo)
        {
            var time = dateFrom;
            // A start that is not midnight is yielded and followed by the next midnight.
            if (time != time.Date)
            {
                yield return time;
                time = time.Date.AddDays(1);
            }

            // The do loop yields at least one point and clamps to dateTo when a midnight
            // overshoots it. Example: 2nd 10:00 to 3rd 06:00 gives 2nd 10:00, 3rd 00:00, then 3rd
            // 06:00 from the final check.
            do
            {
                if (time > dateTo) time = dateTo;
                yield return time;
                time = time.AddDays(1);
            } while (time <= dateTo);

            if (dateTo != dateTo.Date)
                yield return dateTo;
        }

        public static IEnumerable<DateTime> Split(this IEnumerable<DateTime> intervals, params TimeSpan[] splits)
        {
            splits = splits.OrderBy(x => x).ToArray();

            // Null, rather than a default value, marks the start, so DateTime.MinValue can be an
            // input point.
            DateTime? last = null;

            foreach (var current in intervals)
            {
                if (last == null)
                {
                    last = current;
                    continue;
                }
                yield return last.Value;
                {
                    foreach (TimeSpan span in splits)
                    {
                        // As in the DateTimeOffset version, points are taken from midnight of
                        // last's date and must fall strictly between last and current.
                        var split = last.Value.Date + span;
                        if (last < split && split < current)
                            yield return split;
                    }
                    last = current;
                }
            }

            if (last != null)
                yield return last.Value;
        }

        public static IEnumerable<TimeInterval> ToIntervals(this IEnumerable<DateTime> times)
        {
            // Same pairing as the DateTimeOffset version, with null as the not-started marker.
            var enumerator = times.Distinct().GetEnumerator();

            DateTime? intervalStart = null, intervalEnd = null;
            for (; enumerator.MoveNext(); )
            {
                intervalStart = intervalEnd;
                intervalEnd = enumerator.Current;
                if (intervalStart != null)
                {
                    yield return new TimeInterval(intervalStart.Value, intervalEnd.Value);
                }
            }

            if (intervalStart != null && intervalStart == intervalEnd)
                yield return new TimeInterval(intervalStart.Value, intervalEnd.Value);
        }

        public static IEnumerable<TimeInterval> Shift(this IEnumerable<TimeInterval> intervals, TimeSpan delta)
        {
            // Day is kept unchanged while both ends move by delta.
            return intervals.Select(x => new TimeInterval(x.Day, x.DateFrom + delta, x.DateTo + delta));
        }

        public static IEnumerable<TimeInterval> Shift(this IEnumerable<TimeInterval> intervals, Jalterex.Globalization.TimeZoneInfo timeZone)
        {
            // delta is the current zone's CurrentUtcOffset minus timeZone's, so +03:00 and +01:00
            // give +2h. Offsets come from the zones, not from the intervals' own dates.
            var delta = Jalterex.Globalization.TimeZoneInfo.CurrentTimeZone.CurrentUtcOffset - timeZone.CurrentUtcOffset;
            return Shift(intervals, delta);
        }

        public static KeyValuePair<DateTime, DateTime> ToKeyValuePair(this TimeInterval interval)
        {
            return new KeyValuePair<DateTime, DateTime>(interval.DateFrom, interval.DateTo);
        }

        public static IEnumerable<KeyValuePair<DateTime, DateTime>> ToKeyValuePairs(this IEnumerable<TimeInterval> intervals)
        {
            return intervals.Select(ToKeyValuePair); 
        }
        public static DateTime RoundToMinutes(this DateTime dateTime)
        {
            // The time of day is rounded to whole minutes and added back to midnight. Math.Round
            // rounds halves to even, so 10:29:30 and 10:30:30 both become 10:30, and 23:59:40
            // rolls into the next day. The rebuilt DateTime has Unspecified kind.
            double minutes = dateTime.TimeOfDay.TotalMinutes;
            var minutesToAdd = (int)Math.Round(minutes);
            dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            return dateTime.AddMinutes(minutesToAdd);
        }

        public static DateTimeOffset RoundToMinutes(this DateTimeOffset dateTimeOffset)
        {
            double minutes = dateTimeOffset.TimeOfDay.TotalMinutes;
            var minutesToAdd = (int)Math.Round(minutes);
            // Same rounding, keeping the original offset.
            dateTimeOffset = new DateTimeOffset(dateTimeOffset.Year, dateTimeOffset.Month, dateTimeOffset.Day, 0,0,0, dateTimeOffset.Offset);
            return dateTimeOffset.AddMinutes(minutesToAdd);
        }

        /// <summary>
        /// Klientų aplinkosje naudojamo Tavl veikimo metu DateTime konvertuojamas į serverio DateTime
        /// </summary>
        public static DateTime ShiftDateTimeOnServer(this DateTime dateTime)
        {
            // Example: 12:00 with a current offset of +02:00 becomes 14:00.
            return dateTime.Add(Jalterex.Globalization.TimeZoneInfo.CurrentTimeZone.CurrentUtcOffset);
        }
        /// <summary>
        /// Klientų aplinkosje naudojamo Tavl veikimo metu DateTimeOffset konvertuojamas į serverio DateTime
        /// </summary>
        public static DateTime ShiftDateTimeOnServer(this DateTimeOffset clientDateTimeOffset)
        {
            // Adds the difference between the current zone offset and the client's offset to the
            // client's wall time. Example: 12:00 at +01:00 with a current offset of +03:00 gives
            // 14:00, and the result carries no offset.
            return clientDateTimeOffset.DateTime.Add(Jalterex.Globalization.TimeZoneInfo.CurrentTimeZone.CurrentUtcOffset - clientDateTimeOffset.Offset);
        }
    }
}
