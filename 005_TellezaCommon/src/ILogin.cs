/*
 * Read-only login credentials: user id, password and a Secure flag.
 */
namespace Telleza.Common
{
	public interface ILogin
	{
		string Uid { get; }
		string Pwd { get; }
		bool Secure { get; }
	}
}
