using System;

namespace Telleza.Common.Gps {
	/// <summary>
	/// Gps module related constants
	/// </summary>
	public static class GpsConstants {
		/// <summary>
		/// Represents unknown or invalid speed value
		/// </summary>
		public const Int16 InvalidGpsSpeed = 255;
	}
}
