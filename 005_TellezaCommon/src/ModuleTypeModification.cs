using System;
using Jalterex.Localization;

namespace Telleza.Common {
#pragma warning disable 612, 618

	/// <summary>
	/// The attribute has no error flag, so remaining uses still compile and only raise a warning.
	/// </summary>
	[Obsolete("Separate Modification enums should be used. Or lets make a super-duper class, maybe?")]
	public enum ModuleTypeModification {
		Base    = 0,
		DualSim = 1,
		Fm5302  = 2,
	}
#pragma warning restore 612, 618
}
