using System.Collections.Generic;

namespace Jalterex.Persistence
{
	///<summary>
	/// This defines the behavior of a persistence facade. This class
	/// is used to application objects to perform generic functionality
    /// (CRUD) on persistable objects, without knowing the specifics of
	/// the underlying persistence mechanism
	///</summary>
	public interface IPersistenceFacade
	{
		# region Access to CRUD delegates
		
		/// <summary>
		/// Every operation has two overloads. One takes persistType to name the persister
		/// explicitly; the other leaves the choice to the facade.
		/// </summary>
		bool Read(System.Type persistType, object entity, object context);
		
		bool Read(object entity, object context);

		/// <summary>
		/// Both entityType and persistType are given, so one persister can serve several entity
		/// types.
		/// </summary>
		List<object> ReadList(System.Type entityType, System.Type persistType, 
 			object context);

		List<object> ReadList(System.Type entityType, object context);

		void Update(System.Type persistType, object entity, object context);
		void Update(object entity, object context);

		/// <summary>
		/// Add returns an object, like IObjectPersister.Add.
		/// </summary>
		object Add(System.Type persistType, object entity, object context);
		object Add(object entity, object context);

		void Delete(System.Type persistType, object entity, object context);
		void Delete(object entity, object context);
		#endregion CRUD delegates
	}
}
