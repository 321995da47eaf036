using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Telleza.Common
{
	public static class StringExtensions
	{
		/// <summary>
		/// Splits collection to several strings, which length doesn't exceed a specified value.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="collection"></param>
		/// <param name="maxSize"></param>
		/// <param name="separator"></param>
		/// <returns></returns>
		public static IEnumerable<string> Join<T>(this IEnumerable<T> collection, int maxSize = 2000, string separator = ",")
		{
			if (string.IsNullOrEmpty(separator))
			{
				// An empty separator is rejected because chunk sizing relies on its length.
				throw new ArgumentNullException("separator", "The separtor must not be null or empty.");
			}

			var separatorLength = separator.Length;
			// maxSize must exceed the separator length, otherwise no chunk could hold a separator
			// plus text.
			if (maxSize <= separatorLength)
			{
				throw new ArgumentOutOfRangeException("maxSize", "The max size must be greater than the separator length.");
			}

			// Greedy packing: each chunk stays below maxSize including separators, except a single
			// item longer than maxSize, which is emitted alone and intact.
			var current = new StringBuilder(maxSize);
			foreach (var item in collection)
			{
				// Null items contribute empty text but still get a separator.
				var itemText = item == null ? string.Empty : item.ToString();
				// The separator length is counted even for the first item, so chunks end slightly
				// early; e.g. maxSize 10, ",": "abcd,efgh" (9) is emitted, then "ij" starts a new
				// chunk.
				if (maxSize <= current.Length + itemText.Length + separatorLength)
				{
					yield return current.ToString();
					current.Length = 0;
				}

				if (0 < current.Length)
				{
					current.Append(separator);
				}
				current.Append(itemText);
			}

			if (0 < current.Length)
			{
				yield return current.ToString();
			}
		}

        /// <summary>
        /// Joins given enumerable with given seperator. Null elements are represented as "(null)".
        /// </summary>
        public static string JoinString(this IEnumerable enumerable, string seperator = "")
        {
            // A null enumerable gives an empty string rather than throwing.
            return enumerable == null ? 
                string.Empty :
                string.Join(seperator, enumerable.Cast<object>().Select(x => (x ?? "(null)").ToString()).ToArray());
        }

        /// <summary>
        /// Joins given enumerable of strings with given seperator.
        /// </summary>
        public static string JoinString(this IEnumerable<string> enumerable, string seperator = "")
        {
            return string.Join(seperator, enumerable.ToArray());
        }

		/// <summary>
		/// Joins given enumerable with given seperator. Null elements are represented as "(null)".
		/// </summary>
		public static string Join<T>(this IEnumerable<T> enumerable, string separator)
		{
			// Unlike Join with maxSize, this returns one string with no size limit.
			return string.Join(separator, enumerable.Select(x => x == null ? "(null)" : x.ToString()).ToArray());
		}

		/// <summary>
		/// Joins given enumerable with given seperator using current culture. Null elements are represented as "(null)".
		/// </summary>
		public static string Join<T>(this IEnumerable<T> enumerable, string separator, string format) where T : IFormattable
		{
			return enumerable.Join(separator, format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Joins given enumerable with given seperator using current culture. Null elements are represented as "(null)".
		/// </summary>
		public static string Join<T>(this IEnumerable<T> enumerable, string separator, string format, IFormatProvider formatProvider) where T : IFormattable
		{
			// Items are formatted first, then joined; a null item would throw on ToString here.
			return enumerable.Select(x => x.ToString(format, formatProvider)).Join(separator);
		}
	}
}
