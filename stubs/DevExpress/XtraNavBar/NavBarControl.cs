// Stands in for DevExpress (DevExpress.XtraNavBar): an explorer-bar style list of groups, each a
// caption bar (with an expand button at its right) over the group's control container, stacked
// top to bottom and scrolled when they do not fit.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer }
    public enum NavBarViewKind { Default, ExplorerBar }
    public enum SkinExplorerBarViewScrollStyle { Default, ScrollBar }

    public class NavPaneOptions
    {
        /// <summary>
        /// ExpandedWidth is only stored and nothing in this stub reads it.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>The panel that holds a group's controls.</summary>
    public class NavBarGroupControlContainer : Panel { }

    public class NavBarGroup : Component
    {
        string caption = "";
        bool expanded;
        int clientHeight = 100;
        NavBarGroupControlContainer container;

        internal NavBarControl NavBar { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// GroupStyle is only stored: any group with a ControlContainer shows it when expanded,
        /// whereas in DevExpress only a ControlContainer-style group shows a container and a
        /// Default one lists item links.
        /// </summary>
        public NavBarGroupStyle GroupStyle { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; NavBar?.Arrange(); } }
        public bool Expanded { get => expanded; set { if (expanded == value) return; expanded = value; NavBar?.Arrange(); } }
        public int GroupClientHeight { get => clientHeight; set { clientHeight = value; NavBar?.Arrange(); } }
        public NavBarGroupControlContainer ControlContainer { get => container; set { container = value; NavBar?.Arrange(); } }
        internal Rectangle CaptionBounds { get; set; }
    }

    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, NavBarGroup item) { base.InsertItem(index, item); item.NavBar = owner; owner.Arrange(); }
        protected override void RemoveItem(int index) { this[index].NavBar = null; base.RemoveItem(index); owner.Arrange(); }
    }

    /// <summary>What a point of the nav bar is over.</summary>
    public class NavBarHitInfo
    {
        internal NavBarHitInfo(NavBarGroup group, bool inCaption, bool inButton) { Group = group; InGroupCaption = inCaption; InGroupButton = inButton; }
        public NavBarGroup Group { get; }
        public bool InGroupCaption { get; }
        public bool InGroupButton { get; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        const int CaptionHeight = 24, ButtonWidth = 24;
        int initCount;
        NavBarGroup activeGroup;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            AutoScroll = true;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public NavBarGroupCollection Groups { get; }
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public NavBarViewKind PaintStyleKind { get; set; }
        /// <summary>
        /// Only stored: scrolling always comes from the panel's own AutoScroll bar.
        /// </summary>
        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }
        public bool StoreDefaultPaintStyleName { get; set; }
        public NavBarGroup ActiveGroup { get => activeGroup; set { activeGroup = value; if (value != null) value.Expanded = true; } }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; Arrange(); }

        /// <summary>Stacks the visible groups: caption, then the container of an expanded group.</summary>
        internal void Arrange()
        {
            if (initCount > 0) return;
            int y = AutoScrollPosition.Y, width = ClientSize.Width;
            foreach (var group in Groups)
            {
                var container = group.ControlContainer;
                group.CaptionBounds = new Rectangle(0, y, width, CaptionHeight);
                y += CaptionHeight;
                if (container != null)
                {
                    if (container.Parent != this) Controls.Add(container);
                    container.Visible = group.Expanded;
                    if (group.Expanded)
                    {
                        container.Bounds = new Rectangle(0, y, width, group.GroupClientHeight);
                        y += group.GroupClientHeight;
                    }
                }
            }
            AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            Invalidate();
        }

        public NavBarHitInfo CalcHitInfo(Point point)
        {
            var group = Groups.FirstOrDefault(g => g.CaptionBounds.Contains(point));
            return new NavBarHitInfo(group, group != null, group != null && point.X >= group.CaptionBounds.Right - ButtonWidth);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.InGroupButton) hit.Group.Expanded = !hit.Group.Expanded;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var group in Groups)
            {
                var r = group.CaptionBounds;
                using (var brush = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(brush, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, group.Caption, Font, new Rectangle(r.X + 6, r.Y, r.Width - ButtonWidth - 6, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(e.Graphics, group.Expanded ? "\u25b2" : "\u25bc", Font, new Rectangle(r.Right - ButtonWidth, r.Y, ButtonWidth, r.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
