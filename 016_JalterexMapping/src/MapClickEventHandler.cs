/*
 * Declares the delegate for IInterMap's click and double-click events.
 */
namespace Jalterex.Mapping
{
    public delegate void MapClickEventHandler(object sender, MapClickEventArgs e);
}
