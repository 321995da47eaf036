using System;
using Jalterex.Gps;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Contains event args for NewLocationRequested and FindLocationRequested
    /// </summary>
    public class LocationEventArgs : EventArgs
    {
        /// <summary>
        /// Pushpin location
        /// </summary>
        private IGpsLocation gpsLocation;

        /// <summary>
        /// Location address
        /// </summary>
        private string address;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationEventArgs"/> class.
        /// </summary>
        /// <param name="lat">The latitude</param>
        /// <param name="lng">The longetude</param>
        /// <param name="address">The address</param>
        public LocationEventArgs(double lat, double lng, string address)
        {
            // A new GpsLocation is built from the raw numbers. lat and lng are not range-checked
            // here.
            this.gpsLocation = new GpsLocation(lat, lng);
            this.address = address;
        }

        /// <summary>
        /// Gets the gps location of pushpin
        /// </summary>
        public IGpsLocation GpsLocation
        {
            get
            {
                return this.gpsLocation;
            }
        }

        /// <summary>
        /// Gets the location address
        /// </summary>
        public string Location
        {
            get
            {
                // Location returns the address text passed in, not the coordinates. GpsLocation
                // holds those.
                return this.address;
            }
        }
    }
}
