// Stands in for DevExpress (DevExpress.XtraEditors.Controls.Localizer): the texts the editors show,
// by id; an application puts its own localizer into Active.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        None, OK,
        CheckChecked, CheckUnchecked, CheckIndeterminate,
        DateEditToday, DateEditClear,
        InvalidValueText,
        CheckedComboBoxSelectAll,
    }

    public class Localizer
    {
        static Localizer active;
        static readonly Dictionary<StringId, string> English = new Dictionary<StringId, string>
        {
            { StringId.None, "" }, { StringId.OK, "OK" },
            { StringId.CheckChecked, "Checked" }, { StringId.CheckUnchecked, "Unchecked" }, { StringId.CheckIndeterminate, "Indeterminate" },
            { StringId.DateEditToday, "Today" }, { StringId.DateEditClear, "Clear" },
            { StringId.InvalidValueText, "Invalid Value" },
            { StringId.CheckedComboBoxSelectAll, "(Select All)" },
        };

        public static Localizer Active { get => active ?? (active = new Localizer()); set => active = value; }

        public virtual string GetLocalizedString(StringId id) => English.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
