// Stands in for DevExpress (DevExpress.XtraBars bar items and links): an item is a command with
// a caption, images and state; each link of it (in a bar, menu, ribbon group or status bar) is
// shown as a WinForms ToolStripItem that follows the item's state and clicks the item.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>Where a link is shown; decides the kind of ToolStripItem and its image size.</summary>
    internal enum BarViewKind { Toolbar, Menu, Ribbon, Status }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        readonly List<ToolStripItem> views = new List<ToolStripItem>();
        string caption = "", description, hint;
        Image glyph, largeGlyph;
        int imageIndex = -1, largeImageIndex = -1;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        SuperToolTip superTip;
        BarManager manager;

        public BarItem() { }
        protected BarItem(BarManager manager) : this() { manager?.Items.Add(this); }

        public int Id { get; set; } = -1;
        public string Name { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public bool AllowRightClickInMenu { get; set; } = true;
        public int LargeImageIndexDisabled { get; set; } = -1;
        public int GroupIndex { get; set; }

        public BarManager Manager
        {
            get => manager;
            set { if (manager == value) return; manager?.Items.Remove(this); if (value != null) value.Items.Add(this); else manager = null; }
        }
        internal void SetManager(BarManager value) { manager = value; Update(); }

        public virtual string Caption { get => caption; set { caption = value ?? ""; Update(); } }
        public string Description { get => description; set { description = value; Update(); } }
        public string Hint { get => hint; set { hint = value; Update(); } }
        public Image Glyph { get => glyph; set { glyph = value; Update(); } }
        public Image LargeGlyph { get => largeGlyph; set { largeGlyph = value; Update(); } }
        public int ImageIndex { get => imageIndex; set { imageIndex = value; Update(); } }
        public int LargeImageIndex { get => largeImageIndex; set { largeImageIndex = value; Update(); } }
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Update(); } }
        public virtual bool Enabled { get => enabled; set { enabled = value; Update(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; Update(); } }
        internal bool IsShown => visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime;

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => Click(null);

        /// <summary>
        /// A click on a link (or PerformClick, a shortcut): the bar editor being typed into first gives
        /// its value to its item, as the control stood for posts its active editor before another
        /// item's click; a click on a strip's button moves no focus (nor does Tab there under Mono).
        /// </summary>
        internal void Click(BarItemLink link)
        {
            foreach (var item in manager?.Items.OfType<BarEditItem>() ?? Enumerable.Empty<BarEditItem>()) item.PostEditor();
            OnClick(link);
        }

        /// <summary>A click on a link: the item's own reaction, then ItemClick.</summary>
        internal virtual void OnClick(BarItemLink link)
        {
            if (Enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        public void Refresh() => Update();

        internal Image SmallImage => glyph ?? BarManager.ImageAt(manager?.Images, imageIndex);
        internal Image LargeImage => largeGlyph ?? BarManager.ImageAt(manager?.LargeImages, largeImageIndex);

        /// <summary>A new ToolStripItem showing this item for a link; it follows the item until disposed.</summary>
        internal ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
        {
            var view = CreateViewCore(link, kind);
            view.Tag = link;
            views.Add(view);
            view.Disposed += (s, e) => views.Remove(view);
            ApplyState(view, link, kind);
            return view;
        }

        protected void Update()
        {
            foreach (var view in views.ToArray())
                if (view.Tag is BarItemLink link) ApplyState(view, link, KindOf(view));
        }

        internal static BarViewKind KindOf(ToolStripItem view)
        {
            var owner = view.Owner ?? view.OwnerItem?.Owner;
            if (view.IsOnDropDown || owner is ToolStripDropDown) return BarViewKind.Menu;
            if (owner is StatusStrip) return BarViewKind.Status;
            return owner?.Tag is RibbonControl ? BarViewKind.Ribbon : BarViewKind.Toolbar;
        }

        internal virtual ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind)
        {
            ToolStripItem view = kind == BarViewKind.Menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();
            view.Click += (s, e) => Click(link);
            return view;
        }

        internal virtual void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            var paint = link.PaintStyle != BarItemPaintStyle.Standard ? link.PaintStyle : PaintStyle;
            var large = kind == BarViewKind.Ribbon && LargeImage != null && (RibbonStyle == RibbonItemStyles.Default || (RibbonStyle & RibbonItemStyles.Large) != 0);
            var image = large ? LargeImage : SmallImage;
            view.Text = link.Caption;
            view.Image = image;
            // a toolbar shows the glyph alone unless the paint style asks for the caption, or the glyph
            // shows nothing (a wholly transparent image, as the program's missing images are)
            view.DisplayStyle = image == null || (paint == BarItemPaintStyle.Caption && kind != BarViewKind.Menu) ? ToolStripItemDisplayStyle.Text
                : kind == BarViewKind.Toolbar && paint == BarItemPaintStyle.Standard && !IsBlank(image) ? ToolStripItemDisplayStyle.Image
                : ToolStripItemDisplayStyle.ImageAndText;
            if (large)
            {
                view.TextImageRelation = TextImageRelation.ImageAboveText;
                view.ImageScaling = ToolStripItemImageScaling.None;
            }
            view.Enabled = Enabled && (link.Owner?.OwnerEnabled ?? true);
            if (view.Available != (IsShown && link.Visible))
            {
                view.Available = IsShown && link.Visible;
                // Mono lays out only the item's parent again, the overflow's drop-down for an item
                // there: the strip kept its layout and drew an item that moved over another (the
                // track replay's Stop over Play/Pause)
                if (view.Owner != null && view.Owner.IsHandleCreated) view.Owner.PerformLayout();
            }
            view.Alignment = Alignment == BarItemLinkAlignment.Right && kind != BarViewKind.Menu ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.ToolTipText = superTip != null ? string.Join(Environment.NewLine, new[] { superTip.Title, superTip.Body }.Where(t => !string.IsNullOrEmpty(t)))
                : hint ?? description ?? (ItemShortcut.IsExist ? link.Caption + " (" + ItemShortcut + ")" : null);
            if (view is ToolStripMenuItem menuItem && ItemShortcut.IsExist) menuItem.ShortcutKeyDisplayString = ItemShortcut.ToString();
        }

        static bool IsBlank(Image image) =>
            image is Bitmap bitmap && Enumerable.Range(0, bitmap.Width * bitmap.Height).All(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).A == 0);

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var view in views.ToArray()) view.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The base of button-like items.</summary>
    public class BarBaseButtonItem : BarItem
    {
        public BarBaseButtonItem() { }
        protected BarBaseButtonItem(BarManager manager) : base(manager) { }
    }

    public class BarButtonItem : BarBaseButtonItem
    {
        bool down;
        BarButtonStyle buttonStyle;

        /// <summary>Same as Down: whether a check button is pressed.</summary>
        public bool Checked { get => Down; set => Down = value; }
        public BarButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; Update(); } }
        public bool CanDown => buttonStyle == BarButtonStyle.Check;

        /// <summary>Pressed state of a check button (kept by the item, shown on its links).</summary>
        public bool Down
        {
            get => down;
            set
            {
                if (down == value) return;
                down = value;
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarButtonItem>())
                        if (other != this && other.GroupIndex == GroupIndex) other.Down = false;
                Update();
            }
        }

        internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            // a check button toggles; in a group (GroupIndex) it stays down like a radio button
            if (CanDown) Down = GroupIndex != 0 || !down;
            base.OnClick(link);
        }

        internal override void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            base.ApplyState(view, link, kind);
            if (view is ToolStripButton button) button.Checked = CanDown && down;
            if (view is ToolStripMenuItem item) item.Checked = CanDown && down;
        }
    }

    public class BarCheckItem : BarBaseButtonItem
    {
        bool isChecked;

        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) : base(manager) { }

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                // check items of one group index act as radio buttons
                if (value && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarCheckItem>())
                        if (other != this && other.GroupIndex == GroupIndex) other.Checked = false;
                Update();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public bool Down { get => Checked; set => Checked = value; }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            if (!Enabled) return;
            Checked = GroupIndex != 0 || !isChecked;
            base.OnClick(link);
        }

        internal override void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            base.ApplyState(view, link, kind);
            if (view is ToolStripButton button) button.Checked = isChecked;
            if (view is ToolStripMenuItem item) item.Checked = isChecked;
        }
    }

    /// <summary>A sub-menu; GetItemData is raised before it opens.</summary>
    public class BarSubItem : BarItem, IBarLinkOwner
    {
        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public BarItemLinkCollection ItemLinks { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; }

        /// <summary>Raised before the sub-menu opens, so handlers can fill it.</summary>
        public event EventHandler GetItemData;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() => Update();

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind)
        {
            ToolStripDropDownItem view = kind == BarViewKind.Menu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            view.DropDownOpening += (s, e) =>
            {
                GetItemData?.Invoke(this, EventArgs.Empty);
                BarItemLinkCollection.Fill(view.DropDownItems, ItemLinks, BarViewKind.Menu);
            };
            // Mono closes only the sub-menu on a click outside it, and the menu it opened from then
            // stays open: a click outside that menu too closes it.
            view.DropDown.Closed += (s, e) =>
            {
                if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked && view.Owner is ToolStripDropDown menu
                    && !menu.Bounds.Contains(Control.MousePosition))
                    menu.Close(e.CloseReason);
            };
            // Mono's menu item leaves its drop-down undisposed: the editors in it kept following the
            // item's value, each raising the item's events again on a change.
            view.Disposed += (s, e) => view.DropDown.Dispose();
            return view;
        }

        internal override void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            base.ApplyState(view, link, kind);
            // the drop-down needs an entry to show its arrow; it is refilled each time it opens
            if (view is ToolStripDropDownItem dropDown && !dropDown.DropDown.Visible)
            {
                BarItemLinkCollection.Fill(dropDown.DropDownItems, ItemLinks, BarViewKind.Menu);
                // one filled by GetItemData as it opens (the object menu's Trailer, Alarm) has none yet
                if (dropDown.DropDownItems.Count == 0 && GetItemData != null)
                    dropDown.DropDownItems.Add(new ToolStripSeparator());
            }
        }
    }

    /// <summary>Appearances of an item in its states (normal is what the item shows).</summary>
    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarStaticItem : BarItem
    {
        StringAlignment textAlignment = StringAlignment.Center;
        BarStaticItemSize autoSize = BarStaticItemSize.Content;

        public BarStaticItem()
        {
            ItemAppearance.Normal.Changed += (s, e) => Update();
            Appearance.Changed += (s, e) => Update();
        }

        public StringAlignment TextAlignment { get => textAlignment; set { textAlignment = value; Update(); } }
        public BarStaticItemSize AutoSize { get => autoSize; set { autoSize = value; Update(); } }
        public BorderStyles Border { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind) =>
            kind == BarViewKind.Menu ? new ToolStripMenuItem { Enabled = false } : (ToolStripItem)WithClick(new ToolStripStatusLabel(), link);

        ToolStripItem WithClick(ToolStripItem view, BarItemLink link) { view.Click += (s, e) => Click(link); return view; }

        internal override void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            base.ApplyState(view, link, kind);
            view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            if (view is ToolStripStatusLabel label)
            {
                label.Spring = autoSize == BarStaticItemSize.Spring;
                label.TextAlign = textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                    : textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                label.BorderSides = Border == BorderStyles.NoBorder || Border == BorderStyles.Default ? ToolStripStatusLabelBorderSides.None : ToolStripStatusLabelBorderSides.All;
            }
            var appearance = ItemAppearance.Normal.Options.UseFont || ItemAppearance.Normal.Options.UseForeColor ? ItemAppearance.Normal : Appearance;
            if (appearance.Options.UseFont) view.Font = appearance.Font;
            if (appearance.Options.UseForeColor) view.ForeColor = appearance.ForeColor;
        }
    }

    /// <summary>An item that hosts an editor made from its repository item (Edit) and keeps its EditValue.</summary>
    public class BarEditItem : BarItem
    {
        RepositoryItem edit;
        object editValue;
        bool syncing;
        int width = 100;
        int editorHeight = 20;

        public BarEditItem() { }
        public BarEditItem(BarManager manager) : base(manager) { }

        /// <summary>The settings of the hosted editors: another item makes the editors again; a change of its settings reaches them.</summary>
        public RepositoryItem Edit
        {
            get => edit;
            set
            {
                if (edit == value) return;
                if (edit != null) edit.PropertiesChanged -= OnEditChanged;
                edit = value;
                if (edit != null) edit.PropertiesChanged += OnEditChanged;
                Rebuild();
            }
        }

        /// <summary>Each shown editor is kept (as the one being clicked or typed into) and takes the settings again.</summary>
        void OnEditChanged(object sender, EventArgs e)
        {
            foreach (var editor in Editors) editor.Properties.Assign(edit);
        }
        public int EditHeight { get; set; } = -1;
        public int Width { get => width; set { width = value; Update(); } }
        public int Height { get; set; } = 20;
        public bool AutoFillWidth { get; set; }
        public BorderStyles Border { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                syncing = true;
                try { foreach (var editor in Editors) editor.EditValue = value; }
                finally { syncing = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        /// <summary>The shown editor being typed into takes its text (as on leaving it), which its value reaches the item with.</summary>
        internal void PostEditor() { foreach (var editor in Editors.Where(e => e.ContainsFocus).ToList()) editor.DoValidate(); }

        readonly List<ToolStripControlHost> hosts = new List<ToolStripControlHost>();
        IEnumerable<BaseEdit> Editors => hosts.Select(h => EditorOf(h)).Where(e => e != null);
        static BaseEdit EditorOf(ToolStripControlHost host) => host.Control as BaseEdit ?? host.Control.Controls.OfType<BaseEdit>().FirstOrDefault();

        void Rebuild()
        {
            foreach (var host in hosts.ToArray())
            {
                var old = EditorOf(host);
                if (old != null) { old.Parent?.Controls.Remove(old); old.Dispose(); }
                AttachEditor(host);
            }
        }

        void AttachEditor(ToolStripControlHost host)
        {
            if (edit == null) return;
            // Showing a link raises none of the item's events (as the grid's editors).
            var editor = edit.CreateEditor(editValue);
            editor.Width = width;
            if (EditHeight > 0) editor.Height = EditHeight;
            editorHeight = editor.Height;
            editor.EditValueChanged += (s, e) =>
            {
                if (syncing) return;
                EditValue = editor.EditValue;
            };
            var panel = (Panel)host.Control;
            editor.Dock = DockStyle.Right;
            panel.Controls.Add(editor);
            LayoutHost(host);
        }

        void LayoutHost(ToolStripControlHost host)
        {
            var panel = (Panel)host.Control;
            var label = panel.Controls.OfType<Label>().First();
            var editor = EditorOf(host);
            // the editor's own height: docked in the panel, its current height follows the panel's
            int h = Math.Max(editor != null ? editorHeight : 20, 20);
            label.Width = label.Visible ? TextRenderer.MeasureText(label.Text, label.Font).Width + 6 + (label.Image != null ? label.Image.Width + 4 : 0) : 0;
            panel.Size = new Size(label.Width + (editor?.Width ?? 0) + 2, h + 2);
            host.Size = panel.Size;
        }

        internal override ToolStripItem CreateViewCore(BarItemLink link, BarViewKind kind)
        {
            var panel = new HostPanel { BackColor = SystemColors.Control, Height = 22 };
            var label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Left, ImageAlign = ContentAlignment.MiddleLeft };
            panel.Controls.Add(label);
            var host = new ToolStripControlHost(panel) { Margin = new Padding(1) };
            hosts.Add(host);
            host.Disposed += (s, e) => hosts.Remove(host);
            AttachEditor(host);
            return host;
        }

        /// <summary>The caption and editor of a link: its preferred size is the one LayoutHost gives, which the host keeps.</summary>
        sealed class HostPanel : Panel
        {
            public override Size GetPreferredSize(Size proposedSize) => Size;
        }

        internal override void ApplyState(ToolStripItem view, BarItemLink link, BarViewKind kind)
        {
            var host = (ToolStripControlHost)view;
            var label = host.Control.Controls.OfType<Label>().First();
            var image = SmallImage;
            label.Image = image;
            label.Text = link.Caption;
            label.TextAlign = image != null ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            label.Visible = !string.IsNullOrEmpty(link.Caption) || image != null;
            var editor = EditorOf(host);
            if (editor != null) { editor.Width = width; editor.Enabled = Enabled; }
            host.Enabled = Enabled && (link.Owner?.OwnerEnabled ?? true);
            host.Available = IsShown && link.Visible;
            host.Alignment = Alignment == BarItemLinkAlignment.Right && kind != BarViewKind.Menu ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            host.ToolTipText = SuperTip != null ? SuperTip.Body : Hint;
            LayoutHost(host);
        }
    }

    /// <summary>Items shown side by side as one link.</summary>
    public class BarButtonGroup : BarItem, IBarLinkOwner
    {
        public BarButtonGroup() { ItemLinks = new BarItemLinkCollection(this); }
        public BarButtonGroup(BarManager manager, BarItem[] items) : this()
        {
            manager?.Items.Add(this);
            foreach (var i in items) ItemLinks.Add(i);
        }

        internal BarItemLinkCollection ItemLinks { get; }
        bool IBarLinkOwner.OwnerEnabled => Enabled;
        void IBarLinkOwner.LinksChanged() => Update();
    }

    /// <summary>Something that holds links (a bar, menu, ribbon group, status bar or sub-menu).</summary>
    internal interface IBarLinkOwner
    {
        bool OwnerEnabled { get; }
        void LinksChanged();
    }

    /// <summary>One appearance of an item in a bar, menu, group or status bar.</summary>
    public class BarItemLink
    {
        string caption;
        bool visible = true, beginGroup;

        internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Links = owner; }

        public BarItem Item { get; }
        internal BarItemLinkCollection Links { get; }
        internal IBarLinkOwner Owner => Links?.Owner;

        public string Caption { get => caption ?? Item.Caption; set { caption = value; Changed(); } }
        public bool BeginGroup { get => beginGroup; set { beginGroup = value; Links?.RaiseChanged(); } }
        internal void SetBeginGroup(bool value) => beginGroup = value;
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        internal BarItemPaintStyle PaintStyle { get; set; }

        /// <summary>Drops what was set on the link itself (caption, visibility, group start).</summary>
        public void Reset()
        {
            caption = null;
            visible = true;
            Changed();
        }

        void Changed() => Item.Refresh();
    }

    public class BarItemLinkCollection : IEnumerable<BarItemLink>, ICollection
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();

        internal BarItemLinkCollection(IBarLinkOwner owner) { Owner = owner; }
        internal IBarLinkOwner Owner { get; }

        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        internal BarItemLink this[BarItem item] => links.FirstOrDefault(l => l.Item == item);

        public BarItemLink Add(BarItem item) => Insert(links.Count, item, false);
        public BarItemLink Add(BarItem item, bool beginGroup) => Insert(links.Count, item, beginGroup);
        public void AddRange(BarItem[] items) { foreach (var i in items) Insert(links.Count, i, false, false); RaiseChanged(); }

        BarItemLink Insert(int index, BarItem item, bool beginGroup, bool raise = true)
        {
            if (item == null) return null;
            var link = new BarItemLink(item, this);
            links.Insert(Math.Max(0, Math.Min(index, links.Count)), link);
            link.SetBeginGroup(beginGroup);
            if (raise) RaiseChanged();
            return link;
        }

        public void Remove(BarItemLink link) { if (links.Remove(link)) RaiseChanged(); }
        internal void Remove(BarItem item) { if (links.RemoveAll(l => l.Item == item) > 0) RaiseChanged(); }
        public void RemoveAt(int index) { links.RemoveAt(index); RaiseChanged(); }
        public void Clear() { if (links.Count == 0) return; links.Clear(); RaiseChanged(); }

        internal void RaiseChanged() => Owner?.LinksChanged();

        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        void ICollection.CopyTo(Array array, int index) => ((ICollection)links).CopyTo(array, index);
        object ICollection.SyncRoot => links;
        bool ICollection.IsSynchronized => false;

        /// <summary>Replaces the ToolStripItems of a strip or drop-down by views of the links.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarViewKind kind)
        {
            foreach (var old in target.Cast<ToolStripItem>().ToArray()) old.Dispose();
            target.Clear();
            Append(target, links, kind);
        }

        /// <summary>Adds views of the links (a separator before each group start) and returns them.</summary>
        internal static List<ToolStripItem> Append(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarViewKind kind)
        {
            var added = new List<ToolStripItem>();
            bool first = true;
            foreach (var link in links)
            {
                if (link.BeginGroup && !first) added.Add(new ToolStripSeparator());
                first = false;
                if (link.Item is BarButtonGroup group)
                    foreach (var inner in group.ItemLinks) added.Add(inner.Item.CreateView(inner, kind));
                else
                    added.Add(link.Item.CreateView(link, kind));
            }
            foreach (var item in added) target.Add(item);
            return added;
        }
    }
}
