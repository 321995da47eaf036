/*
 * Extension methods that add dictionary entries whose values are quoted: wrapped in double quotes,
 * with inner quotes doubled.
 */
using System.Collections.Generic;

namespace Telleza.Reporting
{
    public static class ReportExtensions
    {
        public static void AddText( this IDictionary<string, string> dictionary, string key, string value )
        {
            // A null string is stored as an empty string without quotes, while the generic
            // overload stores two quote characters for null.
            dictionary.Add( key, value == null ? string.Empty : Escape( value ) );
        }

        public static void AddText<T>( this IDictionary<string, string> dictionary, string key, T value )
        {
            string str =
                value != null
                    ? value.ToString()
                    : string.Empty;

            dictionary.Add( key, Escape( str ) );
        }

        public static void AddText( this IDictionary<string, string> dictionary, string key, string format,
                                    params object[] args )
        {
            // The formatted text goes through the string overload, so it is quoted once.
            AddText( dictionary, key, string.Format( format, args ) );
        }

        private static string Escape( string value )
        {
            // Example: a"b becomes "a""b".
            return "\"" + value.Replace( "\"", "\"\"" ) + "\"";
        }
    }
}
