namespace tavl.FM4Configuration
{
    public partial class GlobalAnalogInputPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalAnalogInputPanel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.AnalogInputSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.ainRangeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.AnalogInputSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ainRangeLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.AnalogInputSettingsGroupBox);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // pinErrorProvider
            // 
            this.pinErrorProvider.ContainerControl = this;
            // 
            // AnalogInputSettingsGroupBox
            // 
            this.AnalogInputSettingsGroupBox.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.AnalogInputSettingsGroupBox, "AnalogInputSettingsGroupBox");
            this.AnalogInputSettingsGroupBox.Name = "AnalogInputSettingsGroupBox";
            this.AnalogInputSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.ainRangeLookUpEdit, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ainRangeLookUpEdit
            // 
            resources.ApplyResources(this.ainRangeLookUpEdit, "ainRangeLookUpEdit");
            this.ainRangeLookUpEdit.Name = "ainRangeLookUpEdit";
            this.ainRangeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ainRangeLookUpEdit.Properties.Buttons"))))});
            // 
            // GlobalAnalogInputPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalAnalogInputPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.AnalogInputSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ainRangeLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ErrorProvider pinErrorProvider;
        private System.Windows.Forms.GroupBox AnalogInputSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.LookUpEdit ainRangeLookUpEdit;
        #endregion
    }
}
