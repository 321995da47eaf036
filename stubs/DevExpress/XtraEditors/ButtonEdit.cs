// Stands in for DevExpress (DevExpress.XtraEditors.ButtonEdit and RepositoryItemButtonEdit): a text
// editor with buttons beside the text; pressing one raises ButtonPressed and ButtonClick, then the
// editor's Click. A read-only editor's buttons still press (only its text is read-only).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
            Buttons.Add(Buttons.Default = new EditorButton(DefaultButtonKind));
        }

        protected virtual ButtonPredefines DefaultButtonKind => ButtonPredefines.Ellipsis;
        public override string EditorTypeName => "ButtonEdit";
        protected override BaseEdit CreateEditorInstance() => new ButtonEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit source)
            {
                Buttons.Assign(source.Buttons);
                textEditStyle = source.textEditStyle;
                ButtonClick += source.ButtonClick;
                ButtonPressed += source.ButtonPressed;
                OnPropertiesChanged();
            }
        }

        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A button that draws its glyph itself: arrows as triangles, other signs as centred text.</summary>
    internal sealed class GlyphButton : Button
    {
        public string Glyph { get; set; } = "";

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null || string.IsNullOrEmpty(Glyph)) return;
            var c = new Point(Width / 2, Height / 2);
            var brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText;
            switch (Glyph)
            {
                case "\u25BE": e.Graphics.FillPolygon(brush, new[] { new Point(c.X - 4, c.Y - 2), new Point(c.X + 4, c.Y - 2), new Point(c.X, c.Y + 2) }); break;
                case "\u25B4": e.Graphics.FillPolygon(brush, new[] { new Point(c.X - 4, c.Y + 2), new Point(c.X + 4, c.Y + 2), new Point(c.X, c.Y - 2) }); break;
                case "\u25C2": e.Graphics.FillPolygon(brush, new[] { new Point(c.X + 2, c.Y - 4), new Point(c.X + 2, c.Y + 4), new Point(c.X - 2, c.Y) }); break;
                case "\u25B8": e.Graphics.FillPolygon(brush, new[] { new Point(c.X - 2, c.Y - 4), new Point(c.X - 2, c.Y + 4), new Point(c.X + 2, c.Y) }); break;
                default:
                    TextRenderer.DrawText(e.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                    break;
            }
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<Control> buttonControls = new List<Control>();

        public ButtonEdit() { }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Presses a button: ButtonPressed, then ButtonClick, then the button's own action.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled || !Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            // Both events fire back to back here, on the Windows Forms Click of the button
            // control. DevExpress raises ButtonPressed when the mouse goes down on a button and
            // ButtonClick only when it is released over it.
            OnButtonPressed(e);
            OnClickButton(e);
        }

        protected virtual void OnButtonPressed(ButtonPressedEventArgs e)
        {
            Properties.RaiseButtonPressed(this, e);
            ButtonPressed?.Invoke(this, e);
        }

        protected virtual void OnClickButton(ButtonPressedEventArgs e)
        {
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null) return;
            MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor) MaskBox.ReadOnly = true;
            RebuildButtons();
        }

        void RebuildButtons()
        {
            foreach (var b in buttonControls) { Controls.Remove(b); b.Dispose(); }
            buttonControls.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible) continue;
                var custom = CreateButtonControl(editorButton);
                if (custom != null) { custom.Tag = editorButton; buttonControls.Add(custom); Controls.Add(custom); continue; }
                var button = new GlyphButton
                {
                    Glyph = editorButton.GlyphText,
                    Image = editorButton.Image,
                    Enabled = editorButton.Enabled,
                    FlatStyle = FlatStyle.Popup,
                    BackColor = SystemColors.Control,
                    UseVisualStyleBackColor = false,
                    TabStop = false,
                    Tag = editorButton,
                    Margin = Padding.Empty,
                    Padding = Padding.Empty,
                };
                if (!string.IsNullOrEmpty(editorButton.ToolTip)) Utils.ToolTipController.DefaultController.SetToolTip(button, editorButton.ToolTip);
                var pressed = editorButton;
                button.Click += (s, e) => { PerformClick(pressed); OnClick(e); };
                buttonControls.Add(button);
                Controls.Add(button);
            }
            PerformLayout();
        }

        /// <summary>A control of its own for a button (spin buttons), or null for a plain button.</summary>
        protected virtual Control CreateButtonControl(EditorButton button) => null;

        protected override Rectangle LayoutButtons(Rectangle client)
        {
            int right = client.Right, left = client.Left;
            foreach (var button in buttonControls)
            {
                var editorButton = (EditorButton)button.Tag;
                int width = editorButton.Width > 0 ? editorButton.Width
                    : editorButton.Image != null ? editorButton.Image.Width + 6
                    : button is GlyphButton glyph ? Math.Max(17, TextRenderer.MeasureText(glyph.Glyph, button.Font).Width + 4) : button.Width;
                if (editorButton.IsLeft) { button.Bounds = new Rectangle(left, client.Top, width, client.Height); left += width; }
                else { right -= width; button.Bounds = new Rectangle(right, client.Top, width, client.Height); }
            }
            return Rectangle.FromLTRB(left, client.Top, Math.Max(left, right), client.Bottom);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (var b in Properties.Buttons)
                if (b.Visible && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformClick(b); e.Handled = true; return; }
        }
    }
}
