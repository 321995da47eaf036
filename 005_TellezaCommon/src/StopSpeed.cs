namespace Telleza.Common {
	/// <summary>
	/// Stops appearance status
	/// </summary>
	public enum StopSpeed {
		/// <summary>
		/// Stops with speed 0
		/// </summary>
		Zero = 0,
		/// <summary>
		/// Stops with speed less than 5
		/// </summary>
		LessThan5 = 5,
		/// <summary>
		/// Stops with speed less than 10
		/// </summary>
		LessThan10 = 10,
		/// <summary>
		/// Stops with speed less than 15
		/// </summary>
		LessThan15 = 15
	}
}
