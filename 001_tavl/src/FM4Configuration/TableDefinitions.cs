namespace tavl.FM4Configuration
{
	// Table and column names of the configuration DataSet the server sends (GetConfiguration3,
	// GetGlobalConfiguration2); the other configuration forms spell the same names inline.

	internal static class ConfigurationTableDefinition
	{
		public const string TableName = "CONFIGURATION";
		public const string ConfigurationId = "ConfigurationId";
	}

	internal static class StatusTableDefinition
	{
		public const string TableName = "STATUS";
		public const string ConfigurationId = "ConfigurationId";
	}

	internal static class ProfileTableDefinition
	{
		public const string TableName = "PROFILE";
		public const string ProfileId = "ProfileId";
		public const string Name = "Name";
	}

	internal static class MobileProfileDefinition
	{
		public const string TableName = "MOBILEPROFILE";
		public const string Name = "Name";
	}

	internal static class DataSourceTableDefinition
	{
		public const string TableName = "DATASOURCE";
		public const string ClientDataSourceId = "ClientDataSourceId";
	}

	internal static class ClientDataSourceTableDefinition
	{
		public const string TableName = "CLIENTDATASOURCE";
		public const string ClientDataSourceId = "ClientDataSourceId";
		public const string Name = "Name";
	}

	internal static class SubscribedDataTableDefinition
	{
		public const string TableName = "SUBSCRIBEDDATA";
	}

	internal static class ConfigurationParameterDefinition
	{
		public const string TableName = "CONFIGURATIONPARAMETER";
	}

	internal static class ConfigurationValueTableDefinition
	{
		public const string TableName = "CONFIGURATIONVALUE";
		public const string ConfigurationId = "ConfigurationId";
	}

	internal static class EventTransportTableDefinition
	{
		public const string TableName = "EVENTTRANSPORT";
	}

	internal static class AllEventTransportDefinition
	{
		public const string TableName = "ALLEVENTTRANSPORT";
		public const string TransportId = "TransportId";
		public const string TransportName = "TransportName";
	}

	internal static class EventConfigurationDefinition
	{
		public const string TableName = "EVENTCONFIGURATION";
		public const string EventConfigurationId = "EventConfigurationId";
		public const string StatusId = "StatusId";
		public const string ConfigurationId = "ConfigurationId";
		public const string ClientDataSourceId = "ClientDataSourceId";
		public const string SourceName = "SourceName";
		public const string Low = "Low";
		public const string High = "High";
		public const string Condition = "Condition";
		public const string ActiveFrom = "ActiveFrom";
		public const string ActiveTo = "ActiveTo";

		// Values of the Condition column.
		public const int RangeExitInt = 0;
		public const int RangeEntranceInt = 1;
		public const int RangeBothInt = 2;
		public const int MonitoringInt = 3;
		public const int HysteresisInt = 4;
	}
}
