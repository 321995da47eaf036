namespace Telleza.Common
{
	/// <summary>
	/// How old an object's last message may be for the object to be listed; AllObjects lists every
	/// object whatever the age of its last message.
	/// </summary>
	public enum MaxAge
	{
		AllObjects,
	}
}
