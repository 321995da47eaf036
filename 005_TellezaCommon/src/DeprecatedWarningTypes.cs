// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// These types stay in the enum but should be kept out of selection lists.
    /// </summary>
    public static class DeprecatedWarningTypes
    {
        //NOTE: Place here warning types, which cannot be removed from code, but are not used anymore
        public static readonly WarningType[] Types = { WarningType.NoGpsInfo, WarningType.CANDistanceDisabledManually, WarningType.CANDistanceManuallyIncreased };
    }
}
