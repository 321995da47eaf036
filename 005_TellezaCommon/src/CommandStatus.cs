/*
 * Command states held as int; Failed is the only negative value.
 */
namespace Telleza.Common
{
	public enum CommandStatus : int
	{
		Failed = -1,
		Pending = 0,
		Executing = 1,
		Completed = 2
	}
}
