/*
 * Maps a layout key to the file name that stores it.
 */
namespace Jalterex.DevExpressExtensions.Layout.Services
{
    public interface ILayoutFileNameService
    {
        string GetFileName( ILayoutKey key );
    }
}
