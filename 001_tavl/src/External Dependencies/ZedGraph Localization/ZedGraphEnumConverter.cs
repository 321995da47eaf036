/*
 * Maps enum values to text and back through resource strings keyed by the enum type name and the
 * value name. When no resource text exists, it falls back to EnumConverter's own behaviour.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using tavl.Properties;

namespace tavl.External_Dependencies.ZedGraph_Localization
{
    /// <summary>
    /// Shows ZedGraph's enum values (SymbolType, StepType) in the settings under the names that
    /// this program's resources give them as "EnumName_Value".
    /// </summary>
    public class ZedGraphEnumConverter : EnumConverter
    {
        public ZedGraphEnumConverter(Type type)
            : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only values of exactly the converter's enum type are looked up; for example,
            // SymbolType.Circle reads the resource "SymbolType_Circle".
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                string text = GetText(value.ToString(), culture);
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
                // Reverse lookup: each enum name is translated and compared with the text, and the
                // first equal one wins. Text that matches none goes to the base parser.
                string name = Enum.GetNames(EnumType).FirstOrDefault(x => GetText(x, culture) == text);
                if (name != null)
                    return Enum.Parse(EnumType, name);
            }
            return base.ConvertFrom(context, culture, value);
        }

        private string GetText(string valueName, CultureInfo culture)
        {
            return Resources.ResourceManager.GetString(EnumType.Name + "_" + valueName, culture);
        }
    }
}
