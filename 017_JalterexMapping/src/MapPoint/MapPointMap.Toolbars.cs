namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// The toolbars of the MapPoint control, by their position in its toolbar list.
    /// </summary>
    public enum GeoControlType
    {
        StandardToolbar = 1,
        FindToolbar = 2,
        DirectionsToolbar = 3
    }

    public sealed partial class MapPointMap
    {
        private void SetToolbars(GeoControlType toolbar, bool visible)
        {
            object index = (int)toolbar;
            _mapPointControl.Toolbars.get_Item(ref index).Visible = visible;
        }
    }
}
