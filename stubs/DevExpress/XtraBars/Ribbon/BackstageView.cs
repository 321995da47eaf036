// Stands in for DevExpress (DevExpress.XtraBars.Ribbon backstage view): the application menu
// of a ribbon, shown over the form: a column of tabs and buttons at the left and the selected
// tab's content beside it.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>
    /// Imitates a ribbon's backstage view with WinForms controls: a left ToolStrip that is rebuilt
    /// from the visible items on every change, with a back arrow first. Items ask their owner to
    /// rebuild when their caption, visibility or enabled state changes. The collection sets that
    /// owner on insert, so an item changed before it is added rebuilds nothing. ShowBackstage does
    /// nothing until the control is on a form; it then covers the form below the ribbon and selects
    /// the first visible tab. Escape, the back arrow or a button item hides the view.
    /// </summary>
    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public class BackstageViewItemEventArgs : EventArgs
    {
        internal BackstageViewItemEventArgs() { }
    }

    public abstract class BackstageViewItemBase : Component
    {
        string caption = "";
        bool visible = true, enabled = true;
        internal BackstageViewControl Owner { get; set; }

        public string Name { get; set; }
        public Image Glyph { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Owner?.RefreshItems(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.RefreshItems(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.RefreshItems(); } }
    }

    public class BackstageViewItemSeparator : BackstageViewItemBase { }

    public class BackstageViewButtonItem : BackstageViewItemBase
    {
        public event BackstageViewItemEventHandler ItemClick;
        internal void RaiseItemClick() => ItemClick?.Invoke(this, new BackstageViewItemEventArgs());
    }

    public class BackstageViewTabItem : BackstageViewItemBase
    {
        BackstageViewClientControl contentControl;
        public BackstageViewClientControl ContentControl
        {
            get => contentControl;
            set { contentControl = value; if (value != null) value.Visible = false; }
        }
        public bool Selected
        {
            get => Owner?.SelectedTab == this;
            set { if (value && Owner != null) Owner.SelectedTab = this; }
        }
    }

    /// <summary>The panel holding one tab's content.</summary>
    public class BackstageViewClientControl : Panel { }

    public class BackstageViewItemCollection : Collection<BackstageViewItemBase>
    {
        readonly BackstageViewControl owner;
        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, BackstageViewItemBase item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.RefreshItems();
        }
    }

    public class BackstageViewControl : Control
    {
        readonly ToolStrip menu = new ToolStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Width = 160 };
        BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            Visible = false;
            Controls.Add(menu);
        }

        public BackstageViewItemCollection Items { get; }
        public RibbonControl Ribbon { get; set; }
        public RibbonControlColorScheme ColorScheme { get; set; }
        public BackstageViewStyle Style { get; set; }

        public BackstageViewTabItem SelectedTab
        {
            get => selectedTab;
            set
            {
                if (selectedTab == value) return;
                if (selectedTab?.ContentControl != null) selectedTab.ContentControl.Visible = false;
                selectedTab = value;
                if (value?.ContentControl != null)
                {
                    var content = value.ContentControl;
                    if (content.Parent != this) Controls.Add(content);
                    content.Dock = DockStyle.Fill;
                    content.Visible = true;
                    content.BringToFront();
                }
                RefreshItems();
            }
        }

        /// <summary>Shows the view over the form below the ribbon's tabs.</summary>
        internal void ShowBackstage()
        {
            var form = FindForm();
            if (form == null) return;
            if (Parent != form) form.Controls.Add(this);
            Dock = DockStyle.None;
            int top = Ribbon != null && Ribbon.Parent == form ? Ribbon.Bottom : 0;
            Bounds = new Rectangle(0, top, form.ClientSize.Width, form.ClientSize.Height - top);
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (SelectedTab == null) SelectedTab = Items.OfType<BackstageViewTabItem>().FirstOrDefault(t => t.Visible);
            RefreshItems();
            Visible = true;
            BringToFront();
            Focus();
        }

        internal void HideBackstage() => Visible = false;

        internal void RefreshItems()
        {
            foreach (var old in menu.Items.Cast<ToolStripItem>().ToArray()) old.Dispose();
            var back = new ToolStripButton("\u2190") { ToolTipText = "Back" };
            back.Click += (s, e) => HideBackstage();
            menu.Items.Add(back);
            foreach (var item in Items.Where(i => i.Visible))
            {
                if (item is BackstageViewItemSeparator) { menu.Items.Add(new ToolStripSeparator()); continue; }
                var button = new ToolStripButton(item.Caption, item.Glyph) { Enabled = item.Enabled, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
                if (item is BackstageViewTabItem tab)
                {
                    button.Checked = tab == selectedTab;
                    button.Click += (s, e) => SelectedTab = tab;
                }
                else if (item is BackstageViewButtonItem command)
                    button.Click += (s, e) => { HideBackstage(); command.RaiseItemClick(); };
                menu.Items.Add(button);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape) { HideBackstage(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
