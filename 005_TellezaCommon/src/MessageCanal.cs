using Jalterex.Localization;

namespace Telleza.Common {
	/// <summary>
	/// Message canal representation.
	/// </summary>
	public enum MessageCanal : int {
		/// <summary>
		/// GPRS messaging canal
		/// </summary>
		Gprs = 0,
		/// <summary>
		/// SMS messaging canal
		/// </summary>
		Sms = 1
	}
}
