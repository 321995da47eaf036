/*
 * Offers the same overloads as MessageBox.Show. Each shorter overload fills in defaults and passes
 * on, ending in the six-argument version, which adds right-to-left options when the current UI
 * culture reads right to left. The defaults are no owner, an empty caption, OK, no icon and the
 * first button.
 */
using System.Globalization;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// MessageBox.Show that reads right to left when the current UI culture is a right-to-left
    /// one.
    /// </summary>
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(string text)
        {
            // The overloads without an owner pass null as the owner and keep the same chain of
            // defaults.
            return Show(null, text, string.Empty);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, string.Empty);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // RtlReading flips the reading order and RightAlign moves the text to the right; both
            // are set together. 0 is the value with no options set.
            MessageBoxOptions options = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
                : 0;
            // The culture is read on every call, so a change of UI culture at runtime applies to
            // the next box shown.
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        }
    }
}
