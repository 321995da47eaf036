// Stands in for the IPAddressControlLib control: a text box for an IPv4 address
// "a.b.c.d", whose Text is the address; it takes only digits and dots, at most four parts
// each from 0 to 255.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public IPAddressControl()
        {
            MaxLength = 15;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !IsAccepted(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        private bool IsAccepted(char c)
        {
            if (!char.IsDigit(c) && c != '.')
                return false;
            string text = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, c.ToString());
            string[] parts = text.Split('.');
            if (parts.Length > 4)
                return false;
            foreach (string part in parts)
            {
                int value;
                if (part.Length > 3 || (part.Length > 0 && (!int.TryParse(part, out value) || value > 255)))
                    return false;
            }
            return true;
        }
    }
}
