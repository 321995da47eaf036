/*
 * Extension helpers for IGpsLocation: a coordinate sanity check and bounds over a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalterex.Gps;

namespace Telleza.Common
{
    public static class GpsLocationExtensions
    {
        /// <summary>
        /// Determines whether GPS location is valid
        /// </summary>
        public static bool IsValid<T>(this T location) where T : IGpsLocation
        {
            if (location == null)
            {
                return false;
            }

            // A location is rejected only when both coordinates lie within 2 of zero, e.g. (1.5,
            // -0.3) is invalid while (1.5, 45) is valid.
            return !(Math.Abs(location.Lat) < 2) || !(Math.Abs(location.Long) < 2);
        }

        public static IGpsBounds GetBounds<T>(this IEnumerable<T> enumerable) where T : IGpsLocation
        {
            return GpsBounds.GetBounds(enumerable.OfType<IGpsLocation>());
        }
    }
}
