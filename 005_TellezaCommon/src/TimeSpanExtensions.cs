/*
 * Formats TimeSpan values as text and sums them. Stringify rounds to whole minutes and prints a
 * sign and optional days. ToHourString prints unbounded hours and minutes, with optional seconds,
 * and clamps negative spans to zero. Sum folds with TimeSpan addition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Telleza.Common
{
	public static class TimeSpanExtensions
	{
		public static string Stringify(this TimeSpan timeSpan)
		{
			var totalMinutes = timeSpan.TotalMinutes;
			// The sign is taken before rounding, so it decides the "-" prefix independently of the
			// rounded magnitude.
			var isPositive = 0 <= totalMinutes;

			// Calculate rescaled minutes then extract days, hours and remainder
			var totalRescaledMinutes = (int)(timeSpan.TotalMinutes + (isPositive ? 0.5 : -0.5));
			int days, hours, minutes;
			// Math.DivRem truncates toward zero, so negative totals give non-positive parts that
			// are negated below. For example, -90.4 minutes rounds to -90, giving days 0, hours -1
			// and minutes -30, printed as "-01:30"; 1500.6 minutes gives "1.01:01".
			days = Math.DivRem(totalRescaledMinutes, 1440, out totalRescaledMinutes);
			hours = Math.DivRem(totalRescaledMinutes, 60, out totalRescaledMinutes);
			minutes = totalRescaledMinutes;

			if (days < 0) days = -days;
			if (hours < 0) hours = -hours;
			if (minutes < 0) minutes = -minutes;

			var valueString = 0 < days ?
				string.Format("{0}.{1:00}:{2:00}", days, hours, minutes) :
				string.Format("{0:00}:{1:00}", hours, minutes);

			return (isPositive ? string.Empty : "-") + valueString;
		}

        public static string ToHourString(this TimeSpan timeSpan, bool includeSeconds = false)
        {
            var sb = new StringBuilder();

            // Negative spans are clamped, so they print as "00:00".
            var timeSpanHours = Math.Max(timeSpan.TotalHours, 0);
            var hours = (int)timeSpanHours;

            // Holds the fractional hour expressed in minutes. For example, 1.7583 hours gives
            // hours 1 and 45.5 here, so minutes is 45 and secondsValue is 30, which rounds up to
            // "01:46" without seconds.
            var seconds = (timeSpanHours - hours) * 60;

            var minutes = (int)seconds;

            var secondsValue = (seconds - minutes) * 60;
            var secondsRounded = (int)(secondsValue + 0.5);
            if (!includeSeconds && secondsValue >= 30)
            {
                minutes++;
            }

            // Rounding up to 60 seconds carries into minutes, and the check below carries 60
            // minutes into hours.
            if (includeSeconds && secondsRounded == 60)
            {
                secondsRounded = 0;
                minutes++;
            }

            if (minutes == 60)
            {
                minutes = 0;
                hours++;
            }

            sb.Append(hours.ToString("00")).Append(":").Append(minutes.ToString("00"));

            if (includeSeconds)
            {
                sb.Append(":").Append(secondsRounded.ToString("00"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Calsuates total value of provided enumerable.
        /// </summary>
        public static TimeSpan Sum(this IEnumerable<TimeSpan> timeSpans)
        {
            // An empty sequence yields TimeSpan.Zero; a total beyond the TimeSpan range throws
            // OverflowException.
            return timeSpans.Aggregate(TimeSpan.Zero, (x1, x2) => x1 + x2);
        }

        /// <summary>
        /// Calsuates total value of provided enumerable of T using given selector.
        /// </summary>
        public static TimeSpan Sum<T>(this IEnumerable<T> objects, Func<T, TimeSpan> selector)
        {
            return objects.Select(selector).Sum();
        }

        public static int ToHours(this TimeSpan timeSpan)
        {
            // Truncates toward zero, e.g. 2h59m gives 2 and -1h30m gives -1.
            return (int)timeSpan.TotalHours;
        }
	}
}
