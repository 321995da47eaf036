/*
 * Holds the address parts that Newtonsoft.Json fills from a geocoding response's JSON keys, and
 * formats them as text. ToShortString yields only the road and house number. ToLongString joins
 * the non-empty parts from the road out to the country. Neither method uses PostCode or
 * CountryCode.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Jalterex.Nominatim.Geocoding
{
    public sealed class Address
    {
        #region Json ----------------------------------------------------------------------------------------------

        [JsonProperty("house_number")]
        public string House { get; set; }

        [JsonProperty("road")]
        public string Road { get; set; }

        [JsonProperty("suburb")]
        public string Suburb { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("county")]
        public string County { get; set; }

        [JsonProperty("state_district")]
        public string District { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("postcode")]
        public string PostCode { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("country_code")]
        public string CountryCode { get; set; }
        #endregion --------------------------------------------------------------------------------------------------

        /// <summary>
        /// Returns "Road House", trimmed so that a missing house number leaves no trailing space:
        /// Road "Main St" with House null gives "Main St". Without a road the result is empty, even
        /// when a house number is set.
        /// </summary>
        public string ToShortString()
        {
            var hasRoad = !string.IsNullOrEmpty(Road);

            return
                (hasRoad
                     ? string.Format("{0} {1}", Road, House).Trim()
                     : string.Empty);
        }

        /// <summary>
        /// Parts are added in a fixed order: road with house, then suburb, city, county, district,
        /// state and country. Null or empty values are skipped, so the separator never appears
        /// twice in a row. With separator ", " and only Road "Elm Rd", House "4" and Country
        /// "France" set, the result is "Elm Rd 4, France". With nothing set, it is an empty string.
        /// </summary>
        public string ToLongString(string separator)
        {
            var hasHouse = !string.IsNullOrEmpty(House);
            var hasRoad = !string.IsNullOrEmpty(Road);
            var hasSuburb = !string.IsNullOrEmpty(Suburb);
            var hasCity = !string.IsNullOrEmpty(City);
            var hasCounty = !string.IsNullOrEmpty(County);
            var hasDistrict = !string.IsNullOrEmpty(District);
            var hasState = !string.IsNullOrEmpty(State);
            var hasCountry = !string.IsNullOrEmpty(Country);

            var parts = new List<string>();
            if (hasRoad)
            {
                // The house number is written only after a road; on its own it is dropped.
                parts.Add(Road + (hasHouse ? " " + House : string.Empty));
            }

            if (hasSuburb)
            {
                parts.Add(Suburb);
            }

            if (hasCity)
            {
                parts.Add(City);
            }

            if (hasCounty)
            {
                parts.Add(County);
            }

            if (hasDistrict)
            {
                parts.Add(District);
            }

            if (hasState)
            {
                parts.Add(State);
            }

            if (hasCountry)
            {
                parts.Add(Country);
            }

            return string.Join(separator, parts.ToArray());
        }
    }
}
