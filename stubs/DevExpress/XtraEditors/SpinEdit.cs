// Stands in for DevExpress (DevExpress.XtraEditors.SpinEdit, TimeEdit and their repository items):
// editors whose up/down buttons, arrow keys and mouse wheel step the value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind => ButtonPredefines.Combo;
        public override string EditorTypeName => "BaseSpinEdit";
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        decimal minValue, maxValue, increment = 1;
        bool isFloatValue = true;

        public RepositoryItemSpinEdit() { Mask.MaskType = MaskType.Numeric; }

        public override string EditorTypeName => "SpinEdit";
        protected override BaseEdit CreateEditorInstance() => new SpinEdit();

        /// <summary>The least value; with MaxValue both 0 there are no limits.</summary>
        public decimal MinValue { get => minValue; set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnPropertiesChanged(); } }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s)
            {
                minValue = s.minValue; maxValue = s.maxValue; increment = s.increment; isFloatValue = s.isFloatValue;
                OnPropertiesChanged();
            }
        }

        internal decimal Fit(decimal value)
        {
            if (!isFloatValue) value = Math.Round(value, MidpointRounding.AwayFromZero);
            if (minValue != 0 || maxValue != 0)
                value = Math.Max(minValue, Math.Min(maxValue, value));
            return value;
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemBaseSpinEdit
    {
        public RepositoryItemTimeEdit()
        {
            Mask.MaskType = MaskType.DateTime;
            Mask.EditMask = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
            Mask.UseMaskAsDisplayFormat = true;
        }

        public override string EditorTypeName => "TimeEdit";
        protected override BaseEdit CreateEditorInstance() => new TimeEdit();
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(Keys.F4);
        public PopupBorderStyles PopupBorderStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Up and down arrows stacked in one button place.</summary>
    internal sealed class SpinButtons : Control
    {
        /// <summary>
        /// Each click steps the value once; holding a button down does not repeat the step here,
        /// whereas DevExpress spin buttons keep stepping while they are held.
        /// </summary>
        public SpinButtons(Action<int> spin)
        {
            var up = new GlyphButton { Glyph = "\u25B4", FlatStyle = FlatStyle.Popup, BackColor = SystemColors.Control, TabStop = false };
            var down = new GlyphButton { Glyph = "\u25BE", FlatStyle = FlatStyle.Popup, BackColor = SystemColors.Control, TabStop = false };
            up.Click += (s, e) => spin(1);
            down.Click += (s, e) => spin(-1);
            Controls.Add(up); Controls.Add(down);
            Width = 17;
            Layout += (s, e) =>
            {
                int half = Height / 2;
                up.Bounds = new Rectangle(0, 0, Width, half);
                down.Bounds = new Rectangle(0, half, Width, Height - half);
            };
        }
    }

    public abstract class BaseSpinEdit : ButtonEdit
    {
        /// <summary>Steps the value up (1) or down (-1).</summary>
        protected abstract void Spin(int direction);

        protected override Control CreateButtonControl(EditorButton button)
        {
            if (button.Kind != ButtonPredefines.Combo && button.Kind != ButtonPredefines.SpinUp && button.Kind != ButtonPredefines.SpinDown) return null;
            return new SpinButtons(d => { if (!Properties.ReadOnly && Enabled) Spin(d); });
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Properties.ReadOnly && (MaskBox.Focused || Focused) && e.Delta != 0) Spin(Math.Sign(e.Delta));
        }
    }

    /// <summary>A number editor: EditValue is a decimal kept within MinValue..MaxValue.</summary>
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit() { base.EditValue = 0m; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                object v = value;
                if (v != null && !(v is DBNull) && !(v is decimal))
                {
                    var d = ConvertTo(v, typeof(decimal));
                    v = d ?? v;
                }
                base.EditValue = v;
            }
        }

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : (ConvertTo(EditValue, typeof(decimal)) as decimal?) ?? 0m;
            set => EditValue = Properties.Fit(value);
        }
        // A data binding of Value (the configuration panels bind it on property change) follows this.
        public event EventHandler ValueChanged;

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Spin(int direction) => Value = Value + direction * Properties.Increment;

        protected override bool TryParseText(string text, out object value, out Exception error)
        {
            error = null; value = null;
            decimal? number;
            if (Properties.Mask.IsNumeric) { if (!Properties.Mask.TryParseNumber(text, out number)) { error = new FormatException(text); return false; } }
            else if (string.IsNullOrWhiteSpace(text)) number = null;
            else if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d)) number = d;
            else { error = new FormatException(text); return false; }
            value = number.HasValue ? (object)number.Value : (Properties.AllowNullInput == DefaultBoolean.True ? null : (object)0m);
            return true;
        }

        protected override bool ParsePendingText(out Exception error)
        {
            if (!base.ParsePendingText(out error)) return false;
            if (!MaskBox.Focused && EditValue is decimal d && Properties.Fit(d) != d) EditValue = Properties.Fit(d);
            return true;
        }
    }

    /// <summary>A time editor: EditValue is a DateTime; the arrows step the part under the caret.</summary>
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit() { base.EditValue = DateTime.Today; }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public DateTime Time
        {
            get => EditValue is DateTime d ? d : EditValue is TimeSpan t ? DateTime.Today + t : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override void Spin(int direction)
        {
            string mask = Properties.Mask.EditMask ?? "";
            int caret = MaskBox.SelectionStart;
            char part = caret < mask.Length ? mask[caret] : caret > 0 && caret - 1 < mask.Length ? mask[caret - 1] : 'm';
            var time = Time;
            switch (part)
            {
                case 'H': case 'h': time = time.AddHours(direction); break;
                case 's': time = time.AddSeconds(direction); break;
                case 't': time = time.AddHours(12 * direction); break;
                default: time = time.AddMinutes(direction); break;
            }
            Time = time;
            MaskBox.SelectionStart = Math.Min(caret, MaskBox.Text.Length);
        }
    }
}
