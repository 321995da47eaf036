namespace Jalterex.Mapping
{
    public enum MapSymbolSize
    {
        Small, Big, Modern
    }

    public enum BalloonState
    {
        None,
        Name,
        Balloon,
        AddToMyLocation,
        Address
    }

    /// <summary>
    /// Image format used for vehicle marker symbols.
    /// </summary>
    public enum CompatibleSymbolFormat
    {
        Bmp,
        Png
    }

    /// <summary>
    /// None follows the shape kinds, so its numeric value is 4, not zero.
    /// </summary>
    public enum GeoFenceZoneType
    {
        Square,
        Circle,
        Polygon,
        Road,
        None
    }
}
