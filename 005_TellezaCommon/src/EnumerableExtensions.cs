/*
 * Lazy sequence operators for windowed and stateful processing. They cover fixed-size and pairwise
 * sliding windows, running-state mapping, and selecting items inside a time interval with one
 * neighbour on each side. They also group items by a time radius, apply a median filter built on
 * an edge-aware window filter, and find subsequences in arrays. Most operators are iterators, so
 * they do their work only when the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Collections.Concurrent;
using Jalterex.Common;
using JetBrains.Annotations;
using Jalterex.Logging;
using Jalterex.Utils;

namespace Telleza.Common
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// Every window is a new array, so callers may keep earlier windows. For example, 1,2,3,4
		/// with count 3 yields [1,2,3] then [2,3,4]; fewer than count items yield nothing.
		/// </summary>
		public static IEnumerable<IList<T>> SlidingWindow<T>(this IEnumerable<T> enumerable, int count)
		{
			return _SlidingWindow(enumerable, count);

			IEnumerable<IList<T>> _SlidingWindow(IEnumerable<T> enumerable2, int count2)
			{
				var enumerator = enumerable2.GetEnumerator();
				var array = new T[count2];
				for (var i = 0; i < count2; i++)
				{
					if (!enumerator.MoveNext()) yield break;
					array[i] = enumerator.Current;
				}

				yield return array;

				while (enumerator.MoveNext())
				{
					var newArray = new T[count2];
					Array.Copy(array, 1, newArray, 0, count2 - 1);
					array = newArray;
					array[count2 - 1] = enumerator.Current;
					yield return array;
				}
			}
		}

		/// <summary>
		/// Yields consecutive pairs, for example a,b,c gives (a,b),(b,c); fewer than two items
		/// yield nothing.
		/// </summary>
		public static IEnumerable<KeyValuePair<T, T>> SlidingWindow<T>(this IEnumerable<T> enumerable)
		{
			return _SlidingWindow(enumerable);

			IEnumerable<KeyValuePair<T, T>> _SlidingWindow(IEnumerable<T> enumerable2)
			{
				var enumerator = enumerable2.GetEnumerator();
				var array = new T[2];
				for (var i = 0; i < 2; i++)
				{
					if (!enumerator.MoveNext()) yield break;
					array[i] = enumerator.Current;
				}

				yield return KeyValuePair.Create(array[0], array[1]);

				while (enumerator.MoveNext())
				{
					array[0] = array[1];
					array[1] = enumerator.Current;
					yield return KeyValuePair.Create(array[0], array[1]);
				}
			}
		}

		public static IEnumerable<TResult> Map<TSource, TState, TResult>(this IEnumerable<TSource> source, TState state, Func<TSource, TState, TResult> resultSelector, Func<TSource, TState, TState> stateSelector)
		{
			foreach (var item in source)
			{
				// The state is updated before the result is built, so resultSelector sees the
				// state that already includes the current item.
				state = stateSelector.Invoke(item, state);
				yield return resultSelector(item, state);
			}
		}

		/// <summary>
		/// Expects items in ascending time order. For times 1,2,5,9 and interval 3..6 it yields 2,
		/// 5, 9: the last item before the interval, the items inside it, then the first item after
		/// it.
		/// </summary>
		public static IEnumerable<T> Select<T>(this IEnumerable<T> enumerable, TimeInterval interval, Func<T, DateTime> dateTimeSelector)
		{
			var dateFromOffset = interval.DateFromOffset.LocalDateTime;
			var dateToOffset = interval.DateToOffset.LocalDateTime;
			using var enumerator = enumerable.GetEnumerator();
			var current = default(T);
			var emitted = true;
			while (enumerator.MoveNext())
			{
				var item = enumerator.Current;
				var dateTime = dateTimeSelector.Invoke(item);
				if (dateFromOffset <= dateTime && dateTime <= dateToOffset)
				{
					// The held earlier item is emitted only when some item falls inside the
					// interval, so times 1,9 with interval 3..6 yield only 9.
					if (!emitted) yield return current;
					emitted = true;
					yield return item;
				}
				else if (dateTime < dateFromOffset)
				{
					current = item;
					emitted = false;
				}
				else if (dateToOffset < dateTime)
				{
					yield return item;
					break;
				}
			}
		}

		/// <summary>
		/// Expects ascending times. For each item it collects the items whose time is in [t -
		/// interval, t + interval). offset only moves forward, and each inner scan stops at the
		/// first item that is too late. Empty input gives an empty lookup.
		/// </summary>
		public static ILookup<T, T> SlidingWindow<T>(this IEnumerable<T> enumerable, TimeSpan interval, Func<T, DateTime> func)
		{
			var array = enumerable.Select(x => new { DateTime = func(x), Item = x, Items = new List<T>() }).ToArray();
			var offset = 0;
			foreach (var temp in array)
			{
				var from = temp.DateTime - interval;
				var to = temp.DateTime + interval;

				while (array[offset].DateTime < from)
					offset++;

				for (var i = offset; i < array.Length; i++)
				{
					var item = array[i];
					var dateTime = item.DateTime;
					if (to <= dateTime)
						break;
					temp.Items.Add(item.Item);
				}
			}

			return array.SelectMany(x => x.Items, (x, y) => new { Key = x.Item, Value = y }).ToLookup(x => x.Key, x => x.Value);
		}

		public static IEnumerable<TResult> Map<TSource, TResult>(this IEnumerable<TSource> enumerable, Func<IEnumerable<TSource>, IEnumerable<TResult>> resultSelector)
		{
			return resultSelector(enumerable);
		}
		public static IEnumerable<T> MedianFilter<T, TValue>(this IEnumerable<T> enumerable, Func<T, TValue> valueSelector, Func<T, TValue, T> resultSelector, int count = 3) where TValue : IComparable<TValue>
		{
			// For count 3, middle is 1, which picks the middle of three sorted values.
			var middle = count >> 1;
			return enumerable.Filter((key, items) =>
			{
				var median = items.Select(valueSelector).OrderBy(x => x).ElementAtOrLast(middle);
				return resultSelector(key, median);
			}, count);
		}

		/// <summary>
		/// Returns the element at index, or the last one when the sequence is shorter, such as a
		/// short edge window. An empty sequence gives default(T).
		/// </summary>
		private static T ElementAtOrLast<T>(this IEnumerable<T> enumerable, int index)
		{
			var iter = enumerable.GetEnumerator();
			var val = default(T);
			for (var i = 0; i <= index && iter.MoveNext(); i++)
			{
				val = iter.Current;
			}

			return val;
		}

		/// <summary>
		/// The selector gets each item and a window of count items. Items near the start use the
		/// first full window and items near the end use the last. For count 3, a,b,c,d maps a and b
		/// with [a,b,c] and c and d with [b,c,d]. With fewer than count items, each item gets all
		/// of them.
		/// </summary>
		public static IEnumerable<T> Filter<T>(this IEnumerable<T> enumerable, Func<T, IEnumerable<T>, T> selector, int count = 3)
		{
			return _Filter(enumerable, selector, count);

			IEnumerable<T> _Filter(IEnumerable<T> enumerable2, Func<T, IEnumerable<T>, T> selector2, int count2)
			{
				var enumerator = enumerable2.GetEnumerator();
				var middle = count2 >> 1;
				var array = new T[count2];
				var temp = new T[count2];
				var read = 0;
				for (; read < count2; read++)
				{
					if (!enumerator.MoveNext()) break;
					array[read] = enumerator.Current;
				}

				if (count2 > read)
				{
					for (var i = 0; i < read; i++)
						yield return selector2(array[i], array.Take(read));
					yield break;
				}

				for (var index = 0; index < middle; index++)
				{
					yield return selector2(array[index], array);
				}

				yield return selector2(array[middle], array);

				while (enumerator.MoveNext())
				{
					// array and temp are swapped and reused, so the window handed to the selector
					// is overwritten on the next step and must not be kept.
					System.Array.Copy(array, 1, temp, 0, count2 - 1);
					Helpers.Swap(ref array, ref temp);
					array[count2 - 1] = enumerator.Current;
					yield return selector2(array[middle], array);
				}

				for (var i = middle + 1; i < count2; i++)
					yield return selector2(array[i], array);
			}
		}

		/// <summary>
		/// The callback runs only while the result is enumerated, and again on each enumeration.
		/// </summary>
		public static IEnumerable<T> ForEach<T>(this IEnumerable<T> enumerable, Action<T> callback)
		{
			return enumerable.Where(x =>
			{
				callback(x);
				return true;
			});
		}

		public static IEnumerable<int> GetSubSequenceIndexes<T>(this T[] array, T[] sequence)
		{
			return GetSubSequenceIndexes(array, sequence, EqualityComparer<T>.Default);
		}

		/// <summary>
		/// Yields every start index, overlaps included; for example, [1,1,1] searched for [1,1]
		/// yields 0 and 1. The null checks run only on the first enumeration. An empty sequence, or
		/// one longer than the array, yields nothing.
		/// </summary>
		public static IEnumerable<int> GetSubSequenceIndexes<T>(this T[] array, T[] sequence, IEqualityComparer<T> equalityComparer)
		{
			if (array == null)
				throw new ArgumentNullException(nameof(array));

			if (sequence == null)
				throw new ArgumentNullException(nameof(sequence));

			if (sequence.Length == 0)
				yield break;

			var location = array.Length - sequence.Length + 1;

			for (var i = 0; i < location; i++)
			{
				if (!equalityComparer.Equals(array[i], sequence[0])) continue;

				var matchFound = true;
				for (var j = 1; j < sequence.Length; j++)
				{
					if (equalityComparer.Equals(array[i + j], sequence[j])) continue;
					matchFound = false;
					break;
				}

				if (!matchFound) continue;

				{
					yield return i;
				}
			}
		}
		[UsedImplicitly] private static readonly ILog Log = LogManager.GetLogger(typeof(EnumerableExtensions));
	}
}
