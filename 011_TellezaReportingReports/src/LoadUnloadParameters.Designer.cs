namespace Telleza.Reporting.Reports
{
    partial class LoadUnloadParameters
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadUnloadParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.zoneGroup2ComboBox = new System.Windows.Forms.ComboBox();
            this.zoneGroup2Label = new System.Windows.Forms.Label();
            this.resetButton6 = new System.Windows.Forms.Button();
            this.RP_TRIPSTOPComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.maxStopSpeedFormat = new System.Windows.Forms.Label();
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.resetButton4 = new System.Windows.Forms.Button();
            this.resetButton5 = new System.Windows.Forms.Button();
            this.RP_TRIPSTOP_ENGINTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zoneGroup1Label = new System.Windows.Forms.Label();
            this.zoneGroup1ComboBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_ENGINTIMENumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2ComboBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup2Label, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.resetButton6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOPComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.maxStopSpeedFormat, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1Label, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1ComboBox, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // zoneGroup2ComboBox
            // 
            resources.ApplyResources(this.zoneGroup2ComboBox, "zoneGroup2ComboBox");
            this.zoneGroup2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup2ComboBox.FormattingEnabled = true;
            this.zoneGroup2ComboBox.Name = "zoneGroup2ComboBox";
            // 
            // zoneGroup2Label
            // 
            resources.ApplyResources(this.zoneGroup2Label, "zoneGroup2Label");
            this.zoneGroup2Label.Name = "zoneGroup2Label";
            // 
            // resetButton6
            // 
            resources.ApplyResources(this.resetButton6, "resetButton6");
            this.resetButton6.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton6.Name = "resetButton6";
            this.resetButton6.Tag = "SPEEDMAX";
            this.toolTip.SetToolTip(this.resetButton6, resources.GetString("resetButton6.ToolTip"));
            this.resetButton6.UseVisualStyleBackColor = true;
            this.resetButton6.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_TRIPSTOPComboBox
            // 
            resources.ApplyResources(this.RP_TRIPSTOPComboBox, "RP_TRIPSTOPComboBox");
            this.RP_TRIPSTOPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_TRIPSTOPComboBox.FormattingEnabled = true;
            this.RP_TRIPSTOPComboBox.Name = "RP_TRIPSTOPComboBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // maxStopSpeedFormat
            // 
            resources.ApplyResources(this.maxStopSpeedFormat, "maxStopSpeedFormat");
            this.maxStopSpeedFormat.Name = "maxStopSpeedFormat";
            // 
            // RP_TRIPSTOP_SPEEDMAXNumericUpDown
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, "RP_TRIPSTOP_SPEEDMAXNumericUpDown");
            this.RP_TRIPSTOP_SPEEDMAXNumericUpDown.Name = "RP_TRIPSTOP_SPEEDMAXNumericUpDown";
            this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDMAXNumericUpDown.ToolTip"));
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DETECTSTOPS";
            this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // resetButton4
            // 
            resources.ApplyResources(this.resetButton4, "resetButton4");
            this.resetButton4.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton4.Name = "resetButton4";
            this.resetButton4.Tag = "ENGINTIME";
            this.toolTip.SetToolTip(this.resetButton4, resources.GetString("resetButton4.ToolTip"));
            this.resetButton4.UseVisualStyleBackColor = true;
            this.resetButton4.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // resetButton5
            // 
            resources.ApplyResources(this.resetButton5, "resetButton5");
            this.resetButton5.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton5.Name = "resetButton5";
            this.resetButton5.Tag = "SPEEDTIME";
            this.toolTip.SetToolTip(this.resetButton5, resources.GetString("resetButton5.ToolTip"));
            this.resetButton5.UseVisualStyleBackColor = true;
            this.resetButton5.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_TRIPSTOP_ENGINTIMENumericUpDown
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, "RP_TRIPSTOP_ENGINTIMENumericUpDown");
            this.RP_TRIPSTOP_ENGINTIMENumericUpDown.Name = "RP_TRIPSTOP_ENGINTIMENumericUpDown";
            this.toolTip.SetToolTip(this.RP_TRIPSTOP_ENGINTIMENumericUpDown, resources.GetString("RP_TRIPSTOP_ENGINTIMENumericUpDown.ToolTip"));
            // 
            // RP_TRIPSTOP_SPEEDTIMENumericUpDown
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, "RP_TRIPSTOP_SPEEDTIMENumericUpDown");
            this.RP_TRIPSTOP_SPEEDTIMENumericUpDown.Name = "RP_TRIPSTOP_SPEEDTIMENumericUpDown";
            this.toolTip.SetToolTip(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown, resources.GetString("RP_TRIPSTOP_SPEEDTIMENumericUpDown.ToolTip"));
            // 
            // zoneGroup1Label
            // 
            resources.ApplyResources(this.zoneGroup1Label, "zoneGroup1Label");
            this.zoneGroup1Label.Name = "zoneGroup1Label";
            // 
            // zoneGroup1ComboBox
            // 
            resources.ApplyResources(this.zoneGroup1ComboBox, "zoneGroup1ComboBox");
            this.zoneGroup1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup1ComboBox.FormattingEnabled = true;
            this.zoneGroup1ComboBox.Name = "zoneGroup1ComboBox";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LoadUnloadParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "LoadUnloadParameters";
            this.ResetButtonVisible = true;
            this.Load += new System.EventHandler(this.LoadUnloadParameters_Load);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDMAXNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_ENGINTIMENumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RP_TRIPSTOP_SPEEDTIMENumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox RP_TRIPSTOPComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label maxStopSpeedFormat;
        private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_SPEEDMAXNumericUpDown;
        private System.Windows.Forms.Button resetButton1;
        private System.Windows.Forms.Button resetButton6;
        private System.Windows.Forms.Button resetButton4;
        private System.Windows.Forms.Button resetButton5;
        private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_ENGINTIMENumericUpDown;
        private System.Windows.Forms.NumericUpDown RP_TRIPSTOP_SPEEDTIMENumericUpDown;
        protected System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox zoneGroup2ComboBox;
        private System.Windows.Forms.Label zoneGroup2Label;
        private System.Windows.Forms.Label zoneGroup1Label;
        private System.Windows.Forms.ComboBox zoneGroup1ComboBox;
    }
}
