// Stands in for DevExpress (DevExpress.XtraTab): a tab control and its pages built on the
// WinForms TabControl; a page can be hidden (PageVisible) or disabled (PageEnabled), and page
// changes raise the DevExpress-style events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    [Flags] public enum TabButtons { None = 0, Prev = 1, Next = 2, Close = 4, Default = 8 }
    public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }
    public enum TabHeaderLocation { Top, Bottom, Left, Right }
    public enum TabPageImagePosition { None, Near, Far, Center }
    public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InTabControlHeader, InActiveTabPageAndTabControlHeader, InActiveTabPageHeaderAndOnMouseHover, InAllTabPagesAndTabControlHeader }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage Page { get; }
        public XtraTabPage PrevPage { get; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public class TabPageEventArgs : EventArgs
    {
        public TabPageEventArgs(XtraTabPage page, int pageIndex) { Page = page; PageIndex = pageIndex; }
        public XtraTabPage Page { get; }
        public int PageIndex { get; }
    }

    public class TabPageCancelEventArgs : TabPageEventArgs
    {
        public TabPageCancelEventArgs(XtraTabPage page, int pageIndex) : base(page, pageIndex) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    /// <summary>Appearances of a tab control's or page's parts.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;

        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => ApplyAppearance();
            Appearance.Header.Changed += (s, e) => ApplyAppearance();
        }
        public XtraTabPage(string text) : this() { Text = text; }

        public PageAppearance Appearance { get; } = new PageAppearance();
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        public string TooltipTitle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public Image Image { get; set; }
        public new int ImageIndex { get => base.ImageIndex; set => base.ImageIndex = value; }
        public DefaultBoolean ShowCloseButton { get; set; }
        internal XtraTabControl TabControl { get; set; }

        public bool PageEnabled { get => Enabled; set => Enabled = value; }

        /// <summary>A hidden page keeps its place in TabPages but shows no tab.</summary>
        public bool PageVisible
        {
            get => pageVisible;
            set { if (pageVisible == value) return; pageVisible = value; TabControl?.SyncPages(); }
        }

        void ApplyAppearance()
        {
            var client = Appearance.PageClient;
            if (client.Options.UseBackColor && !client.BackColor.IsEmpty) { UseVisualStyleBackColor = false; BackColor = client.BackColor; }
            if (client.Options.UseForeColor && !client.ForeColor.IsEmpty) ForeColor = client.ForeColor;
            if (client.Options.UseFont) Font = client.Font;
        }
    }

    /// <summary>All pages of a tab control (visible or not), in order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public XtraTabPage this[string name] => pages.FirstOrDefault(p => p.Name == name);

        public XtraTabPage Add() => Add("");
        public XtraTabPage Add(string text) { var page = new XtraTabPage(text); Add(page); return page; }
        public void Add(XtraTabPage page) => Insert(pages.Count, page);
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) Add(p); }
        public void Insert(int index, XtraTabPage page)
        {
            if (page == null || pages.Contains(page)) return;
            pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), page);
            page.TabControl = owner;
            owner.SyncPages();
        }
        public void Remove(XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            page.TabControl = null;
            owner.RemovePage(page);
        }
        public void RemoveAt(int index) => Remove(pages[index]);
        public void Clear() { foreach (var p in pages.ToArray()) Remove(p); }
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public void Move(int newIndex, XtraTabPage page) { pages.Remove(page); pages.Insert(newIndex, page); owner.SyncPages(); }

        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shownPage;
        bool syncing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
        }

        public new XtraTabPageCollection TabPages { get; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TabHeaderLocation HeaderLocation { get => (TabHeaderLocation)(int)Alignment; set => Alignment = (TabAlignment)(int)value; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public DefaultBoolean ShowTabHeader { get; set; }
        public TabPageImagePosition PageImagePosition { get; set; }
        public int TabPageWidth { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public object Images { get => ImageList; set => ImageList = value as ImageList; }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public new event TabPageEventHandler Selected;
        public new event TabPageCancelEventHandler Deselecting;
        public event EventHandler CloseButtonClick;

        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.PageVisible && value.Parent == this) SelectedTab = value; }
        }

        /// <summary>The index in TabPages (all pages) of the selected page.</summary>
        public int SelectedTabPageIndex
        {
            get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
            set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
        }

        /// <summary>Shows a tab for each visible page, in TabPages order.</summary>
        internal void SyncPages()
        {
            syncing = true;
            try
            {
                var wanted = TabPages.Where(p => p.PageVisible).ToList();
                foreach (var page in base.TabPages.Cast<TabPage>().Where(p => !wanted.Contains(p)).ToArray()) base.TabPages.Remove(page);
                for (int i = 0; i < wanted.Count; i++)
                {
                    var at = base.TabPages.IndexOf(wanted[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.Remove(wanted[i]);
                    base.TabPages.Insert(i, wanted[i]);
                }
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        internal void RemovePage(XtraTabPage page)
        {
            syncing = true;
            try { base.TabPages.Remove(page); }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // a page added through Controls joins TabPages too
            if (!syncing && e.Control is XtraTabPage page && !TabPages.Contains(page)) TabPages.Add(page);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (syncing || e.Cancel) return;
            var page = e.TabPage as XtraTabPage;
            if (page != null && !page.PageEnabled) { e.Cancel = true; return; }
            var args = new TabPageChangingEventArgs(shownPage, page);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            if (syncing || e.Cancel) return;
            var args = new TabPageCancelEventArgs(e.TabPage as XtraTabPage, e.TabPageIndex);
            Deselecting?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseIfChanged();
        }

        void RaiseIfChanged()
        {
            var page = SelectedTabPage;
            if (page == shownPage) return;
            var previous = shownPage;
            shownPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            if (page != null) Selected?.Invoke(this, new TabPageEventArgs(page, TabPages.IndexOf(page)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Middle && (HeaderButtons & TabButtons.Close) != 0) CloseButtonClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
