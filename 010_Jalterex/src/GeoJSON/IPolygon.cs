/*
 * GeoJSON polygon made of linear rings, read back as a three-level coordinate array.
 */
namespace Jalterex.GeoJSON
{
    public interface IPolygon : IGeometryObj, IGeoJsonObj
    {
        void AddLinearRing(ILinearRing ring);
        bool RemoveLinearRing(ILinearRing ring);
        bool ContainsLinearRing(ILinearRing ring);
        double[][][] coordinates { get; }
    }
}
