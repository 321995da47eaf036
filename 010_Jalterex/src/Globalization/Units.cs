/*
 * Distance, speed, volume and consumption units, numbered 1 to 12 with None as 0; Description
 * attributes supply display text for some members.
 */
using System.ComponentModel;

namespace Jalterex.Globalization
{
    ///<summary>
    /// Defines distance & volume units for different measurement systems
    ///</summary>
    public enum Units
    {
        None = 0,
        Km = 1,
        [Description("km/h")]
        Kmph = 2,
        L = 3,
        LUS = 4,
        [Description("L/100 km")]
        [MultipleDescription("L/100km")]
        [MultipleDescription("L/100 km")]
        [MultipleDescription("L/100 km.")]
        [MultipleDescription("L/100km.")]
        Lp100km = 5,
        /// <summary>
        /// Lp100kmUS carries the same Description and the same four MultipleDescription strings as
        /// Lp100km in another order, so these texts alone cannot tell the two apart.
        /// </summary>
        [MultipleDescription("L/100 km")]
        [MultipleDescription("L/100km.")]
        [Description("L/100 km")]
        [MultipleDescription("L/100 km.")]
        [MultipleDescription("L/100km")]
        Lp100kmUS = 6,
        Mi = 7,
        Mph = 8,
        Gal = 9,
        GalUS = 10,
        Mpg = 11,
        MpgUS = 12
    }
}
