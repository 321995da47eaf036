// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// The names UserRights gives the feature IDs of <see cref="Features"/>. Kept apart from
    /// Features, whose fields are read by reflection to list the features a user can be granted.
    /// </summary>
    public static class Feature
    {
        public const int GPRS = Features.Request;
        public const int SMS = Features.SMS_Mail_box;
        public const int Users = Features.Users;
        public const int Commands = Features.SendCommand;
        public const int DriverAccess = Features.Drivers;
        public const int RFIDEvent = Features.RFID;
        public const int Events = Features.Events;
        public const int EventConfiguration = Features.EventConfig;
        public const int RemoteModuleConfiguration = Features.ModuleConfig;
        public const int RemoteDataConfiguration = Features.DataConfig;
        public const int Geofencing = Features.GeoFence;
        public const int WebAvl = Features.WebApp;
        public const int iButton = Features.IButton;
        public const int GarminMessaging = Features.GarminMessaging;
        public const int Objects = Features.EditObject;
        public const int FilterKeys = Features.FilterKeys;
        public const int EditWorkTime = Features.EditWorkTime;
        public const int ClientAccessToAvl = Features.ClientApp;
        public const int GarminDestinations = Features.GarminDestinations;
        public const int GarminEta = Features.EtaRequest;
    }
}
