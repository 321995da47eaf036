// Stands in for DevExpress (DevExpress.XtraEditors.Controls): the buttons of a button editor.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinRight, SpinLeft, SpinUp, SpinDown,
        Minus, Plus, Redo, Undo, Delete, OK, Clear, Search, DropDown, Separator
    }

    /// <summary>One button of a button editor: its kind (which picks its glyph), caption, image and tip.</summary>
    public class EditorButton
    {
        ButtonPredefines kind = ButtonPredefines.Ellipsis;
        string caption = "";
        bool enabled = true, visible = true;
        Image image;
        internal event EventHandler Changed;

        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            // The enableImageTransparency argument is ignored in this stub, though DevExpress
            // keeps it in the button's EnableImageTransparency property.
            this.kind = kind; this.caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible;
            IsLeft = isLeft; ImageLocation = imageLocation; this.image = image; Shortcut = shortcut ?? KeyShortcut.Empty;
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }

        public ButtonPredefines Kind { get => kind; set { kind = value; OnChanged(); } }
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public bool Visible { get => visible; set { visible = value; OnChanged(); } }
        public Image Image { get => image; set { image = value; OnChanged(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public int Index => Collection?.IndexOf(this) ?? -1;
        internal EditorButtonCollection Collection { get; set; }

        /// <summary>The text the button shows: its caption, else the sign of its kind.</summary>
        internal string GlyphText
        {
            get
            {
                // This stub shows each kind as a text sign, whereas DevExpress paints the kind's
                // glyph as an image from the current skin.
                if (kind == ButtonPredefines.Glyph || caption.Length > 0) return caption;
                switch (kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: case ButtonPredefines.SpinDown: return "\u25BE";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "\u25C2";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return "\u25B8";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "\u2212";
                    case ButtonPredefines.OK: return "\u2713";
                    case ButtonPredefines.Search: return "\u2315";
                    case ButtonPredefines.Undo: return "\u21B6";
                    case ButtonPredefines.Redo: return "\u21B7";
                    case ButtonPredefines.Separator: return "";
                    default: return "\u2026";
                }
            }
        }

        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        internal void RaiseChanged() => OnChanged();
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        /// <summary>The button the editor's settings make for themselves.</summary>
        internal EditorButton Default { get; set; }

        /// <summary>The designer writes the whole list: a range added while only the default button is there replaces it.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            if (Count == 1 && this[0] == Default) Clear();
            foreach (var b in buttons) Add(b);
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Collection = this;
            item.Changed += OnItemChanged;
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            item.Changed -= OnItemChanged;
            item.Collection = null;
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, EditorButton item)
        {
            this[index].Changed -= OnItemChanged;
            base.SetItem(index, item);
            item.Collection = this;
            item.Changed += OnItemChanged;
            OnChanged();
        }

        protected override void ClearItems()
        {
            foreach (var b in this) { b.Changed -= OnItemChanged; b.Collection = null; }
            base.ClearItems();
            OnChanged();
        }

        void OnItemChanged(object sender, EventArgs e) => OnChanged();
        void OnChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);

        public void Assign(EditorButtonCollection source)
        {
            Clear();
            foreach (var b in source)
                Add(new EditorButton(b.Kind, b.Caption, b.Width, b.Enabled, b.Visible, b.IsLeft, b.ImageLocation, b.Image,
                    b.Shortcut, null, b.ToolTip, b.Tag, b.SuperTip, false));
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}
