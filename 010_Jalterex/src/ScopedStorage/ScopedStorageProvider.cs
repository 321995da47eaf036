/*
 * Static entry point that forwards typed Get and Set to one process-wide IScopedStorage, which
 * must be assigned to Current before first use.
 */
using System;

namespace Jalterex.ScopedStorage
{
    public static class ScopedStorageProvider
    {
        private static IScopedStorage _current;

        public static IScopedStorage Current
        {
            get
            {
                // The field is read once into a local, so the null check and the returned value
                // are the same instance; an unassigned provider throws InvalidOperationException.
                var storage = _current;
                if (storage == null)
                    throw new InvalidOperationException("The scoped storage provider has not been initialized yet.");
                return storage;
            }
            set
            {
                _current = value;
            }
        }

        public static T Get<T>()
        {
            return Current.Get<T>();
        }

        public static T Get<T>(string key)
        {
            return Current.Get<T>(key);
        }

        public static void Set<T>(T value)
        {
            Current.Set(value);
        }

        public static void Set<T>(string key, T value)
        {
            Current.Set(key, value);
        }
    }
}
