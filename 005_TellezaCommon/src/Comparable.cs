/*
 * Picks the smallest, largest and middle values by Comparer<T>.Default, from two arguments, a
 * params array or a sequence. MinMax walks its sequence once, folding each item through the
 * two-argument Min and Max.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telleza.Common
{
	public static class Comparable
	{
		/// <summary>
		/// Finds minimum and maximum items in enumerable.
		/// </summary>
		public static bool MinMax<T>(this IEnumerable<T> enumerable, out T min, out T max)
			where T : IComparable<T>
		{
			var enumerator = enumerable.GetEnumerator();
			if(!enumerator.MoveNext())
			{
				min = default;
				max = default;

				return false;
			}

			T item;
			// The first item seeds both bounds, so a single item comes back as both min and max.
			max = min = enumerator.Current;
			while(enumerator.MoveNext())
			{
				item = enumerator.Current;
				min = Min(min, item);
				max = Max(max, item);
			}

			return true;
		}

		public static T Max<T>(T value1, T value2)
			where T : IComparable<T>
		{
			var comparer = Comparer<T>.Default;
			var compare = comparer.Compare(value1, value2);

			// if value1 is less than value2
			if(compare < 0)
				return value2;

			// On a tie value1 is returned, as in Min, so ties keep the first argument.
			return value1;
		}

		public static T Max<T>(params T[] values)
			where T : IComparable<T>
			=> values.Max();

		public static T Min<T>(T value1, T value2)
			where T : IComparable<T>
		{
			var comparer = Comparer<T>.Default;
			var compare = comparer.Compare(value1, value2);

			// if value1 is less than or equal to value2
			if(compare <= 0)
				return value1;

			return value2;
		}

		public static T Min<T>(params T[] values)
			where T : IComparable<T>
			=> values.Min();

		public static T Median<T>(this IEnumerable<T> enumerable, T @default = default)
			where T : IComparable<T>
		{
			var items = enumerable.OrderBy(x => x, Comparer<T>.Default).ToArray();
			if(items.Length == 0)
				return @default;

			// Sorted items are indexed at half their length, so an even count gives the upper
			// middle: [4, 1, 3, 2] sorts to [1, 2, 3, 4], and index 2 yields 3.
			return items[items.Length >> 1];
		}

		public static T Median<T>(params T[] items)
			where T : IComparable<T>
			=> items.Median();
	}
}
