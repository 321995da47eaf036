namespace Telleza.Reporting.Reports
{
	partial class QueryPanelFuelTankCar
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelFuelTankCar));
			this.objectsComboBox = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.driversCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.driversComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.objectsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.maxTimeGapNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.minFuelNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTimeGapNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.minFuelNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// timeTo
			// 
			resources.ApplyResources(this.timeTo, "timeTo");
			// 
			// timeFrom
			// 
			resources.ApplyResources(this.timeFrom, "timeFrom");
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			// 
			// dateTo
			// 
			resources.ApplyResources(this.dateTo, "dateTo");
			// 
			// dateFrom
			// 
			resources.ApplyResources(this.dateFrom, "dateFrom");
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			this.groupBox1.Controls.SetChildIndex(this.label3, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
			this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
			// 
			// objectsComboBox
			// 
			resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
			this.objectsComboBox.Name = "objectsComboBox";
			this.objectsComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectsComboBox.Properties.Buttons"))))});
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.driversCheckEdit, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.driversComboBoxEdit, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.objectsCheckEdit, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.objectsComboBox, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.maxTimeGapNumericUpDown, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.minFuelNumericUpDown, 3, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// driversCheckEdit
			// 
			resources.ApplyResources(this.driversCheckEdit, "driversCheckEdit");
			this.driversCheckEdit.Name = "driversCheckEdit";
			this.driversCheckEdit.Properties.AutoWidth = true;
			this.driversCheckEdit.Properties.Caption = resources.GetString("driversCheckEdit.Properties.Caption");
			this.driversCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.driversCheckEdit.Properties.RadioGroupIndex = 0;
			this.driversCheckEdit.TabStop = false;
			// 
			// driversComboBoxEdit
			// 
			resources.ApplyResources(this.driversComboBoxEdit, "driversComboBoxEdit");
			this.driversComboBoxEdit.Name = "driversComboBoxEdit";
			this.driversComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("driversComboBoxEdit.Properties.Buttons"))))});
			// 
			// objectsCheckEdit
			// 
			resources.ApplyResources(this.objectsCheckEdit, "objectsCheckEdit");
			this.objectsCheckEdit.Name = "objectsCheckEdit";
			this.objectsCheckEdit.Properties.AutoWidth = true;
			this.objectsCheckEdit.Properties.Caption = resources.GetString("objectsCheckEdit.Properties.Caption");
			this.objectsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.objectsCheckEdit.Properties.RadioGroupIndex = 0;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// maxTimeGapNumericUpDown
			// 
			resources.ApplyResources(this.maxTimeGapNumericUpDown, "maxTimeGapNumericUpDown");
			this.maxTimeGapNumericUpDown.Name = "maxTimeGapNumericUpDown";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// minFuelNumericUpDown
			// 
			resources.ApplyResources(this.minFuelNumericUpDown, "minFuelNumericUpDown");
			this.minFuelNumericUpDown.Name = "minFuelNumericUpDown";
			// 
			// QueryPanelFuelTankCar
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MinimumSize = new System.Drawing.Size(729, 45);
			this.Name = "QueryPanelFuelTankCar";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectsComboBox.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTimeGapNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.minFuelNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		protected DevExpress.XtraEditors.CheckedComboBoxEdit objectsComboBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.CheckEdit driversCheckEdit;
		protected DevExpress.XtraEditors.CheckedComboBoxEdit driversComboBoxEdit;
		private DevExpress.XtraEditors.CheckEdit objectsCheckEdit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown maxTimeGapNumericUpDown;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown minFuelNumericUpDown;
	}
}
