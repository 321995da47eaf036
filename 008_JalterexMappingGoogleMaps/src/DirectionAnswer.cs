namespace Jalterex.Mapping.GoogleMaps
{
    /// <summary>
    /// The status of a Google directions answer.
    /// </summary>
    public enum DirectionAnswer
    {
        OK,
        NOT_FOUND,
        ZERO_RESULTS,
        MAX_WAYPOINTS_EXCEEDED,
        INVALID_REQUEST,
        OVER_QUERY_LIMIT,
        REQUEST_DENIED,
        UNKNOWN_ERROR
    }
}
