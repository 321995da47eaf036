// Stand-in for the tracking server: the tables of its database, with the column names and types
// the client reads (name:type, type i int, l long, s short, y byte, d double, b bool, t time,
// x bytes written in base64; text otherwise). A data file may leave any table or column out.
namespace TavlServer
{
    using System;
    using System.Collections.Generic;

    internal static class Schema
    {
        private const string IoPropertyMapping = "IOProperty:i DataSourceNameId:i Name";
        private const string CanInputMapping = "CANInput:i DataSourceNameId:i Name";

        public static readonly Dictionary<string, string> Tables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Client", "ClientId:i Code Name Address Contact Features ExtraFeatures smsSendingEnabled:b SmsSendingStatus TrackTimeInterval DemoExpires:t" },
            { "Login", "LoginId:i ClientId:i Name Password Role:i Comment Features MasterGroupId:i" },
            { "Group", "GroupId:i ClientId:i Name" },
            { "GroupObject", "GroupId:i ObjectId:i" },
            { "GroupDriver", "GroupId:i DriverId:i" },
            { "GroupLogin", "GroupId:i LoginId:i" },
            { "LocalGroup", "LocalGroupId:i LoginId:i ClientId:i Name" },
            { "LocalGroupObject", "LocalGroupId:i ObjectId:i" },
            { "Object", "ObjectId:i Number Comment ClientId:i VIN Enabled:b MobileProfileId:i" },
            { "Module", "ModuleId:i Imei ModuleTypeId:i ModuleTypeModificationId:i SerialNumber ImletVersion ModuleHwVersion" },
            { "ModuleObject", "ModuleId:i ObjectId:i" },
            { "ModuleType", "ModuleTypeId:i Name" },
            { "SimCard", "SimCardId:i GsmNumber IpAddress GprsConfigurationId:i" },
            { "SimCardModule", "ModuleId:i SimCardId:i Slot:i" },
            { "GprsConfiguration", "GprsConfigurationId:i Apn GprsLogin GprsPassword" },
            { "Device", "DeviceId:i DeviceTypeId:i Name SerialNumber:i" },
            { "DeviceType", "DeviceTypeId:i Name Comment" },
            { "ObjectDevice", "ObjectDeviceId:i ObjectId:i DeviceId:i" },
            { "ClientDataSource", "ClientDataSourceId:i ClientId:i Name Type:s Interpret:b Synthesize:b VDSDL Digital:b" },
            { "DataSource", "DataSourceId:i ObjectId:i ClientDataSourceId:i Name Units Format Type:s Min:d Max:d SourceNameId:i AttributeGroupId:i" },
            { "DataSourceInterpretation", "DataSourceInterpretationId:i ClientDataSourceId:i MinValue:d MaxValue:d Meaning" },
            { "KeyDescription", "KeyDescriptionId:i ClientId:i Name" },
            { "Key", "KeyId:i KeyDescriptionId:i Name Code" },
            { "ObjectKey", "ObjectId:i KeyId:i" },
            { "Driver", "DriverId:i ClientId:i Name GsmNumber Notes IButtonId:l IButtonIdRemoveTime:t TachoDriverId TachoDriverIdRemoveTime:t RFID:l RfidRemoveTime:t" },
            // The keys a driver has had (history grids of the driver list), written when his keys change.
            { "DriverIButton", "DriverId:i IButtonId:l AssignTime:t RemoveTime:t" },
            { "DriverTachoId", "DriverId:i TachoDriverId AssignTime:t RemoveTime:t" },
            { "Message", "MessageId:l ObjectId:i GpsTime:t X:d Y:d Altitude:i VectorAngle:i VectorSpeed:i VisibleSatelites:i Flag:d" },
            { "Data", "MessageId:l DataSourceId:i Value:d" },
            { "EventLog", "EventLogId:l ObjectId:i MessageId:l DateTime:t Name DataSourceId:i Value:d Low:d High:d IsAlarm:b LoginId:i HelpSentLoginId:i" },
            { "Parameter", "ParameterId:i ClientId:i LoginId:i Family:i Subfamily Name Type Comment ParamValue" },
            { "WarningConfiguration", "LoginId:i Enabled:b RefreshRate:i OnNew:s Allways:b" },
            { "WarningType", "WarningTypeId:i Name Restrict:i" },
            { "SubscribedWarning", "LoginId:i WarningTypeId:i" },
            { "SubscribedWarningZone", "LoginId:i ZoneId:i" },
            { "Setting", "Name Value" },
            { "Feature", "FeatureId:i Name" },
            { "SmsTemplate", "UserSmsId:i ClientId:i Description Text" },
            { "SmsMessage", "SmsMessageId:i ClientId:i DriverId:i LoginId:i Number Text TimeStamp:t" },
            { "SmsCommand", "CommandId:i ModuleTypeId:i Description Command" },
            { "CommandLog", "CommandLogId:i ObjectId:i CommandId:i LoginId:i Parameter Channel SentTime:t" },
            { "Request", "ObjectId:i CommandId:i RequestTime:t ResponseTime:t" },
            { "LoginLocation", "LoginId:i Ordinal:i Title Address Latitude:d Longitude:d" },
            { "ObjectSettings", "ObjectId:i Value" },
            { "ConsoleWarning", "WarningId:i ClientId:i WarningTypeId:i ObjectId:i MessageId:l MessageText CreationTime:t SourceTime:t RelatedData:i Confirmation:b ConfirmedLoginId:i" },
            { "WarningRecipient", "WarningRecipientId:i ClientId:i Name Type:s Address ValidHourFrom:i ValidHourTo:i Comment Code GroupId:i" },
            { "WarningPolicy", "WarningPolicyId:i ClientId:i Name Retry:i RetryTimeout:i FloodTimeout:i Comment Code GroupId:i" },
            { "GeofencingRule", "GeofencingRuleId:i ClientId:i Name Comment GroupId:i AllObjects:b AllZones:b AllGeoZones:b AssignedObject:s AssignedZone:s AssignedZoneGr:s Enabled:b" },
            { "GRuleZone", "GeofencingRuleId:i ZoneId:i" },
            { "GRuleZoneGroup", "GeofencingRuleId:i ZoneGroupId:i" },
            { "GRuleObject", "GeofencingRuleId:i ObjectId:i" },
            { "GRuleWarning", "GRuleWarningId:i GeofencingRuleId:i WarningRecipientId:i WarningPolicyId:i Transition:s Console:b Confirmation:b MaxSpeed:i MaxStopDuration:i RejectStale:b ValidFrom:t ValidTo:t" },
            { "AlarmRule", "WarningRuleId:i ClientId:i Name Type:i Comment Enabled:b GroupId:i TimeInterval" },
            { "ARuleSettings", "WarningRuleId:i Type:i Value" },
            { "ARuleObject", "WarningRuleId:i ObjectId:i" },
            { "ARuleRecipient", "WarningRuleId:i RecipientId:i" },
            { "ARuleMaintenanceService", "WarningRuleId:i MaintenanceServiceId:i" },
            { "ObjectDriver", "ObjectId:i DriverId:i" },
            { "Zone", "ZoneId:i ClientId:i Name Type:s Margin:d Enabled:b Restricted:b GroupId:i ZoneGroupId:i Comment" },
            { "CircleZone", "ZoneId:i CentreX:d CentreY:d Radius:d" },
            { "SquareZone", "ZoneId:i LeftTopX:d LeftTopY:d RightBottomX:d RightBottomY:d" },
            { "PolygonZone", "PolygonZoneId:i ZoneId:i X:d Y:d Order:i" },
            { "RoadZone", "RoadZoneId:i ZoneId:i X:d Y:d Order:i" },
            { "ZoneParameter", "ZoneParameterId:i ZoneId:i ParameterTypeId:i NumericValue:d" },
            { "ZoneGroup", "ZoneGroupId:i ClientId:i Name Comment GroupId:i ZeroVelocityTime:i" },
            { "ObjectInfo", "ObjectInfoId:i ObjectId:i ObjectInfoTypeId:i Value" },
            { "ObjectTrailerState", "ObjectId:i DateFrom:t TrailerId:i" },
            { "IButtonData", "MessageId:l IButtonID:l Status:b" },
            { "ObjectGeofencing", "ObjectId:i StatusId:i LT_X:d LT_Y:d RB_X:d RB_Y:d Border:d SwitchedON:d" },
            { "ObjectGeofencingEvent", "ObjectId:i StatusId:i TransportId:i Address Message" },
            // Device configurations: each Configuration row is an object's configuration (or a
            // template, ObjectId empty) in one status; its values and events hang on ConfigurationId.
            { "Configuration", "ConfigurationId:i ObjectId:i ClientId:i ModuleTypeId:i ModuleTypeModificationId:i StatusId:i Name ConfigTime:t Differential:b SendMethod:i Type:i PollParameter LoginId:i" },
            { "ConfigurationStatus", "StatusId:i Name" },
            { "ConfigurationValue", "ConfigurationId:i StatusId:i ProfileId:i ParameterId:i ID:s ParameterValue Name Regexp Comment" },
            { "EventConfiguration", "EventConfigurationId:i ConfigurationId:i StatusId:i ClientDataSourceId:i SourceName Low:d High:d Condition:i Critical:b ActiveFrom:t ActiveTo:t" },
            { "EventTransport", "EventTransportId:i EventConfigurationId:i Address TransportId:i Subject Message" },
            { "ConfigurationParameter", "ParameterId:i ModuleTypeId:i Name Regexp ID:s Comment" },
            { "Profile", "ProfileId:i Name Comment ProfileNum:i ModuleTypeId:i MobileProfileId:i Priority:i" },
            { "MobileProfile", "MobileProfileId:i Name" },
            { "MobileOperator", "MobileOperatorId:i Name Code:i Comment" },
            { "ProfileMobileOp", "ProfileId:i MobileOperatorId:i" },
            { "AllEventTransport", "TransportId:i TransportName Regexp Comment" },
            { "ModuleTypeModification", "ModuleTypeId:i ModuleTypeModificationId:i Name" },
            // IO properties and CAN inputs of the module types mapped to data sources (by SourceNameId), with their names.
            { "Fm4IoPropertyMapping", IoPropertyMapping },
            { "Fm4CanInputMapping", CanInputMapping },
            { "Fm4GeoFencePropertyMapping", IoPropertyMapping },
            { "Fm10IoPropertyMapping", IoPropertyMapping },
            { "Fm11IoPropertyMapping", IoPropertyMapping },
            { "Fm12IoPropertyMapping", IoPropertyMapping },
            { "Fm33IoPropertyMapping", IoPropertyMapping },
            { "Fm34IoPropertyMapping", IoPropertyMapping },
            { "Fm53IoPropertyMapping", IoPropertyMapping },
            { "Fm53CanInputMapping", CanInputMapping },
            { "Fm55IoPropertyMapping", IoPropertyMapping },
            { "Fm55CanInputMapping", CanInputMapping },
            { "On1110IoPropertyMapping", IoPropertyMapping },
            { "At1000IoPropertyMapping", IoPropertyMapping },
            { "At1000CommandLog", "CommandLogId:i ObjectId:i CommandTypeId:i Timestamp:t" },
            { "At1000DebugLog", "DebugLogId:i CommandLogId:i Name Value" },
            { "Firmware", "Id:i ClientId:i DateCreated:t ModuleTypeId:i ModificationId:i Version Size:i Data:x" },
            { "ObjectCommand", "Id:i ObjectId:i LoginId:i Type:i DateCreated:t DateCompleted:t Status:i DataLength:i Data:x FirmwareId:i" },
            { "GprsCommand", "GprsCommandId:i ModuleTypeId:i Command Description HasAnswer:b NeedsValue:b" },
            { "GprsMessage", "GprsMessageId:i GprsCommandId:i LoginId:i ObjectId:i Value TimeStamp:t DeliveryTime:t Status:s" },
            { "GprsResponse", "GprsResponseId:i ObjectId:i Value TimeStamp:t" },
            { "CameraImage", "CameraImageId:i ClientId:i ObjectId:i ImageId:i DateCreated:t LastReceived:t Status:y Error:y RetryCount:y Offset:i Size:i Data:x" },
            { "GarminMessage", "GarminMessageId:i ObjectId:i LoginId:i Text TimeStamp:t DeliveryTime:t SuccessfullDelivery:b" },
            { "EtaRequest", "EtaRequestId:i ObjectId:i LoginId:i Distance:d ETA:t Updated:t Status:i" },
            { "GarminDestinationList", "DestinationListId:i ObjectId:i" },
            { "GarminDestination", "DestinationId:i DestinationListId:i ZoneId:i Position:i Comment" },
            { "MaintenanceService", "MaintenanceServiceId:i ClientId:i Type:s Code Name" },
            { "PlannedAction", "PlannedActionId:i ObjectId:i Name PlannedDate:t RepeatDays:i Comment" },
            { "MaintenanceServiceObject", "MaintenanceServiceObjectId:i MaintenanceServiceId:i ObjectId:i DateCreated:t DateStatusChanged:t Status:y ExpirationLimit:l AlarmLimit:l" },
            { "Point", "PointId:i ClientId:i Type:i Name X:d Y:d StatusId:i SegmentId:i Comment CustomerNo ContactNumber ContactPerson Depot City" },
            { "PointRoute", "PointRouteId:i ClientId:i Name Color Comment" },
            { "PointRoutePoint", "PointRoutePointId:i PointRouteId:i PointId:i OrderIndex:i" },
            { "TradeRoute", "TradeRouteId:i ClientId:i ObjectId:i DayOfWeek:i TradeRouteName" },
            { "TradePoint", "TradePointId:i TradeRouteId:i ZoneId:i Index:i TradePointItemId:i" },
            { "TradePointItem", "TradePointItemId:i ZoneId:i Name" },
            { "Machinist", "MachinistId:i ClientId:i Name GsmNumber ObjectId:i Notes" },
            { "RailroadStation", "RailroadStationId:i Name" },
            { "WorkTimeWindow", "WorkTimeWindowId:i ClientId:i ObjectId:i DateFrom:t DateTo:t StartStation EndStation LoginId:i" },
            { "WorkingTime", "WorkingTimeId:i ClientId:i Week:i WorkStartHour:i WorkStartMin:i WorkEndHour:i WorkEndMin:i" },
            { "AnnualHolidays", "AnnualHolidayId:i WorkingTimeId:i Month:s Day:i Description" },
            { "ExceptiveDay", "ExceptiveDayId:i WorkingTimeId:i Day:t WorkDay:b WorkStartHour:i WorkStartMin:i WorkEndHour:i WorkEndMin:i Description" },
            { "ServiceStatusType", "ServiceStatusTypeId:i Name" },
            { "ServiceStatus", "ServiceStatusId:i ServiceStatusTypeId:i ObjectId:i LoginId:i Comment DateCreated:t" },
        };

        public static Type TypeOf(string table, string column)
        {
            string columns;
            if (Tables.TryGetValue(table, out columns))
                foreach (var spec in columns.Split(' '))
                {
                    var parts = spec.Split(':');
                    if (string.Equals(parts[0], column, StringComparison.OrdinalIgnoreCase))
                        return parts.Length == 1 ? typeof(string) : Types[parts[1]];
                }
            return typeof(string);
        }

        public static IEnumerable<string> Columns(string table)
        {
            string columns;
            if (Tables.TryGetValue(table, out columns))
                foreach (var spec in columns.Split(' '))
                    yield return spec.Split(':')[0];
        }

        private static readonly Dictionary<string, Type> Types = new Dictionary<string, Type>
        {
            { "i", typeof(int) }, { "l", typeof(long) }, { "s", typeof(short) }, { "d", typeof(double) }, { "b", typeof(bool) }, { "t", typeof(DateTime) },
            { "y", typeof(byte) }, { "x", typeof(byte[]) }
        };
    }
}
