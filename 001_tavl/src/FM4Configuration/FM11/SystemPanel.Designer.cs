namespace tavl.FM4Configuration.FM11
{
    partial class SystemPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemPanel));
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.deepSleepModeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.analogInputValueRangeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.stopDetectionSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.staticNavigationSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.savingSendingWithoutTimeSyncSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.sleepTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.gnssLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ignitionSourceLabel = new System.Windows.Forms.Label();
            this.ignitionSourceLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highVoltageLabel = new System.Windows.Forms.Label();
            this.lowVoltageLabel = new System.Windows.Forms.Label();
            this.highVoltageUnitsLabel = new System.Windows.Forms.Label();
            this.lowVoltageUnitsLabel = new System.Windows.Forms.Label();
            this.highVoltageSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lowVoltageSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ignitionVoltageTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deepSleepModeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analogInputValueRangeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopDetectionSourceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staticNavigationSourceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingSendingWithoutTimeSyncSourceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sleepTimeoutSpinEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gnssLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionSourceLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highVoltageSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageSpinEdit.Properties)).BeginInit();
            this.ignitionVoltageTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // deepSleepModeLookUpEdit
            // 
            resources.ApplyResources(this.deepSleepModeLookUpEdit, "deepSleepModeLookUpEdit");
            this.deepSleepModeLookUpEdit.Name = "deepSleepModeLookUpEdit";
            this.deepSleepModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deepSleepModeLookUpEdit.Properties.Buttons"))))});
            this.deepSleepModeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("deepSleepModeLookUpEdit.Properties.Columns"), resources.GetString("deepSleepModeLookUpEdit.Properties.Columns1"))});
            this.deepSleepModeLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // analogInputValueRangeLookUpEdit
            // 
            resources.ApplyResources(this.analogInputValueRangeLookUpEdit, "analogInputValueRangeLookUpEdit");
            this.analogInputValueRangeLookUpEdit.Name = "analogInputValueRangeLookUpEdit";
            this.analogInputValueRangeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("analogInputValueRangeLookUpEdit.Properties.Buttons"))))});
            this.analogInputValueRangeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("analogInputValueRangeLookUpEdit.Properties.Columns"), resources.GetString("analogInputValueRangeLookUpEdit.Properties.Columns1"))});
            this.analogInputValueRangeLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // stopDetectionSourceLookUpEdit
            // 
            resources.ApplyResources(this.stopDetectionSourceLookUpEdit, "stopDetectionSourceLookUpEdit");
            this.stopDetectionSourceLookUpEdit.Name = "stopDetectionSourceLookUpEdit";
            this.stopDetectionSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("stopDetectionSourceLookUpEdit.Properties.Buttons"))))});
            this.stopDetectionSourceLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("stopDetectionSourceLookUpEdit.Properties.Columns"), resources.GetString("stopDetectionSourceLookUpEdit.Properties.Columns1"))});
            this.stopDetectionSourceLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // staticNavigationSourceLookUpEdit
            // 
            resources.ApplyResources(this.staticNavigationSourceLookUpEdit, "staticNavigationSourceLookUpEdit");
            this.staticNavigationSourceLookUpEdit.Name = "staticNavigationSourceLookUpEdit";
            this.staticNavigationSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("staticNavigationSourceLookUpEdit.Properties.Buttons"))))});
            this.staticNavigationSourceLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("staticNavigationSourceLookUpEdit.Properties.Columns"), resources.GetString("staticNavigationSourceLookUpEdit.Properties.Columns1"))});
            this.staticNavigationSourceLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // savingSendingWithoutTimeSyncSourceLookUpEdit
            // 
            resources.ApplyResources(this.savingSendingWithoutTimeSyncSourceLookUpEdit, "savingSendingWithoutTimeSyncSourceLookUpEdit");
            this.savingSendingWithoutTimeSyncSourceLookUpEdit.Name = "savingSendingWithoutTimeSyncSourceLookUpEdit";
            this.savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.Buttons"))))});
            this.savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.Columns"), resources.GetString("savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.Columns1"))});
            this.savingSendingWithoutTimeSyncSourceLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // sleepTimeoutSpinEdit
            // 
            resources.ApplyResources(this.sleepTimeoutSpinEdit, "sleepTimeoutSpinEdit");
            this.sleepTimeoutSpinEdit.Name = "sleepTimeoutSpinEdit";
            this.sleepTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.sleepTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.sleepTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sleepTimeoutSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.sleepTimeoutSpinEdit.Properties.IsFloatValue = false;
            this.sleepTimeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("sleepTimeoutSpinEdit.Properties.Mask.EditMask");
            this.sleepTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.savingSendingWithoutTimeSyncSourceLookUpEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.deepSleepModeLookUpEdit, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.staticNavigationSourceLookUpEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.stopDetectionSourceLookUpEdit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.analogInputValueRangeLookUpEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.sleepTimeoutSpinEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label12, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.gnssLookUpEdit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.ignitionSourceLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.ignitionSourceLookUpEdit, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.ignitionVoltageTableLayoutPanel, 0, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gnssLookUpEdit
            // 
            resources.ApplyResources(this.gnssLookUpEdit, "gnssLookUpEdit");
            this.gnssLookUpEdit.Name = "gnssLookUpEdit";
            this.gnssLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("gnssLookUpEdit.Properties.Buttons"))))});
            this.gnssLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("gnssLookUpEdit.Properties.Columns"), resources.GetString("gnssLookUpEdit.Properties.Columns1"))});
            this.gnssLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            // 
            // ignitionSourceLabel
            // 
            resources.ApplyResources(this.ignitionSourceLabel, "ignitionSourceLabel");
            this.ignitionSourceLabel.Name = "ignitionSourceLabel";
            // 
            // ignitionSourceLookUpEdit
            // 
            resources.ApplyResources(this.ignitionSourceLookUpEdit, "ignitionSourceLookUpEdit");
            this.ignitionSourceLookUpEdit.Name = "ignitionSourceLookUpEdit";
            this.ignitionSourceLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ignitionSourceLookUpEdit.Properties.Buttons"))))});
            this.ignitionSourceLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("ignitionSourceLookUpEdit.Properties.Columns"), resources.GetString("ignitionSourceLookUpEdit.Properties.Columns1"))});
            this.ignitionSourceLookUpEdit.Properties.PopupFormMinSize = new System.Drawing.Size(121, 0);
            this.ignitionSourceLookUpEdit.EditValueChanged += new System.EventHandler(this.ignitionSourceLookUpEdit_EditValueChanged);
            // 
            // highVoltageLabel
            // 
            resources.ApplyResources(this.highVoltageLabel, "highVoltageLabel");
            this.highVoltageLabel.Name = "highVoltageLabel";
            // 
            // lowVoltageLabel
            // 
            resources.ApplyResources(this.lowVoltageLabel, "lowVoltageLabel");
            this.lowVoltageLabel.Name = "lowVoltageLabel";
            // 
            // highVoltageUnitsLabel
            // 
            resources.ApplyResources(this.highVoltageUnitsLabel, "highVoltageUnitsLabel");
            this.highVoltageUnitsLabel.Name = "highVoltageUnitsLabel";
            // 
            // lowVoltageUnitsLabel
            // 
            resources.ApplyResources(this.lowVoltageUnitsLabel, "lowVoltageUnitsLabel");
            this.lowVoltageUnitsLabel.Name = "lowVoltageUnitsLabel";
            // 
            // highVoltageSpinEdit
            // 
            resources.ApplyResources(this.highVoltageSpinEdit, "highVoltageSpinEdit");
            this.highVoltageSpinEdit.Name = "highVoltageSpinEdit";
            this.highVoltageSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.highVoltageSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.highVoltageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.highVoltageSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.highVoltageSpinEdit.Properties.IsFloatValue = false;
            this.highVoltageSpinEdit.Properties.Mask.EditMask = resources.GetString("highVoltageSpinEdit.Properties.Mask.EditMask");
            this.highVoltageSpinEdit.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            // 
            // lowVoltageSpinEdit
            // 
            resources.ApplyResources(this.lowVoltageSpinEdit, "lowVoltageSpinEdit");
            this.lowVoltageSpinEdit.Name = "lowVoltageSpinEdit";
            this.lowVoltageSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.lowVoltageSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lowVoltageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lowVoltageSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lowVoltageSpinEdit.Properties.IsFloatValue = false;
            this.lowVoltageSpinEdit.Properties.Mask.EditMask = resources.GetString("lowVoltageSpinEdit.Properties.Mask.EditMask");
            this.lowVoltageSpinEdit.Properties.MaxValue = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            // 
            // ignitionVoltageTableLayoutPanel
            // 
            resources.ApplyResources(this.ignitionVoltageTableLayoutPanel, "ignitionVoltageTableLayoutPanel");
            this.tableLayoutPanel1.SetColumnSpan(this.ignitionVoltageTableLayoutPanel, 3);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.highVoltageLabel, 0, 0);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.highVoltageSpinEdit, 1, 0);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.lowVoltageLabel, 0, 1);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.lowVoltageSpinEdit, 1, 1);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.highVoltageUnitsLabel, 2, 0);
            this.ignitionVoltageTableLayoutPanel.Controls.Add(this.lowVoltageUnitsLabel, 2, 1);
            this.ignitionVoltageTableLayoutPanel.Name = "ignitionVoltageTableLayoutPanel";
            // 
            // SystemPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SystemPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deepSleepModeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analogInputValueRangeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopDetectionSourceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staticNavigationSourceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savingSendingWithoutTimeSyncSourceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sleepTimeoutSpinEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gnssLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignitionSourceLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highVoltageSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageSpinEdit.Properties)).EndInit();
            this.ignitionVoltageTableLayoutPanel.ResumeLayout(false);
            this.ignitionVoltageTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LookUpEdit savingSendingWithoutTimeSyncSourceLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit staticNavigationSourceLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit stopDetectionSourceLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit analogInputValueRangeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit deepSleepModeLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit sleepTimeoutSpinEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.LookUpEdit gnssLookUpEdit;
        private System.Windows.Forms.Label ignitionSourceLabel;
        private DevExpress.XtraEditors.LookUpEdit ignitionSourceLookUpEdit;
        private System.Windows.Forms.Label highVoltageLabel;
        private System.Windows.Forms.Label lowVoltageLabel;
        private System.Windows.Forms.Label highVoltageUnitsLabel;
        private System.Windows.Forms.Label lowVoltageUnitsLabel;
        private DevExpress.XtraEditors.SpinEdit highVoltageSpinEdit;
        private DevExpress.XtraEditors.SpinEdit lowVoltageSpinEdit;
        private System.Windows.Forms.TableLayoutPanel ignitionVoltageTableLayoutPanel;
    }
}
