/*
 * Carries a clicked track point's coordinates and whether a distance should be calculated; the
 * values are fixed at construction.
 */
using System;
using System.Globalization;

namespace tavl.Mapping
{
    public class TrackPointSelectedEventArgs : EventArgs
    {
        public TrackPointSelectedEventArgs(double longitude, double latitude, bool calcDistance)
        {
            this.Longitude = longitude;
            this.Latitude = latitude;
            this.CalcDistance = calcDistance;
        }

        public bool CalcDistance { get; private set; }

        public double Longitude { get; private set; }

        public double Latitude { get; private set; }

        public override string ToString()
        {
            // Uses the current culture, so in a comma-decimal locale a longitude prints as 24,5
            // rather than 24.5.
            return string.Format(CultureInfo.CurrentCulture, "Longitude={0}, Latitude={1}, CalcDistance={2}", this.Longitude, this.Latitude, this.CalcDistance);
        }
    }
}
