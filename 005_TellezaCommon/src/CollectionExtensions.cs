using System.Collections.Generic;

namespace Telleza.Common
{
	public static class CollectionExtensions
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			// A List<T> takes the whole sequence in one call; any other collection gets one Add
			// per item, so a set drops duplicates its own way.
			if(collection is List<T> list)
				list.AddRange(items);
			else
			{
				foreach(var item in items)
					collection.Add(item);
			}
		}

		public static void AddTo<T>(this IEnumerable<T> items, ICollection<T> collection)
		{
			collection.AddRange(items);
		}

		/// <summary>
		/// Builds a new TCollection and fills it in source order; an empty source gives an empty
		/// collection.
		/// </summary>
		public static TCollection To<T, TCollection>(this IEnumerable<T> items)
			where TCollection : ICollection<T>, new()
		{
			var collection = new TCollection();
			items.AddTo(collection);
			return collection;
		}
		// Plain static methods: as extensions they would clash with System.Linq's ToHashSet of the
		// same form, which gives the same set.
		public static HashSet<T> ToHashSet<T>(IEnumerable<T> enumerable)
			=> new HashSet<T>(enumerable);

		public static HashSet<T> ToHashSet<T>(IEnumerable<T> enumerable, IEqualityComparer<T> comparer)
			=> new HashSet<T>(enumerable, comparer);
	}
}
