using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jalterex.Windows.Forms
{
    /// <summary>
    /// What an ExtendedTextBox accepts as input.
    /// </summary>
    public enum ValidationOption
    {
        None = 0,
        Hexadecimal = 1,
        HexNumber = Hexadecimal
    }

    /// <summary>
    /// A text box that takes only the characters its ValidationOptions allow.
    /// </summary>
    public class ExtendedTextBox : TextBox
    {
        public ExtendedTextBox()
        {
        }

        public ExtendedTextBox(IContainer container)
        {
            container.Add(this);
        }

        public ValidationOption ValidationOptions { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (ValidationOptions == ValidationOption.Hexadecimal && !char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
