namespace Telleza.Common
{
	public enum Fm53Modification
	{
		Base = 0,
		DualSim = 1,
		Fm5302 = 2,
		Fm5302_4104xx = 3,
		Fm5302_7800xx = 4,

		// Names the callers use for these values (new values numbered on from the last).
		Fm53V2 = 5,
		Fm53V4 = 6,
		Fm65_CAN = 7,
		Europe = 8,
		Fm53014 = 9,
		Fm53120 = 10,
		FM5304 = Fm5302_4104xx,
		FM5307 = Fm5302_7800xx,
		Fm5500 = Base,
		FM53_B = Base,
	}
}
