using System.Xml.Serialization;

namespace Jalterex.IO.Zones.Domain
{
    /// <summary>
    /// The shape kinds, numbered as the server numbers zone types.
    /// </summary>
    public enum ZoneType
    {
        Rectangle = 0,
        Circle = 1,
        Polygon = 2,
        Road = 3
    }

    /// <summary>
    /// A geofence zone as it is exported to and imported from a file.
    /// </summary>
    [XmlInclude(typeof(CircleZone)), XmlInclude(typeof(RectangleZone)), XmlInclude(typeof(PolygonZone)), XmlInclude(typeof(RoadZone))]
    public abstract class Zone
    {
        public string Name { get; set; }

        public string Comment { get; set; }

        public double Margin { get; set; }

        [XmlIgnore]
        public abstract ZoneType Type { get; }
    }
}
