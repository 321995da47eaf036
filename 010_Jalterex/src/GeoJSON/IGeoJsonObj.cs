/*
 * Base for GeoJSON objects, each exposing its type name as string.
 */
namespace Jalterex.GeoJSON
{
    public interface IGeoJsonObj
    {
        string type { get; }
    }
}
