// Stands in for DevExpress (DevExpress.XtraEditors TileControl, TileGroup and TileItem): groups of
// clickable tiles laid out left to right and wrapped, in a scrolling panel.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileControlScrollMode { Default, None, ScrollBar, ScrollButtons }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItem : Component
    {
        string text;
        public string Text { get => text; set { text = value; Group?.Owner?.RefreshTiles(); } }
        public object Tag { get; set; }
        /// <summary>
        /// Setting ItemSize does not rebuild the tiles, unlike setting Text, so a new size shows
        /// only after the next refresh; DevExpress redraws the tile at once.
        /// </summary>
        public TileItemSize ItemSize { get; set; }
        public TileGroup Group { get; internal set; }
        public event TileItemClickEventHandler ItemClick;
        public event TileItemClickEventHandler RightItemClick;
        public event TileItemClickEventHandler ItemDoubleClick;

        internal void RaiseItemClick() => ItemClick?.Invoke(this, new TileItemEventArgs(this));
        internal void RaiseRightItemClick() => RightItemClick?.Invoke(this, new TileItemEventArgs(this));
        internal void RaiseItemDoubleClick() => ItemDoubleClick?.Invoke(this, new TileItemEventArgs(this));
    }

    public class TileItemCollection : Collection<TileItem>
    {
        readonly TileGroup group;
        internal TileItemCollection(TileGroup group) { this.group = group; }
        protected override void InsertItem(int index, TileItem item) { base.InsertItem(index, item); item.Group = group; group.Owner?.RefreshTiles(); }
        protected override void RemoveItem(int index) { this[index].Group = null; base.RemoveItem(index); group.Owner?.RefreshTiles(); }
        protected override void ClearItems() { foreach (var i in this) i.Group = null; base.ClearItems(); group.Owner?.RefreshTiles(); }
    }

    public class TileGroup : Component
    {
        public TileGroup() { Items = new TileItemCollection(this); }
        public string Name { get; set; }
        public string Text { get; set; }
        public TileItemCollection Items { get; }
        public TileControl Owner { get; internal set; }
    }

    public class TileGroupCollection : Collection<TileGroup>
    {
        readonly TileControl owner;
        internal TileGroupCollection(TileControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TileGroup item) { base.InsertItem(index, item); item.Owner = owner; owner.RefreshTiles(); }
        protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.RefreshTiles(); }
        protected override void ClearItems() { foreach (var g in this) g.Owner = null; base.ClearItems(); owner.RefreshTiles(); }
    }

    public class TileControl : XtraScrollableControl
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { AutoSize = true, WrapContents = true, Dock = DockStyle.Top };
        int updating;

        public TileControl()
        {
            Groups = new TileGroupCollection(this);
            Controls.Add(flow);
        }

        public TileGroupCollection Groups { get; }
        /// <summary>The side of a small tile; medium and large tiles are twice as wide.</summary>
        public int ItemSize { get; set; } = 120;
        public int MaxId { get; set; }
        /// <summary>
        /// ScrollMode and the two content alignments are only stored; this stub's layout ignores
        /// them, whereas DevExpress uses them to scroll and place the tiles.
        /// </summary>
        public TileControlScrollMode ScrollMode { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }

        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (--updating <= 0) { updating = 0; RefreshTiles(); } }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); flow.MaximumSize = new Size(ClientSize.Width, 0); }

        internal void RefreshTiles()
        {
            if (updating > 0) return;
            flow.SuspendLayout();
            foreach (Control c in flow.Controls) c.Dispose();
            flow.Controls.Clear();
            foreach (var group in Groups)
                foreach (var item in group.Items)
                    flow.Controls.Add(CreateTile(item));
            flow.ResumeLayout();
        }

        Control CreateTile(TileItem item)
        {
            // Every size except Small is two units wide and one unit high here, so Default and
            // Medium come out as wide tiles. In DevExpress a Medium tile is square and a Large
            // tile is also twice as tall.
            int wide = item.ItemSize == TileItemSize.Small ? 1 : 2;
            var tile = new Label
            {
                Text = item.Text, Size = new Size(ItemSize * wide, ItemSize), Margin = new Padding(4),
                BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText,
                TextAlign = ContentAlignment.BottomLeft, Padding = new Padding(4), Tag = item,
            };
            tile.MouseClick += (s, e) => { if (e.Button == MouseButtons.Right) item.RaiseRightItemClick(); else item.RaiseItemClick(); };
            tile.DoubleClick += (s, e) => item.RaiseItemDoubleClick();
            return tile;
        }
    }
}
