/*
 * Converts configuration strings between TimeSpan values and an "hours:minutes" form whose hours
 * may exceed 24.
 */
using System;
using System.Globalization;

using System.Configuration;
using System.ComponentModel;

namespace tavl
{
    public class TimeSpanHoursMinutesConverter : ConfigurationConverterBase
	{
		public override object ConvertFrom(ITypeDescriptorContext ctx, CultureInfo ci, object data)
		{
			var value = data as string;

			if (value == null)
				return null;

			var parts = value.Split(new [] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			// "30:15" gives 30 h + 15 min, and "8" gives 8 h. Parts after the second are ignored.
			// An empty string or ":" leaves no parts and falls through to TimeSpan.Parse.
			if (parts.Length > 1) {
				return TimeSpan.FromHours(long.Parse(parts[0], CultureInfo.InvariantCulture)) + TimeSpan.FromMinutes(long.Parse(parts[1], CultureInfo.InvariantCulture));
			} else if (parts.Length == 1) {
				return TimeSpan.FromHours(long.Parse(parts[0], CultureInfo.InvariantCulture));
			}

			return TimeSpan.Parse(value);
		}

		public override object ConvertTo(ITypeDescriptorContext ctx, CultureInfo ci, object value, Type type)
		{
			TimeSpan timeSpan;
			if(value == null || !TimeSpan.TryParse(value.ToString(), out timeSpan))
				return null;

			var minutes = timeSpan.Minutes;
			// A span of 1.06:15:00 has TotalHours 30.25, giving hours 30 and minutes 15, which
			// formats as "30:15".
			var hours = (long)timeSpan.TotalHours;
			return string.Format(ci, "{0:00}:{1:00}", hours, minutes);
		}
	}

}
