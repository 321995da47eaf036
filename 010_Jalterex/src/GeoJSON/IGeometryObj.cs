namespace Jalterex.GeoJSON
{
    /// <summary>
    /// Marks the GeoJSON objects that are geometries (point, polygon, circle), as opposed to
    /// features and feature collections.
    /// </summary>
    public interface IGeometryObj
    {
    }
}
