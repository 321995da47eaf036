// Stands in for DevExpress (DevExpress.XtraLayout items and groups): the pieces of a layout
// control. Each item has the location and size the designer gave it inside its group's client
// area; a LayoutControlItem shows one control with its caption, a group holds items and may draw
// a border with a caption. Items added in code are stacked (or placed in a row) in their group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTab;
using LayoutPadding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// Holds the item tree that the panel lays out. Every setter that changes geometry or text
    /// calls Changed, which finds the owning control through the parent chain and asks it to
    /// relayout. A group's item collection moves an item out of its old parent and adds the item's
    /// control to the owning panel. Adding an item in code places it below or beside a base item
    /// and pushes overlapped items along, then GrowToFit enlarges the group and its parents. Insets
    /// are worked out once from the design size and cached once an owner exists.
    /// </summary>
    public enum SizeConstraintsType { Default, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string text = "";
        Point location;
        Size size, textSize, minSize, maxSize;
        bool textVisible = true;
        LayoutVisibility visibility = LayoutVisibility.Always;
        LayoutPadding spacing, padding = new LayoutPadding(2);

        protected BaseLayoutItem()
        {
            AppearanceItemCaption = new AppearanceObject();
            AppearanceItemCaption.Changed += (s, e) => Changed();
        }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public double BestFitWeight { get; set; } = 100;
        public bool IsDisposing { get; private set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public AppearanceObject AppearanceItemCaption { get; }
        internal LayoutGroup Parent { get; set; }
        internal LayoutControl OwnerControl { get; set; }
        internal LayoutControl Owner => OwnerControl ?? Parent?.Owner;
        internal bool Placed { get; set; } = true;

        public virtual string Text { get => text; set { text = value ?? ""; Changed(); } }
        public Point Location { get => location; set { location = value; Changed(); } }
        public Size Size { get => size; set { size = value; Changed(); } }
        internal int Width => size.Width;
        internal int Height { get => size.Height; set => Size = new Size(size.Width, value); }
        internal int X { get => location.X; set => Location = new Point(value, location.Y); }
        internal int Y { get => location.Y; set => Location = new Point(location.X, value); }
        internal Rectangle Bounds => new Rectangle(location, size);
        public Size MinSize { get => minSize; set { minSize = value; Changed(); } }
        public Size MaxSize { get => maxSize; set { maxSize = value; Changed(); } }
        public Size TextSize { get => textSize; set { textSize = value; Changed(); } }
        public virtual bool TextVisible { get => textVisible; set { textVisible = value; Changed(); } }
        public Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }
        public LayoutPadding Spacing { get => spacing; set { spacing = value; Changed(); } }
        public LayoutPadding Padding { get => padding; set { padding = value; Changed(); } }

        internal bool IsShown => visibility != LayoutVisibility.Never;

        /// <summary>The pixel rectangle the item got at the last layout.</summary>
        internal Rectangle ViewBounds { get; set; }

        public void BeginInit() { }
        public void EndInit() => Changed();

        protected void Changed() => Owner?.Relayout();

        protected override void Dispose(bool disposing)
        {
            IsDisposing = true;
            if (disposing) Parent?.Remove(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>A layout item; the control items derive from it.</summary>
    public class LayoutItem : BaseLayoutItem { }

    public class LayoutControlItem : LayoutItem
    {
        Control control;

        public LayoutControlItem() { }

        public Control Control
        {
            get => control;
            set
            {
                control = value;
                if (value != null && Owner != null && value.Parent != Owner) Owner.Controls.Add(value);
                Changed();
            }
        }

        public ContentAlignment ControlAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool FillControlToClientArea { get; set; } = true;
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    /// <summary>An item that shows only its text.</summary>
    public class SimpleLabelItem : BaseLayoutItem { }

    /// <summary>A bar between items; dragging it moves the items beside it.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        /// <summary>
        /// This stub only paints the splitter as a filled bar and handles no mouse input, so it
        /// cannot be dragged, unlike the DevExpress splitter, which resizes the items beside it
        /// when dragged.
        /// </summary>
        public SplitterItem() { TextVisible = false; }
        internal bool IsVertical => Height > Width;
    }

    public class LayoutGroupItemCollection : IEnumerable<BaseLayoutItem>
    {
        readonly LayoutGroup owner;
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        internal LayoutGroupItemCollection(LayoutGroup owner) { this.owner = owner; }

        internal int Count => items.Count;
        public void AddRange(BaseLayoutItem[] range) { foreach (var i in range) Add(i); }
        internal void Add(BaseLayoutItem item)
        {
            if (item == null || items.Contains(item)) return;
            item.Parent?.Items.Remove(item);
            items.Add(item);
            item.Parent = owner;
            if (item is LayoutControlItem lci && lci.Control != null && owner.Owner != null && lci.Control.Parent != owner.Owner)
                owner.Owner.Controls.Add(lci.Control);
            owner.Owner?.Relayout();
        }
        internal void Remove(BaseLayoutItem item)
        {
            if (!items.Remove(item)) return;
            item.Parent = null;
            owner.Owner?.Relayout();
        }
        internal bool Contains(BaseLayoutItem item) => items.Contains(item);
        public IEnumerator<BaseLayoutItem> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayoutGroup : BaseLayoutItem
    {
        bool groupBordersVisible = true;
        int updateCount;

        public LayoutGroup() { Items = new LayoutGroupItemCollection(this); Padding = new LayoutPadding(0); }

        public LayoutGroupItemCollection Items { get; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public PageAppearance AppearanceTabPage { get; } = new PageAppearance();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public LayoutType DefaultLayoutType { get; set; } = LayoutType.Vertical;
        public bool ExpandButtonVisible { get; set; }
        public bool ExpandOnDoubleClick { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public bool Enabled { get; set; } = true;
        public bool GroupBordersVisible { get => groupBordersVisible; set { groupBordersVisible = value; Changed(); } }
        internal bool IsRoot => Owner != null && Owner.Root == this;

        /// <summary>
        /// The update count is counted but Changed never checks it, so each change made between
        /// BeginUpdate and EndUpdate still relays out the control at once, unlike DevExpress, which
        /// holds updates until the matching EndUpdate.
        /// </summary>
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (updateCount > 0) updateCount--; if (updateCount == 0) Changed(); }
        public void Invalidate() => Owner?.Invalidate();

        public LayoutControlItem AddItem(string text) => AddItem(text, null);
        public LayoutControlItem AddItem(string text, Control control) => AddItem(text, control, null, InsertType.Bottom);

        /// <summary>A new item of a control, placed next to another item (or after all items).</summary>
        public LayoutControlItem AddItem(string text, Control control, BaseLayoutItem baseItem, InsertType insertType)
        {
            var item = new LayoutControlItem { Text = text ?? "", Control = control };
            AddItem(item, baseItem, insertType);
            return item;
        }

        void AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType)
        {
            Insets();
            var shown = Items.Where(i => i.Placed).ToList();
            int clientWidth = shown.Count > 0 ? shown.Max(i => i.Bounds.Right) : 0;
            int height = item is LayoutControlItem lci && lci.Control != null ? Math.Max(24, lci.Control.Height + 4) : 24;
            bool vertical = insertType == InsertType.Top || insertType == InsertType.Bottom;
            if (item.Size.IsEmpty) item.Size = vertical ? new Size(baseItem?.Width ?? clientWidth, height) : new Size(Math.Max(100, (baseItem?.Width ?? 200) / 2), baseItem?.Height ?? height);
            if (baseItem != null && shown.Contains(baseItem))
            {
                // the new item takes the base item's place and the items from there on move aside
                item.Location = insertType == InsertType.Bottom ? new Point(baseItem.X, baseItem.Bounds.Bottom)
                    : insertType == InsertType.Right ? new Point(baseItem.Bounds.Right, baseItem.Y) : baseItem.Location;
                foreach (var other in shown)
                {
                    if (vertical && other.Y >= item.Y && other.X < item.Bounds.Right && other.Bounds.Right > item.X) other.Y += item.Height;
                    if (!vertical && other.X >= item.X && other.Y < item.Bounds.Bottom && other.Bounds.Bottom > item.Y) other.X += item.Width;
                }
            }
            else
                item.Location = vertical || shown.Count == 0 ? new Point(0, shown.Count > 0 ? shown.Max(i => i.Bounds.Bottom) : 0) : new Point(clientWidth, 0);
            item.Placed = true;
            Items.Add(item);
            GrowToFit();
        }

        /// <summary>Takes an item out; the items below it move up into its place.</summary>
        public void Remove(BaseLayoutItem item)
        {
            if (!Items.Contains(item)) return;
            Insets();
            foreach (var other in Items.Where(i => i != item && i.Y >= item.Bounds.Bottom && i.X < item.Bounds.Right && i.Bounds.Right > item.X))
                other.Y -= item.Height;
            Items.Remove(item);
            if (item is LayoutControlItem lci && lci.Control != null) lci.Control.Visible = false;
        }

        /// <summary>Design size of the client area needed by the items.</summary>
        internal Size ItemsExtent => Items.Count == 0 ? Size.Empty : new Size(Items.Max(i => i.Bounds.Right), Items.Max(i => i.Bounds.Bottom));

        void GrowToFit()
        {
            if (Size.IsEmpty) return;
            var insets = Insets();
            var need = ItemsExtent.Height + insets.Top + insets.Bottom;
            if (need <= Height) return;
            var delta = need - Height;
            var oldBottom = Bounds.Bottom;
            Height = need;
            if (Parent == null) return;
            foreach (var other in Parent.Items.Where(i => i != this && i.Y >= oldBottom && i.X < Bounds.Right && i.Bounds.Right > X)) other.Y += delta;
            Parent.GrowToFit();
        }

        System.Windows.Forms.Padding? insets;

        /// <summary>
        /// Space between the group's edge and its items' area (border and caption, or indents).
        /// The designer tiles a group's client area with its items, so the first time it is asked
        /// the indents are read from the difference between the group's size and its items' extent.
        /// </summary>
        internal System.Windows.Forms.Padding Insets()
        {
            if (insets.HasValue) return insets.Value;
            var extent = ItemsExtent;
            System.Windows.Forms.Padding result;
            if (!Size.IsEmpty && extent.Width > 0 && extent.Width <= Width && extent.Height <= Height)
            {
                int horizontal = Width - extent.Width, vertical = Height - extent.Height;
                int bottom = GroupBordersVisible && TextVisible ? Math.Min(12, vertical / 2) : vertical / 2;
                result = new System.Windows.Forms.Padding(horizontal / 2, vertical - bottom, horizontal - horizontal / 2, bottom);
            }
            else if (GroupBordersVisible) result = new System.Windows.Forms.Padding(12, TextVisible ? 31 : 12, 12, 12);
            else
            {
                bool indents = EnableIndentsWithoutBorders == DefaultBoolean.True || (EnableIndentsWithoutBorders == DefaultBoolean.Default && IsRoot);
                result = indents ? new System.Windows.Forms.Padding(10) : System.Windows.Forms.Padding.Empty;
            }
            if (Owner != null) insets = result;
            return result;
        }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInRuntime }
    public enum InsertType { Top, Right, Bottom }
    public enum LayoutType { Horizontal, Vertical }

    /// <summary>Space around a layout item; the constructor takes left, right, top, bottom.</summary>
    public struct Padding
    {
        internal Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        internal int Left { get; }
        internal int Right { get; }
        internal int Top { get; }
        internal int Bottom { get; }
        internal int Width => Left + Right;
        internal int Height => Top + Bottom;
    }
}

namespace DevExpress.XtraLayout.Converter
{
    /// <summary>Converts ordinary forms to layout controls at design time; at run time it does nothing.</summary>
    public class LayoutConverter : Component
    {
        public LayoutConverter() { }
        public LayoutConverter(IContainer container) : this() { container?.Add(this); }
    }
}
