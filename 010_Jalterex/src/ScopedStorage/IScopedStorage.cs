namespace Jalterex.ScopedStorage
{
    /// <summary>
    /// A key/value store whose lifetime is the scope of its implementation (application domain,
    /// thread or HTTP request). Typed access with a null key uses the type's name as key.
    /// </summary>
    public interface IScopedStorage
    {
        object this[string key] { get; set; }

        T Get<T>();

        T Get<T>(string key);

        void Set<T>(T value);

        void Set<T>(string key, T value);
    }
}
