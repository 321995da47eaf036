/*
 * User identity contract: id, name, role, client and an optional master group, plus an admin
 * check.
 */
namespace Telleza.Common
{
	public interface IUser
	{
		bool IsAdmin();
		string Name { get; set; }
		int Role { get; set; }
		int Client { get; set; }
		string ClientCode { get; set; }
		string ClientName { get; set; }
		int Id { get; set; }
		int? MasterGroupId { get; set; }
	}
}
