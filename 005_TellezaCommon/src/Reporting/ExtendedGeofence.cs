/*
 * Gathers the parameter key names and the default values for one report. Every member of Defaults
 * has a key of the same name in Names, so a key and its default can be paired by name.
 */
namespace Telleza.Common.Reporting
{
    using System;

    public static class ExtendedGeofence
    {
        public static class Defaults
        {
            public const int Mode = 0;
            public const int AddressMode = 2;

            public const int EngineTime = 5;
            /// <summary>
            /// Declared static readonly because a TimeSpan cannot be a compile-time constant.
            /// </summary>
            public static readonly TimeSpan NoDataTimeout = TimeSpan.FromHours(1);

            public const int SpeedMax = 0;
            public const int SpeedTime = 5;

            public const int RGeoDataSource = 0;

            public const string GeoInfoFormat = "{1}{s}{5|6|3|2}{s}{4~7}{s}{8}{p}{9&8}";

            public const string MapName = "Lietuva";
        }

        public static class Names
        {
            /// <summary>
            /// Every key except ReportId starts with this prefix, and the Mode key is the prefix on
            /// its own.
            /// </summary>
            const string Prefix = "RP_GEOFENCEEXTENDED";

            public const string ReportId = "REPORT.GEOFENCEEXTENDED";

            public const string Mode = Prefix;

            public const string AddressMode = Prefix + "_COLLUMS";
            public const string EngineTime = Prefix + "_ENGINETIME";
            public const string SpeedMax = Prefix + "_SPEEDMAX";
            public const string SpeedTime = Prefix + "_SPEEDTIME";
            public const string NoDataTimeout = Prefix + "_NODATATIMEOUT";
            public const string RGeoDataSource = Prefix + "_RGEODATASOURCE";
            public const string MapName = Prefix + "_MAP_NAME";
            public const string GeoInfoFormat = Prefix + "_GEOINFOFORMAT";

        }
    }
}
