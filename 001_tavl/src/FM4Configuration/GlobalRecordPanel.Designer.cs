namespace tavl.FM4Configuration
{
    public partial class GlobalRecordPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalRecordPanel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.recordRefreshSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.recordSortLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.recRefreshTmoSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.recordRefreshSettingsGroupBox.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordSortLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recRefreshTmoSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.recordRefreshSettingsGroupBox);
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
            // recordRefreshSettingsGroupBox
            // 
            this.recordRefreshSettingsGroupBox.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.recordRefreshSettingsGroupBox, "recordRefreshSettingsGroupBox");
            this.recordRefreshSettingsGroupBox.Name = "recordRefreshSettingsGroupBox";
            this.recordRefreshSettingsGroupBox.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.recordSortLookUpEdit, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.recRefreshTmoSpinEdit, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // recordSortLookUpEdit
            // 
            resources.ApplyResources(this.recordSortLookUpEdit, "recordSortLookUpEdit");
            this.recordSortLookUpEdit.Name = "recordSortLookUpEdit";
            this.recordSortLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("recordSortLookUpEdit.Properties.Buttons"))))});
            // 
            // recRefreshTmoSpinEdit
            // 
            resources.ApplyResources(this.recRefreshTmoSpinEdit, "recRefreshTmoSpinEdit");
            this.recRefreshTmoSpinEdit.Name = "recRefreshTmoSpinEdit";
            this.recRefreshTmoSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("recRefreshTmoSpinEdit.Properties.Buttons"))))});
            this.recRefreshTmoSpinEdit.Properties.Mask.EditMask = resources.GetString("recRefreshTmoSpinEdit.Properties.Mask.EditMask");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // GlobalRecordPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalRecordPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.recordRefreshSettingsGroupBox.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordSortLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recRefreshTmoSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ErrorProvider pinErrorProvider;
        private System.Windows.Forms.GroupBox recordRefreshSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LookUpEdit recordSortLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit recRefreshTmoSpinEdit;
        #endregion
    }
}
