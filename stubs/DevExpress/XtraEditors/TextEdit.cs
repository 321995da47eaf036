// Stands in for DevExpress (DevExpress.XtraEditors.TextEdit and RepositoryItemTextEdit): a text
// box editing EditValue, with masks, display/edit formats and null text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        char passwordChar;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "TextEdit";
        protected override BaseEdit CreateEditorInstance() => new TextEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MaskProperties Mask { get; }
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        public int MaxLength { get => maxLength; set { maxLength = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnPropertiesChanged(); } }
        /// <summary>
        /// NullValuePrompt and NullValuePromptShowForEmptyValue are only stored and copied in this
        /// stub; nothing ever draws the prompt, whereas DevExpress shows the prompt text in an
        /// editor whose value is empty.
        /// </summary>
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        /// <summary>Whether Ctrl+Delete or Ctrl+0 clears the value to null (Default: yes).</summary>
        public Utils.DefaultBoolean AllowNullInput { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit source)
            {
                Mask.Assign(source.Mask);
                maxLength = source.maxLength; passwordChar = source.passwordChar;
                NullValuePrompt = source.NullValuePrompt; NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
                AllowNullInput = source.AllowNullInput;
                OnPropertiesChanged();
            }
        }

        protected override string FormatValue(Utils.FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            if (Mask.UseMaskAsDisplayFormat && (Mask.IsNumeric || Mask.IsDateTime)) return Mask.Format(editValue);
            return base.FormatValue(format, editValue);
        }

        /// <summary>The value as text while it is being edited: the mask, else EditFormat.</summary>
        internal virtual string GetEditText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return "";
            if (Mask.IsNumeric || Mask.IsDateTime) return Mask.Format(editValue);
            return EditFormat.IsEmpty ? Convert.ToString(editValue, CultureInfo.CurrentCulture) : EditFormat.GetDisplayText(editValue);
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A text box editing EditValue: shows the display text, and the edit text while focused.</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly TextBox MaskBox;
        bool updatingText;
        Type valueType;
        string acceptedText = "";
        bool validationCancelled, unparsedText;

        public TextEdit()
        {
            MaskBox = CreateTextBox();
            MaskBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            Controls.Add(MaskBox);
            ForwardEvents(MaskBox);
            MaskBox.TextChanged += (s, e) => OnMaskBoxTextChanged();
            // A text that is no value stays for the validation to refuse (Mono validates a click
            // into another box after the focus moved there), and stays when the focus comes back.
            MaskBox.GotFocus += (s, e) => { if (!unparsedText) ShowEditText(); };
            MaskBox.LostFocus += (s, e) => { unparsedText = !ParsePendingText(out _); if (!unparsedText) UpdateDisplay(); };
            SetStyle(ControlStyles.Selectable, false);
            BackColor = SystemColors.Window;
            ApplyProperties();
        }

        protected virtual TextBox CreateTextBox() => new TextBox();
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override object EditValue
        {
            get => base.EditValue;
            set
            {
                if (value != null && !(value is DBNull) && !(value is string)) valueType = value.GetType();
                base.EditValue = value;
            }
        }

        public override string Text
        {
            get => MaskBox?.Text ?? "";
            set
            {
                MaskBox.Text = value ?? "";
                ParsePendingText(out _);
            }
        }

        public int SelectionStart { get => MaskBox.SelectionStart; set => MaskBox.SelectionStart = value; }
        public int SelectionLength { get => MaskBox.SelectionLength; set => MaskBox.SelectionLength = value; }
        public void SelectAll() => MaskBox.SelectAll();

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!MaskBox.Visible || !MaskBox.Enabled) return;
            // Mono gives the focus to the editor whose Validating was cancelled; moving it on to the
            // box within that focus change clears Mono's failed validation, and the clicked button's
            // Click came: the box takes it once that change is done.
            if (validationCancelled) BeginInvoke((MethodInvoker)(() => { if (Focused) MaskBox.Focus(); }));
            else MaskBox.Focus();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            validationCancelled = e.Cancel;
        }

        void OnMaskBoxTextChanged()
        {
            if (updatingText) return;
            if (Properties.Mask.IsRegEx && !Properties.Mask.IsPartialMatch(MaskBox.Text))
            {
                // A character that can never match is refused: the text goes back to what it was.
                if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play();
                int caret = Math.Max(0, MaskBox.SelectionStart - 1);
                ShowText(acceptedText);
                MaskBox.SelectionStart = Math.Min(caret, MaskBox.Text.Length);
                return;
            }
            acceptedText = MaskBox.Text;
            if (TakesTextWhileTyping) ParsePendingText(out _);
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Whether typed text goes into EditValue at each change; else when it is accepted (Enter, leaving the editor).</summary>
        internal virtual bool TakesTextWhileTyping => true;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || !Properties.Mask.IsNumeric) return;
            var nf = NumberFormatInfo.CurrentInfo;
            bool ok = char.IsDigit(e.KeyChar) || nf.NegativeSign.IndexOf(e.KeyChar) >= 0
                || (Properties.Mask.AllowsFraction && nf.NumberDecimalSeparator.IndexOf(e.KeyChar) >= 0);
            if (!ok) { e.Handled = true; if (Properties.Mask.BeepOnError) System.Media.SystemSounds.Beep.Play(); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyData == (Keys.Control | Keys.Delete) || e.KeyData == (Keys.Control | Keys.D0))
                && Properties.AllowNullInput != Utils.DefaultBoolean.False && !Properties.ReadOnly)
            {
                e.Handled = true;
                EditValue = null;
            }
        }

        /// <summary>Reads the typed text into EditValue; false when it is not a value of the mask.</summary>
        protected override bool ParsePendingText(out Exception error)
        {
            error = null;
            if (!TryParseText(MaskBox.Text, out var value, out error)) return false;
            if (!Equals(EditValue, value) && !ChangeEditValueFromText(value)) return true;
            return true;
        }

        bool ChangeEditValueFromText(object value)
        {
            updatingText = true;
            try { return ChangeEditValue(value); }
            finally { updatingText = false; }
        }

        /// <summary>Text to value: numbers under a numeric mask (of the type EditValue had), else the text.</summary>
        protected virtual bool TryParseText(string text, out object value, out Exception error)
        {
            error = null; value = text;
            var mask = Properties.Mask;
            if (mask.IsNumeric)
            {
                if (!mask.TryParseNumber(text, out var number)) { error = new FormatException("Invalid number: " + text); return false; }
                value = number.HasValue ? ConvertTo(number.Value, valueType ?? typeof(decimal)) ?? number.Value : (object)null;
                return true;
            }
            if (mask.IsRegEx && !mask.IsMatch(text)) { error = new FormatException("The value does not match the mask " + mask.EditMask); return false; }
            if (mask.IsDateTime)
            {
                if (string.IsNullOrWhiteSpace(text)) { value = null; return true; }
                if (!DateTime.TryParseExact(text, mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)
                    && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                { error = new FormatException("Invalid date: " + text); return false; }
                value = d;
                return true;
            }
            if (valueType != null && valueType != typeof(string))
            {
                if (string.IsNullOrEmpty(text)) { value = null; return true; }
                var converted = ConvertTo(text, valueType);
                if (converted == null) { error = new FormatException("Invalid value: " + text); return false; }
                value = converted;
            }
            return true;
        }

        protected override void UpdateDisplay()
        {
            if (MaskBox == null || updatingText) return;
            if (MaskBox.Focused) ShowEditText();
            else ShowText(DisplayText);
        }

        void ShowEditText()
        {
            if (!updatingText) ShowText(Properties.GetEditText(EditValue));
        }

        void ShowText(string text)
        {
            if (MaskBox.Text == text) return;
            updatingText = true;
            try { MaskBox.Text = text; acceptedText = text; unparsedText = false; }
            finally { updatingText = false; }
            OnTextChanged(EventArgs.Empty);
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            ApplyProperties();
        }

        protected virtual void ApplyProperties()
        {
            if (MaskBox == null) return;
            var p = Properties;
            // A MaxLength of 0 leaves the box at the TextBox limit of 32767 characters here,
            // whereas in DevExpress a MaxLength of 0 sets no limit at all.
            MaskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            MaskBox.PasswordChar = p.PasswordChar;
            MaskBox.ReadOnly = p.ReadOnly;
            MaskBox.Enabled = p.Enabled;
            if (p.Appearance.Options.UseTextOptions)
                MaskBox.TextAlign = Utils.TextOptions.ToHorizontalAlignment(p.Appearance.TextOptions.HAlignment);
            if (p.Appearance.Options.UseFont) MaskBox.Font = p.Appearance.Font;
            if (p.Appearance.Options.UseForeColor) MaskBox.ForeColor = p.Appearance.ForeColor;
            if (p.ReadOnly && p.AppearanceReadOnly.Options.UseBackColor) BackColor = p.AppearanceReadOnly.BackColor;
            else if (p.Appearance.Options.UseBackColor) BackColor = p.Appearance.BackColor;
            if (p.AutoHeight && !MaskBox.Multiline) Height = PreferredEditHeight;
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (MaskBox != null) MaskBox.BackColor = BackColor; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (MaskBox != null) MaskBox.ForeColor = ForeColor; }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (MaskBox != null) { MaskBox.Font = Font; ApplyProperties(); } }

        int BorderWidth => HasBorder ? 1 : 0;
        internal int PreferredEditHeight => MaskBox.PreferredHeight + 2 * BorderWidth + 4;

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (MaskBox != null && Properties.AutoHeight && !MaskBox.Multiline && Dock != DockStyle.Fill
                && Dock != DockStyle.Left && Dock != DockStyle.Right && (Anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) != (AnchorStyles.Top | AnchorStyles.Bottom))
                height = PreferredEditHeight;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>The area left for the text box once buttons take their place.</summary>
        protected virtual Rectangle LayoutButtons(Rectangle client) => client;

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (MaskBox == null) return;
            var client = ClientRectangle;
            client.Inflate(-BorderWidth, -BorderWidth);
            var textArea = LayoutButtons(client);
            textArea.Inflate(-2, 0);
            if (MaskBox.Multiline) MaskBox.Bounds = new Rectangle(textArea.X, textArea.Y + 1, Math.Max(0, textArea.Width), Math.Max(0, textArea.Height - 2));
            else
            {
                int h = MaskBox.Height;
                MaskBox.Bounds = new Rectangle(textArea.X, textArea.Y + Math.Max(0, (textArea.Height - h) / 2), Math.Max(0, textArea.Width), h);
            }
        }
    }
}
