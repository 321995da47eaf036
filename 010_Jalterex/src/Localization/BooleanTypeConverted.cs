/*
 * Converts booleans to and from the localized texts Boolean_True and Boolean_False, so wherever
 * this converter is attached the user sees and types those words instead of True and False.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Jalterex.Localization
{
    /// <summary>
    /// Shows true and false by their localized names (resources Boolean_True and Boolean_False).
    /// </summary>
    public class BooleanTypeConverted : BooleanConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
            {
                // Only a real bool going to string takes this path; any other value or destination
                // type is left to the base BooleanConverter.
                return (bool)value ? Properties.Resources.Boolean_True : Properties.Resources.Boolean_False;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            // The match is exact and case-sensitive, so any other text goes to the base converter,
            // which parses the invariant True and False.
            if (text == Properties.Resources.Boolean_True)
                return true;
            if (text == Properties.Resources.Boolean_False)
                return false;
            return base.ConvertFrom(context, culture, value);
        }
    }
}
