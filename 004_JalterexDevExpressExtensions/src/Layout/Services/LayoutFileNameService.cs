/*
 * Maps a layout key to a file path: the key's Value plus ".layout", under the root directory given
 * at construction.
 */
using System.IO;

namespace Jalterex.DevExpressExtensions.Layout.Services
{
    public class LayoutFileNameService : ILayoutFileNameService
    {
        private readonly string _layoutRoot;

        public LayoutFileNameService(string layoutRoot)
        {
            _layoutRoot = layoutRoot;
        }

        public string GetFileName(ILayoutKey layoutKey)
        {
            // Example: root "layouts" and key value "orders" give layouts\orders.layout on
            // Windows.
            return Path.Combine(_layoutRoot, layoutKey.Value + ".layout");
        }
    }
}
