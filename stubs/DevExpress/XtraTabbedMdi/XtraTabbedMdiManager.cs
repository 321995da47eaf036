// Stands in for DevExpress (DevExpress.XtraTabbedMdi): shows the MDI children of a form as tabs.
// A WinForms TabControl strip docked above the MDI area holds one tab per child; the children
// fill the MDI area without borders, a tab click activates its child and a middle click closes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    public enum CloseTabOnMiddleClick { OnMouseDown, OnMouseUp }

    public class XtraMdiTabPage
    {
        string text;
        Image image;

        internal XtraMdiTabPage(XtraTabbedMdiManager manager, Form child) { Manager = manager; MdiChild = child; }

        internal XtraTabbedMdiManager Manager { get; }
        public Form MdiChild { get; }
        public string Text { get => text ?? MdiChild.Text; set { text = value; Manager.RefreshTabs(); } }
        public Image Image { get => image; set { image = value; Manager.RefreshTabs(); } }
        internal TabPage Tab { get; set; }
    }

    public class XtraMdiTabPageCollection : IEnumerable<XtraMdiTabPage>
    {
        internal readonly List<XtraMdiTabPage> List = new List<XtraMdiTabPage>();
        internal XtraMdiTabPage this[Form child] => List.FirstOrDefault(p => p.MdiChild == child);
        public IEnumerator<XtraMdiTabPage> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Top, Height = 24, Visible = false };
        readonly ImageList images = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        Form mdiParent;
        MdiClient client;
        XtraMdiTabPage selected;
        bool syncing;

        public XtraTabbedMdiManager()
        {
            tabs.ImageList = images;
            tabs.SelectedIndexChanged += (s, e) => { if (!syncing) (tabs.SelectedTab?.Tag as XtraMdiTabPage)?.MdiChild.Activate(); };
            tabs.MouseDown += (s, e) => { if (CloseTabOnMiddleClick == CloseTabOnMiddleClick.OnMouseDown) CloseTabAt(e); };
            tabs.MouseUp += (s, e) => { if (CloseTabOnMiddleClick == CloseTabOnMiddleClick.OnMouseUp) CloseTabAt(e); };
        }

        public XtraMdiTabPageCollection Pages { get; } = new XtraMdiTabPageCollection();
        public CloseTabOnMiddleClick CloseTabOnMiddleClick { get; set; } = CloseTabOnMiddleClick.OnMouseDown;
        /// <summary>
        /// FloatOnDoubleClick and FloatOnDrag are only stored: a tab never floats here, whereas
        /// DevExpress tears a page off into a floating window when they allow it.
        /// </summary>
        public DefaultBoolean FloatOnDoubleClick { get; set; }
        public DefaultBoolean FloatOnDrag { get; set; }
        /// <summary>
        /// HeaderButtons and HeaderButtonsShowMode are only stored: the strip is a plain TabControl
        /// that shows its own scroll arrows when the tabs overflow and none of the DevExpress
        /// header buttons.
        /// </summary>
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public DefaultBoolean UseFormIconAsPageImage { get; set; }

        public event EventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() => Attach();

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                if (mdiParent == value) return;
                if (mdiParent != null) { mdiParent.ControlAdded -= OnParentControlAdded; mdiParent.MdiChildActivate -= OnMdiChildActivate; }
                mdiParent = value;
                if (mdiParent != null) { mdiParent.ControlAdded += OnParentControlAdded; mdiParent.MdiChildActivate += OnMdiChildActivate; }
                Attach();
            }
        }

        public XtraMdiTabPage SelectedPage
        {
            get => selected;
            set { if (value != null && Pages.List.Contains(value)) value.MdiChild.Activate(); }
        }

        /// <summary>Makes the tab page of a new child (a subclass may change it).</summary>
        protected virtual XtraMdiTabPage CreateNewPage(Form child)
        {
            var page = new XtraMdiTabPage(this, child);
            if (UseFormIconAsPageImage != DefaultBoolean.False && child.Icon != null && child.ShowIcon)
                page.Image = child.Icon.ToBitmap();
            return page;
        }

        void OnParentControlAdded(object sender, ControlEventArgs e) { if (e.Control is MdiClient) Attach(); }

        /// <summary>Finds the MDI area and puts the tab strip just above it.</summary>
        void Attach()
        {
            var found = mdiParent?.Controls.OfType<MdiClient>().FirstOrDefault();
            if (found == null || found == client) return;
            if (client != null) { client.ControlAdded -= OnChildAdded; client.ControlRemoved -= OnChildRemoved; }
            client = found;
            client.ControlAdded += OnChildAdded;
            client.ControlRemoved += OnChildRemoved;
            if (tabs.Parent != mdiParent) mdiParent.Controls.Add(tabs);
            // docking works from the back of the z-order: the strip docks right before the MDI area fills the rest
            mdiParent.Controls.SetChildIndex(client, 0);
            mdiParent.Controls.SetChildIndex(tabs, 1);
            foreach (var child in client.Controls.OfType<Form>()) AddPage(child);
        }

        void OnChildAdded(object sender, ControlEventArgs e) { if (e.Control is Form child) AddPage(child); }
        void OnChildRemoved(object sender, ControlEventArgs e) { if (e.Control is Form child) RemovePage(child); }

        void AddPage(Form child)
        {
            if (Pages[child] != null) return;
            var page = CreateNewPage(child);
            page.Tab = new TabPage { Tag = page };
            Pages.List.Add(page);
            // the child fills the MDI area without a frame, like a tab page; it is not maximized as
            // well (Mono's maximized MDI child and the fill each set its bounds, for ever)
            child.FormBorderStyle = FormBorderStyle.None;
            child.Dock = DockStyle.Fill;
            child.Resize += OnChildResize;
            child.TextChanged += OnChildTextChanged;
            child.FormClosed += OnChildClosed;
            RefreshTabs();
        }

        void RemovePage(Form child)
        {
            var page = Pages[child];
            if (page == null) return;
            child.TextChanged -= OnChildTextChanged;
            child.FormClosed -= OnChildClosed;
            child.Resize -= OnChildResize;
            Pages.List.Remove(page);
            page.Tab.Dispose();
            if (selected == page) selected = null;
            RefreshTabs();
        }

        void OnChildTextChanged(object sender, EventArgs e) => RefreshTabs();
        void OnChildResize(object sender, EventArgs e) { if (((Form)sender).WindowState == FormWindowState.Maximized) ((Form)sender).WindowState = FormWindowState.Normal; }
        void OnChildClosed(object sender, FormClosedEventArgs e) => RemovePage((Form)sender);

        void OnMdiChildActivate(object sender, EventArgs e)
        {
            var page = mdiParent.ActiveMdiChild == null ? null : Pages[mdiParent.ActiveMdiChild];
            if (page == null || page == selected) return;
            selected = page;
            RefreshTabs();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A middle click on a tab closes its child.</summary>
        void CloseTabAt(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Middle) return;
            for (int i = 0; i < tabs.TabCount; i++)
                if (tabs.GetTabRect(i).Contains(e.Location)) { (tabs.TabPages[i].Tag as XtraMdiTabPage)?.MdiChild.Close(); return; }
        }

        /// <summary>Shows one tab per page in order, with the active child's tab selected.</summary>
        internal void RefreshTabs()
        {
            syncing = true;
            try
            {
                images.Images.Clear();
                tabs.TabPages.Clear();
                foreach (var page in Pages)
                {
                    page.Tab.Text = page.Text;
                    if (page.Image != null) { images.Images.Add(page.Image); page.Tab.ImageIndex = images.Images.Count - 1; }
                    else page.Tab.ImageIndex = -1;
                    tabs.TabPages.Add(page.Tab);
                }
                if (selected != null) tabs.SelectedTab = selected.Tab;
                tabs.Visible = Pages.List.Count > 0;
            }
            finally { syncing = false; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { MdiParent = null; tabs.Dispose(); images.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
