namespace tavl.FM4Configuration
{
    public partial class GlobalGnssPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalGnssPanel));
            this.pinErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.gnssSatteliteSystemLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.gnssTimeOffsetComboBox = new System.Windows.Forms.ComboBox();
            this.gnssCompatibilityModeComboBox = new System.Windows.Forms.ComboBox();
            this.gnssTimeOffsetSignComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.gnssLopcalDatumComboBox = new System.Windows.Forms.ComboBox();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gnssSatteliteSystemLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox3);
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.gnssSatteliteSystemLookUpEdit, 1, 1);
            this.tableLayoutPanel8.Controls.Add(this.gnssTimeOffsetComboBox, 1, 4);
            this.tableLayoutPanel8.Controls.Add(this.gnssCompatibilityModeComboBox, 1, 6);
            this.tableLayoutPanel8.Controls.Add(this.gnssTimeOffsetSignComboBox, 1, 5);
            this.tableLayoutPanel8.Controls.Add(this.label15, 0, 4);
            this.tableLayoutPanel8.Controls.Add(this.label14, 0, 6);
            this.tableLayoutPanel8.Controls.Add(this.label16, 0, 5);
            this.tableLayoutPanel8.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.gnssLopcalDatumComboBox, 1, 2);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // gnssSatteliteSystemLookUpEdit
            // 
            resources.ApplyResources(this.gnssSatteliteSystemLookUpEdit, "gnssSatteliteSystemLookUpEdit");
            this.gnssSatteliteSystemLookUpEdit.Name = "gnssSatteliteSystemLookUpEdit";
            this.gnssSatteliteSystemLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("gnssSatteliteSystemLookUpEdit.Properties.Buttons"))))});
            // 
            // gnssTimeOffsetComboBox
            // 
            resources.ApplyResources(this.gnssTimeOffsetComboBox, "gnssTimeOffsetComboBox");
            this.gnssTimeOffsetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gnssTimeOffsetComboBox.FormattingEnabled = true;
            this.gnssTimeOffsetComboBox.Name = "gnssTimeOffsetComboBox";
            // 
            // gnssCompatibilityModeComboBox
            // 
            resources.ApplyResources(this.gnssCompatibilityModeComboBox, "gnssCompatibilityModeComboBox");
            this.gnssCompatibilityModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gnssCompatibilityModeComboBox.FormattingEnabled = true;
            this.gnssCompatibilityModeComboBox.Name = "gnssCompatibilityModeComboBox";
            // 
            // gnssTimeOffsetSignComboBox
            // 
            resources.ApplyResources(this.gnssTimeOffsetSignComboBox, "gnssTimeOffsetSignComboBox");
            this.gnssTimeOffsetSignComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gnssTimeOffsetSignComboBox.FormattingEnabled = true;
            this.gnssTimeOffsetSignComboBox.Name = "gnssTimeOffsetSignComboBox";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // gnssLopcalDatumComboBox
            // 
            resources.ApplyResources(this.gnssLopcalDatumComboBox, "gnssLopcalDatumComboBox");
            this.gnssLopcalDatumComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gnssLopcalDatumComboBox.FormattingEnabled = true;
            this.gnssLopcalDatumComboBox.Name = "gnssLopcalDatumComboBox";
            // 
            // GlobalGnssPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GlobalGnssPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pinErrorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gnssSatteliteSystemLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ErrorProvider pinErrorProvider;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.LookUpEdit gnssSatteliteSystemLookUpEdit;
        private System.Windows.Forms.ComboBox gnssTimeOffsetComboBox;
        private System.Windows.Forms.ComboBox gnssCompatibilityModeComboBox;
        private System.Windows.Forms.ComboBox gnssTimeOffsetSignComboBox;
        private System.Windows.Forms.ComboBox gnssLopcalDatumComboBox;
        #endregion
    }
}
