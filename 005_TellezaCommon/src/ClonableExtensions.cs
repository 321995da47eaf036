namespace Telleza.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Cloning extensions for enumerables.
    /// </summary>
    public static class ClonableExtensions
    {
        /// <summary>
        /// Clones the items in enumerable.
        /// </summary>
        /// <typeparam name="T">
        /// The item type.
        /// </typeparam>
        /// <param name="enumerable">
        /// The enumerable to be cloned.
        /// </param>
        /// <returns>
        /// The enumerable with cloned items.
        /// </returns>
        public static IEnumerable<T> Clone<T>(this IEnumerable<T> enumerable) where T : class, ICloneable
        {
            // Cloning is deferred and happens again on each enumeration; null items stay null.
            return enumerable.Select(x => x == null ? default(T) : (T)x.Clone());
        }
    }
}
