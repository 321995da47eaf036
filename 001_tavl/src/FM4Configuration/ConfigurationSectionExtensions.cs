/*
 * Converts raw parameter values into the form stored in a ConfigurationSection row, falling back
 * to the parameter's DefaultValue. GetValue finds a converter by walking the value's runtime type
 * up through its base types until that type appears in Converters. Decimal values are reparsed by
 * GetDecimalValue, and any other value reaches the object entry and passes through unchanged.
 * GroupBy overloads group items by a Tuple built from two, three or four key selectors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telleza.Common;

namespace tavl.FM4Configuration
{
    public static class ConfigurationSectionExtensions
    {
        /// <summary>
        /// Lookups match exact types only, and any other type is found through the base-type walk
        /// in GetConverter.
        /// </summary>
        private static readonly IDictionary<Type, Func<ConfigurationParameterObject, object, object>> Converters = new Dictionary
            <Type, Func<ConfigurationParameterObject, object, object>>
        {
            { typeof(object), (_, value) => value },
            {typeof(decimal), GetDecimalValue},
        };

        private static Func<ConfigurationParameterObject, object, object> GetConverter(Type type)
        {
            // For a boxed int, the loop checks int, then ValueType, then object, and returns the
            // pass-through entry. A null BaseType past object ends the walk with null.
            while (true)
            {
                if (type == null)
                {
                    return null;
                }
                Func<ConfigurationParameterObject, object, object> converter;
                if (Converters.TryGetValue(type, out converter) && converter != null)
                {
                    return converter;
                }
                if (type == type.BaseType)
                {
                    return null;
                }
                type = type.BaseType;
            }
        }

        public static object GetValue(this ConfigurationParameterObject parameter, object value)
        {
            if (value == null)
            {
                return parameter.DefaultValue;
            }
            var converter = GetConverter(value.GetType());
            if (converter == null)
            {
                return parameter.DefaultValue;
            }
            // A converter that returns null is handled like a missing value.
            var result = converter(parameter, value);
            if (result == null)
            {
                return parameter.DefaultValue;
            }
            return result;
        }

        public static object GetDecimalValue(this ConfigurationParameterObject parameter, object value)
        {
            decimal result;
            // The invariant culture is tried first, so "1.5" parses the same everywhere. Only text
            // it rejects is retried with the current culture. For example, "1,5" fails invariantly
            // because NumberStyles.Float allows no group separators, then parses as 1.5 under a
            // comma-decimal culture.
            if (decimal.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            if (decimal.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            // The default boxed int 0 becomes 0m, and a default that cannot be converted makes
            // Convert.ToDecimal throw.
            return Convert.ToDecimal(parameter.DefaultValue);
        }

        public static IEnumerable<IGrouping<Tuple<T1, T2>, T>> GroupBy<T, T1, T2>(this IEnumerable<T> enumerable, Func<T, T1> keySelector1, Func<T, T2>keySelector2)
        {
            // Tuple compares its items with their default equality, so items with equal key pairs
            // land in the same group.
            return enumerable.GroupBy(x => Tuple.Create(keySelector1(x), keySelector2(x)));
        }

        public static IEnumerable<IGrouping<Tuple<T1, T2, T3>, T>> GroupBy<T, T1, T2, T3>
            (this IEnumerable<T> enumerable, Func<T, T1> keySelector1, Func<T, T2> keySelector2, Func<T, T3> keySelector3)
        {
            return enumerable.GroupBy(x => Tuple.Create(keySelector1(x), keySelector2(x), keySelector3(x)));
        }

        public static IEnumerable<IGrouping<Tuple<T1, T2, T3, T4>, T>> GroupBy<T, T1, T2, T3, T4>
            (this IEnumerable<T> enumerable, Func<T, T1> keySelector1, Func<T, T2> keySelector2, Func<T, T3> keySelector3, Func<T, T4> keySelector4)
        {
            return enumerable.GroupBy(x => Tuple.Create(keySelector1(x), keySelector2(x), keySelector3(x), keySelector4(x)));
        }
    }
}
