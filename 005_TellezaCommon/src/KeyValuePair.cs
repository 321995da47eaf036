/*
 * Builds a standard key/value pair, with both type arguments inferred from the call's arguments.
 */
using System.Collections.Generic;

namespace Telleza.Common
{
    public static class KeyValuePair
    {
        public static System.Collections.Generic.KeyValuePair<TKey, TValue> Create<TKey, TValue>(TKey key, TValue value)
        {
            return new System.Collections.Generic.KeyValuePair<TKey, TValue>(key, value);
        }
    }
}
