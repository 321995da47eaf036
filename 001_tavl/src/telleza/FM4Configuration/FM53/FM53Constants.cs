/*
 * Groups fixed codes and id-layout values for FM53 configuration: send methods, priorities,
 * geofence shapes and event modes, plus base ids, block sizes and per-field offsets for geofence,
 * IO and CAN parameters. Nothing here is computed. The layout values take meaning when code adds
 * an offset to a base id.
 */
namespace telleza.FM4Configuration.FM53 {
    internal class FM53Constants {

        public FM53Constants() {
        }

        /// <summary>
        /// Equals uint.MaxValue, with all 32 bits set.
        /// </summary>
        public const uint MaxMaskId = 0xffffffff;

        public const int SendmethGprs = 0;
        public const int SendmethSMS = 1;
        public const int SendmethGprSorSMS = 2;

        public const int PriorityLow = 0;
        public const int PriorityHigh = 1;
        public const int PriorityPanic = 2;
        public const int PrioritySw21 = 4;
        public const int PrioritySw22 = 5;
        public const int PrioritySw23 = 6;
        public const int PrioritySw24 = 7;

        public const int ShapeCircle = 0;
        public const int ShapeRectangle = 1;
        public const int ShapePolygon = 2;

        public const int GeoFenceFrameBorderSizeId = 20;
        /// <summary>
        /// Geofence zones use blocks of ten ids starting at this base. The ten deltas 0–9 below
        /// fill one block exactly, so a block at 30 holds the shape at 30, X1 at 33 and the
        /// overspeed speed at 39, and the next block starts at 40.
        /// </summary>
        public const int GeoFenceConfigurationIdBase = 30;
        public const int Spec41GeoFenceConfigurationIdBase = 2000;
        public const int GeoFenceConfigurationIdIncrement = 10;

        public const int GeoFenceConfigurationShapeDelta = 0;
        public const int GeoFenceConfigurationPriorityDelta = 1;
        public const int GeoFenceConfigurationEventDelta = 2;
        public const int GeoFenceConfigurationX1IdDelta = 3;
        public const int GeoFenceConfigurationY1IdDelta = 4;
        public const int GeoFenceConfigurationX2IdDelta = 5;
        public const int GeoFenceConfigurationY2IdDelta = 6;
        public const int GeoFenceConfigurationOverspeedDelayDelta = 7;
        public const int GeoFenceConfigurationOverspeedEnableDelta = 8;
        public const int GeoFenceConfigurationOverspeedSpeedDelta = 9;

        /// <summary>
        /// Twenty blocks of ten from 30 span ids 30 through 229, and thirty blocks from 2000 span
        /// 2000 through 2299.
        /// </summary>
        public const int GeoFenceZoneCount = 20;
        public const int Spec41GeoFenceZoneCount = 30;

        public const int GeoFenceDataSourceNameIdBase = 155;
        public const int Spec41GeoFenceDataSourceNameIdBaseLast = 178;
        public const int Spec41GeoFenceDataSourceNameIdAdditional = 183;

        public const int GeoFencePolygonZonesIdBase = 160;

        /// <summary>
        /// Sixteen zero placeholders. Used as a .NET custom numeric format, it pads a number with
        /// leading zeros to 16 digits.
        /// </summary>
        public const string IButtonFormat = "0000000000000000";

        public static readonly string IoSelectPropName = "IOFlag";
        public static readonly string IoPriorityPropName = "IOPriority";
        public static readonly string IoHLevelPropName = "IOHighLevel";
        public static readonly string IoLLevelPropName = "IOLowLevel";
        public static readonly string IoOperandPropName = "IOOperand";
        public static readonly string IoAvgPropName = "IOAVGCounter";

        public const int GenEventOnExit = 0;
        public const int GenEventOnEntrance = 1;
        public const int GenEventOnBoth = 2;
        public const int GenEventMonitoring = 3;
        public const int GenEventHysteresis = 4;
        public const int GenEventChange = 5;

        public const int IoPropertyDisabledId = 0;
        public const int IoPropertyEnabledId = 1;
        /// <summary>
        /// Forty IO blocks of ten ids from 300 cover 300 through 699. The offsets 0–5 below pick a
        /// field inside a block, e.g. the priority of the block at 310 is 311.
        /// </summary>
        public const int IoStartPropId = 300;
        public const int IoRangeOffset = 10;
        public const int IoCount = 40;
        public const int IoEnablePropertyIdOffset = 0;
        public const int IoPriorityPropIdOffset = 1;
        public const int IoHLevelPropIdOffset = 2;
        public const int IoLLevelPropIdOffset = 3;
        public const int IoOperandPropIdOffset = 4;
        public const int IoAvgPropIdOffset = 5;

        public static readonly string CanModePropName = "CANMode";
        /// <summary>
        /// CAN fields sit at offsets 0–3 inside each ten-id block.
        /// </summary>
        public const int CanRangeOffset = 10;
        public const int TypePropIdOffset = 0;
        public const int OutputMaskPropIdOffset = 1;
        public const int FilterIdPropIdOffset = 2;
        public const int ActivePropIdOffset = 3;

        public const int CanBaudrateAuto = 0;
        public const int CanBaudrate50 = 50;
        public const int CanBaudrate100 = 100;
        public const int CanBaudrate125 = 125;
        /// <summary>
        /// GlobalTachoPanel offers only this value and the 500 value for the CAN B baud rate.
        /// </summary>
        public const int CanBaudrate250 = 250;
        public const int CanBaudrate500 = 500;

        public const int MaxBytesAvailable = 223;
    }
}
