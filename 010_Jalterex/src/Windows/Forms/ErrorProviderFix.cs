using System.ComponentModel;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// The error provider the forms use; Clear removes every error it shows.
    /// </summary>
    public class ErrorProviderFix : ErrorProvider
    {
        public ErrorProviderFix()
        {
        }

        public ErrorProviderFix(IContainer container)
            : base(container)
        {
        }

        // Mono's error provider places a control's icon window in the control's parent, which a
        // tab control refuses for its tab pages (they take no icon settings here).
        public new void SetIconAlignment(Control control, ErrorIconAlignment value)
        {
            if (!(control is TabPage))
                base.SetIconAlignment(control, value);
        }

        public new void SetIconPadding(Control control, int padding)
        {
            if (!(control is TabPage))
                base.SetIconPadding(control, padding);
        }
    }
}
