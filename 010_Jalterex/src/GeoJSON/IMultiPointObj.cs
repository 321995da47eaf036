/*
 * Point set that can be edited and read back as a jagged coordinate array.
 */
namespace Jalterex.GeoJSON
{
    public interface IMultiPointObj
    {
        void AddPoint(IPoint p);
        bool RemovePoint(IPoint p);
        bool ContainsPoint(IPoint p);
        double[][] coordinates { get; }
    }
}
