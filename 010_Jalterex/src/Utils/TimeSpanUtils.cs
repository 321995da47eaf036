using System;
using System.Globalization;

namespace Jalterex.Utils
{
    /// <summary>
    /// Time spans as text in the form hours:minutes:seconds, where the hours may exceed 24.
    /// </summary>
    public static class TimeSpanUtils
    {
        /// <summary>
        /// Reads "h:mm:ss" or "h:mm" (hours unbounded), else any text TimeSpan.TryParse takes.
        /// Null, empty or unreadable text gives TimeSpan.Zero.
        /// </summary>
        public static TimeSpan TimeSpanFromString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return TimeSpan.Zero;

            var parts = value.Split(':');
            int hours, minutes, seconds = 0;
            if ((parts.Length == 2 || parts.Length == 3) &&
                int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out hours) &&
                int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes) &&
                (parts.Length == 2 || int.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out seconds)))
            {
                return new TimeSpan(hours, minutes, seconds);
            }

            TimeSpan timeSpan;
            return TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out timeSpan) ? timeSpan : TimeSpan.Zero;
        }

        /// <summary>
        /// Writes the span as "h:mm:ss" with the whole hours, so 1 day 2 hours is "26:00:00".
        /// </summary>
        public static string StringFromTimeSpan(TimeSpan timeSpan)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}:{3:00}",
                timeSpan < TimeSpan.Zero ? "-" : string.Empty,
                (long)Math.Abs(timeSpan.TotalHours), Math.Abs(timeSpan.Minutes), Math.Abs(timeSpan.Seconds));
        }
    }
}
