namespace tavl
{
    /// <summary>
    /// Kind of tracked object; its value is also the parameter family that holds that kind's
    /// settings on the server.
    /// </summary>
    public enum TrackingObjectType : short
    {
        Vehicle = 1
    }
}
