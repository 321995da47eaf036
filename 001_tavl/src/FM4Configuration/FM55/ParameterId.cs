namespace tavl.FM4Configuration.FM55
{
    /// <summary>
    /// These are const fields, so their values are copied into every call site at compile time.
    /// Changing a number means rebuilding every caller, and each number must stay unique because
    /// lookups go by value only.
    /// </summary>
    internal class ParameterId
    {
        /// <summary>
        /// These are six consecutive ids, 290 through 295, for the automatic geofence settings.
        /// </summary>
        public const int AutoGeofenceDeactiveteById = 290;
        public const int AutoGeofenceActivateId = 291;
        public const int AutoGeofenceActivationTimeoutId = 292;
        public const int AutoGeofencePriorityId = 293;
        public const int AutoGeofenceGenerateEventId = 294;
        public const int AutoGeofenceRadiusId = 295;

        // GPRS section
        public const int MinPeriodId = 11;
        public const int MinDistanceId = 12;
        public const int MinAngleId = 13;
        public const int MinSavedRecordsId = 14;
        public const int MinSendPeriodId = 15;
        public const int SendWeekTimeId = 16;

        public const int EcoDriving = 910;
        /// <summary>
        /// MaxSpeed id in database
        /// </summary>
        public const int MaxAllowedSpeedId = 911;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int MaxAccelerationForceId = 912;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int MaxBrakingForceId = 913;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int MaxCorneringId = 914;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int AccActiveOutDurationId = 918;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int BrakingActiveOutDurationId = 919;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int CornerActiveOutDurationId = 920;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int OverSpeedingId = 922;

        /// <summary>
        /// This id falls between 920 and 922 numerically, but it is declared after them. Lookups
        /// use the value, so declaration order does not matter.
        /// </summary>
        public const int Dout2ScenarioId = 921;


        public const int ServRespTmoPropId = 230;
        public const int MaxSendHomePropId = 236;
        public const int MaxSendRoamningPropId = 237;
        public const int SendWarnHomePropId = 238;
        public const int SendWarnRoamingPropId = 239;

        public const int GprsEnablePropId = 240;
        public const int GprsiIpPropId = 245;
        public const int GprsPortPropId = 246;
        public const int ProtocolId = 247;

        /// <summary>
        /// iButtonFromId and iButtonToId are inclusive bounds. From 710 to 759 that gives 50 ids.
        /// </summary>
        public const int iButtonFromId = 710;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int iButtonToId = 759;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int IoStartPropId = 300;

        public const int CanBoudRatePropId = 760;
        public const int CanModePropId = 761;
        /// <summary>
        /// CanStartPropId marks where the CAN ids start, at 770, above the two fixed CAN ids 760
        /// and 761.
        /// </summary>
        public const int CanStartPropId = 770;

        /// <summary>
        /// OperatorsPanel reads and writes this parameter as a string holding the profile's
        /// operator list.
        /// </summary>
        public const int OperatorsId = 271;

        // SMS section
        public const int SmsEnablePropId = 250;

        public const int SmsLoginPropId = 252;
        public const int SmsPassPropId = 253;
        /// <summary>
        /// The first and last authorised-phone ids are inclusive bounds. From 260 to 269 that gives
        /// 10 phone numbers.
        /// </summary>
        public const int SmsFirstAuthPhonePropId = 260;
        public const int SmsLastAuthPhonePropId = 269;       

        // Sleep section
        public const int SleepStatusId = 0;
        public const int SleepTmoId = 1;
        public const int IgnitionSource = 900;
        public const int IgnitionHighLevel = 901;
        public const int IgnitionLowLevel = 902;
        /// <summary>
        /// Trip id.
        /// </summary>
        public const int TripId = 280;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int TripStartStopSpeedId = 281;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int TripIgnitionOffTimeoutId = 282;
        public const int AccelerometerStartId = 10112;
        public const int AccelerometerStopId = 10113;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int AnalogInput12TypeId = 10105;
        // Other section
        public const int MicLevelPropId = 10101;
        public const int SpeakerLevelPropId = 10102;
        public const int CallNoPropId = 10103;
        public const int CallTrgPropId = 10104;
        public const int CallRingPropId = 10110;
        public const int CallAutoanswerPropId = 10130;


        public const int Com1BaudrateId = 10119;
        public const int Com1ModeId = 10120;
        public const int Com2BaudrateId = 10122;
        public const int Com2ParityId = 10123;
        public const int Com2ModeId = 10124;
        public const int Com2BinaryTmoid = 10126;
        public const int Com2Prefix1Id = 10127;
        public const int Com2Prefix2Id = 10128;
        public const int Com2Prefix3Id = 10129;

        /// <summary>
        /// There are six coefficients, A0 through A5, for each sensor. Sensor 1 uses 10143 to 10148
        /// and sensor 2 continues at 10149 to 10154, so each coefficient's id is the sensor's base
        /// plus its index.
        /// </summary>
        public const int Lls1PolyA0 = 10143;
        public const int Lls1PolyA1 = 10144;
        public const int Lls1PolyA2 = 10145;
        public const int Lls1PolyA3 = 10146;
        public const int Lls1PolyA4 = 10147;
        public const int Lls1PolyA5 = 10148;
        public const int Lls2PolyA0 = 10149;
        public const int Lls2PolyA1 = 10150;
        public const int Lls2PolyA2 = 10151;
        public const int Lls2PolyA3 = 10152;
        public const int Lls2PolyA4 = 10153;
        public const int Lls2PolyA5 = 10154;

        public const int ContinousOdometerId = 10114;
        public const int StartValueId = 10115;

        public const int GnssId = 10116;

        public const int GarminPingPropId = 10117;
        public const int GarminUnicodePropId = 10118;

        public const int GarminMultipacketPropId = 10156;
        public const int RecSortId = 10108;
        public const int RecRefreshTmoId = 10109;

        public const int NetworkPingTmoId = 10155;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int RecordMode = 10157;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int StaticNavigationId = 10107;
        public const int ChangeOnEventPropId = 10100;
        /// <summary>
        /// The three temperature sensors take consecutive ids, 10140 to 10142, indexed from 0.
        /// </summary>
        public const int TempSensor0Id = 10140;
        public const int TempSensor1Id = 10141;
        public const int TempSensor2Id = 10142;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int Rs485ActiveId = 10158;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int Rs485BaudrateId = 10159;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int Rs485ModeId = 10160;


        /// <summary>
        /// Each SIM has three ids in the order APN, user, password. SIM 2 starts three above SIM 1,
        /// at 10168 compared with 10165.
        /// </summary>
        public const int Sim1GprsApnPropId = 10165;
        public const int Sim1GprsUserPropId = 10166;
        public const int Sim1GprsPassPropId = 10167;
        public const int Sim2GprsApnPropId = 10168;
        public const int Sim2GprsUserPropId = 10169;
        public const int Sim2GprsPassPropId = 10170;

        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanSpeed = 4000;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanAcceleratorPedalPosition = 4010;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanTotalFuelUsed = 4020;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanFuelLevel = 4030;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanEngineRpm = 4040;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanVehicleDistance = 4050;
        /// <summary>
        /// Id in database.
        /// </summary>
        public const int LvCanFuelLevelPercent = 4060;
    }
}
