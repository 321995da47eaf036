using System;

// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// Feature IDs; they are compared against the Features list in ClientContext. The
    /// PermissionRule on each one sets which roles have the feature and which roles may be granted
    /// it.
    /// </summary>
    public class Features
    {
        /// <summary>
        /// Request functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole | PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 Request = 1;

        /// <summary>
        /// SMS/Mail box functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole | PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 SMS_Mail_box = 2;

        /// <summary>
        /// Users functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |
            PermissionRule.PowerUserRoleOptional)]
        public const Int32 Users = 3;

        /// <summary>
        /// Send command functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 SendCommand = 4;

        /// <summary>
        /// Drivers functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 Drivers = 5;

        /// <summary>
        /// Old RFID functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 RFID = 6;

        /// <summary>
        /// Events functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 Events = 7;

        /// <summary>
        /// Edit event configuration functionality - rename service, etc.
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 EventConfig = 8;

        /// <summary>
        /// Configuration (module, product...)
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 ModuleConfig = 9;

        /// <summary>
        /// Data configuration (additional parameters)
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 DataConfig = 10;

        /// <summary>
        /// Geofence functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 GeoFence = 11;

        /// <summary>
        /// Web App functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRoleInMasterGroupOptional | PermissionRule.PowerUserRoleOptional |
            PermissionRule.UserRoleOptional)]
        public const Int32 WebApp = 12;

        /// <summary>
        /// iButton functionality
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 IButton = 13;

        /// <summary>
        /// Ability to send messages to Garmin devices
        /// </summary>
        [PermissionRule(PermissionRule.AdminRoleOptional |  PermissionRule.PowerUserRoleOptional |
            PermissionRule.UserRoleOptional)]
        public const Int32 GarminMessaging = 14;
        
        /// <summary>
        /// Edit object feature
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole |  PermissionRule.PowerUserRole |
            PermissionRule.UserRoleOptional)]
        public const Int32 EditObject = 15;

        /// <summary>
        /// Filter keys feature
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole | PermissionRule.PowerUserRole |
                        PermissionRule.UserRoleOptional)]
        public const Int32 FilterKeys = 16;

        /// <summary>
        /// Edit work time
        /// </summary>
        [PermissionRule(PermissionRule.AdminRole | PermissionRule.PowerUserRole |
                        PermissionRule.UserRoleOptional)]
        public const Int32 EditWorkTime = 17;

        /// <summary>
        /// Client App
        /// </summary>
        [PermissionRule(PermissionRule.AdminRoleInMasterGroupOptional | PermissionRule.PowerUserRoleOptional |
            PermissionRule.UserRoleOptional)]
        public const Int32 ClientApp = 18;

        /// <summary>
        /// Ability to edit Garmin destinations and to send them to Garmin devices
        /// </summary>
        [PermissionRule(PermissionRule.AdminRoleOptional |  PermissionRule.PowerUserRoleOptional |
            PermissionRule.UserRoleOptional)]
        public const Int32 GarminDestinations = 19;

        /// <summary>
        /// Ability to request ETA
        /// </summary>
        [PermissionRule(PermissionRule.AdminRoleOptional | PermissionRule.PowerUserRoleOptional |
            PermissionRule.UserRoleOptional)]
        public const Int32 EtaRequest = 20;

        /// <summary>
        /// Mobile App for Tavl users
        /// </summary>
        public const Int32 MobileApp = 21;
    }
}
