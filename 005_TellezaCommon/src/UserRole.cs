namespace Telleza.Common
{
	/// <summary>
	/// User roles by name, with the role values of <see cref="UserRoles"/>: role 3, the web user,
	/// is the support login, which may not use this program.
	/// </summary>
	public enum UserRole
	{
		Support = UserRoles.WebUser,
	}
}
