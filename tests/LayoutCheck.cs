using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Checks a window as laid out by its designer code and resources: every visible control the
    /// designer names lies inside its parent's client area, is covered by no visible sibling and
    /// has a size, a grid alone in its parent fills it; each tab page is checked shown, and the
    /// controls of unnamed containers (a tool strip container's content panel, a split container's
    /// panels) too. A user control is shown in a form of its own size. Given a client size, the
    /// window is checked at that size (as the program or the user sizes it).
    /// </summary>
    static class LayoutCheck
    {
        public static List<string> Problems(Control view, Size? clientSize = null)
        {
            var form = view as Form ?? new Form { ClientSize = view.Size, Controls = { view } };
            var problems = new List<string>();
            try
            {
                form.Show();
                if (clientSize != null)
                    form.ClientSize = clientSize.Value;
                Application.DoEvents();
                Check(form, view.GetType().Name, problems);
            }
            finally
            {
                form.Dispose();
            }
            return problems;
        }

        static void Check(Control parent, string path, List<string> problems)
        {
            var tabs = parent as TabControl;
            var named = parent.Controls.Cast<Control>().Where(c => (c.Visible || tabs != null) && !string.IsNullOrEmpty(c.Name)).ToList();
            foreach (var c in parent.Controls.Cast<Control>().Where(c => c.Visible && string.IsNullOrEmpty(c.Name)))
                Check(c, path, problems);
            if (named.Count == 1 && named[0] is DataGridView && named[0].Bounds != parent.DisplayRectangle)
                problems.Add(path + "/" + named[0].Name + " " + named[0].Bounds + " does not fill " + parent.DisplayRectangle);
            foreach (var c in named)
            {
                string name = path + "/" + c.Name;
                if (tabs != null)
                {
                    tabs.SelectedTab = (TabPage)c;
                    Application.DoEvents();
                }
                if (c.Width <= 0 || c.Height <= 0)
                    problems.Add(name + " has no size");
                else if (!(parent is ScrollableControl s && s.AutoScroll) && !parent.ClientRectangle.Contains(c.Bounds))
                    problems.Add(name + " " + c.Bounds + " lies outside " + parent.ClientRectangle);
                if (!(parent is TabControl))
                    foreach (var other in named.Where(o => o != c && o.Bounds.IntersectsWith(c.Bounds) && parent.Controls.GetChildIndex(o) < parent.Controls.GetChildIndex(c)))
                        problems.Add(name + " lies under " + other.Name);
                Check(c, name, problems);
            }
        }
    }
}
