// Stands in for DevExpress (DevExpress.XtraLayout.LayoutControl): a panel that places the
// controls of its items where the designer put them, scaled to the panel's size. Each item's
// control goes beside its caption (TextSize wide); groups draw their border and caption.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Lays out and paints the layout items of a panel. Every change to the item tree (Root,
    /// HiddenItems, item setters) ends in Relayout, which runs PerformLayout and Invalidate unless
    /// an init count is open. OnLayout first hides the controls of hidden items and sets a scroll
    /// minimum at the design size. LayoutGroup then recursively scales each group's designer
    /// positions into its client area, and LayoutItem puts each control beside its caption. OnPaint
    /// walks the same tree and draws group borders, splitters and captions from the ViewBounds that
    /// the layout stored.
    /// </summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutAppearanceCollection
    {
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
    }

    public class HiddenItemsCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControl owner;
        internal HiddenItemsCollection(LayoutControl owner) { this.owner = owner; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.OwnerControl = owner;
            owner.Relayout();
        }
    }

    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        LayoutControlGroup root;
        int initCount;
        bool layingOut;

        public LayoutControl()
        {
            HiddenItems = new HiddenItemsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Root = new LayoutControlGroup { Name = "Root", GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                if (root != null) root.OwnerControl = null;
                root = value;
                if (root != null) root.OwnerControl = this;
                Relayout();
            }
        }

        public HiddenItemsCollection HiddenItems { get; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LayoutAppearanceCollection Appearance { get; } = new LayoutAppearanceCollection();
        /// <summary>
        /// This flag is only stored here and nothing reads it, so this stub never shows a runtime
        /// customization menu, as DevExpress does on a right-click when the flag is true.
        /// </summary>
        public bool AllowCustomizationMenu { get; set; } = true;

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; Relayout(); }
        public LayoutControlItem AddItem(string text, Control control) => root.AddItem(text, control);

        // As a container control does, starts the bindings of the controls placed in it once it is
        // created: a form shown the first time hands its binding context down only to children that
        // hold none yet, and this one got the form's before (controls added to it then never bound).
        protected override void OnCreateControl() { base.OnCreateControl(); OnBindingContextChanged(EventArgs.Empty); }

        internal void Relayout()
        {
            if (initCount > 0 || IsDisposed) return;
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (initCount > 0 || layingOut || root == null) return;
            layingOut = true;
            try
            {
                foreach (var hidden in HiddenItems) ShowControls(hidden, false);
                var design = root.Size.IsEmpty ? ClientSize : root.Size;
                // the layout never gets smaller than designed: the panel scrolls instead
                AutoScrollMinSize = ClientSize.Width < design.Width || ClientSize.Height < design.Height ? design : Size.Empty;
                var bounds = new Rectangle(AutoScrollPosition, new Size(Math.Max(ClientSize.Width, design.Width), Math.Max(ClientSize.Height, design.Height)));
                LayoutGroup(root, bounds, root.IsShown);
            }
            finally { layingOut = false; }
        }

        /// <summary>Places a group's items in its client area, scaling the designer's positions to the area's size.</summary>
        void LayoutGroup(LayoutGroup group, Rectangle bounds, bool shown)
        {
            group.ViewBounds = bounds;
            var insets = group.Insets();
            var client = new Rectangle(bounds.X + insets.Left, bounds.Y + insets.Top,
                Math.Max(0, bounds.Width - insets.Horizontal), Math.Max(0, bounds.Height - insets.Vertical));
            var extent = group.ItemsExtent;
            double sx = extent.Width > 0 ? (double)client.Width / extent.Width : 1;
            double sy = extent.Height > 0 ? (double)client.Height / extent.Height : 1;
            foreach (var item in group.Items)
            {
                int x = client.X + (int)Math.Round(item.X * sx), y = client.Y + (int)Math.Round(item.Y * sy);
                int w = item.Width > 0 ? (int)Math.Round(item.Width * sx) : client.Right - x;
                int h = (int)Math.Round(item.Height * sy);
                if (item.SizeConstraintsType == SizeConstraintsType.Custom)
                {
                    if (item.MaxSize.Width > 0) w = Math.Min(w, item.MaxSize.Width);
                    if (item.MaxSize.Height > 0) h = Math.Min(h, item.MaxSize.Height);
                    w = Math.Max(w, item.MinSize.Width);
                    h = Math.Max(h, item.MinSize.Height);
                }
                var itemBounds = new Rectangle(x, y, w, h);
                bool itemShown = shown && item.IsShown;
                if (item is LayoutGroup inner) LayoutGroup(inner, itemBounds, itemShown);
                else LayoutItem(item, itemBounds, itemShown);
            }
        }

        void LayoutItem(BaseLayoutItem item, Rectangle bounds, bool shown)
        {
            item.ViewBounds = bounds;
            if (!(item is LayoutControlItem lci) || lci.Control == null) return;
            var control = lci.Control;
            if (control.Parent != this && !control.IsDisposed && !control.Disposing) Controls.Add(control);
            control.Visible = shown;
            if (!shown) return;
            var area = ContentBounds(item, bounds);
            var text = TextBounds(lci, area);
            if (!text.IsEmpty)
            {
                if (lci.TextLocation == Locations.Top) area = new Rectangle(area.X, text.Bottom + lci.TextToControlDistance, area.Width, area.Bottom - text.Bottom - lci.TextToControlDistance);
                else if (lci.TextLocation == Locations.Right) area = new Rectangle(area.X, area.Y, text.X - lci.TextToControlDistance - area.X, area.Height);
                else if (lci.TextLocation == Locations.Bottom) area = new Rectangle(area.X, area.Y, area.Width, text.Y - lci.TextToControlDistance - area.Y);
                else area = new Rectangle(text.Right + lci.TextToControlDistance, area.Y, area.Right - text.Right - lci.TextToControlDistance, area.Height);
            }
            control.Bounds = new Rectangle(area.X, area.Y, Math.Max(0, area.Width), Math.Max(0, area.Height));
        }

        static Rectangle ContentBounds(BaseLayoutItem item, Rectangle bounds)
        {
            var p = item.Padding; var s = item.Spacing;
            return new Rectangle(bounds.X + p.Left + s.Left, bounds.Y + p.Top + s.Top,
                bounds.Width - p.Width - s.Width, bounds.Height - p.Height - s.Height);
        }

        /// <summary>Where an item's caption goes (empty when the caption is hidden).</summary>
        Rectangle TextBounds(BaseLayoutItem item, Rectangle area)
        {
            if (!item.TextVisible) return Rectangle.Empty;
            var measured = TextRenderer.MeasureText(item.Text ?? "", CaptionFont(item));
            int w = item.TextSize.Width > 0 ? item.TextSize.Width : measured.Width;
            int h = item.TextSize.Height > 0 ? item.TextSize.Height : measured.Height;
            if (w == 0 && h == 0) return Rectangle.Empty;
            if (item is SimpleLabelItem) return area;
            switch (item.TextLocation)
            {
                case Locations.Top: return new Rectangle(area.X, area.Y, area.Width, h);
                case Locations.Bottom: return new Rectangle(area.X, area.Bottom - h, area.Width, h);
                case Locations.Right: return new Rectangle(area.Right - w, area.Y, w, area.Height);
                default: return new Rectangle(area.X, area.Y, w, area.Height);
            }
        }

        Font CaptionFont(BaseLayoutItem item) => item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;

        void ShowControls(BaseLayoutItem item, bool shown)
        {
            if (item is LayoutControlItem lci && lci.Control != null) lci.Control.Visible = shown;
            if (item is LayoutGroup group) foreach (var i in group.Items) ShowControls(i, shown);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null && root.IsShown) PaintGroup(e.Graphics, root);
        }

        void PaintGroup(Graphics g, LayoutGroup group)
        {
            var insets = group.Insets();
            if (group.GroupBordersVisible && insets.Left >= 4)
            {
                var r = group.ViewBounds;
                var font = group.AppearanceGroup.Options.UseFont ? group.AppearanceGroup.Font : Font;
                int captionHeight = group.TextVisible ? font.Height + 6 : 0;
                using (var pen = new Pen(SystemColors.ControlDark))
                    g.DrawRectangle(pen, r.X + 2, r.Y + 2, r.Width - 5, r.Height - 5);
                if (group.TextVisible)
                {
                    var caption = new Rectangle(r.X + 3, r.Y + 3, r.Width - 6, captionHeight);
                    using (var brush = new SolidBrush(SystemColors.ControlLight)) g.FillRectangle(brush, caption);
                    TextRenderer.DrawText(g, group.Text, font, new Rectangle(caption.X + 4, caption.Y, caption.Width - 8, caption.Height),
                        group.AppearanceGroup.Options.UseForeColor ? group.AppearanceGroup.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            foreach (var item in group.Items.Where(i => i.IsShown))
            {
                if (item is LayoutGroup inner) { PaintGroup(g, inner); continue; }
                if (item is SplitterItem)
                {
                    using (var brush = new SolidBrush(SystemColors.ControlDark)) g.FillRectangle(brush, Rectangle.Inflate(item.ViewBounds, -1, -1));
                    continue;
                }
                var text = TextBounds(item, ContentBounds(item, item.ViewBounds));
                if (text.IsEmpty || string.IsNullOrEmpty(item.Text)) continue;
                var appearance = item.AppearanceItemCaption;
                var flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                if (appearance.Options.UseTextOptions)
                {
                    if (appearance.TextOptions.HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                    if (appearance.TextOptions.HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
                    if (appearance.TextOptions.WordWrap == WordWrap.Wrap) flags |= TextFormatFlags.WordBreak;
                }
                TextRenderer.DrawText(g, item.Text, CaptionFont(item), text, appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor, flags);
            }
        }
    }
}
