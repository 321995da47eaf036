/*
 * Replaces the DevExpress bar texts with strings from the application's resources. The constructor
 * walks every BarString value and looks up "BarString.<name>" in this namespace's localizationres
 * resources. It falls back to the library text when the resource is missing or empty, then caches
 * the result, and GetLocalizedString only reads that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using DevExpress.XtraBars.Localization;

namespace tavl.Localization.BarLocalizer {
    public class BarLocalizer : DevExpress.XtraBars.Localization.BarLocalizer {
        private readonly Dictionary<BarString, string> _resourceDictionary;

        public BarLocalizer() {
            _resourceDictionary = new Dictionary<BarString, string>();

            var resourceManager = new ResourceManager(typeof(tavl.Localization.BarLocalizer.BarLocalizer).Namespace + ".localizationres",
                                                  Assembly.GetExecutingAssembly());
            // GetNames and GetValues list the members in the same order, so index i names value i.
            var names = Enum.GetNames(typeof(BarString)).ToArray();
            var values = Enum.GetValues(typeof(BarString));
            for (var i = 0; i < names.Length; i++) {
                string resourceKey = string.Format("BarString.{0}", names[i]);
                string resourceValue = resourceManager.GetString(resourceKey);
                if (string.IsNullOrEmpty(resourceValue)) {
                    // base. returns the library's own text rather than calling this override,
                    // whose dictionary is still being filled.
                    resourceValue = base.GetLocalizedString((BarString)values.GetValue(i));
                }
                _resourceDictionary[(BarString)values.GetValue(i)] = resourceValue;
            }
        }

        /// <summary>
        /// Strings are read once, in the UI culture current at construction; an id outside the
        /// enum's defined values throws KeyNotFoundException.
        /// </summary>
        public override string GetLocalizedString(BarString id) {
            return _resourceDictionary[id];
        }
    }
}
