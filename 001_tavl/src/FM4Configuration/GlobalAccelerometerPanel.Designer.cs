namespace tavl.FM4Configuration
{
    public partial class GlobalAccelerometerPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalAccelerometerPanel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.sensitivityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.panel, "panel");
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
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.sensitivityLookUpEdit, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // sensitivityLookUpEdit
            // 
            resources.ApplyResources(this.sensitivityLookUpEdit, "sensitivityLookUpEdit");
            this.sensitivityLookUpEdit.Name = "sensitivityLookUpEdit";
            this.sensitivityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("sensitivityLookUpEdit.Properties.Buttons"))))});
            // 
            // GlobalAccelerometerPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalAccelerometerPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensitivityLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ErrorProvider pinErrorProvider;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label27;
        private DevExpress.XtraEditors.LookUpEdit sensitivityLookUpEdit;

        #endregion
    }
}
