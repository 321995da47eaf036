using System;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// Opens the windows the object list shows for one object.
    /// </summary>
    partial class MainForm
    {
        /// <summary>
        /// Creates a window of the given type for the object in formVars (the type takes the
        /// FormVars in its constructor), shows it owned by the main window and returns it.
        /// </summary>
        public Form OpenForm(Type formType, FormVars formVars)
        {
            var form = (Form)Activator.CreateInstance(formType, formVars);
            form.Show(this);
            return form;
        }
    }
}
