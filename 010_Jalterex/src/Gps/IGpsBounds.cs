namespace Jalterex.Gps
{
    ///<summary>
    /// This interface provides an object with corresponding methods
    /// and properties to store GPS boundaries.
    ///</summary>
    public interface IGpsBounds
    {
        /// <summary>
        /// The corners are north-west and south-east, so latitude decreases and longitude increases
        /// from NorthWest to SouthEast.
        /// </summary>
        IGpsLocation NorthWest { get; set; }
        IGpsLocation SouthEast { get; set; }
        bool IsEmpty { get; }
    }
}
