/*
 * Reads parameter values by generic type, checking the effective Value first and the DefaultValue
 * second. The dictionary lookups return a caller-supplied default when no usable value is found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Telleza.Common
{
    public static class ParameterExtensions
    {
        public static bool TryGetValue<T>(this IParameter parameter, out T value)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            object actualValue = parameter.Value;
            if (actualValue is T)
            {
                value = (T)actualValue;
                return true;
            }

            var defaultValue = parameter.DefaultValue;
            // Reached when Value holds an object of another type, such as text the setter could
            // not convert; an int default of 5 is then returned instead.
            if (defaultValue is T)
            {
                value = (T)defaultValue;
                return true;
            }

            value = default(T);
            return false;
        }

        public static T GetParameterValue<T>(this IDictionary<string, IParameter> parameters, string name)
        {
            return GetParameterValue(parameters, name, default(T));
        }

        public static T GetParameterValue<T>(this IDictionary<string, IParameter> parameters, string name, T @default)
        {
            T result;
            if (typeof(T) == typeof(double)) // double is saved as string to get right result. Double is not working for each country.
            {
                string strValue;
                // Succeeds only for a parameter declared as string; its text is converted with the
                // invariant culture, so "2.5" gives 2.5, while non-numeric text throws
                // FormatException.
                if (Parameter.TryGetParameterValue(parameters, name, out strValue))
                {
                    return (T)(object)Convert.ToDouble(strValue, CultureInfo.InvariantCulture);
                }
            }
            if (Parameter.TryGetParameterValue(parameters, name, out result))
            {
                return result;
            }
            return @default;
        }
    }
}
