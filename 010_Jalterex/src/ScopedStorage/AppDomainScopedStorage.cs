using System.Collections.Generic;

namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// Values are shared by all threads in the application domain for its lifetime; access to the
    /// dictionary is locked.
    /// </summary>
    public sealed class AppDomainScopedStorage : ScopedStorage
    {
        private static readonly Dictionary<string, object> Storage = new Dictionary<string, object>();

        public override object this[string key]
        {
            get
            {
                // A missing key reads as null rather than throwing.
                lock (Storage)
                {
                    if (!Storage.ContainsKey(key))
                        return null;
                    return Storage[key];
                }
            }
            set
            {
                lock (Storage)
                {
                    Storage[key] = value;
                }
            }
        }
    }
}
