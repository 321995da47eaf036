namespace tavl.UserControls.Track
{
    /// <summary>
    /// Kind of track view a grid layout is stored for; Track and AdvancedTrack are the older
    /// names of Basic and Advanced.
    /// </summary>
    public enum TrackType
    {
        Basic,
        Advanced,
        Track = Basic,
        AdvancedTrack = Advanced
    }
}
