namespace Telleza.Common {
	/// <summary>
	/// Parameter type enum
	/// </summary>
	public enum ParameterType {
		None = 0,
		DBParameter,
		DataSourceAttribute,
		QueryParameter,

		// Names the callers use for these values (new values numbered on from the last).
		ServerLevel = DBParameter,
		String = QueryParameter,
		Parameter = QueryParameter,
		Inclusive = QueryParameter,
		Output = QueryParameter,
		Value = QueryParameter,
		Table = QueryParameter,
		Input = QueryParameter,
		DisplayedProperty = QueryParameter,
		Normal = QueryParameter,
		Query = QueryParameter,
		GET = QueryParameter,
		ReportWithOneObject = QueryParameter,
		TimeZoneId = QueryParameter,
	}

	/// <summary>
	/// Parameter familiy type enum, it is required to correctly process parameters
	/// </summary>
	public enum ParameterFamily : short {
		None = 0,

		/// <summary>
		/// The leading zero is ignored: in C#, 01 is plain decimal 1.
		/// </summary>
		Reports = 01,
	}

	/// <summary>
	/// Where a set of stored parameters applies; the value is the parameter family they are kept
	/// under, so the unit-specific report settings (REPORT.WORKTIME...) are the report family.
	/// </summary>
	public enum ParameterSourceType : short {
		UnitSpecific = ParameterFamily.Reports,
	}
}
