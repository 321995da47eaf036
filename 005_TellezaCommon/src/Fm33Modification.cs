namespace Telleza.Common
{
	/// <summary>
	/// Numbering starts at 1, so no value is 0 and default(Fm33Modification) is not a named member.
	/// </summary>
	public enum Fm33Modification
	{
		Hw1 = 1,
		Hw2 = 2,
		Hw3 = 3,
	}
}
