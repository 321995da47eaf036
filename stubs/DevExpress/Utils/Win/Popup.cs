// Stands in for DevExpress (DevExpress.Utils.Win): what an editor with a popup window exposes.
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        /// <summary>The popup window while it is open, else null.</summary>
        Control PopupWindow { get; }
    }

    public enum PopupToolWindowAnchor { Default, Left, Top, Right, Bottom, Manual, Center }
    public enum PopupToolWindowAnimation { None, Fade, Slide }
}
