using System;
using System.Collections.Concurrent;
using System.Globalization;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// Display names of enum values, read from the resources as "EnumName_Value" (the value's own
    /// name when there is none) and kept until <see cref="ClearCache"/>.
    /// </summary>
    public static class EnumHelper
    {
        private static readonly ConcurrentDictionary<Enum, string> Names = new ConcurrentDictionary<Enum, string>();

        public static string GetName(Enum value)
        {
            return Names.GetOrAdd(value, x =>
                Resources.ResourceManager.GetString(x.GetType().Name + "_" + x, CultureInfo.CurrentUICulture) ?? x.ToString());
        }

        /// <summary>
        /// Forgets the names read so far, so the next ones are read again (e.g. after the user
        /// or culture changes).
        /// </summary>
        public static void ClearCache()
        {
            Names.Clear();
        }
    }
}
