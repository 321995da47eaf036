namespace Jalterex.Persistence
{
    ///<summary>
    /// This represents a function that will create a new IPersister object.
    ///</summary>
    public delegate IPersister CreatePersister();
}
