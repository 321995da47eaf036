namespace Telleza.Common {

	/// <summary>
	/// Object cache type representation.
	/// </summary>
	public enum ObjectLastStateCacheType {
		/// <summary>Gas tank last ignition value.</summary>
		GasTank_LastIgnitionValue = 1,
	}
}
