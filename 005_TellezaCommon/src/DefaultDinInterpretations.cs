// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    public static class DefaultDinInterpretations
    {
        /// <summary>
        /// Engine and any unlisted input type count as on for any non-zero value. Door and Cork are
        /// inverted, so 0 means on; for example, Door with a value of 1 gives false.
        /// </summary>
        public static bool IsOn(InputType type, double value)
        {
            switch (type)
            {
                case InputType.Engine:
                    return value != 0;

                case InputType.Door:
                    return value == 0;

                case InputType.Cork:
                    return value == 0;

                default:
                    return value != 0;
            }
        }
    }
}
