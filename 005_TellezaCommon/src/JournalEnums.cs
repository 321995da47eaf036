namespace Telleza.Common {
	/// <summary>
	/// Journal user actions enum
	/// </summary>
	public enum JournalType : int {
		/// <summary>
		/// Represents additions, creation of the objects
		/// </summary>
		Creation = 1,
		/// <summary>
		/// Represents deletions, removals of the objects
		/// </summary>
		Removal = 2,
		/// <summary>
		/// Represents changes, editings of the objects
		/// </summary>
		Editing = 3,
		/// <summary>
		/// Represents any other cases that don't fit with above options
		/// </summary>
		NotAvailable = 4
	}
	/// <summary>
	/// Journal interface representation
	/// </summary>
	public enum JournalInterface : int {
		/// <summary>
		/// Unlike JournalType, numbering here starts at zero by position: Tavl is 0 and Management
		/// is 1.
		/// </summary>
		Tavl,
		Management
	}
}
