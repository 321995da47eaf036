#region Using Directives


#endregion

namespace Telleza.Common.Conventions
{
	/// <summary>
	/// Alarm status enumiration. Used to provide alarm name to user.
	/// </summary>
	public enum AlarmStatus
	{
		/// <summary>
		/// Defines none as alarm status description. Cannot be used for real alarms.
		/// </summary>
		None,
		/// <summary>
		/// Defines new as alarm status description. Represents alarm that is not yet confirmed.
		/// </summary>
		New,
		/// <summary>
		/// Defines Confirmed as alarm status description. Represents alarm that was confirmed.
		/// </summary>
		Confirmed,
		/// <summary>
		/// <para>Defines HelpSent as alarm status description.</para>
		/// <para>Represents alarm that was confirmed by sent help.</para>
		/// </summary>
		HelpSent,

		// Names the callers use for these values (new values numbered on from the last).
		NoAlarm = None,
		Missing = None,
		AlarmAccepted = New,
		Notice = New,
		AlarmHelpConfirming = Confirmed,
		Alarm = Confirmed,
		InactiveAlarm = HelpSent,
	}

	/// <summary>
	/// Stored in a byte and numbered from 1, so LogoImageUrl is 1 and GoogleKey is 5. The default
	/// value 0 names no member.
	/// </summary>
	public enum BrandType : byte
	{
		LogoImageUrl = 1,
		LogoImageToolTip,
		LogoImageNavigateUrl,
		Dns,
		GoogleKey
	}
}
