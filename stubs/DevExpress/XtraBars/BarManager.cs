// Stands in for DevExpress (DevExpress.XtraBars.BarManager, Bar, BarDockControl): a manager
// keeps a form's items and bars; each bar is a WinForms ToolStrip placed in the dock control
// (top, bottom, left, right or standalone) that matches its dock style.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        int initCount;
        Control form;
        Bar statusBar;

        public BarManager()
        {
            Items = new BarManagerItems(this);
            Bars = new Bars(this);
            DockControls = new BarDockControls(this);
        }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public Bars Bars { get; }
        public BarManagerItems Items { get; }
        public BarDockControls DockControls { get; }
        public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
        public BarManagerRepositoryItems RepositoryItems { get; } = new BarManagerRepositoryItems();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// These Allow flags are only stored and never read. The stub has no customization window,
        /// quick-customize menu or toolbars popup, which DevExpress offers while the flags are
        /// true.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool CloseButtonAffectAllTabs { get; set; } = true;
        public object Controller { get; set; }
        internal bool IsLoading => initCount > 0;

        /// <summary>The form whose bars these are; shortcuts of the items work on it.</summary>
        public Control Form
        {
            get => form;
            set
            {
                if (form == value) return;
                if (form != null) form.KeyDown -= OnFormKeyDown;
                form = value;
                if (form != null) form.KeyDown += OnFormKeyDown;
                LayoutBars();
            }
        }

        public Bar StatusBar { get => statusBar; set { statusBar = value; if (value != null) value.IsStatusBar = true; LayoutBars(); } }

        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0) initCount--; LayoutBars(); }

        /// <summary>
        /// Shortcuts reach this handler only through the form's own KeyDown. For a Form with child
        /// controls, WinForms raises that only when KeyPreview is true. DevExpress's BarManager
        /// handles item shortcuts while any control of the form has focus.
        /// </summary>
        void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            var item = Items.FirstOrDefault(i => i.ItemShortcut.IsExist && i.ItemShortcut.Key == e.KeyData && i.Enabled && i.IsShown);
            if (item == null) return;
            e.Handled = true;
            item.PerformClick();
        }

        /// <summary>Puts each bar's strip into the dock control of its dock style.</summary>
        internal void LayoutBars()
        {
            if (IsLoading) return;
            foreach (var bar in Bars)
            {
                var target = bar.DockStyle == BarDockStyle.Standalone ? bar.StandaloneBarDockControl : FindDockControl(bar.DockStyle);
                bar.PlaceIn(target);
            }
            foreach (var dock in DockControls) dock.ArrangeBars();
        }

        BarDockControl FindDockControl(BarDockStyle style)
        {
            if (style == BarDockStyle.Standalone) return null;
            // Every style other than Top and Standalone maps to the bottom edge here, so left,
            // right and floating bars also end up in the bottom dock control. DevExpress docks
            // them on their own edge or floats them.
            var dock = style == BarDockStyle.Top ? DockStyle.Top : DockStyle.Bottom;
            var control = DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == dock);
            if (control == null && form != null)
            {
                control = new BarDockControl { Dock = dock, Manager = this };
                DockControls.Add(control);
                form.Controls.Add(control);
            }
            return control;
        }

        /// <summary>The image at an index of an ImageList or ImageCollection (null when there is none).</summary>
        internal static Image ImageAt(object images, int index)
        {
            if (images == null || index < 0) return null;
            if (images is ImageList list) return index < list.Images.Count ? list.Images[index] : null;
            if (images is ImageCollection collection) return collection.Images[index];
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Form = null;
                foreach (var bar in Bars.ToArray()) bar.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class BarManagerRepositoryItems : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        readonly BarManager manager;
        internal BarManagerItems(BarManager manager) { this.manager = manager; }

        public void AddRange(BarItem[] items) { foreach (var i in items) if (i != null && !Contains(i)) Add(i); }
        internal BarItem FindById(int id) => this.FirstOrDefault(i => i.Id == id);

        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null || Contains(item)) return;
            base.InsertItem(index, item);
            if (item.Id < 0) item.Id = manager.MaxItemId;
            if (item.Id >= manager.MaxItemId) manager.MaxItemId = item.Id + 1;
            item.SetManager(manager);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.SetManager(null);
        }
    }

    public class Bars : Collection<Bar>
    {
        readonly BarManager manager;
        internal Bars(BarManager manager) { this.manager = manager; }

        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }

        protected override void InsertItem(int index, Bar bar)
        {
            if (bar == null || Contains(bar)) return;
            base.InsertItem(index, bar);
            bar.Manager = manager;
            manager.LayoutBars();
        }

        protected override void RemoveItem(int index)
        {
            var bar = this[index];
            base.RemoveItem(index);
            bar.PlaceIn(null);
        }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        readonly BarManager manager;
        internal BarDockControls(BarManager manager) { this.manager = manager; }
        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar, main menu or status bar: its links shown in a ToolStrip.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Bar : Component, IBarLinkOwner
    {
        ToolStrip strip;
        BarDockStyle dockStyle = BarDockStyle.Top;
        bool visible = true;
        string text = "";

        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        internal BarManager Manager { get; set; }
        public string BarName { get; set; }
        public string Text { get => text; set { text = value ?? ""; if (strip != null) strip.Text = text; } }
        /// <summary>
        /// DockCol is stored but never read, and ArrangeBars gives each strip a whole row of its
        /// own. DevExpress places bars that share a DockRow side by side, in DockCol order.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public Point FloatLocation { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        internal BarItemLinkCollection ItemLinks { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; }
        public ReadOnlyCollection<BarItemLink> VisibleLinks => ItemLinks.Where(l => l.Visible && l.Item.IsShown).ToList().AsReadOnly();
        internal bool IsStatusBar { get; set; }

        StandaloneBarDockControl standalone;
        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get => standalone;
            set { standalone = value; if (value != null) dockStyle = BarDockStyle.Standalone; Manager?.LayoutBars(); }
        }

        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; Manager?.LayoutBars(); } }
        public bool Visible { get => visible; set { visible = value; if (strip != null) strip.Visible = value; } }

        /// <summary>The strip showing this bar (made on first use).</summary>
        internal ToolStrip Strip
        {
            get
            {
                if (strip != null) return strip;
                strip = IsStatusBar ? new StatusStrip() : new ToolStrip();
                strip.Text = text;
                strip.Visible = visible;
                strip.GripStyle = OptionsBar.DrawDragBorder && !IsStatusBar ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
                strip.Tag = this;
                BarItemLinkCollection.Fill(strip.Items, ItemLinks, IsStatusBar ? BarViewKind.Status : BarViewKind.Toolbar);
                return strip;
            }
        }

        internal void PlaceIn(BarDockControl target)
        {
            if (target == null) { strip?.Parent?.Controls.Remove(strip); return; }
            if (Strip.Parent != target) target.AddStrip(Strip);
        }

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged()
        {
            if (strip != null) BarItemLinkCollection.Fill(strip.Items, ItemLinks, IsStatusBar ? BarViewKind.Status : BarViewKind.Toolbar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { strip?.Dispose(); strip = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A form edge (or standalone place) that holds the strips of bars docked there.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        internal BarManager Manager { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        internal bool IsVertical => Dock == DockStyle.Left || Dock == DockStyle.Right;

        internal void AddStrip(ToolStrip strip)
        {
            strip.Dock = IsVertical ? DockStyle.Left : DockStyle.Top;
            if (IsVertical) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            Controls.Add(strip);
            strip.SizeChanged -= OnStripSizeChanged;
            strip.SizeChanged += OnStripSizeChanged;
            ArrangeBars();
        }

        void OnStripSizeChanged(object sender, EventArgs e) => ArrangeBars();

        /// <summary>Orders the strips by dock row and sizes an edge dock control to hold them.</summary>
        internal virtual void ArrangeBars()
        {
            var strips = Controls.OfType<ToolStrip>().ToList();
            // docked controls are laid out from the end of the collection, so row 0 goes last
            foreach (var s in strips.OrderBy(s => (s.Tag as Bar)?.DockRow ?? 0)) s.SendToBack();
            if (Dock == DockStyle.None || Dock == DockStyle.Fill) return;
            var visibleStrips = strips.Where(s => ((s.Tag as Bar)?.Visible ?? true)).ToList();
            if (IsVertical) Width = visibleStrips.Sum(s => s.PreferredSize.Width);
            else Height = visibleStrips.Sum(s => s.PreferredSize.Height);
        }
    }

    /// <summary>A dock control placed anywhere on a form (or in a layout) holding its own bars.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
        internal override void ArrangeBars()
        {
            foreach (var s in Controls.OfType<ToolStrip>()) { s.Dock = DockStyle.Top; s.GripStyle = ToolStripGripStyle.Hidden; }
        }
    }
}
