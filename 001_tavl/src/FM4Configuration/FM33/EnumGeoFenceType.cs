namespace tavl.FM4Configuration.FM33
{
	/// <summary>
	/// Geofence zone shapes as indexed in the shape combo box and stored in the zone's shape
	/// parameter (0 circle, 1 rectangle).
	/// </summary>
	internal enum EnumGeoFenceType
	{
		Circle = 0
	}
}
