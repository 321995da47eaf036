namespace Telleza.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// The attribute extensions.
    /// </summary>
    public static class AttributeExtensions
    {
        /// <summary>
        /// The get attribute.
        /// </summary>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <returns>
        /// </returns>
        public static T GetAttribute<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            // Returns null when there is no attribute; when several match, which one comes first
            // depends on reflection order.
            return provider.GetAttributes<T>().FirstOrDefault();
        }

        /// <summary>
        /// The get attributes.
        /// </summary>
        /// <param name="provider">
        /// The provider.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <returns>
        /// </returns>
        public static IEnumerable<T> GetAttributes<T>(this ICustomAttributeProvider provider) where T : Attribute
        {
            // Inherited attributes are included; the inherit flag is ignored for properties and
            // events.
            return provider.GetCustomAttributes(typeof(T), true).Cast<T>();
        }
    }
}
