using System.Collections.Generic;

namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// Values are shared by all threads in the application domain for its lifetime; the dictionary
    /// has no locking.
    /// </summary>
    public sealed class AppDomainScopedStorage : ScopedStorage
    {
        private static readonly Dictionary<string, object> Storage = new Dictionary<string, object>();

        public override object this[string key]
        {
            get
            {
                // A missing key reads as null rather than throwing.
                if (!Storage.ContainsKey(key))
                    return null;
                return Storage[key];
            }
            set
            {
                Storage[key] = value;
            }
        }
    }
}
