namespace Jalterex.Mapping
{
    /// <summary>
    /// MapPoint map types.
    /// </summary>
    public enum MapPointMapType
    {
        /// <summary>
        /// Europe aerial.
        /// </summary>
        Europe,

        /// <summary>
        /// North America aerial.
        /// </summary>
        NorthAmerica
    }
}
