using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace tavl.AppSettings
{
    /// <summary>
    /// The two kinds of value the settings file holds: text (serializeAs="String") and a list
    /// of strings (serializeAs="Xml"), which the settings name typeof(string) and typeof(Array).
    /// </summary>
    public static class TypeExt
    {
        public static bool IsCollectionType(this Type type)
        {
            return type != typeof(string) && typeof(ICollection).IsAssignableFrom(type);
        }

        public static Type ToSimpleXlmType(this Type type)
        {
            return type.IsCollectionType() ? typeof(Array) : typeof(string);
        }

        public static string ToSerializeAsAttributeValue(this Type type)
        {
            return type == typeof(Array) ? "Xml" : "String";
        }

        /// <summary>
        /// The element type of a collection type (null when the type holds no elements).
        /// </summary>
        public static Type GetEnumeratedType(this Type type)
        {
            if (type == typeof(string))
            {
                return null;
            }

            if (type.IsArray)
            {
                return type.GetElementType();
            }

            var enumerable = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable != null)
            {
                return enumerable.GetGenericArguments()[0];
            }

            // A collection of strings such as StringCollection names no element type.
            return typeof(IEnumerable).IsAssignableFrom(type) ? typeof(string) : null;
        }
    }
}
