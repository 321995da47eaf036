/*
 * Treats two GPS locations as equal when Lat and Long are equal, ignoring every other member, so
 * locations can key dictionaries and sets.
 */
using System.Collections.Generic;
using Jalterex.Gps;

namespace Telleza.Srv.Reporting.Geofence
{
	public sealed class Wgs84EqualityComparer : IEqualityComparer<IGpsLocation>
	{
		public static readonly Wgs84EqualityComparer Default = new Wgs84EqualityComparer();

		public bool Equals(IGpsLocation x, IGpsLocation y)
		{
			if (ReferenceEquals(x, y))
				return true;

			if (ReferenceEquals(x, null))
				return false;
			if (ReferenceEquals(y, null))
				return false;

			if (!x.Lat.Equals(y.Lat))
				return false;

			if (!x.Long.Equals(y.Long))
				return false;

			return true;
		}

		/// <summary>
		/// Unlike Equals, this does not handle null: a null obj throws when Lat is read.
		/// </summary>
		public int GetHashCode(IGpsLocation obj)
		{
			unchecked
			{
				int hashCode = obj.Lat.GetHashCode();
				hashCode = (hashCode * 397) ^ obj.Long.GetHashCode();
				return hashCode;
			}
		}
	}
}
