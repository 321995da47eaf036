/*
 * Carries the clicked object's number and map coordinates to handlers of an object-selection
 * event; all three values stay settable after construction.
 */
using System;

namespace tavl.Mapping
{
    public class ObjectSelectedEventArgs : EventArgs
    {
        public ObjectSelectedEventArgs(double longitude, double latitude, string objectNumber)
        {
            Longitude = longitude;
            Latitude = latitude;
            ObjectNumber = objectNumber;
        }

        public string ObjectNumber { get; set; }
        public double Longitude    { get; set; }
        public double Latitude     { get; set; }
    }
}
