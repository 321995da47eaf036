/*
 * Extension forms of double.IsNaN and float.IsNaN, with negated variants, so NaN checks can be
 * called on a value or used as predicates.
 */
namespace Telleza.Common
{
    public static class FloatExtensions
    {
        public static bool IsNaN(this double value)
        {
            return double.IsNaN(value);
        }

        public static bool IsNotNaN(this double value)
        {
            return !double.IsNaN(value);
        }

        public static bool IsNaN(this float value)
        {
            return float.IsNaN(value);
        }

        public static bool IsNotNaN(this float value)
        {
            return !float.IsNaN(value);
        }
    }
}
