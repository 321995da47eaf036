// Stands in for DevExpress (DevExpress.XtraTab): a tab control and its pages built on the
// WinForms TabControl; a disabled page (PageEnabled) cannot be selected, and page changes raise
// the DevExpress-style events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    [Flags] public enum TabButtons { Prev = 1, Next = 2 }
    public enum TabButtonShowMode { Default, WhenNeeded }

    public class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public class TabPageEventArgs : EventArgs
    {
        internal TabPageEventArgs(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }

    public class TabPageCancelEventArgs : TabPageEventArgs
    {
        internal TabPageCancelEventArgs(XtraTabPage page) : base(page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageEventHandler(object sender, TabPageEventArgs e);
    public delegate void TabPageCancelEventHandler(object sender, TabPageCancelEventArgs e);

    /// <summary>Appearances of a page's parts (its client area takes its back and fore colour and font).</summary>
    public class PageAppearance
    {
        /// <summary>
        /// Header is never read in this stub, so colours and fonts set on it leave the tab headers
        /// unchanged, unlike DevExpress, which paints the headers with it.
        /// </summary>
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => ApplyAppearance();
        }

        public PageAppearance Appearance { get; } = new PageAppearance();
        public string Tooltip { get => ToolTipText; set => ToolTipText = value; }
        /// <summary>
        /// TooltipTitle is only stored and never shown: the tooltip carries just the Tooltip text,
        /// without the bold title DevExpress puts above it.
        /// </summary>
        public string TooltipTitle { get; set; }
        public bool PageEnabled { get => Enabled; set => Enabled = value; }

        void ApplyAppearance()
        {
            var client = Appearance.PageClient;
            if (client.Options.UseBackColor && !client.BackColor.IsEmpty) { UseVisualStyleBackColor = false; BackColor = client.BackColor; }
            if (client.Options.UseForeColor && !client.ForeColor.IsEmpty) ForeColor = client.ForeColor;
            if (client.Options.UseFont) Font = client.Font;
        }
    }

    /// <summary>The pages of a tab control, in order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        TabControl.TabPageCollection Pages => owner.BasePages;
        public int Count => Pages.Count;
        public XtraTabPage this[int index] => (XtraTabPage)Pages[index];
        public void AddRange(XtraTabPage[] items) { foreach (var p in items) if (!Pages.Contains(p)) Pages.Add(p); }
        // the page is added last, then moved to its index: the change of page is told once it is there;
        // the selected page stays selected (Mono keeps the index, which then names the page inserted)
        public void Insert(int index, XtraTabPage page)
        {
            if (Pages.Contains(page)) return;
            var selected = owner.SelectedTab;
            owner.inserting = true;
            try { Pages.Insert(index, page); if (selected != null) owner.SelectedTab = selected; } finally { owner.inserting = false; }
            owner.RaiseIfChanged();
        }
        public void Remove(XtraTabPage page) => Pages.Remove(page);
        public bool Contains(XtraTabPage page) => Pages.Contains(page);
        internal int IndexOf(XtraTabPage page) => Pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => Pages.OfType<XtraTabPage>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shownPage;
        internal bool inserting;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            // Only the back colour of Appearance is applied here; its fore colour and font are
            // ignored.
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
        }

        internal TabPageCollection BasePages => base.TabPages;
        public new XtraTabPageCollection TabPages { get; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public event TabPageChangedEventHandler SelectedPageChanged;
        public new event TabPageEventHandler Selected;
        public new event TabPageCancelEventHandler Deselecting;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so changes made between them take effect
        /// at once instead of being held until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (value != null && value.Parent == this) SelectedTab = value; }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set { if (value >= 0 && value < TabCount) SelectedIndex = value; }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.TabPage is XtraTabPage page && !page.PageEnabled) e.Cancel = true;
        }

        protected override void OnDeselecting(TabControlCancelEventArgs e)
        {
            base.OnDeselecting(e);
            if (e.Cancel) return;
            var args = new TabPageCancelEventArgs(e.TabPage as XtraTabPage);
            Deselecting?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // the first page becomes the selected one without SelectedIndexChanged
            if (!inserting) RaiseIfChanged();
        }

        internal void RaiseIfChanged()
        {
            var page = SelectedTabPage;
            if (page == shownPage) return;
            shownPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(page));
            if (page != null) Selected?.Invoke(this, new TabPageEventArgs(page));
        }
    }
}
