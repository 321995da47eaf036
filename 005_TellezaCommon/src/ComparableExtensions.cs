/*
 * Clamps values and picks the item with the largest selected key. It also treats key/value pairs
 * as ranges: MergeOverlappingRanges sorts them by start and folds overlapping or touching ones
 * together, and Invert turns sorted, non-overlapping ranges into the gaps between them within
 * given bounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telleza.Common
{
	public static class ComparableExtensions
	{
		public static T Clamp<T>(this T value, T minValue, T maxValue)
			where T : IComparable<T>
		{
			var comparer = Comparer<T>.Default;
			if(comparer.Compare(value, minValue) < 0)
				return minValue;

			if(comparer.Compare(maxValue, value) < 0)
				return maxValue;

			return value;
		}

		public static TSource MaxBy<TSource, T>(this IEnumerable<TSource> enumerable, Func<TSource, T> selector)
		{
			if(enumerable == null)
				throw new ArgumentNullException(nameof(enumerable));

			if(selector == null)
				throw new ArgumentNullException(nameof(selector));

			var enumerator = enumerable.GetEnumerator();
			var comparer = Comparer<T>.Default;

			if(!enumerator.MoveNext())
				throw new InvalidOperationException("Sequence contains no elements");

			var maxSource = enumerator.Current;
			var maxSelector = selector(maxSource);

			while(enumerator.MoveNext())
			{
				var source = enumerator.Current;
				var selected = selector(source);
				var result = comparer.Compare(maxSelector, selected);
				// Only a strictly larger key replaces the candidate, so among equal maxima the
				// first one met is returned.
				if(result < 0)
				{
					maxSelector = selected;
					maxSource = source;
				}
			}

			return maxSource;
		}

		public static TSource MaxByOrDefault<TSource, T>(this IEnumerable<TSource> enumerable, Func<TSource, T> selector)
		{
			if(enumerable == null)
				throw new ArgumentNullException(nameof(enumerable));

			if(selector == null)
				throw new ArgumentNullException(nameof(selector));

			var enumerator = enumerable.GetEnumerator();
			var comparer = Comparer<T>.Default;

			if(!enumerator.MoveNext())
				return default;

			var maxSource = enumerator.Current;
			var maxSelector = selector(maxSource);

			while(enumerator.MoveNext())
			{
				var source = enumerator.Current;
				// Null items after the first are passed over without calling selector. The first
				// item is taken as the starting candidate whatever it is.
				if(source != null)
				{
					var selected = selector(source);
					var result = comparer.Compare(maxSelector, selected);
					if(result < 0)
					{
						maxSelector = selected;
						maxSource = source;
					}
				}
			}

			return maxSource;
		}

		/// <summary>
		/// Merges intersecting ranges using specified comparer.
		/// </summary>
		/// <example>[(2,4), (5,7), (1, 6), (11, 13), (17, 20)] becomes [(1,7), (11,13), (17,20)]</example>
		/// <exception cref="ArgumentException">If keys are greater then values.</exception>
		public static IEnumerable<KeyValuePair<T, T>> MergeOverlappingRanges<T>(this IEnumerable<KeyValuePair<T, T>> enumerable, IComparer<T> comparer = null)
			where T : IComparable<T>
		{
			// The iterator is lazy: sorting, validation and any ArgumentException happen only once
			// the result is enumerated.
			comparer ??= Comparer<T>.Default;

			// Sorting uses the given comparer, as do the overlap tests below.
			enumerable = enumerable.OrderBy(x => x.Key, comparer);

			var hasLast = false;
			T keyLast = default, valLast = default;

			foreach(var item in enumerable)
			{
				if(comparer.Compare(item.Key, item.Value) > 0)
					throw new ArgumentException("Enumerable does not contain valid data.\\tKey must be less or equal to value.", nameof(enumerable));

				if(!hasLast)
				{
					keyLast = item.Key;
					valLast = item.Value;
					hasLast = true;
				}
				else
				{
					// A new range starts only when the current end is strictly below the next
					// start, so touching ranges (1,3) and (3,5) merge into (1,5). Otherwise the
					// end can only grow: (1,6) absorbs (2,4), and then (5,7) extends it to (1,7).
					if(comparer.Compare(valLast, item.Key) < 0)
					{
						yield return KeyValuePair.Create(keyLast, valLast);
						keyLast = item.Key;
						valLast = item.Value;
					}
					else if(comparer.Compare(valLast, item.Value) < 0)
						valLast = item.Value;
				}
			}

			if(hasLast)
				yield return KeyValuePair.Create(keyLast, valLast);
		}

		public static IEnumerable<KeyValuePair<T, T>> Invert<T>(this IEnumerable<KeyValuePair<T, T>> enumerable, T from, T to)
			where T : IComparable<T>
		{
			var last = from;
			foreach(var pair in enumerable)
			{
				var pairFrom = pair.Key;
				var pairTo = pair.Value;
				// Each gap runs from the previous range's end to this range's start. From 0 to 10
				// with [(2,4), (6,8)] this yields (0,2), (4,6) and (8,10), and a range starting at
				// from yields an empty pair such as (0,0).
				yield return KeyValuePair.Create(last, pairFrom);
				last = pairTo;
			}

			// The closing gap always follows, so an empty input gives the single pair (from, to).
			yield return KeyValuePair.Create(last, to);
		}
	}
}
