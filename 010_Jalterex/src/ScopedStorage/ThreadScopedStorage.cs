/*
 * Gives each thread its own dictionary of values, created lazily the first time that thread
 * touches Values.
 */
using System;
using System.Collections.Generic;

namespace Jalterex.ScopedStorage
{
    public sealed class ThreadScopedStorage : ScopedStorage
    {
        [ThreadStatic]
        private static Dictionary<string, object> _values;

        private static IDictionary<string, object> Values
        {
            get
            {
                return _values ?? (_values = new Dictionary<string, object>());
            }
        }

        public override object this[string key]
        {
            get
            {
                object value;
                // TryGetValue leaves value null for a missing key, so reading an unknown key
                // returns null instead of throwing.
                Values.TryGetValue(key, out value);
                return value;
            }
            set
            {
                Values[key] = value;
            }
        }
    }
}
