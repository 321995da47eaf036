// Stands in for DevExpress (DevExpress.XtraBars): the small value types, enums and event
// arguments that bar items, bars and menus share.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarButtonStyle { Default, DropDown, Check, CheckDropDown }
    public enum BarStaticItemSize { None, Content, Spring }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>The item (and the link of it) that was clicked.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    /// <summary>A key combination that clicks an item from anywhere on its form.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public BarShortcut() : this(Keys.None) { }
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;
        public override string ToString() => Key == Keys.None ? "" : new KeysConverter().ConvertToString(Key);
    }

    /// <summary>A named group of items of a bar manager (used by customization only).</summary>
    public class BarManagerCategory
    {
        public BarManagerCategory() : this("", Guid.NewGuid()) { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public string Caption { get => Name; set => Name = value; }
        public override string ToString() => Name;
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
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        {
            UserDefine = userDefine; UserCaption = caption; Visible = visible; Width = width; PaintStyle = paintStyle;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public BarLinkUserDefines UserDefine { get; }
        public BarItemPaintStyle PaintStyle { get; }
        public string UserCaption { get; }
        public int Width { get; }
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
            link.Visible = info.Visible;
            if ((info.UserDefine & BarLinkUserDefines.PaintStyle) != 0) link.PaintStyle = info.PaintStyle;
            if ((info.UserDefine & BarLinkUserDefines.Caption) != 0 && info.UserCaption != null) link.Caption = info.UserCaption;
        }
    }
}
