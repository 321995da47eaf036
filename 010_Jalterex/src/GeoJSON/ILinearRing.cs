namespace Jalterex.GeoJSON
{
    /// <summary>
    /// A closed line of points; one ring of a polygon.
    /// </summary>
    public interface ILinearRing : IMultiPointObj
    {
    }
}
