using Telleza.Common;

namespace tavl.UserControls
{
    /// <summary>
    /// The reverse-geocoding sources offered in the object list's context menu, by the ids that
    /// the client's RevGeoDataSourceID parameter stores (those of <see cref="RevGeocodingSource"/>).
    /// </summary>
    public enum RevGeoDataSource
    {
        LocalGeoDB = RevGeocodingSource.GeoDb,
        Map24 = RevGeocodingSource.Map24,
        MapX = RevGeocodingSource.MapX,
        MapCenter = RevGeocodingSource.MapCenter,
        Osm = RevGeocodingSource.Osm,
        MapXtreme = RevGeocodingSource.MapXtreme,
        Google = RevGeocodingSource.Google
    }
}
