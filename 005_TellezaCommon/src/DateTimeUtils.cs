namespace Telleza.Common
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Various date time utilities.
    /// </summary>
    public static class DateTimeUtils
    {
        /// <summary>
        /// Format in which hour, minute and second are separated with ":"
        /// </summary>
        private const string HourMinuteSecondStringFormat = @"^(?<hour>\d+)\:(?<minute>\d+)\:(?<second>\d+)$";

        /// <summary>
        /// Format in which hour and minute are separated with ":"
        /// </summary>
        private const string HourMinuteStringFormat = @"^(?<hour>\d+)\:(?<minute>\d+)$";

        /// <summary>
        /// Format in which minute is the only part
        /// </summary>
        private const string MinuteStringFormat = @"^(?<minute>\d+)$";

        /// <summary>
        /// The regular expression that matches <see cref="HourMinuteSecondStringFormat"/>.
        /// </summary>
        private static readonly Regex HourMinuteSecondRegex = new Regex(
            HourMinuteSecondStringFormat, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// The regular expression that matches <see cref="HourMinuteStringFormat"/>.
        /// </summary>
        private static readonly Regex HourMinuteRegex = new Regex(
            HourMinuteStringFormat, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// The regular expression that matches <see cref="MinuteStringFormat"/>.
        /// </summary>
        private static readonly Regex MinuteRegex = new Regex(MinuteStringFormat, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Gets an empty <see cref="DateTime"/>.
        /// </summary>
        public static DateTime Empty
        {
            get
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Determines whether <paramref name="dt"/> equals <see cref="System.DateTime.MinValue"/>.
        /// </summary>
        /// <param name="dt">
        /// The <see cref="DateTime"/>.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="dt"/> equals <see cref="System.DateTime.MinValue"/>; otherwis ,<see langword="false"/> otherwise.
        /// </returns>
        public static bool IsEmpty(DateTime dt)
        {
            return dt == DateTime.MinValue;
        }

        /// <summary>
        /// Tries to convert the specified string representation of a time interval to its
        /// <see cref="TimeSpan"/> equivalent and returns a value that indicates whether the conversion succeeded
        /// </summary>
        /// <param name="value">
        /// A string in <see cref="HourMinuteSecondStringFormat"/> format, a string in <see cref="HourMinuteStringFormat"/> format,
        /// a string in <see cref="MinuteStringFormat"/> format or other format that can be parsed by <see cref="TimeSpan.TryParse(string,out System.TimeSpan)"/>.
        /// </param>
        /// <param name="timeSpan">
        /// When this method returns, contains the <see cref="TimeSpan"/> that is equivalent to the time interval contained in
        /// <paramref name="value"/>, if the conversion succeeded, or <see cref="TimeSpan.Zero"/> if the conversion failed. The conversion
        /// fails if <paramref name="value"/> is <see langword="null"/> or <see cref="string.Empty"/>, or the value of
        /// <paramref name="value"/> is not in a valid format. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="value"/> was converted successfully; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool TryParseTimeSpan(string value, out TimeSpan timeSpan)
        {
            timeSpan = TimeSpan.Zero;
            if (!string.IsNullOrEmpty(value))
            {
                Match match;
                // The patterns are tried from the most specific to the least specific; each is
                // anchored, so "1:30" can only match HourMinuteRegex.
                if (HourMinuteSecondRegex.IsMatch(value))
                {
                    match = HourMinuteSecondRegex.Match(value);
                    // Parts are not range-limited, so "1:90:00" gives 2:30:00; digit strings too
                    // long for int make int.Parse throw an OverflowException instead of returning
                    // false.
                    timeSpan = new TimeSpan(
                        int.Parse(match.Groups["hour"].Value, CultureInfo.InvariantCulture),
                        int.Parse(match.Groups["minute"].Value, CultureInfo.InvariantCulture),
                        int.Parse(match.Groups["second"].Value, CultureInfo.InvariantCulture));
                    return true;
                }

                if (HourMinuteRegex.IsMatch(value))
                {
                    match = HourMinuteRegex.Match(value);
                    timeSpan = new TimeSpan(
                        int.Parse(match.Groups["hour"].Value, CultureInfo.InvariantCulture),
                        int.Parse(match.Groups["minute"].Value, CultureInfo.InvariantCulture),
                        0);
                    return true;
                }

                if (MinuteRegex.IsMatch(value))
                {
                    match = MinuteRegex.Match(value);
                    // A bare number counts as minutes, so "90" gives 1:30:00 and not 90 hours or
                    // days.
                    timeSpan = new TimeSpan(0, int.Parse(match.Groups["minute"].Value, CultureInfo.InvariantCulture), 0);
                    return true;
                }

                // Any other text falls through to culture-sensitive TimeSpan parsing, for example
                // "1.02:00:00" for one day and two hours.
                return TimeSpan.TryParse(value, out timeSpan);
            }

            return false;
        }

        /// <summary>
        /// Converts date time to short time.
        /// </summary>
        /// <param name="datetime">
        /// The date time.
        /// </param>
        /// <returns>
        /// The short time.
        /// </returns>
        public static string ConvertToShortTime(DateTime datetime)
        {
            // Uses invariant culture so the output is always zero-padded HH:mm:ss, for example
            // 09:05:03.
            return string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", datetime.Hour, datetime.Minute, datetime.Second);
        }

        /// <summary>
        /// Gets the first day of week.
        /// </summary>
        /// <param name="dayInWeek">
        /// The day in week.
        /// </param>
        /// <returns>
        /// The first day of week.
        /// </returns>
        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek)
        {
            CultureInfo defaultCultureInfo = CultureInfo.CurrentCulture;
            return GetFirstDayOfWeek(dayInWeek, defaultCultureInfo);
        }

        /// <summary>
        /// Gets the first day of week.
        /// </summary>
        /// <param name="dayInWeek">
        /// The day in week.
        /// </param>
        /// <param name="cultureInfo">
        /// The culture info.
        /// </param>
        /// <returns>
        /// The first day of week.
        /// </returns>
        public static DateTime GetFirstDayOfWeek(DateTime dayInWeek, CultureInfo cultureInfo)
        {
            // Steps back at most six days to the culture's first weekday, and the time of day is
            // dropped.
            DayOfWeek firstDayOfWeek = cultureInfo.DateTimeFormat.FirstDayOfWeek;
            DateTime firstDayInWeek = dayInWeek.Date;
            while (firstDayInWeek.DayOfWeek != firstDayOfWeek)
            {
                // Throws ArgumentOutOfRangeException if stepping back would go before
                // DateTime.MinValue.
                firstDayInWeek = firstDayInWeek.AddDays(-1);
            }

            return firstDayInWeek;
        }

        /// <summary>
        /// Gets the last day of week.
        /// </summary>
        /// <param name="dayInWeek">
        /// The day in week.
        /// </param>
        /// <returns>
        /// The last day of week.
        /// </returns>
        public static DateTime GetLastDayOfWeek(DateTime dayInWeek)
        {
            // Uses the current culture, and the result is midnight at the start of the last day.
            return GetFirstDayOfWeek(dayInWeek).AddDays(6);
        }

        /// <summary>
        /// Gets the first day of month.
        /// </summary>
        /// <param name="day">
        /// The day.
        /// </param>
        /// <returns>
        /// The first day of month.
        /// </returns>
        public static DateTime GetFirstDayOfMonth(DateTime day)
        {
            return new DateTime(day.Year, day.Month, 1);
        }

        /// <summary>
        /// Gets the last day of month.
        /// </summary>
        /// <param name="day">
        /// The day.
        /// </param>
        /// <returns>
        /// The last day of month.
        /// </returns>
        public static DateTime GetLastDayOfMonth(DateTime day)
        {
            // Going through the next month handles month lengths and leap years, for example
            // February 2024 gives the 29th; December 9999 throws.
            return GetFirstDayOfMonth(day.AddMonths(1)).AddDays(-1);
        }

        /// <summary>
        /// Checks if two DateTime objects have same day and time with hour precisision.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <param name="b">
        /// The b.
        /// </param>
        /// <returns>
        /// The equals hour precisision.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId = "a+1", Justification = "Reviewed.")]
        public static bool EqualByHour(DateTime a, DateTime b)
        {
            return a.Date == b.Date && a.Hour == b.Hour;
        }

        /// <summary>
        /// Checks if two DateTime objects have same day and time with minute precisision.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <param name="b">
        /// The b.
        /// </param>
        /// <returns>
        /// The equals minute precisision.
        /// </returns>
        public static bool EqualByMinute(DateTime a, DateTime b)
        {
            return a.Date == b.Date && a.Hour == b.Hour && a.Minute == b.Minute;
        }

        /// <summary>
        /// Transforms a <see cref="TimeSpan"/> to a string with hours and minutes.
        /// </summary>
        /// <param name="ts">
        /// The time span.
        /// </param>
        /// <returns>
        /// string with hours and minutes
        /// </returns>
        public static string HoursAndMinutes(TimeSpan ts)
        {
            // Uses whole hours plus leftover minutes, for example 26.5 hours gives "26h 30min";
            // negative spans round hours toward minus infinity.
            return string.Format("{0}h {1}min", Math.Floor(ts.TotalHours), ts.Minutes);
        }

        /// <summary>
        /// Ceils <see cref="DateTime"/> to hours.
        /// </summary>
        /// <param name="dateTime">
        /// The date time.
        /// </param>
        /// <returns>
        /// The <see cref="DateTime"/>.
        /// </returns>
        public static DateTime CeilToHours(this DateTime dateTime)
        { 
            // Any time past the top of the hour goes up to the next hour, so 10:59 gives 11:00 and
            // 10:00 stays; it keeps the Kind.
            var hour = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0, dateTime.Kind);
            return hour < dateTime ? hour.AddHours(1) : hour;
        }

        /// <summary>
        /// Gets the intervals (as <see cref="DateTime"/> pairs) from dates.
        /// Example: when dates are: x1, x2, x3 method retruns: {x1-x2}, {x2-x3}.
        /// </summary>
        /// <param name="dateTimeCollection">
        /// The collection of date periods' borders.
        /// </param>
        /// <returns>
        /// All pairs of dates.
        /// </returns>
        public static ICollection<KeyValuePair<DateTime, DateTime>> Intervals(params DateTime?[] dateTimeCollection)
        {
            return Intervals((IEnumerable<DateTime?>)dateTimeCollection);
        }

        /// <summary>
        /// Gets the intervals (as <see cref="DateTime"/> pairs) from dates.
        /// Example: when dates are: x1, x2, x3 method retruns: {x1-x2}, {x2-x3}.
        /// </summary>
        /// <param name="dateTimeCollection">
        /// The collection of date periods' borders.
        /// </param>
        /// <returns>
        /// All pairs of dates.
        /// </returns>
        public static ICollection<KeyValuePair<DateTime, DateTime>> Intervals(IEnumerable<DateTime?> dateTimeCollection)
        {
            // Fewer than two dates give an empty list, and n dates give n-1 adjacent intervals.
            List<KeyValuePair<DateTime, DateTime>> datesList = new List<KeyValuePair<DateTime, DateTime>>();

            var enumerator = dateTimeCollection.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                return datesList;
            }

            DateTime? prevpoint = enumerator.Current;

            // Pair each date with the next one
            while (enumerator.MoveNext())
            {
                DateTime? currpoint = enumerator.Current;
                // Null borders become open ends, so (null, x) runs from MinValue to x.
                datesList.Add(DateTimeUtils.Interval(prevpoint, currpoint));
                prevpoint = currpoint;
            }

            return datesList;
        }

        /// <summary>
        /// Returns interval (as <see cref="DateTime"/> pair) from dates. (Could be <code>null</code>)      
        /// </summary>
        /// <param name="dateFrom">
        /// The start date.
        /// </param>
        /// <param name="dateTo">
        /// The end date.
        /// </param>
        /// <returns>
        /// Periods interval.
        /// </returns>
        public static KeyValuePair<DateTime, DateTime> Interval(DateTime? dateFrom, DateTime? dateTo)
        {
            // A missing start means unbounded below and a missing end means unbounded above.
            if (!dateFrom.HasValue)
            {
                dateFrom = DateTime.MinValue;
            }

            if (!dateTo.HasValue)
            {
                dateTo = DateTime.MaxValue;
            }

            return new KeyValuePair<DateTime, DateTime>(dateFrom.Value, dateTo.Value);
        }

        /// <summary>
        /// Calculates time in interval.
        /// </summary>
        /// <param name="dateFrom">
        /// The date from.
        /// </param>
        /// <param name="dateTo">
        /// The date to.
        /// </param>
        /// <param name="intervals">
        /// The intervals.
        /// </param>
        /// <returns>
        /// Calculated time.
        /// </returns>
        public static IList<TimeSpan> CalculateTimeInInterval(DateTime dateFrom, DateTime dateTo, IEnumerable<KeyValuePair<DateTime, DateTime>> intervals)
        {
            // Returns the overlap of each interval with [dateFrom, dateTo], one entry per interval
            // in input order; disjoint or reversed intervals give zero. For example, [8:00, 12:00]
            // clipped to [10:00, 18:00] gives 2 hours.
            return (from x in intervals
                    let upperBound = x.Value < dateTo ? x.Value : dateTo
                    let lowerBound = x.Key > dateFrom ? x.Key : dateFrom
                    let delta = upperBound - lowerBound
                        select delta < TimeSpan.Zero ? TimeSpan.Zero : delta).ToList();
        }
        
        /// <summary>
        /// Calculates time in interval.
        /// </summary>
        /// <param name="intervals">
        /// The intervals.
        /// </param>
        /// <param name="dateFrom">
        /// The date from.
        /// </param>
        /// <param name="dateTo">
        /// The date to.
        /// </param>
        /// <returns>
        /// Calculated time.
        /// </returns>
        public static IList<TimeSpan> CalculateTimeInInterval(this IEnumerable<KeyValuePair<DateTime, DateTime>> intervals, DateTime dateFrom, DateTime dateTo)
        {
            // Same clipping as the overload above, offered as an extension method.
            return (from x in intervals
                    let upperBound = x.Value < dateTo ? x.Value : dateTo
                    let lowerBound = x.Key > dateFrom ? x.Key : dateFrom
                    let delta = upperBound - lowerBound
                    select delta < TimeSpan.Zero ? TimeSpan.Zero : delta).ToList();
        }
    }
}
