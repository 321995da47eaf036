namespace tavl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Threading;

    using Jalterex;
    using Jalterex.Logging;
    using Jalterex.Localization;

    using tavl.Filtering;
    using tavl.External_Dependencies.ZedGraph_Localization;

    public sealed class AppConfig : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly AppConfig defaultInstance = new AppConfig();
		internal static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static Jalterex.Globalization.DisplayUnitsConverter _currentDisplayUnitsConverter;

        private bool _canSaveToolBarLayout = true;
        private bool _canSaveWindowsLayout = true;

        public static AppConfig Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public Telleza.Common.AppConfig ToDataFilter(bool removeFollowingStopPoints)
        {
            return new Telleza.Common.AppConfig(
                        ExcludeEngineOffPoints,
                        MinDistanceInTrack,
                        MinDistanceInTrackWhenEngineOff,
                        MinSatellitesInTrack,
                        MaxSpeedInTrack,
                        MeasurementSystem,
                        removeFollowingStopPoints,
                        StopSpeed,
                        SkipCasualJumpDistanceWhenIgnitionOff,
                        true
                    );
        }

        public Telleza.Common.AppConfig ToMapFilter(bool removeFollowingStopPoints)
        {
            return new Telleza.Common.AppConfig(
                        ExcludeEngineOffPointsOnMap,
                        MinDistanceOnMap,
                        MinDistanceOnMapWhenEngineIsOff,
                        MinSatellitesOnMap,
                        MaxSpeedOnMap,
                        MeasurementSystem,
                        removeFollowingStopPoints,
                        StopSpeed,
                        SkipCasualJumpDistanceWhenIgnitionOff,
                        true
                    );
        }

        /// <summary>
        /// Culture of the coordinates the placemarks service sends as text: the invariant one, so
        /// the decimal point does not depend on the user's settings.
        /// </summary>
        public const string CoordinateParserCulture = "";

        public static Jalterex.Globalization.DisplayUnitsConverter CurrentDisplayUnitsConverter
        {
            get
            {
                return _currentDisplayUnitsConverter
                    ?? (_currentDisplayUnitsConverter = new Jalterex.Globalization.DisplayUnitsConverter(Default.MeasurementSystem));
            }
        }

        [Browsable(false)]
        public bool CanSaveToolBarLayout
        {
            get
            {
                return _canSaveToolBarLayout;
            }
            set
            {
                _canSaveToolBarLayout = value;
            }
        }

        [Browsable(false)]
        public bool CanSaveWindowsLayout
        {
            get
            {
                return _canSaveWindowsLayout;
            }
            set
            {
                _canSaveWindowsLayout = value;
            }
        }

        [Browsable(false)]
        public bool IsSynchronized
        {
            get
            {
                return base.IsSynchronized;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("None")]
        [DefaultValue(tavl.Filtering.TrackColoringType.None)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigTrackColoringTypeDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTrackColoringTypeDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public tavl.Filtering.TrackColoringType TrackColoringType
        {
            get
            {
                return ((tavl.Filtering.TrackColoringType)(this["TrackColoringType"]));
            }
            set
            {
                this["TrackColoringType"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Blue")]
        [DefaultValue("Blue")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigMapLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMapLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color MapLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["MapLineColor"]));
            }
            set
            {
                this["MapLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("5")]
        [DefaultValue(5)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigMapLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMapLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int MapLineWidth
        {
            get
            {
                return ((int)(this["MapLineWidth"]));
            }
            set
            {
                if (value < 11 && value > 0)
                {
                    this["MapLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkOrange")]
        [DefaultValue("DarkOrange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigRewindLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRewindLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color RewindLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["RewindLineColor"]));
            }
            set
            {
                this["RewindLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigRewindLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRewindLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int RewindLineWidth
        {
            get
            {
                return ((int)(this["RewindLineWidth"]));
            }
            set
            {
                if (value < 6 && value > 0)
                {
                    this["RewindLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkOrange")]
        [DefaultValue("DarkOrange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigSpreadingLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSpreadingLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color SpreadingLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["SpreadingLineColor"]));
            }
            set
            {
                this["SpreadingLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigSpreadingLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSpreadingLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int SpreadingLineWidth
        {
            get
            {
                return ((int)(this["SpreadingLineWidth"]));
            }
            set
            {
                if (value < 6 && value > 0)
                {
                    this["SpreadingLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkOrange")]
        [DefaultValue("DarkOrange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigShovelingLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShovelingLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color ShovelingLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["ShovelingLineColor"]));
            }
            set
            {
                this["ShovelingLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigShovelingLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShovelingLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int ShovelingLineWidth
        {
            get
            {
                return ((int)(this["ShovelingLineWidth"]));
            }
            set
            {
                if (value < 6 && value > 0)
                {
                    this["ShovelingLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkOrange")]
        [DefaultValue("DarkOrange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigCheckingLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigCheckingLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color CheckingLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["CheckingLineColor"]));
            }
            set
            {
                this["CheckingLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigCheckingLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigCheckingLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int CheckingLineWidth
        {
            get
            {
                return ((int)(this["CheckingLineWidth"]));
            }
            set
            {
                if (value < 6 && value > 0)
                {
                    this["CheckingLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("DarkOrange")]
        [DefaultValue("DarkOrange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigSpreadingAndShovelingLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSpreadingAndShovelingLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public System.Drawing.Color SpreadingAndShovelingLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["SpreadingAndShovelingLineColor"]));
            }
            set
            {
                this["SpreadingAndShovelingLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigSpreadingAndShovelingLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSpreadingAndShovelingLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapColoringCategory", typeof(AppConfig))]
        public int SpreadingAndShovelingLineWidth
        {
            get
            {
                return ((int)(this["SpreadingAndShovelingLineWidth"]));
            }
            set
            {
                if (value < 6 && value > 0)
                {
                    this["SpreadingAndShovelingLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("#BF7B68EE")]
        [DefaultValue("#BF7B68EE")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigRouteLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRouteLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public System.Drawing.Color RouteLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["RouteLineColor"]));
            }
            set
            {
                this["RouteLineColor"] = value;
            }
        }


        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [Browsable(false)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigRouteLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRouteLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public int RouteLineWidth
        {
            get
            {
                return ((int)(this["RouteLineWidth"]));
            }
            set
            {
                if (value < 30 && value > 0)
                {
                    this["RouteLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0.5")]
        [DefaultValue(0.5)]
        [Browsable(false)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigRouteLineOpacityDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRouteLineOpacityDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public double RouteLineOpacity
        {
            get
            {
                return ((double)(this["RouteLineOpacity"]));
            }
            set
            {
                if (value <= 1 && value >= 0)
                {
                    this["RouteLineOpacity"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Orange")]
        [DefaultValue("Orange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigGraphHighlightMapLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGraphHighlightMapLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public System.Drawing.Color GraphHighlightColor
        {
            get
            {
                return ((System.Drawing.Color)(this["GraphHighlightColor"]));
            }
            set
            {
                this["GraphHighlightColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Orange")]
        [DefaultValue("Orange")]
        [MapConfigProperty]
        [ResourceDescription("AppConfigMapZoneFillColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMapZoneFillColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public System.Drawing.Color MapZoneFillColor
        {
            get
            {
                return ((System.Drawing.Color)(this["MapZoneFillColor"]));
            }
            set
            {
                this["MapZoneFillColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Red")]
        [DefaultValue("Red")]
        [Browsable(false)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigGeofencongLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public System.Drawing.Color GeofencingLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["GeofencingLineColor"]));
            }
            set
            {
                this["GeofencingLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Green")]
        [DefaultValue("Green")]
        [Browsable(false)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigGeofencingNewLineColorDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingNewLineColorDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public System.Drawing.Color GeofencingNewLineColor
        {
            get
            {
                return ((System.Drawing.Color)(this["GeofencingNewLineColor"]));
            }
            set
            {
                this["GeofencingNewLineColor"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("4")]
        [DefaultValue(4)]
        [ResourceDescriptionKmphFormat("AppConfigStopSpeedDescriptionFormat", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigStopSpeedDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDataRepresentationCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public short StopSpeed
        {
            get
            {
                return (short)Math.Round(CurrentDisplayUnitsConverter.DisplayUnitsFromKm((short)this["StopSpeed"]));
            }
            set
            {
                var newValue = (short)Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 0);
                if (newValue > -1)
                {
                    this["StopSpeed"] = newValue;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Metric")]
        [DefaultValue(Jalterex.Globalization.MeasurementSystem.Metric)]
        [TypeConverter(typeof(GlobalEnumConverter))]
        [ResourceDescription("AppConfigMeasurementSystemDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMeasurementSystemDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDataRepresentationCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public Jalterex.Globalization.MeasurementSystem MeasurementSystem
        {
            get
            {
                return ((Jalterex.Globalization.MeasurementSystem)(this["MeasurementSystem"]));
            }
            set
            {
                this["MeasurementSystem"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Big")]
        [DefaultValue(Jalterex.Mapping.MapSymbolSize.Big)]
        [TypeConverter(typeof(GlobalEnumConverter))]
        [ResourceDescription("AppConfigMapSymbolSizeDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMapSymbolSizeDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public Jalterex.Mapping.MapSymbolSize MapSymbolSize
        {
            get
            {
                return ((Jalterex.Mapping.MapSymbolSize)(this["MapSymbolSize"]));
            }
            set
            {
                this["MapSymbolSize"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigMapUseServerForRevGeocodingDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMapUseServerForRevGeocodingDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool UseServerForRevGeocoding
        {
            get
            {
                return ((bool)(this["UseServerForRevGeocoding"]));
            }
            set
            {
                this["UseServerForRevGeocoding"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0.0)]
        [ResourceDescriptionKmFormat("AppConfigMinDistanceInTrackDescriptionFormat", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMinDistanceInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public double MinDistanceInTrack
        {
            get
            {
                return 0;
            }
            set
            {
                // never change to display units!
                // Always save metric value
                double valueCarmodeConverted = Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 2);
                if (valueCarmodeConverted >= 0)
                {
                    this["MinDistanceInTrack"] = valueCarmodeConverted;
                }
            }
        }

        [ResourceDescriptionKmFormat("AppConfigMinDistanceInTrackDescriptionFormat", typeof(AppConfig))]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0.0)]
        [ResourceDisplayName("AppConfigMinDistanceInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public double MinDistanceOnMap
        {
            get
            {
                return 0.0;
            }
            set
            {
                // never change to display units!
                // Always save metric value
                var valueCarmodeConverted = Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 2);
                if (valueCarmodeConverted >= 0)
                {
                    this["MinDistanceOnMap"] = valueCarmodeConverted;
                }
            }
        }

        [ResourceDescriptionKmFormat("AppConfigMinDistanceInTrackWhenEngineOffDescriptionFormat", typeof(AppConfig))]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0.0)]
        [ResourceDisplayName("AppConfigMinDistanceInTrackWhenEngineOffDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public double MinDistanceInTrackWhenEngineOff
        {
            get
            {
                return 0;
            }
            set
            {
                // never change to display units!
                // Always save metric value
                double valueCarmodeConverted = Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 2);
                if (valueCarmodeConverted >= 0)
                {
                    this["MinDistanceInTrackWhenEngineOff"] = valueCarmodeConverted;
                }
            }
        }

        [ResourceDescriptionKmFormat("AppConfigMinDistanceInTrackWhenEngineOffDescriptionFormat", typeof(AppConfig))]
        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0.0)]
        [Browsable(false)]
        [ResourceDisplayName("AppConfigMinDistanceInTrackWhenEngineOffDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public double MinDistanceOnMapWhenEngineIsOff
        {
            get
            {
                return 0;
            }
            set
            {
                // never change to display units!
                // Always save metric value
                double valueCarmodeConverted = Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 2);
                if (valueCarmodeConverted >= 0)
                {
                    this["MinDistanceOnMapWhenEngineIsOff"] = valueCarmodeConverted;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigExcludeEngineOffPointsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigExcludeEngineOffPointsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public bool ExcludeEngineOffPoints
        {
            get
            {
                return false;
            }
            set
            {
                this["ExcludeEngineOffPoints"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigExcludeEngineOffPointsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigExcludeEngineOffPointsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public bool ExcludeEngineOffPointsOnMap
        {
            get
            {
                return false;
            }
            set
            {
                this["ExcludeEngineOffPointsOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowTrackGeoZoneEntiresDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowTrackGeoZoneEntiresDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowTrackGeoZoneEntires
        {
            get
            {
                return ((bool)(this["ShowTrackGeoZoneEntires"]));
            }
            set
            {
                this["ShowTrackGeoZoneEntires"] = value;
            }
        }
        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowObjectsNumbersInMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowObjectsNumbersInMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowObjectsNumbersInMap
        {
            get
            {
                return ((bool)(this["ShowObjectsNumbersInMap"]));
            }
            set
            {
                this["ShowObjectsNumbersInMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0)]
        [ResourceDescription("AppConfigMinSatellitesInTrackDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMinSatellitesInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public int MinSatellitesInTrack
        {
            get
            {
                return 0;
            }
            set
            {
                if (value >= 0)
                {
                    this["MinSatellitesInTrack"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("5")]
        [DefaultValue(5)]
        [ResourceDescription("AppConfigMinSatellitesInTrackDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMinSatellitesInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public int MinSatellitesOnMap
        {
            get
            {
                return 5;
            }
            set
            {
                this["MinSatellitesOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigEnableCameraImagesDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigEnableCameraImagesDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool EnableCameraImages
        {
            get
            {
                return ((bool)(this["EnableCameraImages"]));
            }
            set
            {
                this["EnableCameraImages"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigOptimizedMapCenteringDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigOptimizedMapCenteringDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool OptimizedMapCentering
        {
            get
            {
                return ((bool)(this["OptimizedMapCentering"]));
            }
            set
            {
                this["OptimizedMapCentering"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowIntermediateStopsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowIntermediateStopsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public bool ShowIntermediateStops
        {
            get
            {
                return ((bool)(this["ShowIntermediateStops"]));
            }
            set
            {
                if (!value && ((bool)(this["ShowInfoForAllStops"])))
                {
                    this["ShowInfoForAllStops"] = false;
                }
                this["ShowIntermediateStops"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowInfoForAllStopsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowInfoForAllStopsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public bool ShowInfoForAllStops
        {
            get
            {
                return ((bool)(this["ShowInfoForAllStops"]));
            }
            set
            {
                if (value && !((bool)(this["ShowIntermediateStops"])))
                {
                    this["ShowIntermediateStops"] = true;
                }
                this["ShowInfoForAllStops"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0)]
        [ResourceDescription("AppConfigMinStopTimeToShowStopPointDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMinStopTimeToShowStopPointDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        public int MinStopTimeToShowStopPoint
        {
            get
            {
                return ((int)(this["MinStopTimeToShowStopPoint"]));
            }
            set
            {
                if (value >= 0)
                {
                    this["MinStopTimeToShowStopPoint"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0)]
        [ResourceDescriptionKmphFormat("AppConfigMaxSpeedInTrackDescriptionFormat", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMaxSpeedInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        public int MaxSpeedInTrack
        {
            get
            {
                return 0;
            }
            set
            {
                // never change to display units!
                // Always save metric value
                var valueCarmodeConverted = (int)Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 0);
                if (valueCarmodeConverted >= 0)
                {
                    this["MaxSpeedInTrack"] = valueCarmodeConverted;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0)]
        [ResourceDescriptionKmphFormat("AppConfigMaxSpeedInTrackDescriptionFormat", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMaxSpeedInTrackDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [Browsable(false)]
        public int MaxSpeedOnMap
        {
            get
            {
                return 0;
            }
            set
            {
                this["MaxSpeedOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigDrawOnlyOnActiveMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigDrawOnlyOnActiveMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public bool DrawOnlyOnActiveMap
        {
            get
            {
                return true;
            }
            set
            {
                this["DrawOnlyOnActiveMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowCoordinatesOnMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowCoordinatesOnMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowCoordinatesOnMap
        {
            get
            {
                return ((bool)(this["ShowCoordinatesOnMap"]));
            }
            set
            {
                this["ShowCoordinatesOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowAddressOnMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowAddressOnMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowAddressOnMap
        {
            get
            {
                return ((bool)(this["ShowAddressOnMap"]));
            }
            set
            {
                this["ShowAddressOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigRevGeoForStopsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRevGeoForStopsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowAddressOnMapForStops
        {
            get
            {
                return ((bool)(this["ShowAddressOnMapForStops"]));
            }
            set
            {
                this["ShowAddressOnMapForStops"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("5")]
        [Browsable(false)]
        public int MapLoadTimeout
        {
            get
            {
                return ((int)(this["MapLoadTimeout"]));
            }
            set
            {
                this["MapLoadTimeout"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(2)]
        [Browsable(false)]
        [MapConfigProperty]
        [ResourceDescription("AppConfigEnableGoogleTraficLayerDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigEnableGoogleTraficLayerDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public bool EnableGoogleTraficLayer
        {
            get
            {
                return ((bool)(this["EnableGoogleTraficLayer"]));
            }
            set
            {
                this["EnableGoogleTraficLayer"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigUseMedianTrackSpeedFilterDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigUseMedianTrackSpeedFilterDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public bool UseMedianTrackSpeedFilter
        {
            get
            {
                return false;
            }
            set
            {
                this["UseMedianTrackSpeedFilter"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigFillTrackEmptyFieldsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigFillTrackEmptyFieldsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool FillTrackEmptyFields
        {
            get
            {
                return ((bool)(this["FillTrackEmptyFields"]));
            }
            set
            {
                this["FillTrackEmptyFields"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowCameraPhotosOnMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowCameraPhotosOnMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMapCategory", typeof(AppConfig))]
        public bool ShowCameraPhotosOnMap
        {
            get
            {
                return ((bool)(this["ShowCameraPhotosOnMap"]));
            }
            set
            {
                if (value && !((bool)(this["ShowCameraPhotosOnMap"])))
                {
                    this["ShowCameraPhotosOnMap"] = true;
                }
                this["ShowCameraPhotosOnMap"] = value;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("0.3")]
        [DefaultValue(0.3)]
        [ResourceDescription("AppConfigSkipCasualJumpDistanceWhenIgnitionOffDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSkipCasualJumpDistanceWhenIgnitionOffDisplayName", typeof(AppConfig))]
        [Browsable(false)]
        public double SkipCasualJumpDistanceWhenIgnitionOff
        {
            get
            {
                return ((double)(this["SkipCasualJumpDistanceWhenIgnitionOff"]));
            }
            set
            {
                this["SkipCasualJumpDistanceWhenIgnitionOff"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [DefaultValue(0)]
        [Browsable(false)]
        [ResourceDescription("AppConfigMessagesRefreshRateDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigMessagesRefreshRateDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMessagingCategory", typeof(AppConfig))]
        public int MessagesRefreshRate
        {
            get
            {
                return ((int)(this["MessagesRefreshRate"]));
            }
            set
            {
                if (value >= 0)
                {
                    this["MessagesRefreshRate"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigRememberWindowsLayoutDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRememberWindowsLayoutDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigUserInterfaceCategory", typeof(AppConfig))]
        public bool RememberWindowsLayout
        {
            get
            {
                return ((bool)(this["RememberWindowsLayout"]));
            }
            set
            {
                if (CanSaveWindowsLayout)
                {
                    this["RememberWindowsLayout"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigRememberToolBarLayoutDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRememberToolBarLayoutDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigUserInterfaceCategory", typeof(AppConfig))]
        public bool RememberToolBarLayout
        {
            get
            {
                return ((bool)(this["RememberToolBarLayout"]));
            }
            set
            {
                if (CanSaveToolBarLayout)
                {
                    this["RememberToolBarLayout"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigRememberLastReportPeriodDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigRememberLastReportPeriodDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigUserInterfaceCategory", typeof(AppConfig))]
        public bool RememberLastReportPeriod
        {
            get
            {
                return ((bool)(this["RememberLastReportPeriod"]));
            }
            set
            {
                if (CanSaveToolBarLayout)
                {
                    this["RememberLastReportPeriod"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowLineInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowLineInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public bool ShowLineInGraphic
        {
            get
            {
                return ((bool)(this["ShowLineInGraphic"]));
            }
            set
            {
                this["ShowLineInGraphic"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigFillLineInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigFillLineInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public bool FillLineInGraphic
        {
            get
            {
                return ((bool)(this["FillLineInGraphic"]));
            }
            set
            {
                this["FillLineInGraphic"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("None")]
        [DefaultValue(ZedGraph.SymbolType.None)]
        [TypeConverter(typeof(ZedGraphEnumConverter))]
        [ResourceDescription("AppConfigSymbolTypeInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSymbolTypeInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public ZedGraph.SymbolType SymbolTypeInGraphic
        {
            get
            {
                return ((ZedGraph.SymbolType)(this["SymbolTypeInGraphic"]));
            }
            set
            {
                this["SymbolTypeInGraphic"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("5")]
        [DefaultValue(5)]
        [ResourceDescription("AppConfigSymbolSizeInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigSymbolSizeInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public float SymbolSizeInGraphic
        {
            get
            {
                return ((float)(this["SymbolSizeInGraphic"]));
            }
            set
            {
                this["SymbolSizeInGraphic"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("NonStep")]
        [DefaultValue(ZedGraph.StepType.NonStep)]
        [TypeConverter(typeof(ZedGraphEnumConverter))]
        [ResourceDescription("AppConfigStepTypeInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigStepTypeInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public ZedGraph.StepType StepTypeInGraphic
        {
            get
            {
                return ((ZedGraph.StepType)(this["StepTypeInGraphic"]));
            }
            set
            {
                this["StepTypeInGraphic"] = value;
            }
        }

        [UserScopedSetting()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [Browsable(false)]
        public List<tavl.Graph.GraphicConfiguration> GraphicConfiguration
        {
            get
            {
                return ((List<tavl.Graph.GraphicConfiguration>)(this["GraphicConfiguration"]));
            }
            set
            {
                this["GraphicConfiguration"] = value ?? new List<tavl.Graph.GraphicConfiguration>();
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("15")]
        [DefaultValue(15)]
        [ResourceDescription("AppConfigWorkTimeGraphicMinTimeDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigWorkTimeGraphicMinTimeDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public uint WorkTimeGraphicMinTime
        {
            get
            {
                return ((uint)(this["WorkTimeGraphicMinTime"]));
            }
            set
            {
                this["WorkTimeGraphicMinTime"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("15")]
        [DefaultValue(15)]
        [ResourceDescriptionKmphFormat("AppConfigWorkTimeGraphicMinSpeedDescriptionFormat", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigWorktimeGraphicMinSpeedDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public uint WorktimeGraphicMinSpeed
        {
            get
            {
                return (uint)CurrentDisplayUnitsConverter.DisplayUnitsFromKm((uint)this["WorktimeGraphicMinSpeed"]);
            }
            set
            {
                // never change to display units!
                // Always save metric value
                var metricValue = (uint)Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 0);
                this["WorktimeGraphicMinSpeed"] = metricValue;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigWorktimeGraphicShowActivityTimeSpanDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigWorktimeGraphicShowActivityTimeSpanDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public bool WorktimeGraphicShowActivityTimeSpan
        {
            get
            {
                return ((bool)(this["WorktimeGraphicShowActivityTimeSpan"]));
            }
            set
            {
                this["WorktimeGraphicShowActivityTimeSpan"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("16")]
        [DefaultValue(16)]
        [ResourceDescription("AppConfigFontSizeInGraphicDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigFontSizeInGraphicDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGraphicParametersCategory", typeof(AppConfig))]
        [Browsable(false)]
        public float FontSizeInGraphic
        {
            get
            {
                return ((float)(this["FontSizeInGraphic"]));
            }
            set
            {
                this["FontSizeInGraphic"] = value;
            }
        }


        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue("False")]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigGeofencingAlwaysShowDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingAlwaysShowDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGeofencingCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool GeofencingAlwaysShow
        {
            get
            {
                return ((bool)(this["GeofencingAlwaysShow"]));
            }
            set
            {
                this["GeofencingAlwaysShow"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowZoneNamesOnMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowZoneNamesOnMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGeofencingCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowZoneNames
        {
            get
            {
                return ((bool)(this["ShowZoneNames"]));
            }
            set
            {
                this["ShowZoneNames"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("3")]
        [DefaultValue(3)]
        [ResourceDescription("AppConfigGeofencingLineWidthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingLineWidthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGeofencingCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public int GeofencingLineWidth
        {
            get
            {
                return ((int)(this["GeofencingLineWidth"]));
            }
            set
            {
                if (value >= 0)
                {
                    this["GeofencingLineWidth"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("100")]
        [DefaultValue(100)]
        [ResourceDescription("AppConfigGeofencingTrackLengthDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingTrackLengthDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGeofencingCategory", typeof(AppConfig))]
        [Browsable(false)]
        [MapConfigProperty]
        public int GeofencingTrackLength
        {
            get
            {
                return (int)Math.Round(CurrentDisplayUnitsConverter.DisplayUnitsFromKm((int)this["GeofencingTrackLength"]));
            }
            set
            {
                // never change to display units!
                // Always save metric value
                var valueCarmodeConverted = (int)Math.Round(CurrentDisplayUnitsConverter.KmFromDisplayUnits(value), 0);
                if (valueCarmodeConverted >= 0)
                {
                    this["GeofencingTrackLength"] = valueCarmodeConverted;
                }
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("12:00")]
        [DefaultValue("12:00")]
        [TypeConverter(typeof(TimeSpanHoursMinutesConverter))]
        [ResourceDescription("AppConfigGeofencingTrackDurationDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigGeofencingTrackDurationDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigGeofencingCategory", typeof(AppConfig))]
        [Browsable(false)]
        public TimeSpan GeofencingTrackDurationTimeSpan
        {
            get
            {
                return ((TimeSpan)(this["GeofencingTrackDurationTimeSpan"]));
            }
            set
            {
                if (value == TimeSpan.Zero || value >= TimeSpan.FromMinutes(1))
                    this["GeofencingTrackDurationTimeSpan"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("00:00")]
        [DefaultValue("00:00")]
        [TypeConverter(typeof(TimeSpanHoursMinutesConverter))]
        [ResourceDescription("AppConfigObjectStatusTimeOutDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigObjectStatusTimeoutDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigObjectsCategory", typeof(AppConfig))]
        [Index(1)]
        public TimeSpan ObjectStatusTimeoutTimeSpan
        {
            get
            {
                return ((TimeSpan)(this["ObjectStatusTimeoutTimeSpan"]));
            }
            set
            {
                if (value == TimeSpan.Zero || value.Ticks >= TimeSpan.FromMinutes(1).Ticks)
                    this["ObjectStatusTimeoutTimeSpan"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowLastKnownLocationDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowLastKnownLocationDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigObjectsCategory", typeof(AppConfig))]
        [MapConfigProperty]
        [Index(2)]
        public bool ShowLastKnownLocation
        {
            get
            {
                return ((bool)(this["ShowLastKnownLocation"]));
            }
            set
            {
                this["ShowLastKnownLocation"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowObjectListNumberingDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowObjectListNumberingDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigObjectsCategory", typeof(AppConfig))]
        [Browsable(false)]
        public bool ShowObjectListNumbering
        {
            get
            {
                return ((bool)(this["ShowObjectListNumbering"]));
            }
            set
            {
                this["ShowObjectListNumbering"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("true")]
        [DefaultValue("true")]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowObjectOnMapDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowObjectOnMapDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigObjectsCategory", typeof(AppConfig))]
        [Index(0)]
        public bool ShowObjectsOnMap
        {
            get
            {
                return ((bool)(this["ShowObjectsOnMap"]));
            }
            set
            {
                this["ShowObjectsOnMap"] = value;
            }
        }

        [UserScopedSetting()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [Browsable(false)]
        public int[] ShowedObjects
        {
            get
            {
                if (this["ShowedObjects"] == null)
                {
                    this["ShowedObjects"] = new int[] { };
                }
                return (int[])(this["ShowedObjects"]);
            }
            set
            {
                if (value == null)
                {
                    this["ShowedObjects"] = new int[] { };
                    return;
                }
                this["ShowedObjects"] = value;
            }
        }

        [UserScopedSetting()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [Browsable(false)]
        public int LastFilteredClient
        {
            get
            {
                if (this["LastFilteredClient"] == null)
                {
                    this["LastFilteredClient"] = -1;
                }
                return ((int)(this["LastFilteredClient"]));
            }
            set
            {
                this["LastFilteredClient"] = value;
            }
        }

        [UserScopedSetting()]
        [Browsable(false)]
        public string Version
        {
            get
            {
                return ((string)(this["Version"]));

            }
            set
            {
                this["Version"] = value;
            }
        }

        [UserScopedSetting()]
        [Browsable(false)]
        public string DockingPanelConfig
        {
            get
            {
                return ((string)(this["DockingPanelConfig"]));

            }
            set
            {
                if (CanSaveWindowsLayout)
                {
                    this["DockingPanelConfig"] = value;
                }
            }
        }

        [UserScopedSetting()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [Browsable(false)]
        public List<int[]> ObjectsFilterKeys
        {
            get
            {
                return ((List<int[]>)(this["ObjectsFilterKeys"]));

            }
            set
            {
                if (value == null)
                {
                    this["ObjectsFilterKeys"] = new List<int[]>();
                    return;
                }
                this["ObjectsFilterKeys"] = value;
            }
        }

        [UserScopedSetting()]
        [Browsable(false)]
        public string UICulture
        {
            get
            {
                if (string.IsNullOrEmpty(((string)(this["UICulture"]))))
                {
                    LocalizedCultureCollection cultureCollection = new LocalizedCultureCollection(Assembly.GetExecutingAssembly());

                    if (cultureCollection.Contains(Thread.CurrentThread.CurrentUICulture))
                    {
                        this["UICulture"] = Thread.CurrentThread.CurrentUICulture.Name;
                    }
                    else if (cultureCollection.Contains(Thread.CurrentThread.CurrentUICulture.Parent))
                    {
                        this["UICulture"] = Thread.CurrentThread.CurrentUICulture.Parent.Name;
                    }
                    else // Default culture
                    {
                        this["UICulture"] = cultureCollection.EmbeddedResourceCulture.Name;
                    }
                }

                return ((string)(this["UICulture"]));
            }
            set
            {
                this["UICulture"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [Browsable(false)]
        public bool WarningConsoleDetailsPanelCollapsed
        {
            get { return ((bool)(this["WarningConsoleDetailsPanelCollapsed"])); }
            set { this["WarningConsoleDetailsPanelCollapsed"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("175")]
        [Browsable(false)]
        public int WarningConsoleSplitterDistance
        {
            get { return ((int)(this["WarningConsoleSplitterDistance"])); }
            set { this["WarningConsoleSplitterDistance"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("0")]
        [Browsable(false)]
        [MapConfigProperty]
        public int ObjectSymbolClientDataSourceType
        {
            get { return ((int)(this["ObjectSymbolClientDataSourceType"])); }
            set { this["ObjectSymbolClientDataSourceType"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("AllObjects")]
        [Browsable(false)]
        public tavl.Mapping.ObjectsZoomMode ObjectsZoomMode
        {
            get { return ((tavl.Mapping.ObjectsZoomMode)(this["ObjectsZoomMode"])); }
            set { this["ObjectsZoomMode"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("60")]
        [ResourceDescription("AppConfigAutoRefreshIntervalDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigAutoRefreshIntervalDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMiscCategory", typeof(AppConfig))]
        public int AutoRefreshInterval
        {
            get { return ((int)(this["AutoRefreshInterval"])); }
            set
            {
                if (value < 10)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.NotLessThan, 10);
                    throw new ApplicationException(message);
                }
                if (value > 999)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.NotMoreThan, 999);
                    throw new ApplicationException(message);
                }
                this["AutoRefreshInterval"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [Browsable(false)]
        public bool AutoRefreshEnabled
        {
            get { return ((bool)(this["AutoRefreshEnabled"])); }
            set { this["AutoRefreshEnabled"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [ResourceDescription("AppConfigAlarmEventRefreshEnabledDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigAlarmEventRefreshEnabledDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMiscCategory", typeof(AppConfig))]
        [TypeConverter(typeof(BooleanTypeConverted))]
        public bool AlarmEventRefreshEnabled
        {
            get { return ((bool)(this["AlarmEventRefreshEnabled"])); }
            set { this["AlarmEventRefreshEnabled"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("60")]
        [ResourceDescription("AppConfigAlarmEventRefreshIntervalDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigAlarmEventRefreshIntervalDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigMiscCategory", typeof(AppConfig))]
        public int AlarmEventRefreshInterval
        {
            get { return ((int)(this["AlarmEventRefreshInterval"])); }
            set
            {
                if (value < 10)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.NotLessThan, 10);
                    throw new ApplicationException(message);
                }
                if (value > 999)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.NotMoreThan, 999);
                    throw new ApplicationException(message);
                }
                this["AlarmEventRefreshInterval"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [Browsable(false)]
        public bool AlwaysOnlineEnabled
        {
            get { return ((bool)(this["AlwaysOnlineEnabled"])); }
            set { this["AlwaysOnlineEnabled"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigTraceEventsWindowOnTopDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTraceEventsWindowOnTopDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigEventsCategory", typeof(AppConfig))]
        public bool TraceEventsWindowOnTop
        {
            get { return ((bool)(this["TraceEventsWindowOnTop"])); }
            set { this["TraceEventsWindowOnTop"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigTraceEventsDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTraceEventsDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigEventsCategory", typeof(AppConfig))]
        public bool TraceEvents
        {
            get { return ((bool)(this["TraceEvents"])); }
            set { this["TraceEvents"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("60")]
        [DefaultValue(60)]
        [ResourceDescription("AppConfigTraceEventsIntervalDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTraceEventsIntervalDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigEventsCategory", typeof(AppConfig))]
        public int TraceEventsInterval
        {
            get { return ((int)(this["TraceEventsInterval"])); }
            set
            {
                if (value < 10)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.NotLessThan, 10);
                    throw new ApplicationException(message);
                }
                this["TraceEventsInterval"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigNewEventsSoundAlertDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigNewEventsSoundAlertDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigEventsCategory", typeof(AppConfig))]
        public bool SoundAlertOnNewEvent
        {
            get { return ((bool)(this["SoundAlertOnNewEvent"])); }
            set { this["SoundAlertOnNewEvent"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [DefaultValue("")]
        [Editor(typeof(WavFileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [ResourceDescription("AppConfigNewEventSoundFileNameDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigNewEventSoundFileNameDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigEventsCategory", typeof(AppConfig))]
        public string NewEventSoundFileName
        {
            get { return this["NewEventSoundFileName"].ToString(); }
            set { this["NewEventSoundFileName"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigUseIButtonDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigUseIButtonDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDriverInfoCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowIButton
        {
            get { return ((bool)(this["ShowIButton"])); }
            set { this["ShowIButton"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigUseTachographDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigUseTachographDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDriverInfoCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowTachographData
        {
            get { return ((bool)(this["ShowTachographData"])); }
            set { this["ShowTachographData"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigUseRfidDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigUseRfidDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDriverInfoCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowRFID
        {
            get { return ((bool)(this["ShowRFID"])); }
            set { this["ShowRFID"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [DefaultValue(true)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigShowObjectTrailerDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigShowObjectTrailerDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigDriverInfoCategory", typeof(AppConfig))]
        [MapConfigProperty]
        public bool ShowTrailers
        {
            get { return ((bool)(this["ShowTrailers"])); }
            set { this["ShowTrailers"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("False")]
        [DefaultValue(false)]
        [TypeConverter(typeof(BooleanTypeConverted))]
        [ResourceDescription("AppConfigTrackReplayShowInfoBalloonDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTrackReplayShowInfoBalloonDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackReplayCategory", typeof(AppConfig))]
        [Browsable(false)]
        public bool TrackReplayShowInfoBalloon
        {
            get { return ((bool)(this["TrackReplayShowInfoBalloon"])); }
            set { this["TrackReplayShowInfoBalloon"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("500")]
        [DefaultValue(500)]
        [ResourceDescription("AppConfigTrackReplayPauseDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigTrackReplayPauseDisplayName", typeof(AppConfig))]
        [ResourceCategory("AppConfigTrackReplayCategory", typeof(AppConfig))]
        [Browsable(false)]
        public int TrackReplayPause
        {
            get { return ((int)(this["TrackReplayPause"])); }
            set { this["TrackReplayPause"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("false")]
        [Browsable(false)]
        public bool UseCustomProxyServer
        {
            get { return ((bool)(this["UseCustomProxyServer"])); }
            set { this["UseCustomProxyServer"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string CustomProxyServerAddress
        {
            get { return ((string)(this["CustomProxyServerAddress"])); }
            set { this["CustomProxyServerAddress"] = value; }
        }
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public int CustomProxyServerPort
        {
            get { return ((int)(this["CustomProxyServerPort"])); }
            set { this["CustomProxyServerPort"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public bool CustomProxyServerReqAuth
        {
            get { return ((bool)(this["CustomProxyServerReqAuth"])); }
            set { this["CustomProxyServerReqAuth"] = value; }
        }
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string CustomProxyServerUserName
        {
            get { return ((string)(this["CustomProxyServerUserName"])); }
            set { this["CustomProxyServerUserName"] = value; }
        }
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        [Browsable(false)]
        public string CustomProxyServerPassword
        {
            get { return ((string)(this["CustomProxyServerPassword"])); }
            set { this["CustomProxyServerPassword"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("Default")]
        [DefaultValue(Theme.Default)]
        [TypeConverter(typeof(GlobalEnumConverter))]
        [Browsable(true)]
        [ResourceDescription("AppConfigThemeDescription", typeof(AppConfig))]
        [ResourceDisplayName("AppConfigThemeName", typeof(AppConfig))]
        [ResourceCategory("AppConfigUserInterfaceCategory", typeof(AppConfig))]
        public Theme Theme
        {
            get
            {
                return ((Theme)(this["Theme"]));
            }
            set
            {
                this["Theme"] = value;
            }
        }

        public bool IsMapConfigProperty(string propertyName)
        {
            PropertyInfo property = GetType().GetProperty(propertyName);
            object[] propAttributes = property.GetCustomAttributes(typeof(MapConfigPropertyAttribute), false);
            return propAttributes.Length > 0;
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(sender, e);
            if (e.PropertyName == "MeasurementSystem")
            {
                _currentDisplayUnitsConverter = null;
            }
        }
    }
}
