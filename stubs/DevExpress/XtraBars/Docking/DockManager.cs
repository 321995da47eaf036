// Stands in for DevExpress (DevExpress.XtraBars.Docking): dock panels on a form's edges, nested
// in other panels, grouped as tabs or floating in their own window, each with a caption bar
// that closes it. A manager keeps a form's panels, orders them between the form's top controls
// (ribbon, bars, status bar) and its fill area, and saves their layout to the registry.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// This enum has no Top member, unlike DevExpress's DockingStyle, so panels here can never dock
    /// to the form's top edge.
    /// </summary>
    public enum DockingStyle { Float, Bottom, Left, Right, Fill }
    /// <summary>
    /// This enum has no AutoHide member, unlike DevExpress's DockVisibility, which can collapse a
    /// panel to a tab on the form edge. Panels here are only shown or hidden.
    /// </summary>
    public enum DockVisibility { Visible, Hidden }

    public class DockPanelEventArgs : EventArgs
    {
        internal DockPanelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }

    public class DockPanelCancelEventArgs : DockPanelEventArgs
    {
        internal DockPanelCancelEventArgs(DockPanel panel) : base(panel) { }
        public bool Cancel { get; set; }
    }

    public class VisibilityChangedEventArgs : DockPanelEventArgs
    {
        internal VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility, DockVisibility oldVisibility) : base(panel)
        {
            Visibility = visibility; OldVisibility = oldVisibility;
        }
        public DockVisibility Visibility { get; }
        public DockVisibility OldVisibility { get; }
    }

    public delegate void DockPanelEventHandler(object sender, DockPanelEventArgs e);
    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);
    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockingOptions
    {
        /// <summary>
        /// This option is stored but never read. A tab container's caption close button always
        /// closes only its active tab. In DevExpress, while this option is false, the close button
        /// of a floating tab container closes all of its tabs.
        /// </summary>
        public bool CloseActiveFloatTabOnly { get; set; }
    }

    public class DockPanelCollection : ReadOnlyCollection<DockPanel>
    {
        internal DockPanelCollection(IList<DockPanel> list) : base(list) { }
    }

    /// <summary>The window a floating panel lives in.</summary>
    public class FloatForm : Form
    {
        internal FloatForm(DockPanel panel)
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = panel.Text;
            FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                panel.Close();
            };
        }
    }

    public class DockManager : Component, ISupportInitialize
    {
        readonly List<DockPanel> panels = new List<DockPanel>();
        readonly List<DockPanel> rootPanels = new List<DockPanel>();
        ContainerControl form;
        DockPanel activePanel;

        public DockManager() { }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public ContainerControl Form { get => form; set { form = value; Arrange(); } }
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public StringCollection TopZIndexControls { get; } = new StringCollection();
        public DockPanelCollection Panels => new DockPanelCollection(panels);
        public DockPanelCollection RootPanels => new DockPanelCollection(rootPanels);

        public event DockPanelCancelEventHandler ClosingPanel;
        public event DockPanelEventHandler ClosedPanel;

        public void BeginInit() { }
        public void EndInit() => Arrange();

        public DockPanel ActivePanel
        {
            get => activePanel;
            set
            {
                if (activePanel == value) return;
                activePanel = value;
                if (value != null)
                {
                    if (value.Visibility == DockVisibility.Hidden) value.Visibility = DockVisibility.Visible;
                    value.ParentPanel?.ShowTab(value);
                    value.Select();
                }
            }
        }

        /// <summary>A new panel docked to an edge of the form (or floating).</summary>
        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel(this);
            panels.Add(panel);
            rootPanels.Add(panel);
            panel.SetDock(dock == DockingStyle.Fill ? DockingStyle.Left : dock);
            return panel;
        }

        internal void Register(DockPanel panel) { if (!panels.Contains(panel)) panels.Add(panel); }
        internal void SetRoot(DockPanel panel, bool root)
        {
            if (!root) rootPanels.Remove(panel);
            else if (!rootPanels.Contains(panel)) rootPanels.Add(panel);
        }
        internal void Forget(DockPanel panel) { panels.Remove(panel); rootPanels.Remove(panel); }
        internal int RootIndex(DockPanel panel) => rootPanels.IndexOf(panel);
        internal void SetRootIndex(DockPanel panel, int index)
        {
            if (!rootPanels.Remove(panel)) return;
            rootPanels.Insert(Math.Max(0, Math.Min(index, rootPanels.Count)), panel);
            Arrange();
        }

        internal bool RaiseClosing(DockPanel panel)
        {
            var e = new DockPanelCancelEventArgs(panel);
            ClosingPanel?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void RaiseClosed(DockPanel panel) => ClosedPanel?.Invoke(this, new DockPanelEventArgs(panel));

        bool IsTopZ(Control c)
        {
            for (var t = c.GetType(); t != null; t = t.BaseType)
                if (TopZIndexControls.Contains(t.FullName)) return true;
            return false;
        }

        /// <summary>
        /// Orders the form's controls for docking: WinForms docks from the back of the z-order,
        /// so the top controls go to the back, then each docked root panel with its splitter,
        /// and the rest (the fill area) stays in front.
        /// </summary>
        internal void Arrange()
        {
            if (form == null) return;
            var controls = form.Controls.Cast<Control>().ToList();
            var own = new HashSet<Control>(rootPanels.Where(p => p.Parent == form).SelectMany(p => new Control[] { p, p.Splitter }).Where(c => c != null));
            var order = controls.Where(IsTopZ).OrderByDescending(c => form.Controls.GetChildIndex(c)).ToList();
            foreach (var p in rootPanels.Where(p => p.Parent == form))
            {
                order.Add(p);
                if (p.Splitter?.Parent == form) order.Add(p.Splitter);
            }
            order.AddRange(controls.Where(c => !IsTopZ(c) && !own.Contains(c)).OrderByDescending(c => form.Controls.GetChildIndex(c)));
            for (int i = 0; i < order.Count; i++) form.Controls.SetChildIndex(order[order.Count - 1 - i], i);
        }

        /// <summary>Keeps each panel's dock side, size, floating bounds and visibility under a registry key.</summary>
        public void SaveToRegistry(string path)
        {
            using (var key = RegistryLayout.Create(path))
            {
                if (key == null) return;
                foreach (var panel in panels.Where(p => p.ID != Guid.Empty))
                    using (var sub = key.CreateSubKey(panel.ID.ToString()))
                    {
                        sub.SetValue("Dock", panel.Dock.ToString());
                        sub.SetValue("Visibility", panel.Visibility.ToString());
                        sub.SetValue("Size", string.Format(CultureInfo.InvariantCulture, "{0},{1}", panel.SizedPanel.Width, panel.SizedPanel.Height));
                        sub.SetValue("FloatLocation", string.Format(CultureInfo.InvariantCulture, "{0},{1}", panel.FloatLocation.X, panel.FloatLocation.Y));
                        sub.SetValue("FloatSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", panel.FloatSize.Width, panel.FloatSize.Height));
                    }
            }
        }

        /// <summary>Applies what SaveToRegistry kept to the panels with the same IDs.</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            using (var key = RegistryLayout.Open(path))
            {
                if (key == null) return;
                foreach (var panel in panels.Where(p => p.ID != Guid.Empty).ToList())
                    using (var sub = key.OpenSubKey(panel.ID.ToString()))
                    {
                        if (sub == null) continue;
                        var floatLocation = ParsePair(sub.GetValue("FloatLocation") as string);
                        var floatSize = ParsePair(sub.GetValue("FloatSize") as string);
                        var size = ParsePair(sub.GetValue("Size") as string);
                        if (floatLocation != null) panel.FloatLocation = new Point(floatLocation.Item1, floatLocation.Item2);
                        if (floatSize != null && floatSize.Item1 > 0) panel.FloatSize = new Size(floatSize.Item1, floatSize.Item2);
                        if (panel.ParentPanel == null && Enum.TryParse(sub.GetValue("Dock") as string, out DockingStyle dock) && dock != DockingStyle.Fill)
                            panel.Dock = dock;
                        if (size != null && size.Item1 > 0 && panel.Dock != DockingStyle.Float) panel.SizedPanel.Size = new Size(size.Item1, size.Item2);
                        if (Enum.TryParse(sub.GetValue("Visibility") as string, out DockVisibility visibility)) panel.Visibility = visibility;
                    }
            }
        }

        static Tuple<int, int> ParsePair(string text)
        {
            var parts = (text ?? "").Split(',');
            if (parts.Length == 2 && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out var a)
                && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out var b)) return Tuple.Create(a, b);
            return null;
        }
    }
}
