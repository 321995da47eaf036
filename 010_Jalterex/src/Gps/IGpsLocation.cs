namespace Jalterex.Gps
{
    ///<summary>
    /// This interface provides an object with corresponding methods
    /// and properties to store GPS coordinates.
    ///</summary>
    public interface IGpsLocation
    {
        /// <summary>
        /// Latitude has a range from -90 to +90, inclusive
        /// </summary>
        double Lat { get; set; }

        /// <summary>
        /// Longitude has a range from -180 to +180, inclusive
        /// </summary>
        double Long { get; set; }

        /// <summary>
        /// Altitude
        /// </summary>
        int Alt { get; set; }

        # region Specific application libray Methods

        /// <summary>
        /// An object associated with the current location. This object can
        /// be used to retrieve more information about the location
        /// </summary>
        /// <remarks>
        /// This tag should be serializable!. It isn't mandatory to use it, leave to null if you won't use it.
        /// </remarks>
        object Tag { get; set; }
        #endregion
    }
}
