/*
 * Parses strings into double or int values without throwing, returning a fallback when parsing
 * fails. Each shorter overload fills in the missing style, the current culture or a zero default,
 * then forwards to the four-argument form for its type, which alone calls TryParse. Without an
 * explicit provider, the same text can parse differently under different cultures.
 */
using System.Globalization;

namespace tavl.FM4Configuration.FM42_101
{
    static class StringExtensions
    {
        public static double ToDoubleOrDefault(this string text)
            => text.ToDoubleOrDefault(NumberStyles.Float, CultureInfo.CurrentCulture, 0d);
        public static double ToDoubleOrDefault(this string text, double @default)
            => text.ToDoubleOrDefault(NumberStyles.Float, CultureInfo.CurrentCulture, @default);
        public static double ToDoubleOrDefault(this string text, NumberStyles style)
            => text.ToDoubleOrDefault(style, CultureInfo.CurrentCulture, 0d);
        public static double ToDoubleOrDefault(this string text, NumberStyles style, double @default)
            => text.ToDoubleOrDefault(style, CultureInfo.CurrentCulture, @default);
        public static double ToDoubleOrDefault(this string text, NumberStyles style, CultureInfo provider)
            => text.ToDoubleOrDefault(style, provider, 0d);
        public static double ToDoubleOrDefault(this string text, NumberStyles style, CultureInfo provider, double @default)
        {
            double value;

            // Null, empty or badly formatted text makes TryParse return false, so the caller gets
            // @default instead of an exception. For example, "1,5" with Float style and the
            // invariant culture fails, because Float does not allow group separators, so @default
            // is returned.
            if (!double.TryParse(text, style, provider, out value))
            {
                return @default;
            }

            return value;
        }

        public static int ToInt32OrDefault(this string text)
             => text.ToInt32OrDefault(NumberStyles.Integer, CultureInfo.CurrentCulture, 0);
        public static int ToInt32OrDefault(this string text, int @default)
            => text.ToInt32OrDefault(NumberStyles.Integer, CultureInfo.CurrentCulture, @default);
        public static int ToInt32OrDefault(this string text, NumberStyles style)
            => text.ToInt32OrDefault(style, CultureInfo.CurrentCulture, 0);
        public static int ToInt32OrDefault(this string text, CultureInfo provider)
            => text.ToInt32OrDefault(NumberStyles.Integer, provider, 0);
        public static int ToInt32OrDefault(this string text, NumberStyles style, int @default)
            => text.ToInt32OrDefault(style, CultureInfo.CurrentCulture, @default);
        public static int ToInt32OrDefault(this string text, NumberStyles style, CultureInfo provider)
            => text.ToInt32OrDefault(style, provider, 0);
        public static int ToInt32OrDefault(this string text, NumberStyles style, CultureInfo provider, int @default)
        {
            int value;

            // Under the Integer style, only whitespace and a leading sign are allowed. So "12.0"
            // fails and returns @default, as does "3000000000", which overflows int.
            if (!int.TryParse(text, style, provider, out value))
            {
                return @default;
            }

            return value;
        }
    }
}
