using System;

namespace Jalterex.Gps
{
    ///<summary>
    /// Represents a relation between a point and a geofence
    ///</summary>
    [Flags]
    public enum PointFenceRelation
    {
        /// <summary>
        /// The values are bit flags. Unknown (0) means no flag is set.
        /// </summary>
        Unknown = 0,
        Inside = 1,
        Outside = 2,
        /// <summary>
        /// Flags can be combined. For example, Inside | IntersectsBoundary is 5.
        /// </summary>
        IntersectsBoundary = 4
    }
}
