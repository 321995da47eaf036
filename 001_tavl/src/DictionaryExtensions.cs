/*
 * Adds a dictionary lookup that returns a caller-chosen fallback instead of throwing when a key is
 * missing.
 */
using System.Collections.Generic;

namespace tavl
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// An empty dictionary with GetValue(key, 5) returns 5; without the second argument the
        /// fallback is default(TValue).
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue @default = default(TValue))
        {
            TValue value;
            if (!dictionary.TryGetValue(key, out value))
            {
                return @default;
            }
            return value;
        }
    }
}
