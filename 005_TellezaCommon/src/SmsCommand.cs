#region Using Directives


#endregion

namespace Telleza.Common {
	/// <summary>
	/// Sms command names.
	/// </summary>
	public enum SmsCommand {
		/// <summary>
		/// GenericLocation follows as -2, and None resets the count to 0.
		/// </summary>
		GenericFlush = -3,
		GenericLocation,
		None = 0,
		pos,
		restart,
		set_63_0,
		get_62,
		one,
		vewrsion,
		version,
		get_72,
		location_get,
		bb,
		get_73,
		flush,
		output_set_7_ON,
		output_set_7_OFF,
		status_uptime_data_profile_list,
		read_profile_0_50,
		scan_false,
		scan_true,
		/// <summary>
		/// Value 19 is left unused. rtc and get_77 follow as 21 and 22.
		/// </summary>
		set_61_0 = 20,
		rtc,
		get_77,
		smsd_140 = 50,
		/// <summary>
		/// Numbering drops back to 26 after smsd_140, so flush_fm2 is 31.
		/// </summary>
		getgps = 26,
		get24,
		flush_fm4,
		getgps_fm2,
		get24_fm2,
		flush_fm2,
		getddd_fm4 = -1,

		// Names the callers use for these values (new values numbered on from the last).
		GetLocationConditionCheck = 51,
		GetLocationNoConditionCheck = 52,
		ReportWithoutStop = 53,
		ReqWithoutStop = 54,
		ReqWithoutStop2 = 55,
		GPRSSMS24EXT = get24,
	}
}
