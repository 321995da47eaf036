namespace Telleza.Reporting.Reports
{
    partial class RouteParameters
    {
        protected const string NameRowFilter = "Name = '{0}'";
        protected const string ParamNameFormat = "{0}_{1}";

        protected System.Collections.Generic.List<DevExpress.XtraEditors.SimpleButton> ResetButtons;

        private readonly string _paramNamePrefix;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouteParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.PR_ROUTE_DISTCALCDATASOURCEcomboBox = new System.Windows.Forms.ComboBox();
            this.distanceSoureLabel = new System.Windows.Forms.Label();
            this.resetButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.temperatureErrorLabel = new System.Windows.Forms.Label();
            this.RP_ROUTE_SHOWTEMPERATUREERRORScheckBox = new System.Windows.Forms.CheckBox();
            this.resetButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.resetButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.resetButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.resetButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.PR_ROUTE_DISTCALCDATASOURCEcomboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.distanceSoureLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DISTCALCDATASOURCE";
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // PR_ROUTE_DISTCALCDATASOURCEcomboBox
            // 
            resources.ApplyResources(this.PR_ROUTE_DISTCALCDATASOURCEcomboBox, "PR_ROUTE_DISTCALCDATASOURCEcomboBox");
            this.PR_ROUTE_DISTCALCDATASOURCEcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PR_ROUTE_DISTCALCDATASOURCEcomboBox.FormattingEnabled = true;
            this.PR_ROUTE_DISTCALCDATASOURCEcomboBox.Name = "PR_ROUTE_DISTCALCDATASOURCEcomboBox";
            // 
            // distanceSoureLabel
            // 
            resources.ApplyResources(this.distanceSoureLabel, "distanceSoureLabel");
            this.distanceSoureLabel.Name = "distanceSoureLabel";
            // 
            // resetButton3
            // 
            this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            resources.ApplyResources(this.resetButton3, "resetButton3");
            this.resetButton3.Name = "resetButton3";
            this.resetButton3.Tag = "MINSTOPDURATIONINSIDEZONE";
            this.resetButton3.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker
            // 
            this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker, "PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker");
            this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.Name = "PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker";
            this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.ShowUpDown = true;
            this.PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker.Value = new System.DateTime(2011, 7, 19, 0, 10, 0, 0);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.temperatureErrorLabel, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.RP_ROUTE_SHOWTEMPERATUREERRORScheckBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.resetButton2, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.resetButton5, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.resetButton4, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown
            // 
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.DecimalPlaces = 1;
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown, "RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown");
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Minimum = new decimal(new int[] {
            55,
            0,
            0,
            -2147483648});
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Name = "RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown";
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Tag = "MAX";
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.TemperatureNumericUpDown_Validating);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // temperatureErrorLabel
            // 
            resources.ApplyResources(this.temperatureErrorLabel, "temperatureErrorLabel");
            this.temperatureErrorLabel.Name = "temperatureErrorLabel";
            // 
            // RP_ROUTE_SHOWTEMPERATUREERRORScheckBox
            // 
            resources.ApplyResources(this.RP_ROUTE_SHOWTEMPERATUREERRORScheckBox, "RP_ROUTE_SHOWTEMPERATUREERRORScheckBox");
            this.RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.Name = "RP_ROUTE_SHOWTEMPERATUREERRORScheckBox";
            this.RP_ROUTE_SHOWTEMPERATUREERRORScheckBox.UseVisualStyleBackColor = true;
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "SHOWTEMPERATUREERRORS";
            this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "MAXIMUMTEMPERATURE";
            this.resetButton5.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = "MINIMUMTEMPERATURE";
            this.resetButton4.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown
            // 
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.DecimalPlaces = 1;
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown, "RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown");
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Minimum = new decimal(new int[] {
            55,
            0,
            0,
            -2147483648});
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Name = "RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown";
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Tag = "MIN";
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Value = new decimal(new int[] {
            40,
            0,
            0,
            -2147483648});
            this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.TemperatureNumericUpDown_Validating);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.tableLayoutPanel3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.resetButton6, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.resetButton7, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker, 1, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown
            // 
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.DecimalPlaces = 3;
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown, "RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown");
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Name = "RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown";
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Tag = "MAX";
            this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            196608});
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = "MAXIMUMJUMPDISTANCE";
            this.resetButton6.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // resetButton7
            // 
            this.resetButton7.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            resources.ApplyResources(this.resetButton7, "resetButton7");
            this.resetButton7.Name = "resetButton7";
            this.resetButton7.Tag = "MAXIMUMJUMPDURATION";
            this.resetButton7.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker
            // 
            this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker, "RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker");
            this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.Name = "RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker";
            this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.ShowUpDown = true;
            this.RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker.Value = new System.DateTime(2011, 7, 19, 0, 5, 0, 0);
            // 
            // RouteParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "RouteParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton resetButton1;
        private System.Windows.Forms.ComboBox PR_ROUTE_DISTCALCDATASOURCEcomboBox;
        private System.Windows.Forms.Label distanceSoureLabel;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton resetButton3;
        private System.Windows.Forms.DateTimePicker PR_ROUTE_MINSTOPDURATIONINSIDEZONEdateTimePicker;
        private System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label temperatureErrorLabel;
        private System.Windows.Forms.CheckBox RP_ROUTE_SHOWTEMPERATUREERRORScheckBox;
        private DevExpress.XtraEditors.SimpleButton resetButton2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown RP_ROUTE_MAXIMUMTEMPERATUREnumericUpDown;
        private DevExpress.XtraEditors.SimpleButton resetButton5;
        private DevExpress.XtraEditors.SimpleButton resetButton4;
        private System.Windows.Forms.NumericUpDown RP_ROUTE_MINIMUMTEMPERATUREnumericUpDown;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton resetButton6;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton resetButton7;
        private System.Windows.Forms.DateTimePicker RP_ROUTE_MAXIMUMJUMPDURATIONdateTimePicker;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown RP_ROUTE_MAXIMUMJUMPDISTANCEnumericUpDown;
    }
}
