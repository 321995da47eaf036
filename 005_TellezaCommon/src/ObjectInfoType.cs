#region Using Directives

using System;

#endregion

namespace Telleza.Common {
	/// <summary>
	/// Specifies object information type.
	/// </summary>
	public enum ObjectInfoType {
		/// <summary>
		/// Fuel rate
		/// </summary>
		FuelRate = 1,
		/// <summary>
		/// Engine work time
		/// </summary>
		EngineWorkTime,
		/// <summary>
		/// Object is a trailer
		/// </summary>
		IsTrailer,
		/// <summary>
		/// Longest time in minutes between two records of the object
		/// </summary>
		MaximumReportingPeriod
	}
}
