/*
 * Adds typed Get and Set on top of a string-keyed indexer that subclasses implement; a null key
 * falls back to the type's assembly-qualified name, so one value per type is kept by default.
 */
using Jalterex.Logging;

namespace Jalterex.ScopedStorage
{
    public abstract class ScopedStorage : IScopedStorage
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ScopedStorage));

        public abstract object this[string key] { get; set; }

        public T Get<T>()
        {
            return Get<T>(null);
        }

        public T Get<T>(string key)
        {
            key = GetKey<T>(key);
            var value = this[key];
            // A stored value of another type is logged as a warning and default(T) is returned; a
            // missing key returns default(T) without a warning.
            if (value is T)
            {
                return (T)value;
            }
            if (value != null)
            {
                Log.WarnFormat("Scoped storage type mismatch: request for {0} found {1} [Key: {2}].", typeof(T).FullName, value.GetType().FullName, key);
            }
            return default(T);
        }

        public void Set<T>(T value)
        {
            Set<T>(null, value);
        }

        public void Set<T>(string key, T value)
        {
            key = GetKey<T>(key);
            this[key] = value;
        }

        private static string GetKey<T>(string key)
        {
            return key ?? typeof(T).AssemblyQualifiedName;
        }
    }
}
