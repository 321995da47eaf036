using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Provides icon provider extensions.
    /// </summary>
    public static class IconProviderExtensions
    {
        /// <summary>
        /// Returns the dictionary of the icon provider names.
        /// </summary>
        /// <param name="names">the names of the icons.</param>
        /// <param name="basePath">path to icons.</param>
        /// <returns>The dictionary of the icon provider names.</returns>
        public static Dictionary<Symbol, string> ToDictionary(this IEnumerable<KeyValuePair<Symbol, string>> names, string basePath)
        {
            // Calls the LINQ overload with two selectors. Duplicate symbols throw
            // ArgumentException, and a null basePath or name throws from Path.Combine.
            return names.ToDictionary(x => x.Key, x => Path.Combine(basePath, x.Value));
        }
    }
}
