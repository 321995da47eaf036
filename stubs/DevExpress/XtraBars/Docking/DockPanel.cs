// Stands in for DevExpress (DevExpress.XtraBars.Docking.DockPanel): a panel with a caption bar
// (text and close button) docked on a form edge, nested in another panel, one tab of a tab
// container or floating in its own window.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    [ToolboxItem(false)]
    public class DockPanel : Panel
    {
        readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
        readonly Label captionLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, ForeColor = SystemColors.ActiveCaptionText, AutoEllipsis = true };
        readonly Label closeButton = new Label { Dock = DockStyle.Right, Width = 20, Text = "\u00d7", AccessibleName = "Close", TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.ActiveCaptionText, Cursor = Cursors.Hand };
        readonly List<DockPanel> children = new List<DockPanel>();
        ToolStrip tabStrip;
        DockingStyle dock = DockingStyle.Left, lastDock = DockingStyle.Left;
        DockVisibility visibility = DockVisibility.Visible;
        FloatForm floatForm;
        DockPanel activeChild;
        Point floatLocation;
        Size floatSize = new Size(250, 300);
        bool tabbed, addingInternal;

        static ToolTip closeTip;
        static ToolTip CloseTip => closeTip ?? (closeTip = new ToolTip());

        internal DockPanel(DockManager manager)
        {
            DockManager = manager;
            Size = new Size(200, 200);
            CloseTip.SetToolTip(closeButton, Localization.DockManagerLocalizer.Active.GetLocalizedString(DockManagerStringId.CommandClose));
            caption.Controls.Add(captionLabel);
            caption.Controls.Add(closeButton);
            closeButton.Click += (s, e) => (tabbed ? activeChild : this)?.Close();
            captionLabel.DoubleClick += (s, e) => ToggleFloat();
            captionLabel.MouseDown += (s, e) => { if (DockManager != null) DockManager.ActivePanel = tabbed ? activeChild ?? this : this; };
            AddInternal(caption);
        }

        public DockManager DockManager { get; }
        public Guid ID { get; set; }
        public DockPanel ParentPanel { get; private set; }
        public int Count => children.Count;
        public FloatForm FloatForm => floatForm;
        internal Splitter Splitter { get; private set; }
        /// <summary>The panel whose size is this one's place: the tab container when this is a tab.</summary>
        internal DockPanel SizedPanel => ParentPanel != null && ParentPanel.tabbed ? ParentPanel : this;
        /// <summary>The control holding the panel's content (the panel itself here).</summary>
        public Control ControlContainer => this;

        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;
        public event VisibilityChangedEventHandler VisibilityChanged;
        public event EventHandler DockChanged;

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                captionLabel.Text = value;
                if (floatForm != null) floatForm.Text = value;
                if (ParentPanel != null && ParentPanel.tabbed) ParentPanel.RefreshTabs();
            }
        }

        /// <summary>Where the panel is: a form edge, Float, or Fill while it is a tab.</summary>
        public new DockingStyle Dock
        {
            get => ParentPanel != null && ParentPanel.tabbed ? DockingStyle.Fill : dock;
            set => SetDock(value);
        }

        public Point FloatLocation
        {
            get => floatLocation;
            set { floatLocation = value; if (floatForm != null && dock == DockingStyle.Float) floatForm.Location = value; }
        }

        public Size FloatSize
        {
            get => floatSize;
            set { floatSize = value; if (floatForm != null && dock == DockingStyle.Float && !value.IsEmpty) floatForm.ClientSize = value; }
        }

        public DockVisibility Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                var old = visibility;
                visibility = value;
                bool show = value != DockVisibility.Hidden;
                if (ParentPanel != null && ParentPanel.tabbed) ParentPanel.ChildVisibilityChanged(this, show);
                else
                {
                    if (dock == DockingStyle.Float && ParentPanel == null)
                    {
                        base.Visible = show;
                        if (show) ShowFloat(); else floatForm?.Hide();
                    }
                    else
                    {
                        base.Visible = show;
                        if (Splitter != null) Splitter.Visible = show;
                    }
                }
                var e = new VisibilityChangedEventArgs(this, value, old);
                VisibilityChanged?.Invoke(this, e);
            }
        }

        /// <summary>The position among the sibling tabs (or among the manager's root panels).</summary>
        public int Index
        {
            get => ParentPanel != null ? ParentPanel.children.IndexOf(this) : DockManager?.RootIndex(this) ?? -1;
            set
            {
                if (ParentPanel != null)
                {
                    var list = ParentPanel.children;
                    list.Remove(this);
                    list.Insert(Math.Max(0, Math.Min(value, list.Count)), this);
                    ParentPanel.RefreshTabs();
                    ParentPanel.ArrangeChildren();
                }
                else DockManager?.SetRootIndex(this, value);
            }
        }

        public new void Hide() => Visibility = DockVisibility.Hidden;

        /// <summary>Closes the panel (hides it) unless ClosingPanel cancels; then raises ClosedPanel.</summary>
        public void Close()
        {
            var e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            if (e.Cancel || (DockManager != null && !DockManager.RaiseClosing(this))) return;
            Visibility = DockVisibility.Hidden;
            ClosedPanel?.Invoke(this, new DockPanelEventArgs(this));
            DockManager?.RaiseClosed(this);
        }

        /// <summary>A double click on the caption floats a docked root panel, or docks a floating one back.</summary>
        void ToggleFloat()
        {
            if (ParentPanel == null) Dock = dock == DockingStyle.Float ? lastDock : DockingStyle.Float;
        }

        /// <summary>A new panel inside this one (docked at its bottom until told otherwise, or as a tab of a tab container).</summary>
        public DockPanel AddPanel()
        {
            var child = new DockPanel(DockManager);
            DockManager?.Register(child);
            child.visibility = visibility;
            if (tabbed) { AddTabChild(child); return child; }
            children.Add(child);
            child.ParentPanel = this;
            child.dock = DockingStyle.Bottom;
            child.Height = Math.Max(100, Height / 2);
            child.Splitter = new Splitter();
            AddInternal(child);
            AddInternal(child.Splitter);
            child.ApplyNestedDock();
            child.ApplyVisible();
            ArrangeChildren();
            return child;
        }

        /// <summary>
        /// This always makes a tab here. DevExpress's DockTo, given a panel that is not a tab
        /// container, joins the two panels in a split container, leaving tabs to DockAsTab.
        /// </summary>
        public void DockTo(DockPanel panel) => DockAsTab(panel);

        /// <summary>Makes this panel a tab beside another (in the other's tab container, made when needed).</summary>
        public void DockAsTab(DockPanel panel)
        {
            if (panel == null || panel == this) return;
            var container = panel.tabbed ? panel : panel.ParentPanel != null && panel.ParentPanel.tabbed ? panel.ParentPanel : panel.MakeTabContainer();
            if (ParentPanel == container) return;
            Detach();
            container.AddTabChild(this);
        }

        DockPanel MakeTabContainer()
        {
            var container = new DockPanel(DockManager) { tabbed = true, Size = Size };
            DockManager?.Register(container);
            container.visibility = visibility;
            if (ParentPanel != null)
            {
                var parent = ParentPanel;
                int index = parent.children.IndexOf(this);
                container.dock = dock;
                parent.children.Insert(index, container);
                container.ParentPanel = parent;
                container.Splitter = new Splitter();
                parent.AddInternal(container);
                parent.AddInternal(container.Splitter);
                container.ApplyNestedDock();
                Detach();
                parent.ArrangeChildren();
            }
            else
            {
                var rootIndex = DockManager?.RootIndex(this) ?? 0;
                var style = dock;
                container.floatLocation = floatLocation;
                container.floatSize = floatSize;
                Detach();
                DockManager?.SetRoot(container, true);
                DockManager?.SetRootIndex(container, rootIndex);
                container.SetDock(style);
            }
            container.ApplyVisible();
            container.AddTabChild(this);
            return container;
        }

        /// <summary>Shows or hides the panel and its splitter as its visibility says.</summary>
        void ApplyVisible()
        {
            base.Visible = visibility != DockVisibility.Hidden;
            if (Splitter != null) Splitter.Visible = base.Visible;
        }

        void AddTabChild(DockPanel child)
        {
            children.Add(child);
            child.ParentPanel = this;
            child.caption.Visible = false;
            AddInternal(child);
            child.SetBaseDock(DockStyle.Fill);
            if (tabStrip == null)
            {
                tabStrip = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
                AddInternal(tabStrip);
            }
            if (child.visibility != DockVisibility.Hidden) ChildVisibilityChanged(child, true);
            else child.SetBaseVisible(false);
            RefreshTabs();
            ArrangeChildren();
        }

        /// <summary>Takes the panel out of its place (form edge, float window or parent panel).</summary>
        void Detach()
        {
            if (ParentPanel != null)
            {
                var parent = ParentPanel;
                parent.children.Remove(this);
                parent.Controls.Remove(this);
                if (Splitter != null) parent.Controls.Remove(Splitter);
                ParentPanel = null;
                caption.Visible = true;
                if (parent.tabbed)
                {
                    if (parent.activeChild == this) parent.activeChild = null;
                    parent.ChildVisibilityChanged(this, false);
                }
            }
            else
            {
                Parent?.Controls.Remove(this);
                Splitter?.Parent?.Controls.Remove(Splitter);
                floatForm?.Hide();
                DockManager?.SetRoot(this, false);
            }
            Splitter = null;
        }

        internal void SetDock(DockingStyle style)
        {
            var old = dock;
            if (ParentPanel != null)
            {
                if (ParentPanel.tabbed || style == DockingStyle.Float) return;
                dock = style;
                ApplyNestedDock();
                ParentPanel.ArrangeChildren();
            }
            else if (style == DockingStyle.Float)
            {
                if (dock != DockingStyle.Float) lastDock = dock;
                dock = style;
                Splitter?.Parent?.Controls.Remove(Splitter);
                if (visibility != DockVisibility.Hidden) ShowFloat();
                else { EnsureFloatForm(); base.Dock = DockStyle.Fill; }
            }
            else
            {
                dock = style;
                if (floatForm != null && Parent == floatForm) { floatForm.Controls.Remove(this); floatForm.Hide(); }
                var form = DockManager?.Form;
                if (form != null)
                {
                    if (Parent != form) form.Controls.Add(this);
                    if (Splitter == null) Splitter = new Splitter();
                    if (Splitter.Parent != form) form.Controls.Add(Splitter);
                }
                base.Dock = ToDockStyle(style);
                if (Splitter != null) { Splitter.Dock = base.Dock; Splitter.Visible = visibility != DockVisibility.Hidden; }
                DockManager?.Arrange();
            }
            if (old != dock) DockChanged?.Invoke(this, EventArgs.Empty);
        }

        void ApplyNestedDock()
        {
            base.Dock = ToDockStyle(dock);
            if (Splitter != null) { Splitter.Dock = base.Dock; Splitter.Visible = visibility != DockVisibility.Hidden; }
        }

        static DockStyle ToDockStyle(DockingStyle style) =>
            style == DockingStyle.Bottom ? DockStyle.Bottom
            : style == DockingStyle.Right ? DockStyle.Right : style == DockingStyle.Fill ? DockStyle.Fill : DockStyle.Left;

        void EnsureFloatForm()
        {
            if (floatForm == null) floatForm = new FloatForm(this);
            if (Parent != floatForm) { Parent?.Controls.Remove(this); floatForm.Controls.Add(this); }
        }

        void ShowFloat()
        {
            EnsureFloatForm();
            base.Dock = DockStyle.Fill;
            floatForm.Text = Text;
            floatForm.Location = floatLocation;
            floatForm.ClientSize = floatSize.IsEmpty ? Size : floatSize;
            if (floatForm.Owner == null) floatForm.Owner = DockManager?.Form?.FindForm();
            floatForm.Show();
        }

        void SetBaseDock(DockStyle style) => base.Dock = style;
        void SetBaseVisible(bool value) => base.Visible = value;

        internal void ChildVisibilityChanged(DockPanel child, bool show)
        {
            if (show)
            {
                ShowTab(child);
                if (visibility == DockVisibility.Hidden) Visibility = DockVisibility.Visible;
            }
            else
            {
                child.SetBaseVisible(false);
                if (activeChild == child || activeChild == null)
                    activeChild = children.FirstOrDefault(c => c != child && c.visibility != DockVisibility.Hidden);
                if (activeChild != null) ShowTab(activeChild);
                else if (visibility != DockVisibility.Hidden) Visibility = DockVisibility.Hidden;
            }
            RefreshTabs();
        }

        internal void ShowTab(DockPanel child)
        {
            if (!tabbed) return;
            activeChild = child;
            foreach (var c in children) c.SetBaseVisible(c == child);
            captionLabel.Text = child.Text;
            RefreshTabs();
        }

        void RefreshTabs()
        {
            if (tabStrip == null) return;
            foreach (var old in tabStrip.Items.Cast<ToolStripItem>().ToArray()) old.Dispose();
            foreach (var child in children.Where(c => c.visibility != DockVisibility.Hidden))
            {
                var tab = new ToolStripButton(child.Text) { Checked = child == activeChild };
                tab.Click += (s, e) => { ShowTab(child); if (DockManager != null) DockManager.ActivePanel = child; };
                tabStrip.Items.Add(tab);
            }
            if (activeChild != null) captionLabel.Text = activeChild.Text;
        }

        void AddInternal(Control control)
        {
            addingInternal = true;
            try { Controls.Add(control); }
            finally { addingInternal = false; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (addingInternal) return;
            base.OnControlAdded(e);
            ArrangeChildren();
        }

        /// <summary>Docks the caption and tab strip first, then the nested panels with their splitters, then the content.</summary>
        internal void ArrangeChildren()
        {
            var order = new List<Control> { caption };
            if (tabStrip != null) order.Add(tabStrip);
            foreach (var child in children.Where(c => c.Parent == this && !tabbed))
            {
                order.Add(child);
                if (child.Splitter?.Parent == this) order.Add(child.Splitter);
            }
            var rest = Controls.Cast<Control>().Where(c => !order.Contains(c)).OrderByDescending(c => Controls.GetChildIndex(c)).ToList();
            order.AddRange(rest);
            for (int i = 0; i < order.Count; i++) Controls.SetChildIndex(order[order.Count - 1 - i], i);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DockManager?.Forget(this);
                // the float window may be what is disposing this panel
                if (floatForm != null && !floatForm.Disposing && !floatForm.IsDisposed) floatForm.Dispose();
                Splitter?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
