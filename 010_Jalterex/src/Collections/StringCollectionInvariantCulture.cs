using System;
using System.Collections.Generic;

namespace Jalterex.Collections
{
    /// <summary>
    /// A set of strings compared with the invariant culture, optionally ignoring case.
    /// </summary>
    public class StringCollectionInvariantCulture
    {
        private readonly HashSet<string> _items;

        public StringCollectionInvariantCulture(bool ignoreCase)
        {
            _items = new HashSet<string>(ignoreCase ? StringComparer.InvariantCultureIgnoreCase : StringComparer.InvariantCulture);
        }

        public void Add(string value)
        {
            _items.Add(value);
        }

        public bool Contains(string value)
        {
            return _items.Contains(value);
        }
    }
}
