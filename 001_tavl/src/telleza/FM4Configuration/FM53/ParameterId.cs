/*
 * Maps FM53 configuration parameters to numeric ids, which panels pass as
 * ConfigurationParameterObject.Id. GlobalTachoPanel, for instance, binds its two lookup editors to
 * Fm5302CanBBaudrate and TachoIgnitionSourceId. Several groups are contiguous ranges given by a
 * first and a last id rather than by one constant per entry.
 */
namespace telleza.FM4Configuration.FM53 {
    internal class ParameterId {

        /// <summary>
        /// Auto-geofence settings take the consecutive ids 290 through 295.
        /// </summary>
        public const int AutoGeofenceEnableId = 290;
        public const int AutoGeofenceDeactiveteById = 291;
        public const int AutoGeofenceActivationTimeoutId = 292;
        public const int AutoGeofencePriorityId = 293;
        public const int AutoGeofenceGenerateEventId = 294;
        public const int AutoGeofenceRadiusId = 295;
        
        /// <summary>
        /// Data-acquisition limits occupy ids 11 through 16.
        /// </summary>
        public const int MinPeriodId = 11;
        public const int MinDistanceId = 12;
        public const int MinAngleId = 13;
        public const int MinSavedRecordsId = 14;
        public const int MinSendPeriodId = 15;
        public const int SendWeekTimeId = 16;
        /// <summary>
        /// Eco-driving ids fall between 910 and 922. Dout2ScenarioId at 921 sits below
        /// OverSpeedingId at 922 despite the listing order.
        /// </summary>
        public const int EcoDriving = 910;
        public const int MaxAllowedSpeedId = 911;
        public const int MaxAccelerationForceId = 912;
        public const int MaxBrakingForceId = 913;
        public const int MaxCorneringId = 914;
        public const int AccActiveOutDurationId = 918;
        public const int BrakingActiveOutDurationId = 919;
        public const int CornerActiveOutDurationId = 920;
        public const int OverSpeedingId = 922;
        public const int Dout2ScenarioId = 921;


        /// <summary>
        /// Starts right after 229, the last id of twenty ten-id geofence blocks counted from
        /// FM53Constants.GeoFenceConfigurationIdBase.
        /// </summary>
        public const int ServRespTmoPropId = 230;
        public const int MaxSendHomePropId = 236;
        public const int MaxSendRoamningPropId = 237;
        public const int SendWarnHomePropId = 238;
        public const int SendWarnRoamingPropId = 239;
        public const int GprsEnablePropId = 240;
        public const int GprsApnPropId = 242;
        public const int GprsUsernamePropId = 243;
        public const int GprsPassPropId = 244;
        public const int GprsiIpPropId = 245;
        public const int GprsPortPropId = 246;
        public const int ProtocolId = 247;
        /// <summary>
        /// iButton ids form the inclusive range 710 to 759, fifty entries, ending just below
        /// CanBoudRatePropId at 760.
        /// </summary>
        public const int iButtonFromId = 710;
        public const int iButtonToId = 759;
        /// <summary>
        /// Same value as FM53Constants.IoStartPropId. The IO layout there places forty ten-id
        /// blocks from this id, through 699.
        /// </summary>
        public const int IoStartPropId = 300;
        public const int CanBoudRatePropId = 760;
        /// <summary>
        /// CanInputStartPropId and CanstartPropId both equal 770, just above CanModePropId at 761.
        /// </summary>
        public const int CanInputStartPropId = 770;
        public const int CanModePropId = 761;
        public const int CanstartPropId = 770;
        public const int OperatorsId = 271;
        public const int SmsEnablePropId = 250;
        public const int SmsLoginPropId = 252;
        public const int SmsPassPropId = 253;
        /// <summary>
        /// Authorized phone ids are the inclusive range 260 to 269, ten numbers.
        /// </summary>
        public const int SmsFirstAuthPhonePropId = 260;
        public const int SmsLastAuthPhonePropId = 269;
        public const int SleepStatusId = 0;
        public const int SleepTmoId = 1;
        public const int TripId = 280;
        public const int TripStartStopSpeedId = 281;
        public const int TripIgnitionOffTimeoutId = 282;

        /// <summary>
        /// The ids from here on all lie in 8100 through 8159.
        /// </summary>
        public const int AccelerometerStartId = 8112;
        public const int AccelerometerStopId = 8113;
        public const int AnalogInput12TypeId = 8105;
        public const int AnalogInput34TypeId = 8106;
        public const int MicLevelPropId = 8101;
        public const int SpeakerLevelPropId = 8102;
        public const int CallNoPropId = 8103;
        public const int CallTrgPropId = 8104;
        public const int CallRingPropId = 8110;
        public const int CallAutoanswerPropId = 8130;
        public const int Com1BaudrateId = 8119;
        public const int Com1ModeId = 8120;
        public const int Com2BaudrateId = 8122;
        public const int Com2ParityId = 8123;
        public const int Com2ModeId = 8124;
        public const int Com2BinaryTmoid = 8126;
        public const int Com2Prefix1Id = 8127;
        public const int Com2Prefix2Id = 8128;
        public const int Com2Prefix3Id = 8129;
        /// <summary>
        /// Each Lls group has six consecutive coefficient ids, A0 to A5: 8143–8148 for the first
        /// group and 8149–8154 for the second.
        /// </summary>
        public const int Lls1PolyA0 = 8143;
        public const int Lls1PolyA1 = 8144;
        public const int Lls1PolyA2 = 8145;
        public const int Lls1PolyA3 = 8146;
        public const int Lls1PolyA4 = 8147;
        public const int Lls1PolyA5 = 8148;
        public const int Lls2PolyA0 = 8149;
        public const int Lls2PolyA1 = 8150;
        public const int Lls2PolyA2 = 8151;
        public const int Lls2PolyA3 = 8152;
        public const int Lls2PolyA4 = 8153;
        public const int Lls2PolyA5 = 8154;
        public const int ContinousOdometerId = 8114;
        public const int StartValueId = 8115;
        public const int GnssId = 8116;
        public const int GarminPingPropId = 8117;
        public const int GarminUnicodePropId = 8118;
        public const int GarminMultipacketPropId = 8156;
        public const int RecSortId = 8108;
        public const int RecRefreshTmoId = 8109;
        public const int NetworkPingTmoId = 8155;
        public const int DismissTsId = 8157;
        /// <summary>
        /// Used as the Id of the CAN B baud rate parameter in GlobalTachoPanel.
        /// </summary>
        public const int Fm5302CanBBaudrate = 8157;
        /// <summary>
        /// Used as the Id of the tacho ignition source parameter, whose lookup in GlobalTachoPanel
        /// offers 1 through 4.
        /// </summary>
        public const int TachoIgnitionSourceId = 8158;
        public const int Fm5302DismissTsId = 8159;
        public const int StaticNavigationId = 8107;
        public const int ChangeOnEventPropId = 8100;

        /// <summary>
        /// Three consecutive ids, 8140 to 8142.
        /// </summary>
        public const int TempSensor0Id = 8140;
        public const int TempSensor1Id = 8141;
        public const int TempSensor2Id = 8142;
    }
}
