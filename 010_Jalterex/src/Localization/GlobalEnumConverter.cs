/*
 * Converts enum values to display text and back, using resource strings keyed
 * "{EnumName}_{ValueName}". ConvertTo looks up one text through GetText. ConvertFrom calls GetText
 * for every name of the enum and keeps the first name whose text equals the input. GetText tries
 * the enum's own assembly first and then this assembly's resources. One ResourceManager per
 * assembly is kept in a static dictionary shared by all instances and guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Jalterex.Localization
{
    /// <summary>
    /// Shows enum values by their localized names. The text of a value is the resource
    /// "{EnumName}_{ValueName}" of the enum's assembly (base name "{AssemblyName}.Properties.Resources"),
    /// else of this assembly, else the value's name.
    /// </summary>
    public class GlobalEnumConverter : EnumConverter
    {
        public GlobalEnumConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The exact type check sends boxed integers and values of other enums to the base
            // converter, which shows the member name.
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                // For an enum named Mode, the value Fast gives the key "Mode_Fast". When neither
                // assembly has that key, text is null and the base converter returns the name
                // "Fast".
                string text = GetText(EnumType, value.ToString(), culture);
                if (text != null)
                    return text;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text != null)
            {
                // The search is linear, with one resource lookup per name. If two values share one
                // text, the name that comes first in Enum.GetNames order wins. Combined flag text
                // such as "A, B" matches no single text and goes to the base converter.
                string name = Enum.GetNames(EnumType).FirstOrDefault(x => GetText(EnumType, x, culture) == text);
                if (name != null)
                    return Enum.Parse(EnumType, name);
            }
            return base.ConvertFrom(context, culture, value);
        }

        internal static string GetText(Type type, string valueName, CultureInfo culture)
        {
            string key = type.Name + "_" + valueName;
            string text = null;
            try
            {
                // GetString falls back through the culture's parents to the neutral resources and
                // returns null for a missing key. It throws MissingManifestResourceException only
                // when the assembly has no such resource set at all.
                text = GetResources(type.Assembly).GetString(key, culture);
            }
            catch (MissingManifestResourceException)
            {
                // The enum's assembly has no Properties resources.
            }
            return text ?? Properties.Resources.ResourceManager.GetString(key, culture);
        }

        /// <summary>
        /// Entries are never removed, so each assembly's manager is built once and reused for the
        /// life of the process.
        /// </summary>
        private static readonly Dictionary<Assembly, ResourceManager> Managers = new Dictionary<Assembly, ResourceManager>();

        private static ResourceManager GetResources(Assembly assembly)
        {
            // The lock is needed because converters may run on several threads, and Dictionary
            // does not support concurrent writes.
            lock (Managers)
            {
                ResourceManager manager;
                if (!Managers.TryGetValue(assembly, out manager))
                {
                    manager = new ResourceManager(assembly.GetName().Name + ".Properties.Resources", assembly);
                    Managers.Add(assembly, manager);
                }
                return manager;
            }
        }
    }
}
