using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalterex.Utils
{
    public static class AttributeUtils
    {
        /// <summary>
        /// The types among the given type, its base types (when inherit is set) and its
        /// interfaces that carry the attribute, each with its first such attribute; the type's
        /// own classes come first.
        /// </summary>
        public static IDictionary<Type, T> GetCustomAttributeTypes<T>(Type type, bool inherit) where T : Attribute
        {
            var result = new Dictionary<Type, T>();
            var candidates = new List<Type>();
            for (Type current = type; current != null; current = inherit ? current.BaseType : null)
            {
                candidates.Add(current);
            }
            candidates.AddRange(type.GetInterfaces());

            foreach (Type candidate in candidates)
            {
                var attribute = candidate.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
                if (attribute != null && !result.ContainsKey(candidate))
                {
                    result.Add(candidate, attribute);
                }
            }
            return result;
        }
    }
}
