/*
 * Contract for saving a layout of type T under a key.
 */
namespace Jalterex.DevExpressExtensions.Layout.Store
{
    public interface ILayoutStore<in T>
        where T : ILayout
    {
        void SaveLayout( T layout, ILayoutKey layoutKey );
    }
}
