// Stands in for DevExpress (the registry storage behind the SaveLayoutToRegistry and
// RestoreLayoutFromRegistry calls of bars, ribbon toolbar and dock manager).
using Microsoft.Win32;

namespace DevExpress.XtraBars
{
    /// <summary>Opens a layout key: a path naming a hive ("HKEY_...") is taken as it is, else it is under HKEY_CURRENT_USER.</summary>
    internal static class RegistryLayout
    {
        internal static RegistryKey Create(string path)
        {
            var (root, sub) = Split(path);
            return root.CreateSubKey(sub);
        }

        internal static RegistryKey Open(string path)
        {
            var (root, sub) = Split(path);
            return root.OpenSubKey(sub);
        }

        static (RegistryKey, string) Split(string path)
        {
            path = (path ?? "").Trim('\\');
            int slash = path.IndexOf('\\');
            string head = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? "" : path.Substring(slash + 1);
            switch (head.ToUpperInvariant())
            {
                case "HKEY_CURRENT_USER": return (Registry.CurrentUser, rest);
                case "HKEY_LOCAL_MACHINE": return (Registry.LocalMachine, rest);
                default: return (Registry.CurrentUser, path);
            }
        }
    }
}
