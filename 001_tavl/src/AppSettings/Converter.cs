/*
 * Turns setting values into invariant text and reads colour text back into a Color.
 * ConvertToString writes dates in round-trip form and colours as RGBA(r,g,b,a). ParseColor tries
 * the RGB forms first, then a bare name, then hex, and passes RGB text to ParseRgb, which rebuilds
 * the colour from its numbers. Parse failures are logged and return null instead of throwing.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Jalterex.Logging;

namespace tavl.AppSettings
{
    public static class Converter
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Converter));

        /// <summary>
        /// RgbRegex needs the whole text to be rgb(...) or rgba(...); RgbDataRegex only finds the
        /// number list inside, which ParseRgb then splits.
        /// </summary>
        private static readonly Regex RgbRegex = new Regex(@"^rgba?\((\d+),\s*(\d+),\s*(\d+)(?:,\s*(\d+(?:\.\d+)?))?\)$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex RgbDataRegex = new Regex(@"(\d+),\s*(\d+),\s*(\d+)(?:,\s*(\d+(?:\.\d+)?))?", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex NamedColorRegex = new Regex(@"^[A-Z]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex HexColorRegex = new Regex(@"^#?([A-F0-9]{6}|[A-F0-9]{3})$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Accepts a bare number list without the rgb( ) wrapper, such as "255, 0, 0".
        /// </summary>
        private static readonly Regex IntArrayRegex = new Regex(@"^(((\d+),\s*)+)(?:,?\s*(\d+(?:\.\d+)?))?$", RegexOptions.Compiled);

        public static string ConvertToString(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (value is DateTime || value is DateTimeOffset)
            {
                // The round-trip "O" format keeps the offset or kind, so the text parses back
                // without loss.
                return value is DateTimeOffset ? ((DateTimeOffset)value).ToString("O") : ((DateTime)value).ToString("O");
            }

            if (value is Color)
            {
                var color = (Color)value;
                // Alpha is written last, as in RGBA(255,0,0,128), and ParseColor reads this form
                // back through RgbRegex.
                var data = "RGBA(" + color.R + "," + color.G + "," + color.B + "," + color.A + ")";
                return data;
            }

            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static Color? ParseColor(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                Log.ErrorFormat(" ParseColor({0}) - >cannot parse NullOrWhiteSpace", value);
                return null;
            }

            if (RgbRegex.IsMatch(value) || IntArrayRegex.IsMatch(value))
            {
                return ParseRgb(value);
            }

            if (NamedColorRegex.IsMatch(value))
            {
                return Color.FromName(value);
            }

            if (HexColorRegex.IsMatch(value))
            {
                // FromHtml takes hex only after a #, so "F00" becomes "#F00".
                value = value.StartsWith("#") ? value : "#" + value;
                return ColorTranslator.FromHtml(value);
            }

            return null;
        }

        private static Color? ParseRgb(string value)
        {
            try
            {
                var match = RgbDataRegex.Match(value);
                if (!match.Success || string.IsNullOrWhiteSpace(match.Value))
                {
                    Log.ErrorFormat(" ParseColor({0}) - >cannot parse RGB(A)", value);
                    return null;
                }

                // Only the matched list is split, so "RGBA(255,0,0,128)" gives [255,0,0,128].
                var values = match.Value.Split(',');
                var rgb = values.Select(x => int.Parse(x.Trim())).ToList();
                if (rgb.Count == 3)
                {
                    return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
                }

                if (rgb.Count == 4)
                {
                    // The fourth number is alpha, but FromArgb takes alpha first: [255,0,0,128]
                    // becomes FromArgb(128,255,0,0).
                    return Color.FromArgb(rgb[3], rgb[0], rgb[1], rgb[2]);
                }

                Log.ErrorFormat("TryParseRgb(value={0}) -> Cannot parse to RGB(A)", value);
            }
            catch (Exception ex)
            {
                // A component outside 0 to 255 makes FromArgb throw; that ends here, and the
                // method returns null.
                Log.ErrorFormat("TryParseRgb(value={0}) -> Exception: {1}", value, ex.Message);
            }

            return null;
        }
    }
}
