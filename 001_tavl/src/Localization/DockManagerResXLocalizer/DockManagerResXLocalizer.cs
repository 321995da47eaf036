/*
 * Provides DevExpress dock manager texts from the application's resources. The constructor walks
 * every DockManagerStringId value and looks up "DockManagerStringId.<name>" in this namespace's
 * localizationres resources. A missing or empty entry falls back to the library's own text. The
 * results are cached once in a dictionary that GetLocalizedString reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using DevExpress.XtraBars.Docking;

namespace tavl.Localization.DockManagerResXLocalizer {
    public class DockManagerResXLocalizer : DevExpress.XtraBars.Docking.DockManagerResXLocalizer {
        private readonly Dictionary<DockManagerStringId, string> _resourceDictionary;

        public DockManagerResXLocalizer() {
            _resourceDictionary = new Dictionary<DockManagerStringId, string>();

            var resourceManager = new ResourceManager(typeof(tavl.Localization.DockManagerResXLocalizer.DockManagerResXLocalizer).Namespace + ".localizationres",
                                                  Assembly.GetExecutingAssembly());
            // GetNames and GetValues list the members in the same order, so index i names value i.
            var names = Enum.GetNames(typeof(DockManagerStringId)).ToArray();
            var values = Enum.GetValues(typeof(DockManagerStringId));
            for (var i = 0; i < names.Length; i++) {
                string resourceKey = string.Format("DockManagerStringId.{0}", names[i]);
                string resourceValue = resourceManager.GetString(resourceKey);
                if (string.IsNullOrEmpty(resourceValue)) {
                    // base. reaches the library text directly, not this override, which needs the
                    // finished dictionary.
                    resourceValue = base.GetLocalizedString((DockManagerStringId)values.GetValue(i));
                }
                _resourceDictionary[(DockManagerStringId)values.GetValue(i)] = resourceValue;
            }
        }

        /// <summary>
        /// Later UI culture changes do not reach the cache; an id outside the defined values throws
        /// KeyNotFoundException.
        /// </summary>
        public override string GetLocalizedString(DockManagerStringId id) {
            return _resourceDictionary[id];
        }       
    }
}
