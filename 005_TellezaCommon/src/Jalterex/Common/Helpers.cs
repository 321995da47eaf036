namespace Jalterex.Common
{
    /// <summary>
    /// Small general helpers.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Exchanges the values of the two variables.
        /// </summary>
        public static void Swap<T>(ref T first, ref T second)
        {
            T temp = first;
            first = second;
            second = temp;
        }
    }
}
