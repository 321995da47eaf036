namespace tavl.Mapping
{
    /// <summary>
    /// Which pushpins are removed when the map is cleared.
    /// </summary>
    public enum ClearPushpinsMode
    {
        ClearAll,
        ClearObjectsLeavePlacemarks,
        LeaveObjectsAndPlacemarks
    }
}
