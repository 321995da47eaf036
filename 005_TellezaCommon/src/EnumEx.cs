namespace Telleza.Common
{
    using System;
    using System.Linq;

    /// <summary>
    /// Extensions for enumerators.
    /// </summary>
    public static class EnumEx
    {
        /// <summary>
        /// Gets all enum names in enum.
        /// </summary>
        /// <typeparam name="T">
        /// The enum.
        /// </typeparam>
        /// <returns>
        /// The names.
        /// </returns>
        public static string[] GetNames<T>()
        {
            // Each call returns the same cached array, so a caller that changes it changes it for
            // every later call.
            return Cache<T>.Names;
        }

        /// <summary>
        /// Gets all enum values in an enum.
        /// </summary>
        /// <typeparam name="T">
        /// The enum.
        /// </typeparam>
        /// <returns>
        /// The values.
        /// </returns>
        public static T[] GetValues<T>()
        {
            return Cache<T>.Values;
        }

        /// <summary>
        /// Parses enum form string.
        /// </summary>
        /// <param name="value">
        /// The string value.
        /// </param>
        /// <param name="ignoreCase">
        /// The ignore case.
        /// </param>
        /// <typeparam name="T">
        /// The enum type. 
        /// </typeparam>
        /// <returns>
        /// Enum value.
        /// </returns>
        public static T Parse<T>(string value, bool ignoreCase = true)
        {
            // Throws ArgumentException for an unknown name; numeric strings are accepted even when
            // no member has that value.
            return (T)Enum.Parse(Cache<T>.Type, value, ignoreCase);
        }

        /// <summary>
        /// Initializes static data.
        /// </summary>
        /// <typeparam name="T">
        /// The enum type.
        /// </typeparam>
        private static class Cache<T>
        {
            /// <summary>
            /// Initializes static members of the <see cref="T:Cache{T}"/> class. 
            /// </summary>
            static Cache()
            {
                // Runs once per T; a failure here surfaces as TypeInitializationException on every
                // later use.
                Type = typeof(T);
                // For a non-enum T, Enum.GetNames already throws ArgumentException, so the IsEnum
                // check below is never reached.
                Names = Enum.GetNames(Type).ToArray();
                Values = Enum.GetValues(Type).Cast<T>().ToArray();

                if (!Type.IsEnum)
                {
                    throw new InvalidOperationException(string.Format("The type {0} is not an enum.", Type));
                }
            }

            /// <summary>
            /// Gets the type value of enum.
            /// </summary>
            public static readonly Type Type;

            /// <summary>
            /// Gets the names in enum.
            /// </summary>
            public static readonly string[] Names;
            
            /// <summary>
            /// Gets the values in enum.
            /// </summary>
            public static readonly T[] Values;
        }
    }
}
