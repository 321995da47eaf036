/*
 * Modification ids of the Fm11 family. Values 0 to 24 are distinct, and every member from Standard
 * onward is an alias for one of them.
 */
namespace Telleza.Common
{
	public enum Fm11Modification
	{
		Base = 0,
		DualSim = 1,
		Fm1110 = 2,
		Fm1111 = 3,
		Fm1120 = 4,
		Fm1121 = 5,
		Fm1122 = 6,
		Fm1130 = 7,
		Fm11YX = 8,
		Fm1125 = 9,
		Fm11_0114xx = 10,

		// Names the callers use for these values (new values numbered on from the last).
		Fm11YxPriority = 11,
		FM6300 = 12,
		FM6301 = 13,
		FM3630 = 14,
		FM3612 = 15,
		Fm11V1 = 16,
		Fm11_TMT252_210_R_GB = 17,
		Fm11_TMT252_210_R_GB_EICDN = 18,
		Fm11_TMT252_210R_D_GB = 19,
		Fm11_TMT252_TAM = 20,
		Fm11_TMT253_210_R_GBN = 21,
		Fm11_TMT253_210R_D_GBN = 22,
		Fm11_TMZ251_TAM = 23,
		Fm11_CAN_Automat_GB_TAM = 24,
		/// <summary>
		/// Aliases share numbers: parsing either name gives the same value, and Enum.ToString may
		/// return either one. For example, Lw and DualSim are both 1, and FM1105 and L1 are both 7.
		/// </summary>
		Standard = Base,
		Lw = DualSim,
		CanAdapter = Fm1110,
		Lv = Fm1111,
		Lw2010 = Fm1120,
		Lx = Fm1121,
		L0Aqua = Fm1122,
		L1 = Fm1130,
		L2 = Fm11YX,
		Ly = Fm11YxPriority,
		Fm11Yx = Fm11YX,
		FmBmw = Fm1125,
		FM1125 = Fm1125,
		L0 = Fm11_0114xx,
		Fm110114Xx = Fm11_0114xx,
		FM1100_ECAN = Fm1110,
		FM1100_SLIM_RS232 = Fm1111,
		FM1100_SLIM = Fm1120,
		FM1100_SLIM_CAMERA = Fm1121,
		FM1100_5 = Fm1122,
		FM1105 = Fm1130,
		FM1100_ECAN_CAN = Fm11YX,
		FM1100_SLIM_RS232_ECAN = Fm11YxPriority,
	}
}
