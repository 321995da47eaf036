// Stands in for DevExpress (DevExpress.XtraEditors.Controls.Localizer): the texts the editors show,
// by id; an application puts its own localizer into Active.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        None, OK, Cancel, Apply,
        CheckChecked, CheckUnchecked, CheckIndeterminate,
        DateEditToday, DateEditClear,
        InvalidValueText, LookUpEditValueIsNull,
        TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste, TextEditMenuDelete, TextEditMenuSelectAll,
        XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText, XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText,
        XtraMessageBoxAbortButtonText, XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText,
        PictureEditMenuCut, PictureEditMenuCopy, PictureEditMenuPaste, PictureEditMenuDelete, PictureEditMenuLoad, PictureEditMenuSave,
        PictureEditOpenFileFilter, PictureEditSaveFileFilter, PictureEditOpenFileTitle, PictureEditSaveFileTitle,
        CheckedComboBoxSelectAll,
    }

    public class Localizer
    {
        static Localizer active;
        static readonly Dictionary<StringId, string> English = new Dictionary<StringId, string>
        {
            { StringId.None, "" }, { StringId.OK, "OK" }, { StringId.Cancel, "Cancel" }, { StringId.Apply, "Apply" },
            { StringId.CheckChecked, "Checked" }, { StringId.CheckUnchecked, "Unchecked" }, { StringId.CheckIndeterminate, "Indeterminate" },
            { StringId.DateEditToday, "Today" }, { StringId.DateEditClear, "Clear" },
            { StringId.InvalidValueText, "Invalid Value" }, { StringId.LookUpEditValueIsNull, "[EditValue is null]" },
            { StringId.TextEditMenuUndo, "&Undo" }, { StringId.TextEditMenuCut, "Cu&t" }, { StringId.TextEditMenuCopy, "&Copy" },
            { StringId.TextEditMenuPaste, "&Paste" }, { StringId.TextEditMenuDelete, "&Delete" }, { StringId.TextEditMenuSelectAll, "Select &All" },
            { StringId.XtraMessageBoxOkButtonText, "&OK" }, { StringId.XtraMessageBoxCancelButtonText, "&Cancel" },
            { StringId.XtraMessageBoxYesButtonText, "&Yes" }, { StringId.XtraMessageBoxNoButtonText, "&No" },
            { StringId.XtraMessageBoxAbortButtonText, "&Abort" }, { StringId.XtraMessageBoxRetryButtonText, "&Retry" },
            { StringId.XtraMessageBoxIgnoreButtonText, "&Ignore" },
            { StringId.PictureEditMenuCut, "Cu&t" }, { StringId.PictureEditMenuCopy, "&Copy" }, { StringId.PictureEditMenuPaste, "&Paste" },
            { StringId.PictureEditMenuDelete, "&Delete" }, { StringId.PictureEditMenuLoad, "&Load..." }, { StringId.PictureEditMenuSave, "&Save..." },
            { StringId.PictureEditOpenFileFilter, "Bitmap Files (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|All files (*.*)|*.*" },
            { StringId.PictureEditSaveFileFilter, "Bitmap Files (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png" },
            { StringId.PictureEditOpenFileTitle, "Open" }, { StringId.PictureEditSaveFileTitle, "Save As" },
            { StringId.CheckedComboBoxSelectAll, "(Select All)" },
        };

        public static Localizer Active { get => active ?? (active = new Localizer()); set => active = value; }

        public virtual string GetLocalizedString(StringId id) => English.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
