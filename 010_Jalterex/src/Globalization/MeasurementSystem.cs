namespace Jalterex.Globalization
{
    ///<summary>
    /// Defines units for different measurement systems
    ///</summary>
    public enum MeasurementSystem
    {
        /// <summary>
        /// Numbering starts at 1, so a default (zero) MeasurementSystem value is not a named
        /// member.
        /// </summary>
        Metric = 1,
        Imperial = 2,
        ImperialUS = 3
    }
}
