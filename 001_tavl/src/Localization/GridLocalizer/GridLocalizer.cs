using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using DevExpress.XtraGrid.Localization;

namespace tavl.Localization.GridLocalizer
{
    /// <summary>
    /// Grid localizer
    /// </summary>
    public class GridLocalizer : DevExpress.XtraGrid.Localization.GridLocalizer
    {
        /// <summary>
        /// Store Strings for translations
        /// </summary>
        private readonly Dictionary<GridStringId, string> _resourceDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridLocalizer"/> class.
        /// Initializes objects for resource management
        /// <example>
        /// example object: tavl.Localization.GridLocalizer.LocalizationRes.lt.resources
        /// example object: tavl.Localization.GridLocalizer.LocalizationRes.ru.resources
        /// </example>
        /// </summary>
        public GridLocalizer()
        {
            _resourceDictionary = new Dictionary<GridStringId, string>();
            var resourceManager = new ResourceManager("tavl.Localization.GridLocalizer.LocalizationRes", Assembly.GetExecutingAssembly());
            // Names and values are read by the same index, which relies on Enum.GetNames and
            // Enum.GetValues returning entries in the same order (both sort by value), so name i
            // matches value i.
            var names = Enum.GetNames(typeof(GridStringId)).ToArray();
            var values = Enum.GetValues(typeof (GridStringId));

            for (int i = 0; i < names.Length; i++)
            {
                var stringName = string.Format("GridStringId.{0}", names[i]);
                var localizedString = resourceManager.GetString(stringName);

                // A missing or empty resource entry falls back to the grid's default English text,
                // so the dictionary ends up holding an entry for every GridStringId.
                if (string.IsNullOrEmpty(localizedString))
                {
                    localizedString = base.GetLocalizedString((GridStringId)values.GetValue(i));
                }

                // The indexer assignment means aliased enum members sharing one value overwrite
                // each other, and the last name wins.
                _resourceDictionary[(GridStringId)values.GetValue(i)] = localizedString;
            }
        }

        /// <summary>
        /// Returns the localized string of a specified grid StringId.
        /// </summary>
        /// <param name="id">The identifier of the localized string.</param>
        /// <returns>A localized string.</returns>
        public override string GetLocalizedString(GridStringId id)
        {
            // Every defined id is filled in the constructor, so only an undefined id would throw
            // KeyNotFoundException.
            return _resourceDictionary[id];
        }
    }
}
