/*
 * A dialog around the warning configuration control that saves only when something changed.
 * BeginRead disables OK and Apply while the control loads. EndRead clears _changed and enables OK,
 * and ValueChanged sets _changed and enables Apply. OK saves only if _changed is set and then
 * closes, Apply saves and stays open, and Cancel closes without saving.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl.Warnings
{
    public partial class WarningConfigurationExplorer : XtraForm
    {
        /// <summary>
        /// Set by ValueChanged and cleared by EndRead or Apply. OK checks it to decide whether to
        /// save.
        /// </summary>
        private bool _changed;

        public WarningConfigurationExplorer()
        {
            InitializeComponent();
            Height = 550;
            warningConfigurationUserControl1.BeginRead += warningConfigurationUserControl1_BeginRead;
            warningConfigurationUserControl1.EndRead += warningConfigurationUserControl1_EndRead;
            warningConfigurationUserControl1.ValueChanged += warningConfigurationUserControl1_ValueChanged;

            // Both buttons stay off until the control's first EndRead.
            applyButton.Enabled = false;
            okButton.Enabled = false;
        }

        private void warningConfigurationUserControl1_BeginRead(object sender, EventArgs e)
        {
            applyButton.Enabled = false;
            okButton.Enabled = false;
        }

        private void warningConfigurationUserControl1_EndRead(object sender, EventArgs e)
        {
            _changed = false;
            applyButton.Enabled = false;
            okButton.Enabled = true;
        }

        private void warningConfigurationUserControl1_ValueChanged(object sender, EventArgs e)
        {
            _changed = true;
            applyButton.Enabled = true;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled before the save starts, so neither can be clicked again
            // while it runs.
            okButton.Enabled = false;
            applyButton.Enabled = false;
            if (_changed) warningConfigurationUserControl1.SaveAndSynchronize();
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            _changed = false;
            applyButton.Enabled = false;
            warningConfigurationUserControl1.SaveAndSynchronize();
        }

        private void WarningConfigurationExplorer_Shown(object sender, EventArgs e)
        {
            // Apply is disabled when the form appears, even if ValueChanged fired earlier.
            // _changed and OK keep the states they already had.
            applyButton.Enabled = false;
        }
    }
}
