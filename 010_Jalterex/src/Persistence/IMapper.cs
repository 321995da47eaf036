namespace Jalterex.Persistence
{
    ///<summary>
    /// This mapper is used in the data tier and maps domain objects
    /// to storage objects and vice versa.
    ///</summary>
    public interface IMapper
    {
        /// <summary>
        /// The argument order is reversed between the two methods: domain comes first in ToStorage,
        /// storage comes first in FromStorage.
        /// </summary>
        void ToStorage(object domain, object storage);
        void FromStorage(object storage, object domain);
    }
}
