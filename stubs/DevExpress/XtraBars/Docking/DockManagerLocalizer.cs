// Stands in for DevExpress (dock manager texts): the texts dock panels show themselves; a
// subclass set as DockManagerLocalizer.Active translates them.
using System.Collections.Generic;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars.Docking
{
    public enum DockManagerStringId { CommandClose, CommandFloat, CommandDock, CommandAutoHide, CommandDockAsTabbedDocument }

    /// <summary>The dock manager's localizer that reads resources (its texts are the built-in ones).</summary>
    public class DockManagerResXLocalizer : DevExpress.XtraBars.Localization.DockManagerLocalizer { }
}

namespace DevExpress.XtraBars.Localization
{
    public class DockManagerLocalizer
    {
        static readonly Dictionary<DockManagerStringId, string> Defaults = new Dictionary<DockManagerStringId, string>
        {
            { DockManagerStringId.CommandClose, "Close" },
            { DockManagerStringId.CommandFloat, "Float" },
            { DockManagerStringId.CommandDock, "Dock" },
            { DockManagerStringId.CommandAutoHide, "Auto Hide" },
            { DockManagerStringId.CommandDockAsTabbedDocument, "Dock as Tabbed Document" },
        };

        static DockManagerLocalizer active;

        public static DockManagerLocalizer Active { get => active ?? (active = new DockManagerLocalizer()); set => active = value; }

        public virtual string Language => "English";

        public virtual string GetLocalizedString(DockManagerStringId id) => Defaults.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
