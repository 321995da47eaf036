#region Using Directives

using System;
using System.Data;
using Telleza.Common.Conventions;

#endregion

namespace Telleza.Common {
	/// <summary>
	///Rule for Enabled And Visible
	/// </summary>
	[Flags]
	public enum PermissionRule : byte {
		///<summary>Default value to return unchecked configuration</summary>
		None = 0x00,

		/// <summary>
		/// Bit means that user has to have given role
		/// </summary>
		AdminRole = 1 << 0,

		/// <summary>
		/// Bit means that user has to have given role to show this field
		/// </summary>
		AdminRoleOptional = 1 << 1,

		/// <summary>
		/// Bit means recursive check in hierarchy of master groups
		/// </summary>
		AdminRoleInMasterGroupOptional = 1 << 2,

		/// <summary>
		/// Bit menans that user has to have given role
		/// </summary>
		PowerUserRole = 1 << 3,

		/// <summary>
		/// Bit means that user has to have given role to show this field
		/// </summary>
		PowerUserRoleOptional = 1 << 4,

		/// <summary>
		/// Bit means recursive check in hierarchy of master groups
		/// </summary>
		PowerUserRoleInMasterGroupOptional = 1 << 5,

		/// <summary>
		/// Bit means that user has to have given role to show this field
		/// </summary>
		UserRoleOptional = 1 << 6,

		// Names the callers use for these values (new values numbered on from the last).
		AdminEnabled = AdminRole,
		SystemAdminEnabled = PowerUserRoleOptional,
		UserEnabled = UserRoleOptional,
	}
}
