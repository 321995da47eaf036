// Stands in for DevExpress (DevExpress.XtraBars.PopupMenu, PopupControlContainer): a popup menu
// of bar item links shown as a WinForms ContextMenuStrip, and a panel shown as a popup.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class PopupMenu : Component, ISupportInitialize, IBarLinkOwner
    {
        ContextMenuStrip strip;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection(this);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }

        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; }
        public bool Visible => strip != null && strip.Visible;
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }
        public BarMenuAppearance MenuAppearance { get; } = new BarMenuAppearance();

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);
        public void AddItems(BarItem[] items) { foreach (var i in items) ItemLinks.Add(i); }
        public BarItemLink InsertItem(BarItemLink beforeLink, BarItem item) => ItemLinks.Insert(beforeLink, item);
        public void ClearLinks() => ItemLinks.Clear();
        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPopup(Point screenPoint) => ShowPopup(Manager, screenPoint);

        /// <summary>Opens the menu at a screen point (BeforePopup may cancel it).</summary>
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            HidePopup();
            strip = new ContextMenuStrip();
            FillDropDown(strip.Items);
            strip.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            strip.Show(screenPoint);
        }

        public void HidePopup()
        {
            if (strip == null) return;
            strip.Close();
            strip.Dispose();
            strip = null;
        }

        internal void FillDropDown(ToolStripItemCollection target) => BarItemLinkCollection.Fill(target, ItemLinks, BarViewKind.Menu);

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() { if (strip != null) FillDropDown(strip.Items); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) HidePopup();
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel of controls that opens as a popup (a ToolStripDropDown hosting it).</summary>
    public class PopupControlContainer : PanelControl, ISupportInitialize
    {
        ToolStripDropDown dropDown;
        ToolStripControlHost host;

        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public Size FormMinimumSize { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public bool ShowCloseButton { get; set; }
        public bool ShowSizeGrip { get; set; }

        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPopup(Point screenPoint) => ShowPopup(Manager, screenPoint);

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (dropDown == null)
            {
                Parent?.Controls.Remove(this);
                host = new ToolStripControlHost(this) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
                dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = CloseOnOuterMouseClick };
                dropDown.Items.Add(host);
                dropDown.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            var size = new Size(Math.Max(Width, FormMinimumSize.Width), Math.Max(Height, FormMinimumSize.Height));
            host.Size = size;
            Visible = true;
            Popup?.Invoke(this, EventArgs.Empty);
            dropDown.Show(screenPoint);
        }

        public void HidePopup() => dropDown?.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }
}
