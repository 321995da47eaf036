using System;
using System.Collections.Generic;
using System.Linq;

namespace Telleza.Common
{
	public static class DateTimeExtensions
	{
		public static DateTime RoundUp(this DateTime dateTime)
		{
			var date = dateTime.Date;
			// Any time past midnight moves to the next midnight; for example, 10:00:01 on a day
			// becomes 00:00 of the next day, while exact midnight stays.
			return date.AddDays(dateTime.TimeOfDay > TimeSpan.Zero ? 1 : 0);
		}

		/// <summary>
		/// Trims off seconds and milliseconds of the specified <see cref="DateTime"/>.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> to trim.</param>
		/// <returns>Returns <see cref="DateTime"/> up to minutes.</returns>
		public static DateTime TrimToMinutes(this DateTime dateTime)
		{
			var minutes = dateTime.TimeOfDay.TotalMinutes;
			// The fraction of the current minute is subtracted; for example, 10:15:42.5 gives
			// TotalMinutes 615.708 and an offset of -0.708 minutes, so 10:15:00.
			return dateTime.AddMinutes((long)minutes - minutes);
		}

		public static DateTime EnsureUniversalTime(this DateTime dateTime)
		{
			// An unspecified kind is read as UTC, so ToUniversalTime leaves it unchanged instead
			// of shifting it as local time.
			if (dateTime.Kind == DateTimeKind.Unspecified)
			{
				dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
			}

			return dateTime.ToUniversalTime();
		}

		public static DateTimeOffset RoundUp(this DateTimeOffset dateTimeOffset)
		{
			var dayOffset = dateTimeOffset.Date;
			var timeOffset = dateTimeOffset.TimeOfDay > TimeSpan.Zero ? 1 : 0;
			var date = dayOffset.AddDays(timeOffset);

			return new DateTimeOffset(date, dateTimeOffset.Offset);
		}

		public static DateTimeOffset Round(this DateTimeOffset dateTimeOffset)
		{
			var dayOffset = dateTimeOffset.Date;
			var timeOffset = dateTimeOffset.TimeOfDay.TotalMinutes;
			
			// Math.Round uses banker's rounding, so an exact half minute goes to the even minute;
			// 10:15:30 becomes 10:16 and 10:16:30 stays 10:16.
			var round = Math.Round(timeOffset);
			var minutes = TimeSpan.FromMinutes(round);
			var date = dayOffset + minutes;

			return new DateTimeOffset(date, dateTimeOffset.Offset);
		}

		public static DateTimeOffset ToOffset(this DateTime dateTime, TimeZoneInfo timeZoneInfo)
		{
			// A UTC input keeps a zero offset; any other input is read with the machine's local offset.
			var dateTimeOffset = dateTime.Kind == DateTimeKind.Utc
				? new DateTimeOffset(dateTime)
				: new DateTimeOffset(dateTime, TimeZoneInfo.Local.GetUtcOffset(dateTime));
			return TimeZoneInfo.ConvertTime(dateTimeOffset, timeZoneInfo);
		}

		/// <summary>
		/// Sets the specified <see cref="DateTimeKind"/> on the input instance.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> which kind to set.</param>
		/// <param name="kind">The <see cref="DateTimeKind"/> to specify.</param>
		/// <returns>Returns the <see cref="DateTime"/> with specified kind.</returns>
		public static DateTime SpecifyKind(this DateTime dateTime, DateTimeKind kind)
		{
			return DateTime.SpecifyKind(dateTime, kind);
		}

		/// <summary>
		/// Gets date by provided time zone and date local time.
		/// </summary>
		/// <param name="localDateTime">Source datetime.</param>
		/// <param name="timeZone">Time zone.</param>
		/// <returns>Returns date by provided time zone and date local time.</returns>
		public static DateTime GetDate(this DateTime localDateTime, TimeZoneInfo timeZone)
		{
			var zonedDateTime = TimeZoneInfo.ConvertTime(localDateTime, timeZone);
			// Midnight of the day in the target zone is returned as local machine time, so the
			// result need not fall at local midnight.
			return TimeZoneInfo.ConvertTime(zonedDateTime.Date, timeZone, TimeZoneInfo.Local);
		}

		public static DateTime ToTimeZone(this DateTime dateTime, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone)
		{
			return TimeZoneInfo.ConvertTime(dateTime, sourceTimeZone, destinationTimeZone);
		}

		public static IEnumerable<DateTime> ToTimeZone(this IEnumerable<DateTime> dateTime, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone)
		{
			return dateTime.Select(x => ToTimeZone(x, sourceTimeZone, destinationTimeZone));
		}

		public static bool Between(this DateTime value, Interval interval)
		{
			// Both ends are inclusive.
			return value >= interval.DateFrom && value <= interval.DateTo;
		}

		/// <summary>
		/// Converts DateTime to day end time.
		/// </summary>
		public static DateTime ToDayEnd(this DateTime value)
		{
			// The result has no fraction of a second, so values in the last second after 23:59:59
			// are later than this end.
			return value.Date.Add(new TimeSpan(23, 59, 59));
		}
	}
}
