namespace Telleza.Reporting.Reports
{
    partial class WorkTimeHoursParameters
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTimeHoursParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.dtp_RP_NIGHTWORKHOUR = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dtp_RP_DAYWORKHOUR = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.ckb_RP_SEPARATEWORKTIME = new System.Windows.Forms.CheckBox();
            this.resetButton12 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton11 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.dtp_RP_MINLASTSTOPDURATION = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.cmb_RP_SPEEDDATASOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.cmb_RP_DISTANCEDATASOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.cmb_RP_MOVEMENTSOURCE = new System.Windows.Forms.ComboBox();
            this.resetButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.dtp_RP_SPEEDSHIFTTIME = new System.Windows.Forms.DateTimePicker();
            this.cmb_RP_SHOWLASTSTOP = new System.Windows.Forms.ComboBox();
            this.resetButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.minimalMovementTimeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.minimalStopTimeLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.resetButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.dtp_RP_ENGINESHIFTTIME = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_RP_MAXSTOPSPEED = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_NIGHTWORKHOUR, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_DAYWORKHOUR, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.ckb_RP_SEPARATEWORKTIME, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.resetButton12, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.resetButton11, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.resetButton10, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.resetButton9, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_MINLASTSTOPDURATION, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_SPEEDDATASOURCE, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_DISTANCEDATASOURCE, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_MOVEMENTSOURCE, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_SPEEDSHIFTTIME, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_SHOWLASTSTOP, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.resetButton8, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.minimalMovementTimeLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.minimalStopTimeLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.resetButton7, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.dtp_RP_ENGINESHIFTTIME, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmb_RP_MAXSTOPSPEED, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dtp_RP_NIGHTWORKHOUR
            // 
            resources.ApplyResources(this.dtp_RP_NIGHTWORKHOUR, "dtp_RP_NIGHTWORKHOUR");
            this.dtp_RP_NIGHTWORKHOUR.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_NIGHTWORKHOUR.Name = "dtp_RP_NIGHTWORKHOUR";
            this.dtp_RP_NIGHTWORKHOUR.ShowUpDown = true;
            this.dtp_RP_NIGHTWORKHOUR.Value = new System.DateTime(2000, 1, 1, 17, 0, 0, 0);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dtp_RP_DAYWORKHOUR
            // 
            resources.ApplyResources(this.dtp_RP_DAYWORKHOUR, "dtp_RP_DAYWORKHOUR");
            this.dtp_RP_DAYWORKHOUR.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_DAYWORKHOUR.Name = "dtp_RP_DAYWORKHOUR";
            this.dtp_RP_DAYWORKHOUR.ShowUpDown = true;
            this.dtp_RP_DAYWORKHOUR.Value = new System.DateTime(2000, 1, 1, 8, 0, 0, 0);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ckb_RP_SEPARATEWORKTIME
            // 
            resources.ApplyResources(this.ckb_RP_SEPARATEWORKTIME, "ckb_RP_SEPARATEWORKTIME");
            this.ckb_RP_SEPARATEWORKTIME.Name = "ckb_RP_SEPARATEWORKTIME";
            this.ckb_RP_SEPARATEWORKTIME.UseVisualStyleBackColor = true;
            // 
            // resetButton12
            // 
            resources.ApplyResources(this.resetButton12, "resetButton12");
            this.resetButton12.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton12.Name = "resetButton12";
            this.resetButton12.Tag = "NIGHTWORKHOUR";
            // 
            // resetButton11
            // 
            resources.ApplyResources(this.resetButton11, "resetButton11");
            this.resetButton11.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton11.Name = "resetButton11";
            this.resetButton11.Tag = "DAYWORKHOUR";
            // 
            // resetButton10
            // 
            resources.ApplyResources(this.resetButton10, "resetButton10");
            this.resetButton10.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton10.Name = "resetButton10";
            this.resetButton10.Tag = "SEPARATEWORKTIME";
            // 
            // resetButton9
            // 
            resources.ApplyResources(this.resetButton9, "resetButton9");
            this.resetButton9.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton9.Name = "resetButton9";
            this.resetButton9.Tag = "MINLASTSTOPDURATION";
            // 
            // dtp_RP_MINLASTSTOPDURATION
            // 
            resources.ApplyResources(this.dtp_RP_MINLASTSTOPDURATION, "dtp_RP_MINLASTSTOPDURATION");
            this.dtp_RP_MINLASTSTOPDURATION.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_MINLASTSTOPDURATION.Name = "dtp_RP_MINLASTSTOPDURATION";
            this.dtp_RP_MINLASTSTOPDURATION.ShowUpDown = true;
            this.dtp_RP_MINLASTSTOPDURATION.Value = new System.DateTime(2000, 1, 1, 0, 30, 0, 0);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmb_RP_SPEEDDATASOURCE
            // 
            resources.ApplyResources(this.cmb_RP_SPEEDDATASOURCE, "cmb_RP_SPEEDDATASOURCE");
            this.cmb_RP_SPEEDDATASOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_SPEEDDATASOURCE.FormattingEnabled = true;
            this.cmb_RP_SPEEDDATASOURCE.Name = "cmb_RP_SPEEDDATASOURCE";
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "SPEEDDATASOURCE";
            // 
            // resetButton3
            // 
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = "DISTANCEDATASOURCE";
            // 
            // cmb_RP_DISTANCEDATASOURCE
            // 
            resources.ApplyResources(this.cmb_RP_DISTANCEDATASOURCE, "cmb_RP_DISTANCEDATASOURCE");
            this.cmb_RP_DISTANCEDATASOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_DISTANCEDATASOURCE.FormattingEnabled = true;
            this.cmb_RP_DISTANCEDATASOURCE.Name = "cmb_RP_DISTANCEDATASOURCE";
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = "MOVEMENTSOURCE";
            // 
            // cmb_RP_MOVEMENTSOURCE
            // 
            resources.ApplyResources(this.cmb_RP_MOVEMENTSOURCE, "cmb_RP_MOVEMENTSOURCE");
            this.cmb_RP_MOVEMENTSOURCE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_MOVEMENTSOURCE.FormattingEnabled = true;
            this.cmb_RP_MOVEMENTSOURCE.Name = "cmb_RP_MOVEMENTSOURCE";
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "SPEEDSHIFTTIME";
            // 
            // dtp_RP_SPEEDSHIFTTIME
            // 
            resources.ApplyResources(this.dtp_RP_SPEEDSHIFTTIME, "dtp_RP_SPEEDSHIFTTIME");
            this.dtp_RP_SPEEDSHIFTTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_SPEEDSHIFTTIME.Name = "dtp_RP_SPEEDSHIFTTIME";
            this.dtp_RP_SPEEDSHIFTTIME.ShowUpDown = true;
            this.dtp_RP_SPEEDSHIFTTIME.Value = new System.DateTime(2000, 1, 1, 0, 5, 0, 0);
            // 
            // cmb_RP_SHOWLASTSTOP
            // 
            resources.ApplyResources(this.cmb_RP_SHOWLASTSTOP, "cmb_RP_SHOWLASTSTOP");
            this.cmb_RP_SHOWLASTSTOP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_SHOWLASTSTOP.FormattingEnabled = true;
            this.cmb_RP_SHOWLASTSTOP.Name = "cmb_RP_SHOWLASTSTOP";
            this.cmb_RP_SHOWLASTSTOP.SelectedIndexChanged += new System.EventHandler(this.cmb_RP_SHOWLASTDAYSTOP_SelectedIndexChanged);
            // 
            // resetButton8
            // 
            resources.ApplyResources(this.resetButton8, "resetButton8");
            this.resetButton8.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton8.Name = "resetButton8";
            this.resetButton8.Tag = "SHOWLASTSTOP";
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // minimalStopTimeLabel
            // 
            resources.ApplyResources(this.minimalStopTimeLabel, "minimalStopTimeLabel");
            this.minimalStopTimeLabel.Name = "minimalStopTimeLabel";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = "ENGINESHIFTTIME";
            // 
            // resetButton7
            // 
            resources.ApplyResources(this.resetButton7, "resetButton7");
            this.resetButton7.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton7.Name = "resetButton7";
            this.resetButton7.Tag = "MAXSTOPSPEED";
            // 
            // dtp_RP_ENGINESHIFTTIME
            // 
            resources.ApplyResources(this.dtp_RP_ENGINESHIFTTIME, "dtp_RP_ENGINESHIFTTIME");
            this.dtp_RP_ENGINESHIFTTIME.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_RP_ENGINESHIFTTIME.Name = "dtp_RP_ENGINESHIFTTIME";
            this.dtp_RP_ENGINESHIFTTIME.ShowUpDown = true;
            this.dtp_RP_ENGINESHIFTTIME.Value = new System.DateTime(2000, 1, 1, 0, 2, 0, 0);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmb_RP_MAXSTOPSPEED
            // 
            resources.ApplyResources(this.cmb_RP_MAXSTOPSPEED, "cmb_RP_MAXSTOPSPEED");
            this.cmb_RP_MAXSTOPSPEED.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RP_MAXSTOPSPEED.FormattingEnabled = true;
            this.cmb_RP_MAXSTOPSPEED.Name = "cmb_RP_MAXSTOPSPEED";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WorkTimeHoursParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton resetButton2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label minimalMovementTimeLabel;
        private System.Windows.Forms.ComboBox cmb_RP_SPEEDDATASOURCE;
        private DevExpress.XtraEditors.SimpleButton resetButton3;
        private DevExpress.XtraEditors.SimpleButton resetButton4;
        private DevExpress.XtraEditors.SimpleButton resetButton5;
        private DevExpress.XtraEditors.SimpleButton resetButton6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label minimalStopTimeLabel;
        private System.Windows.Forms.DateTimePicker dtp_RP_SPEEDSHIFTTIME;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SimpleButton resetButton9;
        private DevExpress.XtraEditors.SimpleButton resetButton7;
        private DevExpress.XtraEditors.SimpleButton resetButton11;
        private System.Windows.Forms.DateTimePicker dtp_RP_ENGINESHIFTTIME;
        private System.Windows.Forms.DateTimePicker dtp_RP_MINLASTSTOPDURATION;
        private System.Windows.Forms.DateTimePicker dtp_RP_DAYWORKHOUR;
        private System.Windows.Forms.DateTimePicker dtp_RP_NIGHTWORKHOUR;
        private System.Windows.Forms.ComboBox cmb_RP_MOVEMENTSOURCE;
        private System.Windows.Forms.ComboBox cmb_RP_DISTANCEDATASOURCE;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckb_RP_SEPARATEWORKTIME;
        private DevExpress.XtraEditors.SimpleButton resetButton12;
        private DevExpress.XtraEditors.SimpleButton resetButton10;
        private DevExpress.XtraEditors.SimpleButton resetButton8;
        private System.Windows.Forms.ComboBox cmb_RP_SHOWLASTSTOP;
        private System.Windows.Forms.ComboBox cmb_RP_MAXSTOPSPEED;
    }
}
