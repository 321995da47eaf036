namespace tavl.Mapping
{
    /// <summary>
    /// What the map zooms to when objects are shown (AppConfig.ObjectsZoomMode).
    /// </summary>
    public enum ObjectsZoomMode
    {
        None,
        SelectedObject,
        AllObjects
    }
}
