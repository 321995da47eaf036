namespace tavl.FM4Configuration
{
    public partial class GlobalSystemPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSystemPanel));
            this.profileSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.profileChangeOnEventCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel.SuspendLayout();
            this.profileSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileChangeOnEventCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.profileSettingsGroupBox);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // profileSettingsGroupBox
            // 
            resources.ApplyResources(this.profileSettingsGroupBox, "profileSettingsGroupBox");
            this.profileSettingsGroupBox.Controls.Add(this.profileChangeOnEventCheckEdit);
            this.profileSettingsGroupBox.Name = "profileSettingsGroupBox";
            this.profileSettingsGroupBox.TabStop = false;
            // 
            // profileChangeOnEventCheckEdit
            // 
            resources.ApplyResources(this.profileChangeOnEventCheckEdit, "profileChangeOnEventCheckEdit");
            this.profileChangeOnEventCheckEdit.Name = "profileChangeOnEventCheckEdit";
            this.profileChangeOnEventCheckEdit.Properties.Caption = resources.GetString("profileChangeOnEventCheckEdit.Properties.Caption");
            // 
            // pinErrorProvider
            // 
            this.pinErrorProvider.ContainerControl = this;
            // 
            // GlobalSystemPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalSystemPanel";
            this.panel.ResumeLayout(false);
            this.profileSettingsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileChangeOnEventCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox profileSettingsGroupBox;
        private System.Windows.Forms.ErrorProvider pinErrorProvider;
        private DevExpress.XtraEditors.CheckEdit profileChangeOnEventCheckEdit;

        #endregion
    }
}
