using System;
using System.Linq;
using Jalterex.Gps;

namespace Jalterex.Mapping.GoogleMaps
{
    /// <summary>
    /// One route of a Google directions answer.
    /// </summary>
    public sealed class Route
    {
        private Route(IGpsLocation[] polyline, int distance, TimeSpan duration)
        {
            Polyline = polyline;
            Distance = distance;
            Duration = duration;
        }

        /// <summary>
        /// The route's line, decoded from its overview polyline.
        /// </summary>
        public IGpsLocation[] Polyline { get; private set; }

        /// <summary>
        /// The length of all legs, in metres.
        /// </summary>
        public int Distance { get; private set; }

        /// <summary>
        /// The driving time of all legs.
        /// </summary>
        public TimeSpan Duration { get; private set; }

        internal static Route Create(GoogleDirections.RouteResult result)
        {
            return new Route(
                GoogleDirections.ParsePolyline(result.OverviewPolyline.Points),
                result.Legs.Sum(x => x.Distance.Value),
                TimeSpan.FromSeconds(result.Legs.Sum(x => x.Duration.Value)));
        }
    }
}
