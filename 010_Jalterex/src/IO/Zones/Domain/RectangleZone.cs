namespace Jalterex.IO.Zones.Domain
{
    /// <summary>
    /// A box given by its edges: West and East are longitudes, North and South latitudes.
    /// </summary>
    public class RectangleZone : Zone
    {
        public double West { get; set; }

        public double North { get; set; }

        public double East { get; set; }

        public double South { get; set; }

        public override ZoneType Type
        {
            get { return ZoneType.Rectangle; }
        }
    }
}
