// Stands in for DevExpress (DevExpress.XtraBars.Localization): the texts the bars and the ribbon
// show themselves; a subclass set as Active translates them.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
        AddToToolbar,
        RemoveFromToolbar,
        MinimizeRibbon,
        ResetBar,
    }

    public class BarLocalizer
    {
        static readonly Dictionary<BarString, string> Defaults = new Dictionary<BarString, string>
        {
            { BarString.AddToToolbar, "Add to Quick Access Toolbar" },
            { BarString.RemoveFromToolbar, "Remove from Quick Access Toolbar" },
            { BarString.MinimizeRibbon, "Minimize the Ribbon" },
            { BarString.ResetBar, "Reset" },
        };

        static BarLocalizer active;

        public static BarLocalizer Active { get => active ?? (active = new BarLocalizer()); set => active = value; }

        public virtual string GetLocalizedString(BarString id) => Defaults.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
