/*
 * Contract for loading a layout of type T by key.
 */
namespace Jalterex.DevExpressExtensions.Layout.Reader
{
    public interface ILayoutReader<out T>
        where T : ILayout
    {
        T LoadLayout( ILayoutKey layoutKey );
    }
}
