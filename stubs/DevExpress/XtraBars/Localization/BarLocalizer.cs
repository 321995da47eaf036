// Stands in for DevExpress (DevExpress.XtraBars.Localization): the texts the bars and the ribbon
// show themselves; a subclass set as Active translates them.
using System.Collections.Generic;

namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
        AddToToolbar,
        RemoveFromToolbar,
        ToolbarShowBelowRibbon,
        ToolbarShowAboveRibbon,
        MinimizeRibbon,
        ExpandRibbon,
        CustomizeToolbar,
        Close,
        ResetBar,
    }

    public class BarLocalizer
    {
        static readonly Dictionary<BarString, string> Defaults = new Dictionary<BarString, string>
        {
            { BarString.AddToToolbar, "Add to Quick Access Toolbar" },
            { BarString.RemoveFromToolbar, "Remove from Quick Access Toolbar" },
            { BarString.ToolbarShowBelowRibbon, "Show Quick Access Toolbar Below the Ribbon" },
            { BarString.ToolbarShowAboveRibbon, "Show Quick Access Toolbar Above the Ribbon" },
            { BarString.MinimizeRibbon, "Minimize the Ribbon" },
            { BarString.ExpandRibbon, "Expand the Ribbon" },
            { BarString.CustomizeToolbar, "Customize Quick Access Toolbar" },
            { BarString.Close, "Close" },
            { BarString.ResetBar, "Reset" },
        };

        static BarLocalizer active;

        public static BarLocalizer Active { get => active ?? (active = new BarLocalizer()); set => active = value; }

        public virtual string Language => "English";

        public virtual string GetLocalizedString(BarString id) => Defaults.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
