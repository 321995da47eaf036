#pragma warning disable 1591
namespace Telleza.Reporting.Reports
{
	partial class RailwayWorktimeParameters
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RailwayWorktimeParameters));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.resetButton1 = new System.Windows.Forms.Button();
			this.resetButton2 = new System.Windows.Forms.Button();
			this.RP_DISTANCEDATASOURCE_Cmb = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.minimalMovementTimeLabel = new System.Windows.Forms.Label();
			this.minimalStopTimeLabel = new System.Windows.Forms.Label();
			this.RP_STOPSOURCE_Cmb = new System.Windows.Forms.ComboBox();
			this.resetButton3 = new System.Windows.Forms.Button();
			this.resetButton4 = new System.Windows.Forms.Button();
			this.resetButton5 = new System.Windows.Forms.Button();
			this.resetButton6 = new System.Windows.Forms.Button();
			this.RP_SHOWONLYACTIVE_chb = new System.Windows.Forms.CheckBox();
			this.RP_MINIMALMOVEMENTTIME_Dtp = new System.Windows.Forms.DateTimePicker();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.RP_MINIMALMOVEMENTSPEED_nud = new System.Windows.Forms.NumericUpDown();
			this.RP_MINIMALSTOPTIME_Dtp = new System.Windows.Forms.DateTimePicker();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RP_MINIMALMOVEMENTSPEED_nud)).BeginInit();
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
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// resetButton1
			// 
			resources.ApplyResources(this.resetButton1, "resetButton1");
			this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton1.Name = "resetButton1";
			this.resetButton1.Tag = "DISTANCEDATASOURCE";
			this.resetButton1.UseVisualStyleBackColor = true;
			// 
			// resetButton2
			// 
			resources.ApplyResources(this.resetButton2, "resetButton2");
			this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton2.Name = "resetButton2";
			this.resetButton2.Tag = "STOPSOURCE";
			this.resetButton2.UseVisualStyleBackColor = true;
			// 
			// RP_DISTANCEDATASOURCE_Cmb
			// 
			resources.ApplyResources(this.RP_DISTANCEDATASOURCE_Cmb, "RP_DISTANCEDATASOURCE_Cmb");
			this.RP_DISTANCEDATASOURCE_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_DISTANCEDATASOURCE_Cmb.FormattingEnabled = true;
			this.RP_DISTANCEDATASOURCE_Cmb.Name = "RP_DISTANCEDATASOURCE_Cmb";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// minimalMovementTimeLabel
			// 
			resources.ApplyResources(this.minimalMovementTimeLabel, "minimalMovementTimeLabel");
			this.minimalMovementTimeLabel.Name = "minimalMovementTimeLabel";
			// 
			// minimalStopTimeLabel
			// 
			resources.ApplyResources(this.minimalStopTimeLabel, "minimalStopTimeLabel");
			this.minimalStopTimeLabel.Name = "minimalStopTimeLabel";
			// 
			// RP_STOPSOURCE_Cmb
			// 
			resources.ApplyResources(this.RP_STOPSOURCE_Cmb, "RP_STOPSOURCE_Cmb");
			this.RP_STOPSOURCE_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_STOPSOURCE_Cmb.FormattingEnabled = true;
			this.RP_STOPSOURCE_Cmb.Name = "RP_STOPSOURCE_Cmb";
			// 
			// resetButton3
			// 
			resources.ApplyResources(this.resetButton3, "resetButton3");
			this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton3.Name = "resetButton3";
			this.resetButton3.Tag = "MINIMALMOVEMENTTIME";
			this.resetButton3.UseVisualStyleBackColor = true;
			// 
			// resetButton4
			// 
			resources.ApplyResources(this.resetButton4, "resetButton4");
			this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton4.Name = "resetButton4";
			this.resetButton4.Tag = "MINIMALMOVEMENTSPEED";
			this.resetButton4.UseVisualStyleBackColor = true;
			// 
			// resetButton5
			// 
			resources.ApplyResources(this.resetButton5, "resetButton5");
			this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton5.Name = "resetButton5";
			this.resetButton5.Tag = "MINIMALSTOPTIME";
			this.resetButton5.UseVisualStyleBackColor = true;
			// 
			// resetButton6
			// 
			resources.ApplyResources(this.resetButton6, "resetButton6");
			this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton6.Name = "resetButton6";
			this.resetButton6.Tag = "SHOWONLYACTIVE";
			this.resetButton6.UseVisualStyleBackColor = true;
			// 
			// RP_SHOWONLYACTIVE_chb
			// 
			resources.ApplyResources(this.RP_SHOWONLYACTIVE_chb, "RP_SHOWONLYACTIVE_chb");
			this.RP_SHOWONLYACTIVE_chb.Checked = true;
			this.RP_SHOWONLYACTIVE_chb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RP_SHOWONLYACTIVE_chb.Name = "RP_SHOWONLYACTIVE_chb";
			this.RP_SHOWONLYACTIVE_chb.UseVisualStyleBackColor = true;
			// 
			// RP_MINIMALMOVEMENTTIME_Dtp
			// 
			resources.ApplyResources(this.RP_MINIMALMOVEMENTTIME_Dtp, "RP_MINIMALMOVEMENTTIME_Dtp");
			this.RP_MINIMALMOVEMENTTIME_Dtp.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.RP_MINIMALMOVEMENTTIME_Dtp.Name = "RP_MINIMALMOVEMENTTIME_Dtp";
			this.RP_MINIMALMOVEMENTTIME_Dtp.ShowUpDown = true;
			this.RP_MINIMALMOVEMENTTIME_Dtp.Value = new System.DateTime(2000, 1, 1, 0, 0, 20, 0);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.RP_DISTANCEDATASOURCE_Cmb, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.minimalMovementTimeLabel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.RP_STOPSOURCE_Cmb, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.RP_SHOWONLYACTIVE_chb, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.RP_MINIMALMOVEMENTTIME_Dtp, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.minimalStopTimeLabel, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.RP_MINIMALMOVEMENTSPEED_nud, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.RP_MINIMALSTOPTIME_Dtp, 1, 4);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// RP_MINIMALMOVEMENTSPEED_nud
			// 
			resources.ApplyResources(this.RP_MINIMALMOVEMENTSPEED_nud, "RP_MINIMALMOVEMENTSPEED_nud");
			this.RP_MINIMALMOVEMENTSPEED_nud.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.RP_MINIMALMOVEMENTSPEED_nud.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.RP_MINIMALMOVEMENTSPEED_nud.Name = "RP_MINIMALMOVEMENTSPEED_nud";
			this.RP_MINIMALMOVEMENTSPEED_nud.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// RP_MINIMALSTOPTIME_Dtp
			// 
			resources.ApplyResources(this.RP_MINIMALSTOPTIME_Dtp, "RP_MINIMALSTOPTIME_Dtp");
			this.RP_MINIMALSTOPTIME_Dtp.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.RP_MINIMALSTOPTIME_Dtp.Name = "RP_MINIMALSTOPTIME_Dtp";
			this.RP_MINIMALSTOPTIME_Dtp.ShowUpDown = true;
			this.RP_MINIMALSTOPTIME_Dtp.Value = new System.DateTime(2000, 1, 1, 0, 2, 0, 0);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// RailwayWorktimeParameters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "RailwayWorktimeParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RP_MINIMALMOVEMENTSPEED_nud)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button resetButton1;
		private System.Windows.Forms.Button resetButton2;
		private System.Windows.Forms.ComboBox RP_DISTANCEDATASOURCE_Cmb;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label minimalMovementTimeLabel;
		private System.Windows.Forms.Label minimalStopTimeLabel;
		private System.Windows.Forms.ComboBox RP_STOPSOURCE_Cmb;
		private System.Windows.Forms.Button resetButton3;
		private System.Windows.Forms.Button resetButton4;
		private System.Windows.Forms.Button resetButton5;
		private System.Windows.Forms.Button resetButton6;
		private System.Windows.Forms.CheckBox RP_SHOWONLYACTIVE_chb;
		private System.Windows.Forms.DateTimePicker RP_MINIMALMOVEMENTTIME_Dtp;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.NumericUpDown RP_MINIMALMOVEMENTSPEED_nud;
		private System.Windows.Forms.DateTimePicker RP_MINIMALSTOPTIME_Dtp;
	}
}
#pragma warning restore 1591
