namespace Telleza.Common.Conventions {
	/// <summary>
	/// Application that own the data
	/// </summary>
	public enum Application : byte {
		/// <summary>
		/// The only value is 1, so a zero Application names no member.
		/// </summary>
		TavlWeb4 = 1,
	}
}
