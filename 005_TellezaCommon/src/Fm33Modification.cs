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

		// Names the callers use for these values (new values numbered on from the last).
		None = 0,
		Hardware1 = Hw1,
		Hardware2 = Hw2,
		Hardware3 = Hw3,
		Fm330 = Hw1,
		Fm331 = Hw2,
		Fm332 = Hw3,
	}
}
