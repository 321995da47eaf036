namespace Telleza.Common.Track {
	using Telleza.Common;
	using Telleza.Common.Gps;

	public enum TMessageFlag : byte {
		/// <summary>
		/// These are bit values. With a byte base, only bits 1 &lt;&lt; 0 to 1 &lt;&lt; 7 fit.
		/// </summary>
		None = 0,
		/// <summary>Defines that message has object activity state</summary>
		ObjectActivityState = 1 << 0,

		// Names the callers use for these values (new values numbered on from the last).
		Activity = ObjectActivityState,
	}
}
