// Stands in for DevExpress (DevExpress.XtraBars): the small value types, enums and event
// arguments that bar items, bars and menus share.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { Top, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { Top = 4, Bottom = 16 }
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph }
    public enum BarButtonStyle { Default, Check }
    public enum BarStaticItemSize { Content, Spring }
    [Flags] public enum BarLinkUserDefines { PaintStyle = 4 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>The item (and the link of it) that was clicked.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    /// <summary>A key combination that clicks an item from anywhere on its form.</summary>
    public class BarShortcut
    {
        internal static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
        internal bool IsExist => Key != Keys.None;
        public override string ToString() => Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key);
    }

    /// <summary>A named group of items of a bar manager (used by customization only).</summary>
    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        internal string Name { get; }
        internal Guid Guid { get; }
    }

    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories)
        {
            // a category read from missing resources arrives as null and is skipped
            foreach (var c in categories) if (c != null) Add(c);
        }
    }

    /// <summary>How a designer records one link of a bar, menu or sub-menu.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine; PaintStyle = paintStyle;
        }
        internal BarItem Item { get; }
        internal bool BeginGroup { get; }
        internal BarLinkUserDefines UserDefine { get; }
        internal BarItemPaintStyle PaintStyle { get; }
    }

    /// <summary>The designer's link list: each entry is turned at once into a link of the owner.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) Add(i); }
        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            if (info?.Item == null) return;
            var link = links.Add(info.Item, info.BeginGroup);
            if ((info.UserDefine & BarLinkUserDefines.PaintStyle) != 0) link.PaintStyle = info.PaintStyle;
        }
    }
}
