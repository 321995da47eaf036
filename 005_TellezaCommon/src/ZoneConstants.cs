// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// Defaults for a new geofencing zone: square type, enabled, with a margin of 0.001. The
    /// private constructor blocks instantiation.
    /// </summary>
    public class ZoneConstants
    {
        public const double DefaultMargin = 0.001;

        public const GeofencingZoneType DefaultType = GeofencingZoneType.Square;

        public const bool DefaultEnabled = true;

        private ZoneConstants()
        {
        }
    }
}
