using System.Drawing;
using System.Globalization;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Provides auccsessor methods to type Color.
    /// </summary>
    public static class ColorExtensions
    {
        /// <summary>
        /// Gets the calculated opacity from the curent color and the max value.
        /// </summary>
        /// <param name="color">the color.</param>
        /// <param name="max">the compute max value.</param>
        /// <returns>The calculated value.</returns>
        public static float GetOpacity(this Color color, float max = 0.5f)
        {
            // Scales the alpha fraction by max. With the default 0.5, A = 255 gives 0.5 and A =
            // 128 gives about 0.25.
            return (color.A / 255f) * max;
        }

        /// <summary>
        /// Gets the calculated opacity from the curent color and the max value.
        /// </summary>
        /// <param name="color">the color.</param>
        /// <param name="max">the compute max value.</param>
        /// <returns>The calculated value.</returns>
        public static string GetOpacityAsString(this Color color, float max = 0.5f)
        {
            // Invariant culture keeps a dot as the decimal separator whatever the user's locale,
            // so 0.5 becomes "0.50".
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00}", color.GetOpacity(max));
        }

        /// <summary>
        /// Gets the current RGB value as string.
        /// </summary>
        /// <param name="color">the color.</param>
        /// <returns>string value.</returns>
        public static string ToHexString(this Color color)
        {
            // Alpha is dropped: Color.FromArgb(10, 255, 0, 128) gives "#FF0080".
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }

        /// <summary>
        /// Gets a Color object with the calculated opacity.
        /// </summary>
        /// <param name="color">the color.</param>
        /// <returns>The calculated Color object.</returns>
        public static Color GetColor(this Color color)
        {
            // The new alpha is A * 0.5, truncated: 255 gives 127 and 1 gives 0.
            return Color.FromArgb((int)(color.GetOpacity() * 255), color);
        }

        /// <summary>
        /// Gets the calculated OLE color value.
        /// </summary>
        /// <param name="color">the color.</param>
        /// <returns>The calculated value.</returns>
        public static int GetOleColor(this Color color)
        {
            // Any fully transparent colour maps to the OLE value of Color.Empty, whatever its RGB
            // parts.
            if (color.A == 0)
            {
                return ColorTranslator.ToOle(Color.Empty);
            }

            return ColorTranslator.ToOle(color);
        }
    }
}
