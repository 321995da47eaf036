using System;
using System.ComponentModel;
using System.Linq;

namespace Jalterex.Globalization
{
    ///<summary>
    /// Converts the stored (metric) units to the units of a measurement system: kilometres to
    /// miles, litres to imperial or US gallons, litres per 100 km to miles per gallon.
    ///</summary>
    public class UnitsConverter
    {
        private const double KmPerMile = 1.609344;
        private const double LitresPerGallon = 4.54609;
        private const double LitresPerGallonUS = 3.785411784;

        private readonly MeasurementSystem _measurementSystem;

        public UnitsConverter(MeasurementSystem measurementSystem)
        {
            _measurementSystem = measurementSystem;
        }

        public static double MiFromKm(double km)
        {
            return km / KmPerMile;
        }

        /// <summary>
        /// Reads a unit from its member name, its Description or one of its MultipleDescription
        /// texts, ignoring case; the first member that matches wins.
        /// </summary>
        public static bool TryParseUnits(string text, ref Units units)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            text = text.Trim();
            foreach (var field in typeof(Units).GetFields().Where(x => x.IsLiteral))
            {
                var texts = new[] { field.Name }
                    .Concat(field.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().Select(x => x.Description))
                    .Concat(field.GetCustomAttributes(typeof(MultipleDescriptionAttribute), false).Cast<MultipleDescriptionAttribute>().Select(x => x.Description));
                if (texts.Any(x => string.Equals(x, text, StringComparison.OrdinalIgnoreCase)))
                {
                    units = (Units)field.GetValue(null);
                    return units != Units.None;
                }
            }
            return false;
        }

        /// <summary>
        /// The unit a stored unit is shown in; units that are not stored units map to None.
        /// </summary>
        public Units FindDestinationUnits(Units source)
        {
            bool metric = _measurementSystem != MeasurementSystem.Imperial && _measurementSystem != MeasurementSystem.ImperialUS;
            bool us = _measurementSystem == MeasurementSystem.ImperialUS;
            switch (source)
            {
                case Units.Km:
                    return metric ? Units.Km : Units.Mi;
                case Units.Kmph:
                    return metric ? Units.Kmph : Units.Mph;
                case Units.L:
                case Units.LUS:
                    return metric ? source : us ? Units.GalUS : Units.Gal;
                case Units.Lp100km:
                case Units.Lp100kmUS:
                    return metric ? source : us ? Units.MpgUS : Units.Mpg;
                default:
                    return Units.None;
            }
        }

        /// <summary>
        /// Converts a value in a stored unit to its destination unit.
        /// </summary>
        public double Convert(Units source, double value)
        {
            switch (FindDestinationUnits(source))
            {
                case Units.Mi:
                case Units.Mph:
                    return value / KmPerMile;
                case Units.Gal:
                    return value / LitresPerGallon;
                case Units.GalUS:
                    return value / LitresPerGallonUS;
                case Units.Mpg:
                    return 100 * LitresPerGallon / KmPerMile / value;
                case Units.MpgUS:
                    return 100 * LitresPerGallonUS / KmPerMile / value;
                default:
                    return value;
            }
        }

        /// <summary>
        /// Converts a value in the destination unit back to the stored unit.
        /// </summary>
        public double ConvertBack(Units source, double value)
        {
            switch (FindDestinationUnits(source))
            {
                case Units.Mi:
                case Units.Mph:
                    return value * KmPerMile;
                case Units.Gal:
                    return value * LitresPerGallon;
                case Units.GalUS:
                    return value * LitresPerGallonUS;
                case Units.Mpg:
                    return 100 * LitresPerGallon / KmPerMile / value;
                case Units.MpgUS:
                    return 100 * LitresPerGallonUS / KmPerMile / value;
                default:
                    return value;
            }
        }
    }
}
