/*
 * GeoJSON point backed by a GPS location, also readable as coordinate array.
 */
using Jalterex.Gps;

namespace Jalterex.GeoJSON
{
    public interface IPoint : IGeometryObj, IGeoJsonObj
    {
        IGpsLocation GetLocation();
        void SetLocation(IGpsLocation location);
        double[] coordinates { get; }
    }
}
