/*
 * Numbers the problem states: 0 none, 1 no data, 2 no fix.
 */
namespace Telleza.Common
{
	public enum NoDataNoFixProblem
	{
		NoProblem = 0,
		NoData = 1,
		NoFix = 2
	}
}
