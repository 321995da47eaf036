namespace Jalterex.Persistence
{
    ///<summary>
    /// Base of all persisters; the operations are defined by the derived persister interfaces.
    ///</summary>
    public interface IPersister
    {
    }
}
