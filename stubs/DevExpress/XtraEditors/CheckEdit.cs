// Stands in for DevExpress (DevExpress.XtraEditors.CheckEdit and RepositoryItemCheckEdit): a check
// box (or radio button) editing a checked/unchecked value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The check glyph's settings that check editors share.</summary>
    public abstract class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        bool autoWidth;
        HorzAlignment glyphAlignment;

        public bool AutoWidth { get => autoWidth; set { autoWidth = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get => glyphAlignment; set { glyphAlignment = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        string caption = "";
        CheckStyles checkStyle;
        int radioGroupIndex = -1;
        bool allowGrayed;

        public override string EditorTypeName => "CheckEdit";
        protected override BaseEdit CreateEditorInstance() => new CheckEdit();

        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnPropertiesChanged(); } }
        /// <summary>Radio-style check edits of one parent with the same index check one at a time.</summary>
        public int RadioGroupIndex { get => radioGroupIndex; set { radioGroupIndex = value; OnPropertiesChanged(); } }
        public bool AllowGrayed { get => allowGrayed; set { allowGrayed = value; OnPropertiesChanged(); } }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
        public Image PictureChecked { get; set; }
        public Image PictureUnchecked { get; set; }
        public Image PictureGrayed { get; set; }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit s)
            {
                caption = s.caption; checkStyle = s.checkStyle; radioGroupIndex = s.radioGroupIndex; AutoWidth = s.AutoWidth;
                allowGrayed = s.allowGrayed; GlyphAlignment = s.GlyphAlignment; DisplayValueChecked = s.DisplayValueChecked;
                DisplayValueUnchecked = s.DisplayValueUnchecked; DisplayValueGrayed = s.DisplayValueGrayed;
                PictureChecked = s.PictureChecked; PictureUnchecked = s.PictureUnchecked; PictureGrayed = s.PictureGrayed;
                CheckedChanged += s.CheckedChanged; CheckStateChanged += s.CheckStateChanged;
                OnPropertiesChanged();
            }
        }

        /// <summary>The check state a value stands for: true checked, false unchecked, anything else grayed (when allowed).</summary>
        public CheckState GetStateByValue(object value)
        {
            // Only a bool maps to checked or unchecked in this stub. DevExpress instead compares
            // the value with the item's ValueChecked, ValueUnchecked and ValueGrayed properties,
            // which default to true, false and null.
            if (value is bool b) return b ? CheckState.Checked : CheckState.Unchecked;
            return allowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        public object GetValueByState(CheckState state) =>
            state == CheckState.Checked ? true : state == CheckState.Unchecked ? (object)false : null;

        protected override string FormatValue(FormatInfo format, object editValue)
        {
            switch (GetStateByValue(editValue))
            {
                case CheckState.Checked: return DisplayValueChecked ?? Localizer.Active.GetLocalizedString(StringId.CheckChecked);
                case CheckState.Unchecked: return DisplayValueUnchecked ?? Localizer.Active.GetLocalizedString(StringId.CheckUnchecked);
                default: return DisplayValueGrayed ?? Localizer.Active.GetLocalizedString(StringId.CheckIndeterminate);
            }
        }

        internal void RaiseCheckedChanged(object sender, EventArgs e) => CheckedChanged?.Invoke(sender, e);
        internal void RaiseCheckStateChanged(object sender, EventArgs e) => CheckStateChanged?.Invoke(sender, e);
    }
}

namespace DevExpress.XtraEditors
{
    public class BaseCheckEdit : BaseEdit
    {
    }

    public class CheckEdit : BaseCheckEdit
    {
        ButtonBase box;
        bool syncing;

        public CheckEdit()
        {
            BorderStyle = BorderStyles.NoBorder;
            base.EditValue = false;
            SetStyle(ControlStyles.Selectable, false);
            RecreateBox();
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        bool IsRadio => Properties.CheckStyle == CheckStyles.Radio || Properties.RadioGroupIndex >= 0;

        void RecreateBox()
        {
            bool radio = IsRadio;
            if (box != null && (box is RadioButton) == radio) { ApplyBox(); return; }
            if (box != null) { Controls.Remove(box); box.Dispose(); }
            if (radio)
            {
                var r = new RadioButton { AutoCheck = false };
                r.Click += (s, e) => { if (!Properties.ReadOnly) Checked = Properties.RadioGroupIndex >= 0 || !Checked; };
                r.CheckedChanged += (s, e) => SyncFromBox();
                box = r;
            }
            else
            {
                var c = new CheckBox { AutoCheck = false };
                c.Click += (s, e) => { if (!Properties.ReadOnly) CheckState = NextState(CheckState); };
                c.CheckStateChanged += (s, e) => SyncFromBox();
                box = c;
            }
            box.Dock = DockStyle.Fill;
            box.UseMnemonic = false;
            ForwardEvents(box);
            Controls.Add(box);
            ApplyBox();
        }

        CheckState NextState(CheckState state)
        {
            if (state == CheckState.Unchecked) return CheckState.Checked;
            if (state == CheckState.Checked && Properties.AllowGrayed) return CheckState.Indeterminate;
            return CheckState.Unchecked;
        }

        void ApplyBox()
        {
            var p = Properties;
            box.Text = p.Caption;
            box.Enabled = p.Enabled;
            box.BackColor = Color.Transparent;
            if (p.Appearance.Options.UseForeColor) box.ForeColor = p.Appearance.ForeColor;
            if (p.Appearance.Options.UseFont) box.Font = p.Appearance.Font;
            var align = p.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight
                      : p.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (box is CheckBox cb)
            {
                cb.CheckAlign = align; cb.ThreeState = p.AllowGrayed;
                // User-defined style: the pictures of Properties stand in for the check glyph.
                bool pictures = p.CheckStyle == CheckStyles.UserDefined;
                cb.Appearance = pictures ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal;
                cb.FlatStyle = pictures ? FlatStyle.Flat : FlatStyle.Standard;
                cb.FlatAppearance.BorderSize = pictures ? 0 : 1;
                cb.FlatAppearance.CheckedBackColor = Color.Transparent;
                cb.ImageAlign = align;
                cb.TextImageRelation = p.GlyphAlignment == HorzAlignment.Far ? TextImageRelation.TextBeforeImage : TextImageRelation.ImageBeforeText;
            }
            if (box is RadioButton rb) rb.CheckAlign = align;
            if (p.AutoWidth) Width = box.PreferredSize.Width + 2;
            UpdateDisplay();
        }

        public override string Text { get => Properties?.Caption ?? ""; set => Properties.Caption = value; }

        public CheckState CheckState
        {
            get => Properties.GetStateByValue(EditValue);
            set => EditValue = Properties.GetValueByState(value);
        }

        public bool Checked
        {
            get => CheckState == CheckState.Checked;
            set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
        }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckStateChanged(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            if (Checked && IsRadio && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex && other.Checked)
                        other.Checked = false;
        }

        void SyncFromBox()
        {
            if (syncing) return;
            var state = box is CheckBox c ? c.CheckState : ((RadioButton)box).Checked ? CheckState.Checked : CheckState.Unchecked;
            if (state != CheckState) CheckState = state;
        }

        protected override void UpdateDisplay()
        {
            if (box == null) return;
            syncing = true;
            try
            {
                if (box is CheckBox c)
                {
                    c.CheckState = CheckState;
                    if (Properties.CheckStyle == CheckStyles.UserDefined)
                        c.Image = CheckState == CheckState.Checked ? Properties.PictureChecked
                            : CheckState == CheckState.Unchecked ? Properties.PictureUnchecked : Properties.PictureGrayed;
                }
                else ((RadioButton)box).Checked = Checked;
            }
            finally { syncing = false; }
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box != null) RecreateBox();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box?.Focus(); }
        /// <summary>
        /// Paints nothing of its own: the docked child CheckBox or RadioButton draws the glyph and
        /// the caption. DevExpress draws both on the editor itself.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) { }
    }
}
