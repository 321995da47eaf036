using System.Globalization;
using Jalterex.Properties;

namespace Jalterex.Globalization
{
    ///<summary>
    /// Converts values between the stored metric units and the units the user's measurement
    /// system displays, and gives the localized names of the displayed units.
    ///</summary>
    public class DisplayUnitsConverter
    {
        public DisplayUnitsConverter(MeasurementSystem measurementSystem)
        {
            UnitsConverter = new UnitsConverter(measurementSystem);
        }

        public UnitsConverter UnitsConverter { get; private set; }

        public string DistanceUnits
        {
            get { return LocalizedUnitsStringFromUnits(UnitsConverter.FindDestinationUnits(Units.Km)); }
        }

        public string SpeedUnits
        {
            get { return LocalizedUnitsStringFromUnits(GetSpeedUnits()); }
        }

        public string VolumeUnits
        {
            get { return LocalizedUnitsStringFromUnits(UnitsConverter.FindDestinationUnits(Units.L)); }
        }

        public string FuelEfficiencyUnits
        {
            get { return LocalizedUnitsStringFromUnits(UnitsConverter.FindDestinationUnits(Units.Lp100km)); }
        }

        public Units GetSpeedUnits()
        {
            return UnitsConverter.FindDestinationUnits(Units.Kmph);
        }

        /// <summary>
        /// The unit a unit text names, or None.
        /// </summary>
        public Units GetUnits(string units)
        {
            Units result = Units.None;
            return UnitsConverter.TryParseUnits(units, ref result) ? result : Units.None;
        }

        public string LocalizedUnitsStringFromUnits(Units units)
        {
            switch (units)
            {
                case Units.Km:
                    return Resources.Km;
                case Units.Kmph:
                    return Resources.kmph;
                case Units.L:
                case Units.LUS:
                    return Resources.LiterAbbreviation;
                case Units.Lp100km:
                case Units.Lp100kmUS:
                    return Resources.LitersPer100KmAbbreviation;
                case Units.Mi:
                    return Resources.mi;
                case Units.Mph:
                    return Resources.miph;
                case Units.Gal:
                case Units.GalUS:
                    return Resources.GallonAbbreviation;
                case Units.Mpg:
                case Units.MpgUS:
                    return Resources.MilesPerGallonAbbreviation;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The localized displayed unit for a stored unit text; unknown text is returned as given.
        /// </summary>
        public string DisplayLocalizedUnitsStringFromMetricUnitsString(string units)
        {
            Units parsed = GetUnits(units);
            return parsed == Units.None ? units : LocalizedUnitsStringFromUnits(UnitsConverter.FindDestinationUnits(parsed));
        }

        /// <summary>
        /// Fills the "{0}" of a text with the displayed distance unit.
        /// </summary>
        public string FormatDistanceUnits(string text)
        {
            return string.Format(CultureInfo.CurrentCulture, text, DistanceUnits);
        }

        /// <summary>
        /// Fills the "{0}" of a text with the displayed speed unit.
        /// </summary>
        public string FormatSpeedUnits(string text)
        {
            return string.Format(CultureInfo.CurrentCulture, text, SpeedUnits);
        }

        public double DisplayUnitsFromKm(double km)
        {
            return UnitsConverter.Convert(Units.Km, km);
        }

        public double KmFromDisplayUnits(double value)
        {
            return UnitsConverter.ConvertBack(Units.Km, value);
        }

        public double DisplayUnitsFromL(double litres)
        {
            return UnitsConverter.Convert(Units.L, litres);
        }

        public double DisplayUnitsFromLp100Km(double litresPer100Km)
        {
            return UnitsConverter.Convert(Units.Lp100km, litresPer100Km);
        }

        /// <summary>
        /// Converts a value given in a stored unit to the displayed unit; other units keep the
        /// value.
        /// </summary>
        public double DisplayUnitsFrom(Units units, double value)
        {
            return UnitsConverter.Convert(units, value);
        }

        /// <summary>
        /// As DisplayUnitsFrom(Units, double), with the unit given as text.
        /// </summary>
        public double DisplayUnitsFrom(string units, double value)
        {
            return UnitsConverter.Convert(GetUnits(units), value);
        }

        /// <summary>
        /// Converts a displayed value back to the given stored unit.
        /// </summary>
        public double FromDisplayUnits(double value, Units units)
        {
            return UnitsConverter.ConvertBack(units, value);
        }
    }
}
