/*
 * Formats a value as script literal text: null and booleans as keywords, strings single-quoted
 * with escapes, and anything else with invariant culture, so 1.5 stays 1.5 under any current
 * culture.
 */
namespace Jalterex.Chromium
{
	using System;
	using System.Globalization;

	public static class Stringify
	{
		public static string ToString(object value)
		{
			if (value == null)
				return "null";

			if (value is bool)
				return ToStringCore((bool)value);

			var str = value as String;
			if (str != null)
				return ToStringCore(str);

			return ToStringCore(value);
		}

		private static string ToStringCore(object value)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}", value);
		}

		private static string ToStringCore(string value)
		{
			// Backslashes are doubled first so the ones added later are not doubled again; for
			// example, it's followed by a newline becomes 'it\'s\n'.
			value = value
				.Replace(@"\", @"\\")
				.Replace("'", @"\'")
				.Replace("\n", @"\n")
				.Replace("\r", @"\r")
				.Replace("\0", @"\0")
				.Replace("\a", @"\a")
				.Replace("\b", @"\b")
				.Replace("\f", @"\f")
				.Replace("\t", @"\t")
				.Replace("\v", @"\v");

			return string.Format(CultureInfo.InvariantCulture, "'{0}'", value);
		}

		private static string ToStringCore(bool value)
		{
			return value ? "true" : "false";
		}
	}
}
