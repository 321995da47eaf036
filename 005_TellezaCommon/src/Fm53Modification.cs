namespace Telleza.Common
{
	public enum Fm53Modification
	{
		Base = 0,
		DualSim = 1,
		Fm5302 = 2,
		Fm5302_4104xx = 3,
		Fm5302_7800xx = 4,
	}
}
