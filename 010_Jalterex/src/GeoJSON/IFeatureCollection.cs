/*
 * GeoJSON feature collection: features are added, removed, checked, and read as array.
 */
namespace Jalterex.GeoJSON
{
    public interface IFeatureCollection : IGeoJsonObj
    {
        void AddFeature(IFeature f);
        bool RemoveFeature(IFeature f);
        bool ContainsFeature(IFeature f);
        IFeature[] features { get; }
    }
}
