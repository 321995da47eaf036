namespace tavl.CustomerRouting
{
    /// <summary>
    /// Status of a customer point (StatusId); new points start with 0.
    /// </summary>
    public enum CustomerStatus
    {
        Default = 0
    }

    /// <summary>
    /// Segment of a customer point (SegmentId); new points start with 0.
    /// </summary>
    public enum CustomerSegment
    {
        Default = 0
    }
}
