namespace Telleza.Reporting.Reports
{
	using System.Windows.Forms;
	partial class EcoDrivingParameters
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcoDrivingParameters));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.resetButton8 = new DevExpress.XtraEditors.SimpleButton();
			this.dataTimeoutDurationLabel = new System.Windows.Forms.Label();
			this.harshAccelerationNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.rpmOptimalHighNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.speedOptimalNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.resetButton7 = new DevExpress.XtraEditors.SimpleButton();
			this.harshAccelerationLimitLabel = new System.Windows.Forms.Label();
			this.resetButton6 = new DevExpress.XtraEditors.SimpleButton();
			this.stopSpeedLabel = new System.Windows.Forms.Label();
			this.optimalSpeedLabel = new System.Windows.Forms.Label();
			this.optimalRpmUpperLimitLabel = new System.Windows.Forms.Label();
			this.optimalRpmLowerLimitLabel = new System.Windows.Forms.Label();
			this.harshBrakingLabel = new System.Windows.Forms.Label();
			this.extremelyHarshBrakingLimitLabel = new System.Windows.Forms.Label();
			this.extremeBrakingLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.resetButton5 = new DevExpress.XtraEditors.SimpleButton();
			this.rpmOptimalLowNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.harshBrakingLimitNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.speedStopNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.dataTimeoutTimeEdit = new DevExpress.XtraEditors.TimeEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.harshAccelerationNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpmOptimalHighNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.speedOptimalNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.extremeBrakingLimitNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpmOptimalLowNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.harshBrakingLimitNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.speedStopNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTimeoutTimeEdit.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.resetButton8, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.dataTimeoutDurationLabel, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.harshAccelerationNumericUpDown, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.rpmOptimalHighNumericUpDown, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.speedOptimalNumericUpDown, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.resetButton7, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.harshAccelerationLimitLabel, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.stopSpeedLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.optimalSpeedLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.optimalRpmUpperLimitLabel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.optimalRpmLowerLimitLabel, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.harshBrakingLabel, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.extremelyHarshBrakingLimitLabel, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.extremeBrakingLimitNumericUpDown, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.rpmOptimalLowNumericUpDown, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.harshBrakingLimitNumericUpDown, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.speedStopNumericUpDown, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.dataTimeoutTimeEdit, 1, 7);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// resetButton8
			// 
			resources.ApplyResources(this.resetButton8, "resetButton8");
			this.resetButton8.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton8.Name = "resetButton8";
			this.resetButton8.Tag = "MAX_MESSAGE_GAP";
			this.toolTip.SetToolTip(this.resetButton8, resources.GetString("resetButton8.ToolTip"));
			this.resetButton8.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// dataTimeoutDurationLabel
			// 
			resources.ApplyResources(this.dataTimeoutDurationLabel, "dataTimeoutDurationLabel");
			this.dataTimeoutDurationLabel.Name = "dataTimeoutDurationLabel";
			// 
			// harshAccelerationNumericUpDown
			// 
			resources.ApplyResources(this.harshAccelerationNumericUpDown, "harshAccelerationNumericUpDown");
			this.harshAccelerationNumericUpDown.DecimalPlaces = 2;
			this.harshAccelerationNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.harshAccelerationNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.harshAccelerationNumericUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.harshAccelerationNumericUpDown.Name = "harshAccelerationNumericUpDown";
			this.harshAccelerationNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			// 
			// rpmOptimalHighNumericUpDown
			// 
			resources.ApplyResources(this.rpmOptimalHighNumericUpDown, "rpmOptimalHighNumericUpDown");
			this.rpmOptimalHighNumericUpDown.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
			this.rpmOptimalHighNumericUpDown.Name = "rpmOptimalHighNumericUpDown";
			// 
			// speedOptimalNumericUpDown
			// 
			resources.ApplyResources(this.speedOptimalNumericUpDown, "speedOptimalNumericUpDown");
			this.speedOptimalNumericUpDown.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
			this.speedOptimalNumericUpDown.Name = "speedOptimalNumericUpDown";
			// 
			// resetButton7
			// 
			resources.ApplyResources(this.resetButton7, "resetButton7");
			this.resetButton7.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton7.Name = "resetButton7";
			this.resetButton7.Tag = "HARSH_ACCELERATION_LIMIT";
			this.toolTip.SetToolTip(this.resetButton7, resources.GetString("resetButton7.ToolTip"));
			this.resetButton7.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// harshAccelerationLimitLabel
			// 
			resources.ApplyResources(this.harshAccelerationLimitLabel, "harshAccelerationLimitLabel");
			this.harshAccelerationLimitLabel.Name = "harshAccelerationLimitLabel";
			// 
			// resetButton6
			// 
			resources.ApplyResources(this.resetButton6, "resetButton6");
			this.resetButton6.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton6.Name = "resetButton6";
			this.resetButton6.Tag = "EXTREME_BRAKING_LIMIT";
			this.toolTip.SetToolTip(this.resetButton6, resources.GetString("resetButton6.ToolTip"));
			this.resetButton6.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// stopSpeedLabel
			// 
			resources.ApplyResources(this.stopSpeedLabel, "stopSpeedLabel");
			this.stopSpeedLabel.Name = "stopSpeedLabel";
			// 
			// optimalSpeedLabel
			// 
			resources.ApplyResources(this.optimalSpeedLabel, "optimalSpeedLabel");
			this.optimalSpeedLabel.Name = "optimalSpeedLabel";
			// 
			// optimalRpmUpperLimitLabel
			// 
			resources.ApplyResources(this.optimalRpmUpperLimitLabel, "optimalRpmUpperLimitLabel");
			this.optimalRpmUpperLimitLabel.Name = "optimalRpmUpperLimitLabel";
			// 
			// optimalRpmLowerLimitLabel
			// 
			resources.ApplyResources(this.optimalRpmLowerLimitLabel, "optimalRpmLowerLimitLabel");
			this.optimalRpmLowerLimitLabel.Name = "optimalRpmLowerLimitLabel";
			// 
			// harshBrakingLabel
			// 
			resources.ApplyResources(this.harshBrakingLabel, "harshBrakingLabel");
			this.harshBrakingLabel.Name = "harshBrakingLabel";
			// 
			// extremelyHarshBrakingLimitLabel
			// 
			resources.ApplyResources(this.extremelyHarshBrakingLimitLabel, "extremelyHarshBrakingLimitLabel");
			this.extremelyHarshBrakingLimitLabel.Name = "extremelyHarshBrakingLimitLabel";
			// 
			// extremeBrakingLimitNumericUpDown
			// 
			resources.ApplyResources(this.extremeBrakingLimitNumericUpDown, "extremeBrakingLimitNumericUpDown");
			this.extremeBrakingLimitNumericUpDown.DecimalPlaces = 2;
			this.extremeBrakingLimitNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.extremeBrakingLimitNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.extremeBrakingLimitNumericUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.extremeBrakingLimitNumericUpDown.Name = "extremeBrakingLimitNumericUpDown";
			this.extremeBrakingLimitNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			// 
			// resetButton1
			// 
			resources.ApplyResources(this.resetButton1, "resetButton1");
			this.resetButton1.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton1.Name = "resetButton1";
			this.resetButton1.Tag = "SPEED_STOP";
			this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
			this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// resetButton2
			// 
			resources.ApplyResources(this.resetButton2, "resetButton2");
			this.resetButton2.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton2.Name = "resetButton2";
			this.resetButton2.Tag = "SPEED_OPTIMAL";
			this.toolTip.SetToolTip(this.resetButton2, resources.GetString("resetButton2.ToolTip"));
			this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// resetButton3
			// 
			resources.ApplyResources(this.resetButton3, "resetButton3");
			this.resetButton3.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton3.Name = "resetButton3";
			this.resetButton3.Tag = "RPM_OPTIMAL_HIGH";
			this.toolTip.SetToolTip(this.resetButton3, resources.GetString("resetButton3.ToolTip"));
			this.resetButton3.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// resetButton4
			// 
			resources.ApplyResources(this.resetButton4, "resetButton4");
			this.resetButton4.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton4.Name = "resetButton4";
			this.resetButton4.Tag = "RPM_OPTIMAL_LOW";
			this.toolTip.SetToolTip(this.resetButton4, resources.GetString("resetButton4.ToolTip"));
			this.resetButton4.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// resetButton5
			// 
			resources.ApplyResources(this.resetButton5, "resetButton5");
			this.resetButton5.Image = Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton5.Name = "resetButton5";
			this.resetButton5.Tag = "HARSH_BRAKING_LIMIT";
			this.toolTip.SetToolTip(this.resetButton5, resources.GetString("resetButton5.ToolTip"));
			this.resetButton5.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// rpmOptimalLowNumericUpDown
			// 
			resources.ApplyResources(this.rpmOptimalLowNumericUpDown, "rpmOptimalLowNumericUpDown");
			this.rpmOptimalLowNumericUpDown.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
			this.rpmOptimalLowNumericUpDown.Name = "rpmOptimalLowNumericUpDown";
			// 
			// harshBrakingLimitNumericUpDown
			// 
			resources.ApplyResources(this.harshBrakingLimitNumericUpDown, "harshBrakingLimitNumericUpDown");
			this.harshBrakingLimitNumericUpDown.DecimalPlaces = 2;
			this.harshBrakingLimitNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.harshBrakingLimitNumericUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.harshBrakingLimitNumericUpDown.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.harshBrakingLimitNumericUpDown.Name = "harshBrakingLimitNumericUpDown";
			this.harshBrakingLimitNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			// 
			// speedStopNumericUpDown
			// 
			resources.ApplyResources(this.speedStopNumericUpDown, "speedStopNumericUpDown");
			this.speedStopNumericUpDown.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.speedStopNumericUpDown.Name = "speedStopNumericUpDown";
			// 
			// dataTimeoutTimeEdit
			// 
			resources.ApplyResources(this.dataTimeoutTimeEdit, "dataTimeoutTimeEdit");
			this.dataTimeoutTimeEdit.Name = "dataTimeoutTimeEdit";
			this.dataTimeoutTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataTimeoutTimeEdit.Properties.Buttons"))))});
			this.dataTimeoutTimeEdit.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4);
			this.dataTimeoutTimeEdit.Properties.Mask.EditMask = resources.GetString("dataTimeoutTimeEdit.Properties.Mask.EditMask");
			this.dataTimeoutTimeEdit.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// EcoDrivingParameters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "EcoDrivingParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.harshAccelerationNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpmOptimalHighNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.speedOptimalNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.extremeBrakingLimitNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpmOptimalLowNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.harshBrakingLimitNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.speedStopNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTimeoutTimeEdit.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Group box for all parameters.
		/// </summary>
		protected GroupBox groupBox1;

		/// <summary>
		/// Layout for parameter information.
		/// </summary>
		protected TableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Stop speed value label.
		/// </summary>
		private Label stopSpeedLabel;

		/// <summary>
		/// Optimal speed value label.
		/// </summary>
		private Label optimalSpeedLabel;

		/// <summary>
		/// RPM upper limit value label.
		/// </summary>
		private Label optimalRpmUpperLimitLabel;

		/// <summary>
		/// RPM lower limit value label.
		/// </summary>
		private Label optimalRpmLowerLimitLabel;

		/// <summary>
		/// Harsh braking limit value label.
		/// </summary>
		private Label harshBrakingLabel;

		/// <summary>
		/// Harsh extreme braking acceleration limit label.
		/// </summary>
		private Label extremelyHarshBrakingLimitLabel;

		/// <summary>
		/// Extramely Harsh breaking limit value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown extremeBrakingLimitNumericUpDown;

		/// <summary>
		/// Stop speed reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton1;

		/// <summary>
		/// Harsh extreme breaking limit reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton6;

		/// <summary>
		/// Optimal speed reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton2;

		/// <summary>
		/// Optimal high RPM reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton3;

		/// <summary>
		/// Optimal low RPM reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton4;

		/// <summary>
		/// Harsh breaking limit reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton5;

		/// <summary>
		/// Optimal low RPM value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown rpmOptimalLowNumericUpDown;

		/// <summary>
		/// Harsh breaking limit value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown harshBrakingLimitNumericUpDown;

		/// <summary>
		/// Tooltip.
		/// </summary>
		protected ToolTip toolTip;

		/// <summary>
		/// Harsh acceration reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton7;

		/// <summary>
		/// Harsh acceleration value label.
		/// </summary>
		private System.Windows.Forms.Label harshAccelerationLimitLabel;

		/// <summary>
		/// Harsh accelration limit value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown harshAccelerationNumericUpDown;

		/// <summary>
		/// Optimal high RPM value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown rpmOptimalHighNumericUpDown;

		/// <summary>
		/// Optimal speed value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown speedOptimalNumericUpDown;

		/// <summary>
		/// Stop speed value numeric.
		/// </summary>
		private System.Windows.Forms.NumericUpDown speedStopNumericUpDown;

		/// <summary>
		/// Data timeout reset button.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton resetButton8;

		/// <summary>
		/// Data timeout value label.
		/// </summary>
		private Label dataTimeoutDurationLabel;

		/// <summary>
		/// Data timeout value time.
		/// </summary>
		private DevExpress.XtraEditors.TimeEdit dataTimeoutTimeEdit;
	}
}
