using System;
using System.Threading.Tasks;
using Jalterex.Gps;

namespace tavl
{
    public static class GpsLocationExtensions
    {
        /// <summary>
        /// The location brought into the maps' range: latitude limited to -90..90, longitude
        /// wrapped into -180..180.
        /// </summary>
        public static Task<IGpsLocation> Adjust(this IGpsLocation location)
        {
            var latitude = Math.Max(-90, Math.Min(90, location.Lat));
            var longitude = ((location.Long + 180) % 360 + 360) % 360 - 180;
            return Task.FromResult<IGpsLocation>(new GpsLocation(latitude, longitude, location.Alt, location.Tag));
        }
    }
}
