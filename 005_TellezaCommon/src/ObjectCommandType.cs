namespace Telleza.Common {
	/// <summary>
	/// Object command type representation.
	/// </summary>
	public enum ObjectCommandType {
		/// <summary>Read at log command.</summary>
		ReadAtLog = 1,
		/// <summary>Update firmware command.</summary>
		UpdateAtFirmware,
		/// <summary>Read configuration command.</summary>
		ReadAtConfig,
		/// <summary>Write configuration command.</summary>
		WriteAtConfig,
		/// <summary>Read at status command.</summary>
		ReadAtStatus,

		// Names the callers use for these values (new values numbered on from the last).
		GPRS = ReadAtLog,
		Log = ReadAtLog,
	}
}
