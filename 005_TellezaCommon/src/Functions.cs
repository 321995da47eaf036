using System;
using Jalterex.Utils;

namespace Telleza.Common
{
	/// <summary>
	/// Functions.
	/// </summary>
	public static class Functions
	{
		/// <summary>
		/// Returns first value.
		/// </summary>
		public static T First<T>(T value1, T value2)
		{
			return value1;
		}

		/// <summary>
		/// Retruns second value.
		/// </summary>
		public static T Second<T>(T value1, T value2)
		{
			return value2;
		}

		/// <summary>
		/// Returns minimum value from values.
		/// If one of the values are default value, then this value would be skipped.
		/// </summary>
		public static T Min<T>(T value1, T value2)
			where T : IComparable<T>
		{
			// A value equal to default(T), e.g. 0 for int, is treated as absent. So Min(0, 5) is
			// 5, and Min(0, 0) is 0.
			if (Equals(value1, default(T)))
				return value2;
			if (Equals(value2, default(T)))
				return value1;
			if (value1.CompareTo(value2) > 0)
				return value2;
			return value1;
		}

		/// <summary>
		/// Returns maximum value from values.
		/// If one of the values are default value, then this value would be skipped.
		/// </summary>
		public static T Max<T>(T value1, T value2)
			where T : IComparable<T>
		{
			// The same default-skipping rule as Min applies, so Max(0, -3) is -3.
			if (Equals(value1, default(T)))
				return value2;
			if (Equals(value2, default(T)))
				return value1;
			if (value1.CompareTo(value2) <= 0)
				return value2;
			return value1;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static byte Sum(byte value1, byte value2)
		{
			// The sum wraps on overflow in an unchecked context, e.g. 200 + 100 gives 44.
			return (byte)(value1 + value2);
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static sbyte Sum(sbyte value1, sbyte value2)
		{
			return (sbyte)(value1 + value2);
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static short Sum(short value1, short value2)
		{
			return (short)(value1 + value2);
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static ushort Sum(ushort value1, ushort value2)
		{
			return (ushort)(value1 + value2);
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static int Sum(int value1, int value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static uint Sum(uint value1, uint value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static long Sum(long value1, long value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static ulong Sum(ulong value1, ulong value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static float Sum(float value1, float value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static double Sum(double value1, double value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static decimal Sum(decimal value1, decimal value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns sum of two values.
		/// </summary>
		public static TimeSpan Sum(TimeSpan value1, TimeSpan value2)
		{
			return value1 + value2;
		}

		/// <summary>
		/// Returns concatenated string if container string does not contain
		/// addition string.
		/// </summary>
		/// <param name="container">The container string.</param>
		/// <param name="addition">The addition string.</param>
		/// <returns>Concatenated string.</returns>
		public static string ConcatIfNotContains(string container, string addition)
		{
			// An empty addition is contained in every string, so a non-empty container comes back
			// unchanged. With "a, b" and "b", the result is also unchanged.
			if (!string.IsNullOrEmpty(container) && addition != null && container.Contains(addition))
				return container;
			// An empty container returns the addition as it is, even if that is null.
			if (string.IsNullOrEmpty(container))
				return addition;
			if (!string.IsNullOrEmpty(addition))
				return container + ", " + addition;
			return container;
		}

		/// <summary>
		/// Returns sum of two timespans stored as strings.
		/// If (value1 == null) or (value1 == TimeSpan.Zero) then return (value2).
		/// If (value2 == null) or (value2 == TimeSpan.Zero) then return (value1).
		/// </summary>
		public static string TimeSpanSum(string value1, string value2)
		{
			TimeSpan timeSpan1 = TimeSpanUtils.TimeSpanFromString(value1);
			TimeSpan timeSpan2 = TimeSpanUtils.TimeSpanFromString(value2);
			// A zero or negative span on either side returns the other original string untouched,
			// not a re-formatted one.
			if (timeSpan1 <= TimeSpan.Zero)
				return value2;
			if (timeSpan2 <= TimeSpan.Zero)
				return value1;
			TimeSpan result = timeSpan1 + timeSpan2;
			return TimeSpanUtils.StringFromTimeSpan(result);
		}
	}
}
