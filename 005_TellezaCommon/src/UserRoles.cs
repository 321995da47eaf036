namespace Telleza.Common
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Various user roles.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "This is not a flaggable enum.")]
    [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue", Justification = "This is not a flaggable enum.")]
    public static class UserRoles
    {
        /// <summary>
        /// The system admin.
        /// </summary>
        public const int SystemAdmin = -1;
        
        /// <summary>
        /// The power user.
        /// </summary>
        public const int PowerUser = 0;
        
        /// <summary>
        /// The user.
        /// </summary>
        public const int User = 1;
        
        /// <summary>
        /// The disabled user.
        /// </summary>
        public const int DisabledUser = 2;
        
        /// <summary>
        /// The web user.
        /// </summary>
        public const int WebUser = 3;

        /// <summary>
        /// Checks if specified role is system admin.
        /// </summary>
        /// <param name="role">
        /// The role to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the role is system admin; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsSystemAdmin(int role)
        {
            // These role values are plain ints, not an enum, so unknown values are simply not
            // equal to any role.
            return role == SystemAdmin;
        }

        /// <summary>
        /// Checks if specified role is power user.
        /// </summary>
        /// <param name="role">
        /// The role to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the role is power user; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsPowerUser(int role)
        {
            return role == PowerUser;
        }

        /// <summary>
        /// Checks if specified role is disabled user.
        /// </summary>
        /// <param name="role">
        /// The role to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the role is disabled user; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsDisabledUser(int role)
        {
            return role == DisabledUser;
        }

        /// <summary>
        /// Checks if specified user's role is system admin.
        /// </summary>
        /// <param name="user">
        /// The user to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the users role system admin; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsSystemAdmin(IUser user)
        {
            // Throws NullReferenceException if user is null.
            return IsSystemAdmin(user.Role);
        }

        /// <summary>
        /// Checks if specified user's role is power user.
        /// </summary>
        /// <param name="user">
        /// The user to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the users role power user; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsPowerUser(IUser user)
        {
            return IsPowerUser(user.Role);
        }

        /// <summary>
        /// Checks if specified user's role is system admin or power user.
        /// </summary>
        /// <param name="user">
        /// The user to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the users role is system admin or power user; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsAdminOrPowerUser(this IUser user)
        {
            // Role values -1 and 0 are the two administrative levels.
            return IsSystemAdmin(user) || IsPowerUser(user);
        }

        /// <summary>
        /// Checks if specified user's role is disabled user.
        /// </summary>
        /// <param name="user">
        /// The user to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the users role disabled user; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsDisabledUser(IUser user)
        {
            return IsDisabledUser(user.Role);
        }

        /// <summary>
        /// Checks if specified role is valid.
        /// </summary>
        /// <param name="role">
        /// The role to check.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if the role is valid; <see langword="false"/> otherwise.
        /// </returns>
        public static bool IsValid(int role)
        {
            // Only the five defined constants are valid, so any other int, for example 4, is
            // rejected.
            bool result = true;
            switch (role)
            {
                case SystemAdmin:
                case PowerUser:
                case User:
                case DisabledUser:
                case WebUser:
                    break;
                default:
                    result = false;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the name of the role.
        /// </summary>
        /// <param name="role">
        /// The role value.
        /// </param>
        /// <returns>
        /// The name of the role.
        /// </returns>
        public static string GetName(int role)
        {
            // Invalid roles return an empty string rather than throwing, so callers cannot tell an
            // invalid role from an empty resource.
            if (!UserRoles.IsValid(role))
            {
                return string.Empty;
            }

            switch (role)
            {
                case SystemAdmin:
                    // The names come from localized resources and follow the current UI culture.
                    return Properties.Resources.SystemAdmin;

                case PowerUser:
                    return Properties.Resources.PowerUser;

                case User:
                    return Properties.Resources.User;

                case DisabledUser:
                    return Properties.Resources.DisabledUser;

                case WebUser:
                    return Properties.Resources.WebUser;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Determines if <paramref name="firstRole"/> is stronger
        /// than <paramref name="secondRole"/>.
        /// </summary>
        /// <param name="firstRole">
        /// The first role.
        /// </param>
        /// <param name="secondRole">
        /// The second role.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if it is stronger; otherwise <see langword="false"/>.
        /// </returns>
        public static bool IsStronger(int firstRole, int secondRole)
        {
            // Same roles are not stronger.
            if (firstRole == secondRole)
            {
                return false;
            }

            // System admin is stronger than all, and all are weaker than system admin
            if (firstRole != SystemAdmin && secondRole == SystemAdmin)
            {
                return false;
            }

            // Lower role values are stronger
            if (firstRole < secondRole)
            {
                return true;
            }

            return false;
        }
    }
}
