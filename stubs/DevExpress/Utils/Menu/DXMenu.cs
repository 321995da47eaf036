// Stands in for DevExpress (DevExpress.Utils.Menu): popup menus built from items and shown
// as a WinForms ContextMenuStrip.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that shows menus (a bar manager); a menu shows itself when the manager has no say.</summary>
    public interface IDXMenuManager
    {
    }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;

        protected virtual void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
            item.Click += (s, e) => OnClick();
            return item;
        }
    }

    public class DXMenuCheckItem : DXMenuItem
    {
        bool check;
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption) : base(caption) { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { this.check = check; }
        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image)
        {
            this.check = check;
            if (checkedChanged != null) CheckedChanged += checkedChanged;
        }

        public bool Checked
        {
            get => check;
            set { if (check == value) return; check = value; CheckedChanged?.Invoke(this, EventArgs.Empty); }
        }
        public event EventHandler CheckedChanged;

        protected override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = check;
            return item;
        }
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        /// <summary>Brackets a batch of changes; the menu is built from the items only when it is shown.</summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() { }
        public DXSubMenuItem(string caption) : base(caption) { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled };
            AddItems(item.DropDownItems, Items);
            return item;
        }

        internal static void AddItems(ToolStripItemCollection target, DXMenuItemCollection items)
        {
            foreach (var child in items)
            {
                if (!child.Visible) continue;
                if (child.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(child.CreateToolStripItem());
            }
        }
    }

    /// <summary>A popup menu: shown as a ContextMenuStrip holding its visible items.</summary>
    public class DXPopupMenu : DXSubMenuItem, IDisposable
    {
        ContextMenuStrip strip;

        public DXPopupMenu() { }
        public DXPopupMenu(EventHandler beforePopup) { if (beforePopup != null) BeforePopup += beforePopup; }

        public event EventHandler BeforePopup;
        public event EventHandler CloseUp;
        public event EventHandler PopupHide;

        /// <summary>
        /// The manager argument is ignored in this stub, and the menu always shows itself as a
        /// WinForms ContextMenuStrip. In DevExpress, a given IDXMenuManager is what shows the menu,
        /// through its ShowPopupMenu.
        /// </summary>
        public void Show(IDXMenuManager manager, Control control, Point position)
        {
            BeforePopup?.Invoke(this, EventArgs.Empty);
            strip?.Dispose();
            strip = new ContextMenuStrip();
            AddItems(strip.Items, Items);
            strip.Closed += (s, e) =>
            {
                CloseUp?.Invoke(this, EventArgs.Empty);
                PopupHide?.Invoke(this, EventArgs.Empty);
            };
            strip.Show(control, position);
        }

        public void Dispose()
        {
            strip?.Dispose();
            strip = null;
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu manager that paints menus in a look and feel; menus show themselves.</summary>
    public class SkinMenuManager : IDXMenuManager
    {
        public SkinMenuManager(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) { LookAndFeel = lookAndFeel; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; }
    }
}
