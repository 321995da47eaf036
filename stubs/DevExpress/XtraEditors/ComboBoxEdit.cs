// Stands in for DevExpress (DevExpress.XtraEditors.ComboBoxEdit, ImageComboBoxEdit and their
// repository items): an editor choosing EditValue from a list of items in a popup list.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void AddRange(ICollection items) { foreach (var i in items) Add(i); }
        /// <summary>
        /// BeginUpdate is empty in this stub, so every change made before EndUpdate still raises
        /// Changed, and EndUpdate then raises it once more; DevExpress holds the change notices
        /// back until EndUpdate and sends them as one.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Changed?.Invoke(this, EventArgs.Empty);
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An item of an image combo box: the text shown, the value it stands for, and its image.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) { Value = value; Description = Convert.ToString(value); }
        public ImageComboBoxItem(string description, object value) { Description = description; Value = value; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : this(description, value) { ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, int imageIndex) : this(description, null, imageIndex) { }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? "";
    }

    public class ImageComboBoxItemCollection : Collection<ImageComboBoxItem>
    {
        internal event EventHandler Changed;
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, ImageComboBoxItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
        public ImageComboBoxItem GetItem(object value) => this.FirstOrDefault(i => RepositoryItemLookUpEditBase.ValuesEqual(i.Value, value));
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "ComboBoxEdit";
        protected override BaseEdit CreateEditorInstance() => new ComboBoxEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;

        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) => SelectedIndexChanged?.Invoke(sender, e);

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox s)
            {
                Items.Clear(); Items.AddRange(s.Items.ToArray());
                DropDownRows = s.DropDownRows;
                SelectedIndexChanged += s.SelectedIndexChanged;
            }
        }

        /// <summary>The texts the popup lists, one per item.</summary>
        internal virtual string[] ItemTexts => Items.Select(i => Convert.ToString(i)).ToArray();
        internal virtual int IndexOfValue(object value) => Items.IndexOf(value) >= 0 ? Items.IndexOf(value)
            : Items.ToList().FindIndex(i => RepositoryItemLookUpEditBase.ValuesEqual(i, value));
        internal virtual object ValueAt(int index) => Items[index];
        internal virtual int ItemCount => Items.Count;
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox()
        {
            TextEditStyle = TextEditStyles.DisableTextEditor;
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "ImageComboBoxEdit";
        protected override BaseEdit CreateEditorInstance() => new ImageComboBoxEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemImageComboBox s)
            {
                Items.Clear(); foreach (var i in s.Items) Items.Add(i);
                SmallImages = s.SmallImages; GlyphAlignment = s.GlyphAlignment;
            }
        }

        /// <summary>
        /// The popup lists only these descriptions, so SmallImages and each item's ImageIndex show
        /// no image in this stub, unlike DevExpress, which draws each item's image beside its text
        /// in the editor and in its list.
        /// </summary>
        internal override string[] ItemTexts => Items.Select(i => i.Description ?? "").ToArray();
        internal override int IndexOfValue(object value) => Items.ToList().FindIndex(i => RepositoryItemLookUpEditBase.ValuesEqual(i.Value, value));
        internal override object ValueAt(int index) => Items[index].Value;
        internal override int ItemCount => Items.Count;

        protected override string FormatValue(FormatInfo format, object editValue)
        {
            var item = Items.GetItem(editValue);
            return item != null ? item.Description : base.FormatValue(format, editValue);
        }

        internal override string GetEditText(object editValue) => GetDisplayText(editValue);
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The popup of a combo box: its items in a list.</summary>
    public class PopupListBoxForm : PopupBaseForm
    {
        readonly ListBox list;

        public PopupListBoxForm(ComboBoxEdit ownerEdit) : base(ownerEdit)
        {
            var p = ownerEdit.Properties;
            // A plain WinForms ListBox shows the item texts here, where DevExpress uses its own
            // skinned list control in the popup.
            list = new ListBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, IntegralHeight = false };
            p.AppearanceDropDown.ApplyTo(list);
            list.Items.AddRange(p.ItemTexts);
            list.SelectedIndex = Math.Min(ownerEdit.SelectedIndex, list.Items.Count - 1);
            list.MouseClick += (s, e) => { if (list.IndexFromPoint(e.Location) >= 0) OwnerEdit.ClosePopup(); };
            Controls.Add(list);
            int rows = Math.Max(1, Math.Min(p.DropDownRows, list.Items.Count));
            Size = new Size(ownerEdit.Width, rows * list.ItemHeight + 4);
        }

        public int SelectedIndex => list.SelectedIndex;
    }
}

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        /// <summary>The index among the items of EditValue (-1 when it is none of them).</summary>
        public int SelectedIndex
        {
            get => EditValue == null ? -1 : Properties.IndexOfValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.ItemCount ? Properties.ValueAt(value) : null;
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties is RepositoryItemImageComboBox ic ? ic.Items[i] : Properties.Items[i]; }
            set => EditValue = value is ImageComboBoxItem item ? item.Value : value;
        }

        protected override PopupBaseForm CreatePopupForm() => new PopupListBoxForm(this);

        protected override object GetPopupValue()
        {
            int index = (PopupWindow as PopupListBoxForm)?.SelectedIndex ?? -1;
            return index < 0 ? EditValue : Properties.ValueAt(index);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || IsPopupOpen || Properties.ReadOnly || Properties.ItemCount == 0 || e.Modifiers != Keys.None) return;
            if (e.KeyCode == Keys.Down) { SelectedIndex = Math.Min(Properties.ItemCount - 1, SelectedIndex + 1); e.Handled = true; }
            else if (e.KeyCode == Keys.Up) { SelectedIndex = Math.Max(0, SelectedIndex - 1); e.Handled = true; }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!Properties.ReadOnly && Properties.ItemCount > 0 && Properties.TextEditStyle != TextEditStyles.Standard)
                SelectedIndex = (SelectedIndex + 1) % Properties.ItemCount;
        }

        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            if (Properties.TextEditStyle != TextEditStyles.Standard) { value = EditValue; error = null; return true; }
            return base.TryParseText(text, out value, out error);
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
    }
}
