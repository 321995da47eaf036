/*
 * Special client id values: -1 selects every client, 0 means none.
 */
namespace Telleza.Common
{
	public enum ClientIdInterpretation
	{
		AllClients = -1,
		None = 0
	}
}
