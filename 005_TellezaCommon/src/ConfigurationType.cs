namespace Telleza.Common
{
	/// <summary>
	/// The values are implicit, so Normal is 0 and Geofencing is 1. Inserting a member renumbers
	/// the ones after it.
	/// </summary>
	public enum ConfigurationType
	{
		Normal,
		Geofencing,

		// Names the callers use for these values (new values numbered on from the last).
		FM53 = Geofencing,
		GPS = Geofencing,
	}
}
