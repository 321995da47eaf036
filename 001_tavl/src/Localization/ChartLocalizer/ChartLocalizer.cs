/*
 * Supplies DevExpress chart texts from the application's resources. The constructor walks every
 * ChartStringId value and looks up "ChartStringId.<name>" in this namespace's localizationres
 * resources. It takes the library's own text when the entry is missing or empty and stores each
 * result in a dictionary, which GetLocalizedString reads from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using DevExpress.XtraCharts.Localization;

namespace tavl.Localization.ChartLocalizer {
    public class ChartLocalizer : DevExpress.XtraCharts.Localization.ChartLocalizer {
        private readonly Dictionary<ChartStringId, string> _resourceDictionary;

        public ChartLocalizer() {
            _resourceDictionary = new Dictionary<ChartStringId, string>();

            var resourceManager = new ResourceManager(typeof(tavl.Localization.ChartLocalizer.ChartLocalizer).Namespace + ".localizationres",
                                                  Assembly.GetExecutingAssembly());
            // GetNames and GetValues list the members in the same order, so index i names value i.
            var names = Enum.GetNames(typeof(ChartStringId)).ToArray();
            var values = Enum.GetValues(typeof(ChartStringId));
            for (var i = 0; i < names.Length; i++) {
                string resourceKey = string.Format("ChartStringId.{0}", names[i]);
                string resourceValue = resourceManager.GetString(resourceKey);
                if (string.IsNullOrEmpty(resourceValue)) {
                    // Calling base avoids the override, which would read the dictionary before it
                    // is complete.
                    resourceValue = base.GetLocalizedString((ChartStringId)values.GetValue(i));
                }
                _resourceDictionary[(ChartStringId)values.GetValue(i)] = resourceValue;
            }
        }

        /// <summary>
        /// The cache reflects the UI culture at construction; an undefined id throws
        /// KeyNotFoundException.
        /// </summary>
        public override string GetLocalizedString(ChartStringId id) {
            return _resourceDictionary[id];
        }
    }
}
