/*
 * Converts between pairs of related enums in both directions, and builds display lists of enum
 * values with localized text taken from a resource manager. The driver conversions fall back to
 * the tachograph value for anything they do not match, while the fuel alarm conversions throw for
 * unmatched values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace Telleza.Common
{
    public static class EnumExtensions
    {
        public static DriverIdentificationType ToType(this DriverRecognitionMode mode)
        {
            switch (mode)
            {
                case DriverRecognitionMode.RFID:
                    return DriverIdentificationType.RFID;
                case DriverRecognitionMode.iButton:
                    return DriverIdentificationType.IButton;
                // Any mode other than RFID and iButton, including undeclared numeric values, maps
                // to Tachograph, so an unknown mode does not survive a round trip through ToMode.
                default:
                    return DriverIdentificationType.Tachograph;
            }
        }

        public static DriverRecognitionMode ToMode(this DriverIdentificationType type)
        {
            switch (type)
            {
                case DriverIdentificationType.IButton:
                    return DriverRecognitionMode.iButton;
                case DriverIdentificationType.RFID:
                    return DriverRecognitionMode.RFID;
                default:
                    return DriverRecognitionMode.Tachograph;
            }
        }

        public static WarningType ToWarningType(this FuelPouringAlarmType type)
        {
            switch (type)
            {
                case FuelPouringAlarmType.Filling:
                    return WarningType.Filling;
                case FuelPouringAlarmType.Pouring:
                    return WarningType.PouringOff;
                // Unlike the driver conversions, there is no fallback: any alarm type other than
                // Filling and Pouring throws NotSupportedException.
                default:
                    throw new NotSupportedException(string.Format("The alarm type \"{0}\" is not supported.", type));
            }
        }

        public static FuelPouringAlarmType ToFuelPouringAlarmType(this WarningType type)
        {
            switch (type)
            {
                case WarningType.PouringOff:
                    return FuelPouringAlarmType.Pouring;
                case WarningType.Filling:
                    return FuelPouringAlarmType.Filling;
                // Only PouringOff and Filling have a counterpart; every other warning type throws.
                default:
                    throw new NotSupportedException(string.Format("The alarm type \"{0}\" is not supported.", type));
            }

        }

        public static IList<KeyValuePair<T, string>> GetLocalizedEnumPairList<T>(this ResourceManager mgr)
        {
            var enumType = typeof(T);
            // T is not constrained to Enum, so the check happens at runtime.
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("Type must be an Enum");
            }

            // Each value's text comes from the first non-null of these lookups: "TypeName_Value"
            // in the current UI culture, then in the invariant culture, then the bare value name
            // in each, and finally the value name itself. For example, a Color.Red value tries
            // "Color_Red", then "Red", and shows "Red" if neither resource exists.
            var kvp = (from e in Enum.GetValues(enumType).Cast<T>()
                       let enumValue = e.ToString()
                       let key = enumType.Name + "_" + enumValue
                       let value = mgr.GetString(key, System.Globalization.CultureInfo.CurrentUICulture) ?? 
                                   mgr.GetString(key, System.Globalization.CultureInfo.InvariantCulture) ??
                                   mgr.GetString(enumValue, System.Globalization.CultureInfo.CurrentUICulture) ??
                                   mgr.GetString(enumValue, System.Globalization.CultureInfo.InvariantCulture) ?? 
                                   enumValue
                       select new KeyValuePair<T, string>(e, value)).ToList();
            return kvp;
        }

    }
}
