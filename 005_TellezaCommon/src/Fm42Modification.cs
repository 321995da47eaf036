namespace Telleza.Common
{
	public enum Fm42Modification
	{
		Base = 0,
		Fm42_11201xx = 1,

		// Names the callers use for these values (new values numbered on from the last).
		_4211 = Fm42_11201xx,
	}
}
