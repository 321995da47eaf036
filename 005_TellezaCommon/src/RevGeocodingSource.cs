
/*
 * Numbers the reverse-geocoding sources. Values 3 to 8 each carry an AssociatedExtraFeature
 * attribute naming the extra feature linked to that source. Auto, Akis and GeoDb have no
 * attribute.
 */
namespace Telleza.Common {
	public enum RevGeocodingSource {
		Auto = 0,
		Akis = 1,
		GeoDb = 2,
		[AssociatedExtraFeature(ExtraFeature.Map24ReverseGeocoding)] Map24 = 3,
		[AssociatedExtraFeature(ExtraFeature.MapXReverseGeocoding)] MapX = 4,
		[AssociatedExtraFeature(ExtraFeature.MapCenterReverseGeocoding)] MapCenter = 5,
		[AssociatedExtraFeature(ExtraFeature.OsmReverseGeocoding)] Osm = 6,
		[AssociatedExtraFeature(ExtraFeature.MapXtremeReverseGeocoding)] MapXtreme = 7,
		[AssociatedExtraFeature(ExtraFeature.GoogleReverseGeocoding)] Google = 8,
	}
}
