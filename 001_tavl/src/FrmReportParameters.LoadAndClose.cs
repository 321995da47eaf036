/*
 * Adds the control data bindings when the form loads outside the designer, and on closing unhooks
 * resetButton_Click from every button in resetButtons.
 */
using System;
using System.Windows.Forms;

namespace tavl
{
    public partial class FrmReportParameters : Form
    {
        #region Event handling
        private void FormLoad(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                AddControlDataBindings();
            }
        }
        #endregion

        #region Data handling
        private void FrmReportParametersFormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Button button in resetButtons)
            {
                button.Click -= new System.EventHandler(resetButton_Click);
            }
        }
        #endregion
    }
}
