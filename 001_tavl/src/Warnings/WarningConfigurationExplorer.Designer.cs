using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl.Warnings
{
    partial class WarningConfigurationExplorer
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WarningConfigurationExplorer));
            okButton = new SimpleButton();
            cancelButton = new SimpleButton();
            applyButton = new SimpleButton();
            warningConfigurationUserControl1 = new WarningConfigurationUserControl();
            SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(okButton, "okButton");
            okButton.Name = "okButton";
            okButton.Click += okButton_Click;
            // 
            // cancelButton
            // 
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.Click += cancelButton_Click;
            // 
            // applyButton
            // 
            resources.ApplyResources(applyButton, "applyButton");
            applyButton.Name = "applyButton";
            applyButton.Click += applyButton_Click;
            // 
            // warningConfigurationUserControl1
            // 
            resources.ApplyResources(warningConfigurationUserControl1, "warningConfigurationUserControl1");
            warningConfigurationUserControl1.LookAndFeel.SkinName = "Blue";
            warningConfigurationUserControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            warningConfigurationUserControl1.Name = "warningConfigurationUserControl1";
            // 
            // WarningConfigurationExplorer
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(warningConfigurationUserControl1);
            Controls.Add(applyButton);
            Controls.Add(cancelButton);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Name = "WarningConfigurationExplorer";
            ShowInTaskbar = false;
            Shown += WarningConfigurationExplorer_Shown;
            ResumeLayout(false);
        }

        private SimpleButton okButton;
        private SimpleButton cancelButton;
        private SimpleButton applyButton;
        private WarningConfigurationUserControl warningConfigurationUserControl1;
    }
}
