using System.Collections.Generic;

namespace Jalterex.Persistence
{
	///<summary>
    /// Object persisters read and write programming language native objects.
    /// Change trookers and persisters with different interfaces for legacy
    /// persistence structures should be built on top of this.
	///</summary>
    public interface IObjectPersister : IPersister
	{
		/// <summary>
		/// Read reports through its return value whether the entity was found. Add returns an
		/// object rather than void.
		/// </summary>
		bool Read(object entity, object context);
		List<object> ReadList(System.Type entityType, object context);
		void Update(object entity, object context);
        /// <summary>
        /// The context is passed through to every operation unchanged by this contract.
        /// </summary>
        object Add(object entity, object context);
		void Delete(object entity, object context);
	}
}
