// Stands in for DevExpress (DevExpress.Skins and DevExpress.UserSkins): skin registration.
// WinForms paints the forms and controls itself, so there are no skins to switch on or register.
namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}
