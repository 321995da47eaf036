/*
 * Maps warning types to display colours from a table built once in the static constructor;
 * unlisted types fall back to black. The RGB helpers format a colour as "R;G;B;" with a trailing
 * semicolon, so Color.Red gives "255;0;0;".
 */
using System.Collections.Generic;
using System.Drawing;

namespace Telleza.Common
{
    public static class WarningTypeColor
    {
        private static Dictionary<WarningType, Color> _warningTypeColor;
        /// <summary>
        /// Dictionary.Add throws on a duplicate key. A repeated WarningType would make the type
        /// initializer fail, and every later use of the class would then throw
        /// TypeInitializationException.
        /// </summary>
        static WarningTypeColor()
        {
            _warningTypeColor = new Dictionary<WarningType, Color>();
            _warningTypeColor.Add(WarningType.StopInsideGeozone, Color.Gray);
            _warningTypeColor.Add(WarningType.StopOutsideGeozone, Color.DarkViolet);
            _warningTypeColor.Add(WarningType.Alarm, Color.Red);
            _warningTypeColor.Add(WarningType.Voltage, Color.DarkOrange);
            _warningTypeColor.Add(WarningType.DoorWhileMoving, Color.Green);
            _warningTypeColor.Add(WarningType.DoorWhileStanding, Color.LightSkyBlue);
            _warningTypeColor.Add(WarningType.TrailerDoorWhileMoving, Color.CornflowerBlue);
            _warningTypeColor.Add(WarningType.TrailerDoorWhileStanding, Color.DarkBlue);
        }

        public static Color WarningForeColor(WarningType warningType)
        {
            Color c;
            if (_warningTypeColor.TryGetValue(warningType, out c))
            {
                return c;
            }
            return Color.Black;
        }

        public static string WarningForeColorRGB(WarningType warningType)
        {
            Color c;
            if (_warningTypeColor.TryGetValue(warningType, out c))
            {
                return ColorToRGB(c);
            }
            return ColorToRGB(Color.Black);
        }

        private static string ColorToRGB(Color color)
        {
            return string.Format("{0};{1};{2};", color.R, color.G, color.B);
        }

        public static string ColorNameToRGB(string colorName)
        {
            // Color.FromName does not throw on an unknown name; it returns a colour whose
            // components are all zero, giving "0;0;0;".
            Color c = Color.FromName(colorName);
            return string.Format("{0};{1};{2};", c.R, c.G, c.B);
        }
    }
}
