namespace tavl.Warnings
{
	/// <summary>
	/// How a polygon zone is drawn: as plain polygon points, as a road of the given width around
	/// a polyline, or as a corridor around an object's track.
	/// </summary>
	public enum PolygonType
	{
		Poly,
		Road,
		Track
	}
}
