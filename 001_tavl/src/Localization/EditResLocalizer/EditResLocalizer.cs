/*
 * Supplies DevExpress editor texts from the application's resources. The constructor walks every
 * StringId value and looks up "StringId.<name>" in this namespace's localizationres resources.
 * When the entry is missing or empty it takes the library's own text instead. Each result is
 * cached in a dictionary, and GetLocalizedString only reads that cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using DevExpress.XtraEditors.Controls;

namespace tavl.Localization.EditResLocalizer {
    public class EditResLocalizer : DevExpress.XtraEditors.Controls.Localizer {
        private readonly Dictionary<StringId, string> _resourceDictionary;

        public EditResLocalizer() {
            _resourceDictionary = new Dictionary<StringId, string>();

            var resourceManager = new ResourceManager(typeof(tavl.Localization.EditResLocalizer.EditResLocalizer).Namespace + ".localizationres",
                                                  Assembly.GetExecutingAssembly());
            // GetNames and GetValues list the members in the same order, so index i names value i.
            var names = Enum.GetNames(typeof(StringId)).ToArray();
            var values = Enum.GetValues(typeof(StringId));
            for (var i = 0; i < names.Length; i++) {
                string resourceKey = string.Format("StringId.{0}", names[i]);
                string resourceValue = resourceManager.GetString(resourceKey);
                if (string.IsNullOrEmpty(resourceValue)) {
                    // base. gives the library's default text, not this override, whose dictionary
                    // is not yet full.
                    resourceValue = base.GetLocalizedString((StringId)values.GetValue(i));
                }
                _resourceDictionary[(StringId)values.GetValue(i)] = resourceValue;
            }
        }

        /// <summary>
        /// The cache is built once in the UI culture at construction; an undefined id throws
        /// KeyNotFoundException.
        /// </summary>
        public override string GetLocalizedString(StringId id) {
            return _resourceDictionary[id];
        }
    }
}
