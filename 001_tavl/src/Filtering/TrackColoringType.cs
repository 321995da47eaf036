namespace tavl.Filtering
{
    /// <summary>
    /// How the track line is coloured on the map (AppConfig.TrackColoringType).
    /// </summary>
    public enum TrackColoringType
    {
        None,
        Default,
        Speed,
        ObjectActivity,
        Spreader,
        Rewind
    }
}
