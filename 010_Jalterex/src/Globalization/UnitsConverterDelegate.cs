namespace Jalterex.Globalization
{
    /// <summary>
    /// Represents a method which converts one unit value to another.
    /// </summary>
    /// <param name="source">Unit to convert from.</param>
    /// <returns>Converted unit value.</returns>
    public delegate double UnitsConverterDelegate(double source);
}
