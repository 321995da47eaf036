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

        public BarManager Manager { get; set; }
        public RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; }

        public event CancelEventHandler BeforePopup;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Opens the menu at a screen point (BeforePopup may cancel it).</summary>
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            strip?.Dispose();
            strip = new ContextMenuStrip();
            BarItemLinkCollection.Fill(strip.Items, ItemLinks, BarViewKind.Menu);
            strip.Show(screenPoint);
        }

        /// <summary>Opens the menu at a screen point, for the given bar manager.</summary>
        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            Manager = manager;
            ShowPopup(screenPoint);
        }

        bool IBarLinkOwner.OwnerEnabled => true;
        void IBarLinkOwner.LinksChanged() { if (strip != null) BarItemLinkCollection.Fill(strip.Items, ItemLinks, BarViewKind.Menu); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel of controls that opens as a popup; it stays hidden until then.</summary>
    public class PopupControlContainer : PanelControl, ISupportInitialize
    {
        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { container?.Add(this); }

        public RibbonControl Ribbon { get; set; }
        public Size FormMinimumSize { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void HidePopup() => Visible = false;
    }
}
