namespace tavl.FM4Configuration.FM5302_78
{
	partial class GlobalRpmRecords
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalRpmRecords));
			this.rpmRecordsGroupBox = new System.Windows.Forms.GroupBox();
			this.rpmRecordsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.veryHighLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.recordCreationLabel = new System.Windows.Forms.Label();
			this.periodLabel = new System.Windows.Forms.Label();
			this.veryLowLevelLabel = new System.Windows.Forms.Label();
			this.lowLevelLabel = new System.Windows.Forms.Label();
			this.highLevelLabel = new System.Windows.Forms.Label();
			this.veryHighLevelLabel = new System.Windows.Forms.Label();
			this.periodUnitsLabel = new System.Windows.Forms.Label();
			this.veryLowRpmLabel = new System.Windows.Forms.Label();
			this.lowRpmLabel = new System.Windows.Forms.Label();
			this.highRpmLabel = new System.Windows.Forms.Label();
			this.veryHighRpmLabel = new System.Windows.Forms.Label();
			this.recordCreationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.periodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.veryLowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.torqueSystemPgnLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.torqueSystemLabel = new System.Windows.Forms.Label();
			this.panel.SuspendLayout();
			this.rpmRecordsGroupBox.SuspendLayout();
			this.rpmRecordsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.veryHighLevelSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.recordCreationLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.periodSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.veryLowLevelSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.torqueSystemPgnLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.rpmRecordsGroupBox);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            // 
            // rpmRecordsGroupBox
            // 
            this.rpmRecordsGroupBox.Controls.Add(this.rpmRecordsTableLayoutPanel);
            resources.ApplyResources(this.rpmRecordsGroupBox, "rpmRecordsGroupBox");
            this.rpmRecordsGroupBox.Name = "rpmRecordsGroupBox";
            this.rpmRecordsGroupBox.TabStop = false;
            // 
            // rpmRecordsTableLayoutPanel
            // 
            resources.ApplyResources(this.rpmRecordsTableLayoutPanel, "rpmRecordsTableLayoutPanel");
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryHighLevelSpinEdit, 1, 5);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.highLevelSpinEdit, 1, 4);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.lowLevelSpinEdit, 1, 3);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.recordCreationLabel, 0, 0);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.periodLabel, 0, 1);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryLowLevelLabel, 0, 2);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.lowLevelLabel, 0, 3);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.highLevelLabel, 0, 4);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryHighLevelLabel, 0, 5);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.periodUnitsLabel, 2, 1);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryLowRpmLabel, 2, 2);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.lowRpmLabel, 2, 3);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.highRpmLabel, 2, 4);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryHighRpmLabel, 2, 5);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.recordCreationLookUpEdit, 1, 0);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.periodSpinEdit, 1, 1);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.veryLowLevelSpinEdit, 1, 2);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.torqueSystemPgnLookUpEdit, 4, 0);
            this.rpmRecordsTableLayoutPanel.Controls.Add(this.torqueSystemLabel, 3, 0);
            this.rpmRecordsTableLayoutPanel.Name = "rpmRecordsTableLayoutPanel";
            // 
            // veryHighLevelSpinEdit
            // 
            resources.ApplyResources(this.veryHighLevelSpinEdit, "veryHighLevelSpinEdit");
            this.veryHighLevelSpinEdit.Name = "veryHighLevelSpinEdit";
            this.veryHighLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("veryHighLevelSpinEdit.Properties.Buttons"))))});
            this.veryHighLevelSpinEdit.Properties.IsFloatValue = false;
            this.veryHighLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("veryHighLevelSpinEdit.Properties.Mask.EditMask");
            this.veryHighLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("highLevelSpinEdit.Properties.Buttons"))))});
            this.highLevelSpinEdit.Properties.IsFloatValue = false;
            this.highLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("highLevelSpinEdit.Properties.Mask.EditMask");
            this.highLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lowLevelSpinEdit.Properties.Buttons"))))});
            this.lowLevelSpinEdit.Properties.IsFloatValue = false;
            this.lowLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("lowLevelSpinEdit.Properties.Mask.EditMask");
            this.lowLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // recordCreationLabel
            // 
            resources.ApplyResources(this.recordCreationLabel, "recordCreationLabel");
            this.recordCreationLabel.Name = "recordCreationLabel";
            // 
            // periodLabel
            // 
            resources.ApplyResources(this.periodLabel, "periodLabel");
            this.periodLabel.Name = "periodLabel";
            // 
            // veryLowLevelLabel
            // 
            resources.ApplyResources(this.veryLowLevelLabel, "veryLowLevelLabel");
            this.veryLowLevelLabel.Name = "veryLowLevelLabel";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // highLevelLabel
            // 
            resources.ApplyResources(this.highLevelLabel, "highLevelLabel");
            this.highLevelLabel.Name = "highLevelLabel";
            // 
            // veryHighLevelLabel
            // 
            resources.ApplyResources(this.veryHighLevelLabel, "veryHighLevelLabel");
            this.veryHighLevelLabel.Name = "veryHighLevelLabel";
            // 
            // periodUnitsLabel
            // 
            resources.ApplyResources(this.periodUnitsLabel, "periodUnitsLabel");
            this.periodUnitsLabel.Name = "periodUnitsLabel";
            // 
            // veryLowRpmLabel
            // 
            resources.ApplyResources(this.veryLowRpmLabel, "veryLowRpmLabel");
            this.veryLowRpmLabel.Name = "veryLowRpmLabel";
            // 
            // lowRpmLabel
            // 
            resources.ApplyResources(this.lowRpmLabel, "lowRpmLabel");
            this.lowRpmLabel.Name = "lowRpmLabel";
            // 
            // highRpmLabel
            // 
            resources.ApplyResources(this.highRpmLabel, "highRpmLabel");
            this.highRpmLabel.Name = "highRpmLabel";
            // 
            // veryHighRpmLabel
            // 
            resources.ApplyResources(this.veryHighRpmLabel, "veryHighRpmLabel");
            this.veryHighRpmLabel.Name = "veryHighRpmLabel";
            // 
            // recordCreationLookUpEdit
            // 
            resources.ApplyResources(this.recordCreationLookUpEdit, "recordCreationLookUpEdit");
            this.recordCreationLookUpEdit.Name = "recordCreationLookUpEdit";
            this.recordCreationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("recordCreationLookUpEdit.Properties.Buttons"))))});
            // 
            // periodSpinEdit
            // 
            resources.ApplyResources(this.periodSpinEdit, "periodSpinEdit");
            this.periodSpinEdit.Name = "periodSpinEdit";
            this.periodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("periodSpinEdit.Properties.Buttons"))))});
            this.periodSpinEdit.Properties.IsFloatValue = false;
            this.periodSpinEdit.Properties.Mask.EditMask = resources.GetString("periodSpinEdit.Properties.Mask.EditMask");
            this.periodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.periodSpinEdit.Properties.MinValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // veryLowLevelSpinEdit
            // 
            resources.ApplyResources(this.veryLowLevelSpinEdit, "veryLowLevelSpinEdit");
            this.veryLowLevelSpinEdit.Name = "veryLowLevelSpinEdit";
            this.veryLowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("veryLowLevelSpinEdit.Properties.Buttons"))))});
            this.veryLowLevelSpinEdit.Properties.IsFloatValue = false;
            this.veryLowLevelSpinEdit.Properties.Mask.EditMask = resources.GetString("veryLowLevelSpinEdit.Properties.Mask.EditMask");
            this.veryLowLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // torqueSystemPgnLookUpEdit
            // 
            resources.ApplyResources(this.torqueSystemPgnLookUpEdit, "torqueSystemPgnLookUpEdit");
            this.torqueSystemPgnLookUpEdit.Name = "torqueSystemPgnLookUpEdit";
            this.torqueSystemPgnLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEdit1.Properties.Buttons"))))});
            // 
            // torqueSystemLabel
            // 
            resources.ApplyResources(this.torqueSystemLabel, "torqueSystemLabel");
            this.torqueSystemLabel.Name = "torqueSystemLabel";
            // 
            // GlobalRpmRecords
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GlobalRpmRecords";
            this.panel.ResumeLayout(false);
            this.rpmRecordsGroupBox.ResumeLayout(false);
            this.rpmRecordsTableLayoutPanel.ResumeLayout(false);
            this.rpmRecordsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.veryHighLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recordCreationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veryLowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.torqueSystemPgnLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
		}

		#endregion

        private System.Windows.Forms.GroupBox rpmRecordsGroupBox;
        private System.Windows.Forms.TableLayoutPanel rpmRecordsTableLayoutPanel;
        private DevExpress.XtraEditors.SpinEdit veryHighLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit highLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit lowLevelSpinEdit;
        private System.Windows.Forms.Label recordCreationLabel;
        private System.Windows.Forms.Label periodLabel;
        private System.Windows.Forms.Label veryLowLevelLabel;
        private System.Windows.Forms.Label lowLevelLabel;
        private System.Windows.Forms.Label highLevelLabel;
        private System.Windows.Forms.Label veryHighLevelLabel;
        private System.Windows.Forms.Label periodUnitsLabel;
        private System.Windows.Forms.Label veryLowRpmLabel;
        private System.Windows.Forms.Label lowRpmLabel;
        private System.Windows.Forms.Label highRpmLabel;
        private System.Windows.Forms.Label veryHighRpmLabel;
        private DevExpress.XtraEditors.LookUpEdit recordCreationLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit periodSpinEdit;
        private DevExpress.XtraEditors.SpinEdit veryLowLevelSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit torqueSystemPgnLookUpEdit;
        private System.Windows.Forms.Label torqueSystemLabel;
	}
}
