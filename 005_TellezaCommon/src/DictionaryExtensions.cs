using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Telleza.Common
{
	/// <summary>
	/// Dictionary extensions.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The cache class must be nested.")]
	public static class DictionaryExtensions
	{
		/// <summary>
		/// Returns value from dictionary by key if it's in dictionary or default value.
		/// </summary>
		/// <typeparam name="TKey">Key type.</typeparam>
		/// <typeparam name="TValue">Value type.</typeparam>
		/// <param name="dictionary">Container dictionary.</param>
		/// <param name="key">Key to find.</param>
		/// <returns>Value at key if found, otherwise default.</returns>
		public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
		{
			TValue value;
			// A missing key returns default(TValue), which is null for reference types, so this
			// cannot tell missing from a stored default.
			if (!dictionary.TryGetValue(key, out value))
				return default(TValue);
			return value;
		}

		/// <summary>
		/// Returns value from dictionary by key if it's in dictionary or empty list.
		/// </summary>
		/// <typeparam name="TKey">Key type.</typeparam>
		/// <typeparam name="T">Value type.</typeparam>
		/// <param name="dictionary">Container dictionary.</param>
		/// <param name="key">Key to find.</param>
		/// <returns>Value at key if found, otherwise empty list.</returns>
		public static IList<T> Get<TKey, T>(this IDictionary<TKey, IList<T>> dictionary, TKey key)
		{
			IList<T> value;
			if (!dictionary.TryGetValue(key, out value))
				return Cache<T>.EmptyList;
			if (value == null)
				return Cache<T>.EmptyList;
			return value;
		}

		private static class Cache<T>
		{
			// ReSharper disable StaticFieldInGenericType
			public static readonly IList<T> EmptyList = new T[0];
			// ReSharper restore StaticFieldInGenericType
		}
	}
}
