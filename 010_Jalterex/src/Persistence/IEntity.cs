/*
 * Persistable entity with an OID, persistence flag, equality checks and copy operations.
 */
namespace Jalterex.Persistence
{
    public interface IEntity 
	{
        long OID { get; set; }
		bool IsPersisted { get; }
		bool Equals(IEntity e);
		bool EqualsData(IEntity e);
		IEntity Copy(bool newEntity);
		void Copy(IEntity e, bool ignoreIdentity);
	}
}
