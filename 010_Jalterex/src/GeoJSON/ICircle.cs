/*
 * Circle geometry in the GeoJSON model: a center point with radius.
 */
namespace Jalterex.GeoJSON
{
    public interface ICircle : IGeometryObj, IGeoJsonObj
    {
        Point Center { get; set; }
        double Radius { get; set; }
    }
}
