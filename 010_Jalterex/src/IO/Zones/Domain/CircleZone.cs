/*
 * Holds a circular geofence zone's centre and radius; reporting ZoneType.Circle lets code holding
 * a plain Zone tell its shape.
 */
namespace Jalterex.IO.Zones.Domain
{
    /// <summary>
    /// A circle around its centre.
    /// </summary>
    public class CircleZone : Zone
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Radius { get; set; }

        /// <summary>
        /// Fixed per class and excluded from XML by Zone's XmlIgnore.
        /// </summary>
        public override ZoneType Type
        {
            get { return ZoneType.Circle; }
        }
    }
}
