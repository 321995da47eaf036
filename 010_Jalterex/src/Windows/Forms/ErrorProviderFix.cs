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
    }
}
