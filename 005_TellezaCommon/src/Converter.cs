using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Telleza.Common.Properties;

/// <summary>
/// The global, where we keep our public classes.
/// </summary>
namespace Telleza.Common
{
	/// <summary>
	/// Converter class.
	/// </summary>
	public static class Converter
	{
		#region Hex methods

		/// <summary>
		/// Returns hex string with reversed characters from decimal value. Ex.:
		/// 2440154561 => "9171CDC1" => return "C1CD7191".
		/// </summary>
		/// <param name="dec"></param>
		/// <returns>Reversed hex string from decimal value.</returns>
		public static string ReversedHexStringFromDec(long dec)
		{
			// Convert.ToString with base 16 emits lowercase digits, and a negative value comes out
			// in two's complement, e.g. -1 gives sixteen "f" characters.
			string hexString = Convert.ToString(dec, 16);
			// Uppercasing comes before the reversal so the pairs keep the case callers expect,
			// e.g. 2440154561 gives "9171CDC1", which is then reversed to "C1CD7191".
			hexString = hexString.ToUpper(CultureInfo.InvariantCulture);
			// An odd-length hex string is padded with a leading "0" inside ReverseString, so 0xABC
			// becomes "0ABC" and then "BC0A".
			return ReverseString(hexString);
		}

		/// <summary>
		/// Returns decimal value from hex string with reversed characters. Ex.:
		/// "A213" => "13A2" => return 5026.
		/// </summary>
		/// <param name="reversedHexString">Reversed hex string to convert to decimal value.</param>
		/// <returns>Decimal value from hex string.</returns>
		public static long DecFromReversedHexString(string reversedHexString)
		{
			// An empty string maps to 0 here, because ReverseString would throw on it. A null
			// input still throws.
			if (reversedHexString.Length == 0)
				return 0;
			string hexString = ReverseString(reversedHexString);
			// After pair reversal, "A213" becomes "13A2", which is 5026. Non-hex characters make
			// Convert throw FormatException, and more than 16 digits overflow.
			return Convert.ToInt64(hexString, 16);
		}

		/// <summary>
		/// Returns <see cref="int"/> from hexedecimal representation of a number.
		/// </summary>
		/// <param name="hexStr">Hexedecimal string</param>
		//---------------------------------------------------
		public static int Int32FromHexString(string hexStr)
		{
			// Null and empty both yield 0, so a caller cannot tell them apart from the text "0".
			if (!String.IsNullOrEmpty(hexStr))
			{
				// Up to 8 digits are read as two's complement, so "FFFFFFFF" gives -1. Nine or
				// more digits overflow.
				return Convert.ToInt32(hexStr, 16);
			}
			return 0;
		}

		/// <summary>
		/// Returns hexedecimal string from <see cref="int"/> number.
		/// </summary>
		/// <param name="int32">Int32 number to convert to hexedecimal string.</param>
		//---------------------------------------------------
		public static string HexStringFromInt32(Int32 int32)
		{
			return int32.ToString("X");
		}

		/// <summary>
		/// Returns <see cref="Int64"/> from hexedecimal representation of a number.
		/// </summary>
		/// <param name="hexStr">Hexedecimal string.</param>
		//---------------------------------------------------
		public static Int64 Int64FromHexString(string hexStr)
		{
			if (String.IsNullOrEmpty(hexStr))
			{
				return 0;
			}
			// Up to 16 digits are read as two's complement, so "FFFFFFFFFFFFFFFF" gives -1.
			return Convert.ToInt64(hexStr, 16);
		}

		/// <summary>
		/// Returns hexadecimal string from <see cref="Int64"/> number.
		/// </summary>
		/// <param name="int64">Int64 number to convert to hexadecimal string.</param>
		//---------------------------------------------------
		public static string HexStringFromInt64(Int64 int64)
		{
			// Format "X" is uppercase with no padding, so this is the inverse of
			// Int64FromHexString for every value.
			return int64.ToString("X");
		}

		/// <summary>
		/// Reverses string. Ex.: s1s2s3s4 = s3s4s1s2.
		/// </summary>
		/// <param name="source">String to reverse.</param>
		/// <returns>Reversed string.</returns>
		public static string ReverseString(string source)
		{
			// The method reverses the order of two-character pairs, not single characters, so
			// "s1s2s3s4" becomes "s3s4s1s2". An odd length is first padded on the left, e.g. "ABC"
			// becomes "0ABC" and the result is "BC0A".
			if (source.Length > 0 && source.Length % 2 != 0)
				source = "0" + source;
			// After the padding only an empty string can fail this check. A null source throws
			// NullReferenceException one line earlier.
			if (source.Length <= 0 || source.Length % 2 != 0)
				throw new ArgumentException(Resources.InputStringLengthMustBeGreaterThanZeroAndEven, "source");
			var buffer = new StringBuilder(source.Length);
			// The loop walks from the end in steps of 2 and appends each pair in its original
			// inner order.
			for (int i = source.Length; i > 0; i -= 2)
			{
				buffer.Append(source[i - 2]);
				buffer.Append(source[i - 1]);
			}
			return buffer.ToString();
		}

		#endregion

		#region Hexadecimal identification

		/// <summary>
		/// Character hexadecimal collection.
		/// </summary>
		private static readonly char[] HexDigits = "0123456789ABCDEF".ToCharArray();

		/// <summary>
		/// Returns a value indicating whether character is hexadecimal or not.
		/// </summary>
		/// <param name="chr">Character to identify.</param>
		/// <returns>true if character is hexadecimal, otherwise - false.</returns>
		public static bool IsHex(char chr)
		{
			// The lookup table is uppercase, so the input is uppercased first, and 'a' counts as
			// hex. This is a linear scan over 16 characters.
			return HexDigits.Any(chrHex => Equals(chrHex, Char.ToUpperInvariant(chr)));
		}

		/// <summary>
		/// Returns a value indicating whether string is a hexadecimal or not.
		/// </summary>
		/// <param name="str">String to identify.</param>
		/// <returns>true if string is hexadecimal, otherwise - false.</returns>
		public static bool IsHex(string str)
		{
			// An empty string returns true because All is vacuously true, and a null string
			// throws. A leading "0x" makes the result false.
			return str.All(IsHex);
		}

		#endregion

		#region ToType methods

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="TimeSpan"/> value.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static TimeSpan? ToTimeSpan(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			TimeSpan timeSpan;
			// TimeSpan.TryParse uses the current culture, unlike the numeric converters below,
			// which use InvariantCulture.
			if (!TimeSpan.TryParse(value, out timeSpan))
			{
				return null;
			}
			return timeSpan;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Byte"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static byte? ToByte(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			byte res;
			// NumberStyles.Any accepts surrounding whitespace, signs, parentheses, thousands
			// separators, decimals and currency symbols. It does not accept hex. Out-of-range
			// input returns null instead of throwing.
			if (!Byte.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="SByte"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static sbyte? ToSByte(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			sbyte res;
			if (!SByte.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Int16"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static short? ToInt16(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			short res;
			if (!Int16.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="UInt16"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static ushort? ToUInt16(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			ushort res;
			if (!UInt16.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="Object"/> value to a <see cref="Int32"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static int? ToInt32(object value)
		{
			if (value == null)
			{
				return null;
			}
			// A boxed int is returned directly. Any other object goes through ToString and the
			// string overload, so a long of 5 gives 5 and a value out of range gives null.
			if (value is int)
			{
				return (int)value;
			}
			// ToString uses the current culture, while parsing uses the invariant culture. So a
			// boxed double such as 1,5 written in a comma-decimal culture may parse differently or
			// fail.
			return ToInt32(value.ToString());
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Int32"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static int? ToInt32(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			Int32 res;
			if (!Int32.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="UInt32"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static uint? ToUInt32(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			uint res;
			if (!UInt32.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Int64"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static long? ToInt64(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			Int64 res;
			if (!Int64.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="UInt64"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static ulong? ToUInt64(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			ulong res;
			if (!UInt64.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Single"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static float? ToSingle(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			float res;
			if (!Single.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Double"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static double? ToDouble(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			Double res;
			if (!Double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Decimal"/> value.
		/// Value should be convertable in to numeric system with base 10.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static decimal? ToDecimal(string value)
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			decimal res;
			if (!Decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
			{
				return null;
			}
			return res;
		}

		/// <summary>
		/// Converts a <see cref="String"/> value to a <see cref="Enum"/> value.
		/// </summary>
		/// <param name="value">Value to convert.</param>
		/// <returns>Equivalent value.</returns>
		public static T? ToEnum<T>(string value)
			where T : struct
		{
			if (String.IsNullOrEmpty(value))
			{
				return null;
			}
			try
			{
				// Case-insensitive. Numeric strings such as "7" parse even when no member has that
				// value, and comma lists are combined as flags.
				return (T)Enum.Parse(typeof(T), value, true);
			}
			catch
			{
				// Every failure maps to null, including ArgumentException when T is not an enum
				// type.
				return null;
			}
		}

		#endregion
	}
}
