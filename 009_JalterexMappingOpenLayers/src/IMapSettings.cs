/*
 * Declares two read-only string settings, map options and layer, that a map implementation
 * supplies.
 */
namespace Jalterex.Mapping.OpenLayers
{
    public interface IMapSettings
    {
        string MapOptions { get; }

        string Layer { get; }
    }
}
