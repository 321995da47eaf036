// Stands in for DevExpress (DevExpress.Skins and DevExpress.UserSkins): skin registration.
// Forms are painted by WinForms, so these only record that skins were asked for.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() => AllowFormSkins = true;
        public static void DisableFormSkins() => AllowFormSkins = false;
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static bool Registered { get; private set; }
        public static void Register() => Registered = true;
    }
}
