using System;

using Jalterex.Gps;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Event arguments for GeoFenceZoneDirectCreate command.
    /// </summary>
    public class GeoFenceZoneDirectCreateEventArgs : EventArgs
    {
        /// <summary>
        /// The backing fields stay mutable because every property has a public setter.
        /// </summary>
        private GeoFenceZoneType geoFenceZoneType;
        private IGpsLocation circleCenter;
        private double circleRadius;
        private string zoneName;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneDirectCreateEventArgs"/> class.
        /// </summary>
        /// <param name="circleCenter">
        /// The circle center.
        /// </param>
        /// <param name="circleRadius">
        /// The circle radius.
        /// </param>
        /// <param name="zoneName">
        /// The zone name.
        /// </param>
        public GeoFenceZoneDirectCreateEventArgs(IGpsLocation circleCenter, double circleRadius, string zoneName)
        {
            // This constructor always builds a circle. GeoFenceZoneType can still be changed later
            // through its setter, which leaves the circle fields untouched.
            this.geoFenceZoneType = GeoFenceZoneType.Circle;
            this.circleCenter = circleCenter;
            // Radius and centre are stored unchecked, so a zero, negative or null value passes
            // through as given.
            this.circleRadius = circleRadius;
            this.zoneName = zoneName;
        }

        /// <summary>
        /// Gets or sets the circle radius.
        /// </summary>
        public double CircleRadius
        {
            get
            {
                return this.circleRadius;
            }

            set
            {
                this.circleRadius = value;
            }
        }

        /// <summary>
        /// Gets or sets the circle center.
        /// </summary>
        public IGpsLocation CircleCenter
        {
            get
            {
                return this.circleCenter;
            }

            set
            {
                this.circleCenter = value;
            }
        }

        /// <summary>
        /// Gets or sets the geo-fence zone type.
        /// </summary>
        public GeoFenceZoneType GeoFenceZoneType
        {
            get
            {
                return this.geoFenceZoneType;
            }

            set
            {
                // Changing the type neither clears nor validates CircleCenter and CircleRadius.
                this.geoFenceZoneType = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the geo-fence zone.
        /// </summary>
        public string ZoneName
        {
            get
            {
                return this.zoneName;
            }

            set
            {
                this.zoneName = value;
            }
        }
    }
}
