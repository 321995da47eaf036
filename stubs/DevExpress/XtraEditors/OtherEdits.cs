// Stands in for DevExpress (DevExpress.XtraEditors RadioGroup, PictureEdit, TrackBarControl,
// progress bars, colour editors and PopupContainerEdit, with their repository items).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Builds each editor from WinForms controls: radio buttons in a table, a picture box, a track
    /// bar, progress bars, and mask boxes for the colour and popup editors. Each editor keeps its
    /// value in EditValue, redraws it in UpdateDisplay and rereads its repository item in
    /// OnPropertiesChanged. A syncing flag stops the echo from an inner control from writing
    /// EditValue back. Changes to the radio items collection raise Changed once per edit, or once
    /// per BeginUpdate/EndUpdate pair, and each raise rebuilds the buttons.
    /// </summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? "";
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;
        private int _updateCount;
        public void AddRange(RadioGroupItem[] items) { BeginUpdate(); foreach (var i in items) Add(i); EndUpdate(); }
        public int GetItemIndexByValue(object value) => this.ToList().FindIndex(i => RepositoryItemLookUpEditBase.ValuesEqual(i.Value, value));
        /// <summary>Holds the change notice back until the matching EndUpdate.</summary>
        public void BeginUpdate() { _updateCount++; }
        public void EndUpdate() { if (_updateCount > 0 && --_updateCount == 0) OnChanged(); }
        private void OnChanged() { if (_updateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }
        public override string EditorTypeName => "RadioGroup";
        protected override BaseEdit CreateEditorInstance() => new RadioGroup();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadioGroupItemCollection Items { get; }
        /// <summary>Items a row (0: all in one row).</summary>
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender, EventArgs e) => SelectedIndexChanged?.Invoke(sender, e);

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemRadioGroup s)
            {
                Items.Clear(); foreach (var i in s.Items) Items.Add(i);
                columns = s.columns; SelectedIndexChanged += s.SelectedIndexChanged;
            }
        }

        protected override string FormatValue(FormatInfo format, object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i >= 0 ? Items[i].Description : base.FormatValue(format, editValue);
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public override string EditorTypeName => "PictureEdit";
        protected override BaseEdit CreateEditorInstance() => new PictureEdit();
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPictureEdit s) sizeMode = s.sizeMode;
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10;
        TickStyle tickStyle = TickStyle.BottomRight;
        public RepositoryItemTrackBar() { LabelAppearance = NewAppearance(); }
        public override string EditorTypeName => "TrackBarControl";
        protected override BaseEdit CreateEditorInstance() => new TrackBarControl();
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get => tickStyle; set { tickStyle = value; OnPropertiesChanged(); } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject LabelAppearance { get; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTrackBar s)
            {
                minimum = s.minimum; maximum = s.maximum; tickStyle = s.tickStyle;
            }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName => "ProgressBarControl";
        protected override BaseEdit CreateEditorInstance() => new ProgressBarControl();
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        bool stopped;
        public override string EditorTypeName => "MarqueeProgressBarControl";
        protected override BaseEdit CreateEditorInstance() => new MarqueeProgressBarControl();
        /// <summary>Whether the marquee stands still.</summary>
        public bool Stopped { get => stopped; set { stopped = value; OnPropertiesChanged(); } }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemMarqueeProgressBar s) stopped = s.stopped;
        }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ColorEdit";
        protected override BaseEdit CreateEditorInstance() => new ColorEdit();
        protected override string FormatValue(FormatInfo format, object editValue)
        {
            var color = ColorEdit.ToColor(editValue);
            return color.IsEmpty ? NullText : color.IsNamedColor ? color.Name : $"{color.R}, {color.G}, {color.B}";
        }
        internal override string GetEditText(object editValue) => GetDisplayText(editValue);
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName => "ColorPickEdit";
        protected override BaseEdit CreateEditorInstance() => new ColorPickEdit();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;
        public override string EditorTypeName => "PopupContainerEdit";
        protected override BaseEdit CreateEditorInstance() => new PopupContainerEdit();
        /// <summary>The panel the popup shows.</summary>
        public PopupContainerControl PopupControl { get => popupControl; set { popupControl = value; if (value != null) value.Visible = false; } }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupContainerEdit s) popupControl = s.popupControl;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Radio buttons, one per item; EditValue is the value of the checked one.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.Transparent };
        bool syncing;
        int lastIndex = -1;

        public RadioGroup()
        {
            Controls.Add(table);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 96);
            Rebuild();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => Properties.Items.GetItemIndexByValue(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        void Rebuild()
        {
            table.SuspendLayout();
            foreach (Control c in table.Controls.Cast<Control>().ToList()) c.Dispose();
            table.Controls.Clear();
            var items = Properties.Items;
            int columns = Columns();
            int rows = Math.Max(1, (items.Count + columns - 1) / columns);
            table.ColumnStyles.Clear(); table.RowStyles.Clear();
            table.ColumnCount = columns; table.RowCount = rows;
            for (int c = 0; c < columns; c++) table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int r = 0; r < rows; r++) table.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var button = new RadioButton { Text = item.Description, Enabled = item.Enabled && Properties.Enabled, AutoCheck = !Properties.ReadOnly, Dock = DockStyle.Fill, Tag = i };
                button.CheckedChanged += (s, e) => { if (!syncing && ((RadioButton)s).Checked) SelectedIndex = (int)((RadioButton)s).Tag; };
                ForwardEvents(button);
                table.Controls.Add(button, i % columns, i / columns);
            }
            table.ResumeLayout();
            UpdateDisplay();
        }

        // Columns 0: one column where the editor is tall enough for every item, else one row.
        int Columns() => Properties.Columns > 0 ? Properties.Columns : Height >= Properties.Items.Count * 20 ? 1 : Math.Max(1, Properties.Items.Count);

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (table != null && table.ColumnCount != Columns()) Rebuild();
        }

        protected override void UpdateDisplay()
        {
            if (table == null) return;
            syncing = true;
            try
            {
                int index = SelectedIndex;
                foreach (RadioButton b in table.Controls) b.Checked = (int)b.Tag == index;
            }
            finally { syncing = false; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index == lastIndex) return;
            lastIndex = index;
            Properties.RaiseSelectedIndexChanged(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (table != null) Rebuild();
        }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox box = new Box { Dock = DockStyle.Fill, BackColor = Color.Transparent };

        /// <summary>
        /// A picture box drawn straight to its window: through Mono's double buffer a 24-bit image
        /// (a JPEG) that fills the whole box showed blank.
        /// </summary>
        sealed class Box : PictureBox
        {
            public Box() { SetStyle(ControlStyles.OptimizedDoubleBuffer, false); }
        }

        public PictureEdit()
        {
            Controls.Add(box);
            ForwardEvents(box);
            Size = new Size(100, 96);
            ApplySizeMode();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPictureEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        /// <summary>The picture: EditValue as an Image (bytes are read as an image).</summary>
        public Image Image
        {
            get => ToImage(EditValue);
            set => EditValue = value;
        }

        static Image ToImage(object value)
        {
            if (value is Image image) return image;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try { return Image.FromStream(new MemoryStream(bytes)); }
                catch (ArgumentException) { return null; }
            }
            return null;
        }

        protected override void UpdateDisplay() { if (box != null) box.Image = ToImage(EditValue); }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box != null) ApplySizeMode();
        }

        void ApplySizeMode()
        {
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch: box.SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: box.SizeMode = PictureBoxSizeMode.Zoom; break;
                // Squeeze maps to Zoom, so small pictures are enlarged to fill the box; in
                // DevExpress, Squeeze shows a picture that fits at its actual size and only
                // shrinks larger ones.
                case PictureSizeMode.Squeeze: box.SizeMode = PictureBoxSizeMode.Zoom; break;
                default: box.SizeMode = PictureBoxSizeMode.CenterImage; break;
            }
        }
    }

    /// <summary>A track bar: EditValue is its int value.</summary>
    public class TrackBarControl : BaseEdit, ISupportInitialize
    {
        readonly TrackBar bar = new TrackBar { Dock = DockStyle.Fill };
        bool syncing;

        public TrackBarControl()
        {
            Controls.Add(bar);
            ForwardEvents(bar);
            bar.ValueChanged += (s, e) => { if (!syncing) EditValue = bar.Value; };
            base.EditValue = 0;
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 45);
            ApplyBar();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        public int Value
        {
            get => EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue);
            set => EditValue = value;
        }
        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            syncing = true;
            try { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value)); }
            finally { syncing = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (bar != null) ApplyBar();
        }

        void ApplyBar()
        {
            var p = Properties;
            bar.Minimum = p.Minimum; bar.Maximum = Math.Max(p.Minimum, p.Maximum);
            bar.TickStyle = p.TickStyle; bar.Enabled = p.Enabled && !p.ReadOnly;
            UpdateDisplay();
        }

        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); bar.Focus(); }
    }

    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

        public ProgressBarControl()
        {
            Controls.Add(bar);
            base.EditValue = 0;
            TabStop = false;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public int Position { get => EditValue == null || EditValue is DBNull ? 0 : Convert.ToInt32(EditValue); set => EditValue = value; }

        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            // This RepositoryItemProgressBar has no Minimum or Maximum, unlike the DevExpress one,
            // so Position is clamped to the WinForms ProgressBar range of 0 to 100.
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee };

        public MarqueeProgressBarControl()
        {
            Controls.Add(bar);
            TabStop = false;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (bar == null) return;
            bar.Style = Properties.Stopped ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
        }

        public override string Text { get => EditValue as string ?? ""; set => EditValue = value; }
    }

    /// <summary>A colour editor: EditValue is a Color (or its ARGB int); the popup is a colour dialog.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { MaskBox.ReadOnly = true; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color { get => ToColor(EditValue); set => EditValue = value; }

        internal static Color ToColor(object value) =>
            value is Color c ? c : value is int argb ? Color.FromArgb(argb) : value is string s && s.Length > 0 ? Color.FromName(s) : Color.Empty;

        /// <summary>
        /// Opens the standard WinForms ColorDialog as a modal window, not the DevExpress drop-down
        /// colour palette, so CreatePopupForm is never used and throws.
        /// </summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly || !Enabled) return;
            using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
        }

        protected override PopupBaseForm CreatePopupForm() => throw new NotSupportedException();

        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            value = EditValue; error = null;
            return true;
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            var color = ToColor(EditValue);
            if (MaskBox != null && !color.IsEmpty) MaskBox.BackColor = color;
        }
    }

    /// <summary>
    /// Has the same ColorDialog popup as ColorEdit, unlike the DevExpress ColorPickEdit, which has
    /// its own colour picker popup.
    /// </summary>
    public class ColorPickEdit : ColorEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
    }

    /// <summary>An editor whose popup shows the PopupContainerControl of its Properties.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() { MaskBox.ReadOnly = true; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override PopupBaseForm CreatePopupForm()
        {
            var form = new PopupBaseForm(this);
            var content = Properties.PopupControl;
            if (content != null)
            {
                content.OwnerEdit = this;
                var size = content.Size;
                content.Dock = DockStyle.Fill;
                content.Visible = true;
                form.Controls.Add(content);
                form.Size = new Size(size.Width + 2, size.Height + 2);
            }
            return form;
        }

        /// <summary>Takes the panel back out of the closed popup, so the next popup shows it again.</summary>
        protected override void OnPopupClosed(PopupBaseForm form)
        {
            var content = Properties.PopupControl;
            if (content != null && content.Parent == form)
            {
                var size = content.Size;
                form.Controls.Remove(content);
                content.Dock = DockStyle.None;
                content.Visible = false;
                content.Size = size;
            }
            base.OnPopupClosed(form);
        }

        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            value = EditValue; error = null;
            return true;
        }

        public override string Text { get => MaskBox?.Text ?? ""; set => EditValue = value; }
    }
}
