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
        Address,
        // The same states under the names that the program and the map controls use.
        Hidden = None,
        NotVisible = None,
        Closed = None,
        Minimized = Name,
        Collapsed = Name,
        Visible = Balloon,
        Open = Balloon,
        Expanded = Balloon,
        Extended = Balloon,
        Show = Balloon,
        OpenedAlways = Address + 1,
        KeepOpened = OpenedAlways,
        ShownPermanently = OpenedAlways,
        AlwaysVisible = OpenedAlways,
        ShowWithClose = OpenedAlways,
        OpenedSingleTime = Address + 2,
        ShowWithAnimation = OpenedSingleTime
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
        None,
        // The square zone under the name the geofencing window uses.
        Rectangle = Square
    }
}
