using System;
using System.Linq;

using DevExpress.XtraBars.Docking;

namespace tavl {
    public static class DockPanelExtensions {
        public static bool ShowDockPanel(this DockPanel dockPanel) {
            if (dockPanel == null) {
                return false;
            }

            // Any state other than Hidden, such as AutoHide, counts as shown, so the panel is only
            // selected and false is returned.
            if (dockPanel.Visibility == DockVisibility.Hidden) {
                dockPanel.Visibility = DockVisibility.Visible;
                return true;
            } else {
                dockPanel.Select();
                return false;
            }
        }

        public static void HideDock(this DockPanel dockPanel) {
            if (dockPanel == null) {
                return;
            }

            // Hiding failures are logged rather than thrown so callers can hide panels without
            // guarding.
            try {
                dockPanel.Visibility = DockVisibility.Hidden;
            } catch (Exception ex) {
                MainForm.Log.Error("HideDock()", ex);
            }
        }

        /// <summary>
        /// Intentionally does nothing; panel visibility is not persisted.
        /// </summary>
        public static void SaveVisibility(this DockPanel dockPanel) {
        }

        /// <summary>
        /// Makes dock panel visible and make it last tab.
        /// <para>if dock panel is already visible it retains focus on that dock panel.</para>
        /// 
        /// <para>If dock is already last dock panel it retains the index position </para>
        /// </summary>
        /// <param name="dockPanel"></param>
        /// <returns>false if dock panel is already visible otherwise true</returns>
        public static bool ShowDockPanelLast(this DockPanel dockPanel) {
            if (dockPanel == null) {
                return false;
            }

            if (dockPanel.Visibility == DockVisibility.Hidden) {
                dockPanel.Visibility = DockVisibility.Visible;

                if (dockPanel.ParentPanel == null) {
                    // A root panel is ordered among the manager's root panels, a nested one among
                    // its parent's children; Count - 1 makes it the last tab.
                    dockPanel.Index = dockPanel.DockManager.RootPanels.Count - 1;
                } else {
                    dockPanel.Index = dockPanel.ParentPanel.Count - 1;
                }
                return true;
            } else {
                dockPanel.Select();
                return false;
            }
        }

        /// <summary>
        /// Returns true if panel is visible otherwise false
        /// </summary>
        /// <param name="dockPanel"></param>
        /// <returns></returns>
        public static bool IsVisible(this DockPanel dockPanel) {
            if (dockPanel == null) {
                return false;
            }

            // AutoHide counts as visible here.
            return dockPanel.Visibility != DockVisibility.Hidden;
        }


        /// <summary>
        /// Sets whether the floating form of the dock panel stays on top.
        /// </summary>
        /// <param name="dockPanel"></param>
        /// <param name="topmost"></param>
        public static void SetTopMost(this DockPanel dockPanel, bool topmost = true) {
            if (dockPanel == null) {
                return;
            }

            var floatForm =  dockPanel.FloatForm;

            // A docked panel has no float form, so topmost only applies while floating.
            if (floatForm == null) {
                return;
            }

            floatForm.TopMost = topmost;
            // Clearing the owner while topmost lets the float form stay above every window;
            // otherwise it is owned by the main form so it stays above and minimizes with that
            // form.
            floatForm.Owner = topmost ? null : MainForm.Instance;
        }
    }
}
