/*
 * GeoJSON feature: a geometry, replaced through SetGeometry, plus string key/value properties.
 */
using System.Collections.Generic;

namespace Jalterex.GeoJSON
{
    public interface IFeature : IGeoJsonObj
    {
        IGeometryObj geometry { get; }
        IDictionary<string, string> properties { get; }
        void SetGeometry(IGeometryObj geometry);
    }
}
