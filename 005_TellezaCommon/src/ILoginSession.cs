/*
 * A session id with its lifetime given in seconds.
 */
namespace Telleza.Common
{
	public interface ILoginSession
	{
		string SessionID { get; set; }
		int ExpiresAfterSeconds { get; set; }
	}
}
