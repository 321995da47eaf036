// Stands in for DevExpress (DevExpress.XtraBars.Ribbon.RibbonControl, RibbonForm): a ribbon
// built from WinForms ToolStrips. The header strip holds the application button, the quick
// access toolbar, one tab button per visible page and the page header links; the content strip
// shows the selected page's groups (group caption, then the group's links) in as many rows as its width needs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Imitates a DevExpress ribbon on WinForms ToolStrips: every change to pages, groups, links,
    /// the toolbar or the images calls RefreshRibbon, which rebuilds both strips from scratch. That
    /// rebuild is skipped between BeginInit and EndInit, is moved onto the control's own thread
    /// when needed, and waits while a strip's drop-down is open. Each content item is mapped to its
    /// page group, so a right click can report the group in RibbonHitInfo. ShowCustomizationMenu
    /// handlers may change the menu built there before it opens. The control's height follows both
    /// strips, or the header alone while minimized.
    /// </summary>
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1 }
    public enum RibbonControlStyle { Default, Office2013 }
    public enum RibbonControlColorScheme { Default }
    public enum BackstageViewStyle { Default, Office2013 }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    /// <summary>The bar manager that keeps a ribbon's items.</summary>
    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager() { }
    }

    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager, IBarLinkOwner
    {
        // the header wraps (Mono shows no overflow button for the header items that do not fit)
        readonly ToolStrip header = new RibbonStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
        readonly ToolStrip content = new RibbonStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow, ImageScalingSize = new Size(32, 32) };
        readonly Dictionary<ToolStripItem, RibbonPageGroup> itemGroups = new Dictionary<ToolStripItem, RibbonPageGroup>();
        RibbonPage selectedPage;
        bool minimized;
        int initCount;

        public RibbonControl()
        {
            Manager = new RibbonBarManager();
            Pages = new RibbonPageCollection(this);
            PageCategories = new RibbonPageCategoryCollection(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this);
            Toolbar = new RibbonQuickAccessToolbar(this);
            ExpandCollapseItem = new BarButtonItem();
            ExpandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;
            content.Tag = this;
            Dock = DockStyle.Top;
            Controls.Add(content);
            Controls.Add(header);
            header.MouseUp += OnStripMouseUp;
            content.MouseUp += OnStripMouseUp;
            header.SizeChanged += (s, e) => UpdateHeight();
            content.SizeChanged += (s, e) => UpdateHeight();
        }

        public RibbonBarManager Manager { get; }
        public BarManagerItems Items => Manager.Items;
        public BarManagerCategoryCollection Categories => Manager.Categories;
        public BarManagerRepositoryItems RepositoryItems => Manager.RepositoryItems;
        public object Images { get => Manager.Images; set { Manager.Images = value; RefreshRibbon(); } }
        public object LargeImages { get => Manager.LargeImages; set { Manager.LargeImages = value; RefreshRibbon(); } }
        public int MaxItemId { get => Manager.MaxItemId; set => Manager.MaxItemId = value; }
        public RibbonPageCollection Pages { get; }
        public RibbonPageCategoryCollection PageCategories { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        public BarButtonItem ExpandCollapseItem { get; }
        public Collection<RibbonMiniToolbar> MiniToolbars { get; } = new Collection<RibbonMiniToolbar>();
        public object ApplicationButtonDropDownControl { get; set; }
        public Image ApplicationIcon { get; set; }
        /// <summary>
        /// AutoSizeItems, RibbonStyle, ShowExpandCollapseButton and ShowToolbarCustomizeItem are
        /// only kept and change nothing shown here, unlike DevExpress, where they change what the
        /// ribbon shows.
        /// </summary>
        public bool AutoSizeItems { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonStatusBar StatusBar { get; set; }

        public event EventHandler MinimizedChanged;
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public BarAndDockingController GetController() => Manager.Controller as BarAndDockingController ?? (BarAndDockingController)(Manager.Controller = new BarAndDockingController());

        public bool Minimized
        {
            get => minimized;
            set
            {
                if (minimized == value) return;
                minimized = value;
                content.Visible = !value;
                UpdateHeight();
                MinimizedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The visible pages in order: own pages first, then those of the page categories.</summary>
        internal IEnumerable<RibbonPage> VisiblePages =>
            Pages.Concat(PageCategories.SelectMany(c => c.Pages)).Where(p => p.Visible);

        public RibbonPage SelectedPage
        {
            get => selectedPage != null && selectedPage.Visible ? selectedPage : VisiblePages.FirstOrDefault();
            set
            {
                if (value == null || value == SelectedPage) return;
                selectedPage = value;
                RefreshRibbon();
            }
        }

        public void BeginInit() { initCount++; Manager.BeginInit(); }
        public void EndInit() { Manager.EndInit(); if (initCount > 0) initCount--; RefreshRibbon(); }

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() => RefreshRibbon();

        /// <summary>Rebuilds the header (tabs, toolbar, header links) and the selected page's content.</summary>
        internal void RefreshRibbon()
        {
            if (initCount > 0 || IsDisposed) return;
            // A change made on another thread (a group enabled by the track replay's start) is
            // shown by the ribbon's own thread, as a ribbon repaints on its own.
            if (IsHandleCreated && InvokeRequired) { BeginInvoke(new Action(RefreshRibbon)); return; }
            // Rebuilding disposes the links' views, and with them an open drop-down that Mono's keyboard capture
            // still points at (the next key ended the program): the ribbon is rebuilt once that drop-down closes.
            var open = header.Items.OfType<ToolStripDropDownItem>().Concat(content.Items.OfType<ToolStripDropDownItem>()).FirstOrDefault(i => i.DropDown.Visible);
            if (open != null) { open.DropDown.Closed -= OnOpenDropDownClosed; open.DropDown.Closed += OnOpenDropDownClosed; return; }
            header.SuspendLayout();
            BarItemLinkCollection.Fill(header.Items, Toolbar.ItemLinks, BarViewKind.Toolbar);
            if (ShowApplicationButton != DefaultBoolean.False && ApplicationButtonDropDownControl != null)
            {
                var appButton = new ToolStripButton("File", ApplicationIcon) { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText, ImageScaling = ToolStripItemImageScaling.SizeToFit };
                appButton.Click += (s, e) => OnApplicationButtonClick();
                header.Items.Insert(0, appButton);
            }
            if (header.Items.Count > 0) header.Items.Add(new ToolStripSeparator());
            var current = SelectedPage;
            foreach (var page in VisiblePages)
            {
                var tab = new ToolStripButton(page.Text) { Checked = page == current, Tag = page };
                tab.Click += (s, e) => SelectedPage = page;
                tab.DoubleClick += (s, e) => Minimized = !Minimized;
                tab.DoubleClickEnabled = true;
                header.Items.Add(tab);
            }
            foreach (var link in PageHeaderItemLinks)
                header.Items.Add(link.Item.CreateView(link, BarViewKind.Toolbar));
            header.ResumeLayout();

            content.SuspendLayout();
            itemGroups.Clear();
            BarItemLinkCollection.Fill(content.Items, Enumerable.Empty<BarItemLink>(), BarViewKind.Ribbon);
            if (current != null)
                foreach (var group in current.Groups.Where(g => g.Visible))
                {
                    if (content.Items.Count > 0) content.Items.Add(new ToolStripSeparator());
                    var caption = new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText, Enabled = group.Enabled, TextImageRelation = TextImageRelation.ImageAboveText };
                    content.Items.Add(caption);
                    itemGroups[caption] = group;
                    foreach (var item in BarItemLinkCollection.Append(content.Items, group.ItemLinks, BarViewKind.Ribbon)) itemGroups[item] = group;
                }
            content.ResumeLayout();
            UpdateHeight();
        }

        void OnOpenDropDownClosed(object sender, EventArgs e)
        {
            ((ToolStripDropDown)sender).Closed -= OnOpenDropDownClosed;
            if (IsHandleCreated) BeginInvoke(new Action(RefreshRibbon));
        }

        void UpdateHeight()
        {
            var h = header.PreferredSize.Height + (minimized ? 0 : content.PreferredSize.Height);
            if (Height != h) Height = h;
        }

        void OnApplicationButtonClick() => (ApplicationButtonDropDownControl as BackstageViewControl)?.ShowBackstage();

        /// <summary>A right click opens the ribbon's menu (add to toolbar, minimize), which handlers may change.</summary>
        void OnStripMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            var strip = (ToolStrip)sender;
            var under = strip.GetItemAt(e.Location);
            var hit = new RibbonHitInfo();
            if (strip == content)
            {
                var group = under != null && itemGroups.TryGetValue(under, out var g) ? g
                    : itemGroups.Where(p => p.Key.Bounds.Left <= e.X).Select(p => p.Value).LastOrDefault();
                hit.PageGroup = group;
                hit.Item = (under?.Tag as BarItemLink)?.Item;
                hit.ItemLink = under?.Tag as BarItemLink;
            }
            var menu = CreateCustomizationMenu(hit);
            ShowCustomizationMenu?.Invoke(this, new RibbonCustomizationMenuEventArgs(menu, hit));
            menu.ShowPopup(strip.PointToScreen(e.Location));
        }

        PopupMenu CreateCustomizationMenu(RibbonHitInfo hit)
        {
            var menu = new PopupMenu { Manager = Manager, Ribbon = this };
            var text = BarLocalizer.Active;
            var add = new BarButtonItem { Caption = text.GetLocalizedString(BarString.AddToToolbar), Enabled = hit.Item != null && Toolbar.ItemLinks[hit.Item] == null };
            add.ItemClick += (s, a) => Toolbar.ItemLinks.Add(hit.Item);
            var remove = new BarButtonItem { Caption = text.GetLocalizedString(BarString.RemoveFromToolbar), Enabled = hit.Item != null && Toolbar.ItemLinks[hit.Item] != null };
            remove.ItemClick += (s, a) => Toolbar.ItemLinks.Remove(hit.Item);
            var reset = new BarButtonItem { Caption = text.GetLocalizedString(BarString.ResetBar) };
            reset.ItemClick += (s, a) => Toolbar.ResetLinks();
            var minimize = new BarCheckItem { Caption = text.GetLocalizedString(BarString.MinimizeRibbon), Checked = Minimized };
            minimize.ItemClick += (s, a) => Minimized = !Minimized;
            menu.ItemLinks.AddRange(new BarItem[] { add, remove, reset, minimize });
            menu.ItemLinks[3].BeginGroup = true;
            return menu;
        }

        /// <summary>The items' shortcuts work on the form the ribbon is on.</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Manager.Form = Parent as Form;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UpdateHeight();
        }

        /// <summary>A strip of the ribbon: its height takes in all rows of a flow layout (the content strip's groups flow into as many
        /// rows as the width needs, so every item of a page is reachable). Mono sizes a new item before it places it (an image counts
        /// once placed), so a second pass lays the items out at their placed sizes.</summary>
        sealed class RibbonStrip : ToolStrip
        {
            public override Size GetPreferredSize(Size proposedSize)
            {
                var size = base.GetPreferredSize(proposedSize);
                if (LayoutStyle != ToolStripLayoutStyle.Flow) return size;
                var bottom = Items.Cast<ToolStripItem>().Where(i => i.Placement == ToolStripItemPlacement.Main).Select(i => i.Bounds.Bottom + i.Margin.Bottom).DefaultIfEmpty(0).Max();
                return new Size(size.Width, Math.Max(size.Height, bottom + Padding.Bottom + 1));
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                base.OnLayout(e);
                var h = PreferredSize.Height;
                if (Height != h) Height = h;
            }
        }
    }

    /// <summary>The look settings bar managers share (nothing here changes painting).</summary>
    public class BarAndDockingController : Component { }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);
    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        internal RibbonCustomizationMenuEventArgs(PopupMenu menu, RibbonHitInfo hitInfo) { CustomizationMenu = menu; HitInfo = hitInfo; }
        public PopupMenu CustomizationMenu { get; }
        public RibbonHitInfo HitInfo { get; }
    }

    /// <summary>The quick access toolbar: links shown in the ribbon header, kept in the registry on request.</summary>
    public class RibbonQuickAccessToolbar : IBarLinkOwner
    {
        readonly RibbonControl ribbon;
        List<BarItem> designed;

        internal RibbonQuickAccessToolbar(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
            ItemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get; }
        public bool ShowCustomizeItem { get; set; } = true;

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() => ribbon.RefreshRibbon();

        /// <summary>Back to the links the form was built with.</summary>
        internal void ResetLinks()
        {
            if (designed == null) return;
            ItemLinks.Clear();
            ItemLinks.AddRange(designed.ToArray());
        }

        /// <summary>Keeps the ids of the toolbar's items under a registry key.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            using (var key = RegistryLayout.Create(path))
                key?.SetValue("Items", string.Join(",", ItemLinks.Select(l => l.Item.Id)));
        }

        /// <summary>Rebuilds the toolbar from ids kept by SaveLayoutToRegistry (nothing kept: no change).</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            if (designed == null) designed = ItemLinks.Select(l => l.Item).ToList();
            string value;
            using (var key = RegistryLayout.Open(path)) value = key?.GetValue("Items") as string;
            if (value == null) return;
            var items = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => int.TryParse(id, out var n) ? ribbon.Items.FindById(n) : null)
                .Where(i => i != null).ToArray();
            ItemLinks.Clear();
            ItemLinks.AddRange(items);
        }
    }

    public class RibbonPage : Component
    {
        string text = "";
        bool visible = true;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }

        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }
        internal RibbonPageCategory Category { get; set; }
        internal RibbonControl OwnerRibbon { get; set; }
        internal RibbonControl Ribbon => OwnerRibbon ?? Category?.Ribbon;
        public string Text { get => text; set { text = value ?? ""; Ribbon?.RefreshRibbon(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.RefreshRibbon(); } }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        readonly RibbonPageCategory category;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        internal RibbonPageCollection(RibbonPageCategory category) { this.category = category; }

        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }

        RibbonControl Ribbon => ribbon ?? category?.Ribbon;

        protected override void InsertItem(int index, RibbonPage page)
        {
            base.InsertItem(index, page);
            if (ribbon != null) page.OwnerRibbon = ribbon;
            if (category != null) page.Category = category;
            Ribbon?.RefreshRibbon();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Ribbon?.RefreshRibbon();
        }
    }

    public class RibbonPageCategory : Component
    {
        public RibbonPageCategory() { Pages = new RibbonPageCollection(this); }
        public RibbonPageCollection Pages { get; }
        public string Name { get; set; }
        /// <summary>
        /// The text is only kept and no category caption is drawn over its pages' tabs, unlike
        /// DevExpress, which shows it above the category's page tabs.
        /// </summary>
        public string Text { get; set; }
        internal RibbonControl Ribbon { get; set; }
    }

    public class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
        readonly RibbonControl ribbon;
        internal RibbonPageCategoryCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPageCategory[] categories) { foreach (var c in categories) Add(c); }
        protected override void InsertItem(int index, RibbonPageCategory item)
        {
            base.InsertItem(index, item);
            item.Ribbon = ribbon;
            ribbon.RefreshRibbon();
        }
    }

    public class RibbonPageGroup : Component, IBarLinkOwner
    {
        string text = "";
        bool visible = true, enabled = true;

        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); }

        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool ShowCaptionButton { get; set; } = true;
        internal RibbonPage Page { get; set; }
        internal RibbonControl Ribbon => Page?.Ribbon;
        public string Text { get => text; set { text = value ?? ""; Ribbon?.RefreshRibbon(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.RefreshRibbon(); } }
        public bool Enabled { get => enabled; set { enabled = value; Ribbon?.RefreshRibbon(); } }

        bool IBarLinkOwner.OwnerEnabled => enabled;
        void IBarLinkOwner.LinksChanged() => Ribbon?.RefreshRibbon();
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        protected override void InsertItem(int index, RibbonPageGroup group)
        {
            base.InsertItem(index, group);
            group.Page = page;
            page.Ribbon?.RefreshRibbon();
        }
        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            page.Ribbon?.RefreshRibbon();
        }
    }

    /// <summary>A small toolbar of links for a control (the form never opens it).</summary>
    public class RibbonMiniToolbar : Component, IBarLinkOwner
    {
        public RibbonMiniToolbar() { ItemLinks = new BarItemLinkCollection(this); }
        public RibbonMiniToolbar(IContainer container) : this() { container?.Add(this); }

        public BarItemLinkCollection ItemLinks { get; }
        public bool AllowShowingWhenPopupIsOpen { get; set; }
        public Control ParentControl { get; set; }

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() { }
    }

    /// <summary>The ribbon's status bar: its links in a StatusStrip.</summary>
    public class RibbonStatusBar : StatusStrip, IBarLinkOwner
    {
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            Dock = DockStyle.Bottom;
        }

        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon { get; set; }

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() => BarItemLinkCollection.Fill(Items, ItemLinks, BarViewKind.Status);
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    /// <summary>What a point of the ribbon is over.</summary>
    public class RibbonHitInfo
    {
        public RibbonPageGroup PageGroup { get; internal set; }
        internal BarItem Item { get; set; }
        internal BarItemLink ItemLink { get; set; }
        public bool InPageGroup => PageGroup != null;
        public bool InPageItem => ItemLink != null;
    }
}
