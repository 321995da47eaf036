/*
 * Holds an address text for a GPS position. Two instances are equal when GpsUtil.Distance between
 * their positions is at most MINIMUM_DISTANCE.
 */
using Jalterex.Gps;

namespace tavl.Mapping {
	public class CachedAddress {
		private const double MINIMUM_DISTANCE = 0.02;

		private string address;
		private GpsLocation gpsLocation;

		/// <summary>
		/// Takes longitude first, but GpsLocation receives latitude first.
		/// </summary>
		public CachedAddress(double lon, double lat) {
			gpsLocation = new GpsLocation(lat, lon);
		}

		public string Address {
			get { return address; }
			set {
				address = value;
			}
		}

		public GpsLocation GpsLocation {
			get { return gpsLocation; }
		}

		public override bool Equals(object obj) {
			var cachedAddress = obj as CachedAddress;
			if (cachedAddress != null) { return GpsUtil.Distance(gpsLocation, cachedAddress.gpsLocation) <= MINIMUM_DISTANCE; }
			return false;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
