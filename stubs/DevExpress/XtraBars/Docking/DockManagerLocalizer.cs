// Stands in for DevExpress (dock manager texts): the texts dock panels show themselves; a
// subclass set as DockManagerLocalizer.Active translates them.
using System.Collections.Generic;
using DevExpress.XtraBars.Docking;

namespace DevExpress.XtraBars.Docking
{
    public enum DockManagerStringId { CommandClose }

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
        };

        static DockManagerLocalizer active;

        public static DockManagerLocalizer Active { get => active ?? (active = new DockManagerLocalizer()); set => active = value; }

        public virtual string GetLocalizedString(DockManagerStringId id) => Defaults.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
