namespace Telleza.Common
{
	public enum Fm42Modification
	{
		Base = 0,
		Fm42_11201xx = 1,
	}
}
