namespace Telleza.Reporting.Reports
{
    partial class TradePointParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region ReportParameters
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox speedCalcDataSourceComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button resetButton1;
        #endregion
        protected System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label zoneGroup1Label;
        private System.Windows.Forms.ComboBox zoneGroup1ComboBox;
        private System.Windows.Forms.NumericUpDown RP_ROSHENSTANDARNumericUpDown;
        private System.Windows.Forms.Label MinTimeLabel;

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

        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradePointParameters));

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradePointParameters));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.speedCalcDataSourceComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.zoneGroup1ComboBox = new System.Windows.Forms.ComboBox();
            this.RP_ROSHENSTANDARNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.zoneGroup1Label = new System.Windows.Forms.Label();
            this.MinTimeLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROSHENSTANDARNumericUpDown)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.speedCalcDataSourceComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1ComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_ROSHENSTANDARNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.zoneGroup1Label, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.MinTimeLabel, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // speedCalcDataSourceComboBox
            // 
            resources.ApplyResources(this.speedCalcDataSourceComboBox, "speedCalcDataSourceComboBox");
            this.speedCalcDataSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speedCalcDataSourceComboBox.FormattingEnabled = true;
            this.speedCalcDataSourceComboBox.Name = "speedCalcDataSourceComboBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // resetButton1
            // 
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DistCalcDataSource";
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // zoneGroup1ComboBox
            // 
            resources.ApplyResources(this.zoneGroup1ComboBox, "zoneGroup1ComboBox");
            this.zoneGroup1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneGroup1ComboBox.FormattingEnabled = true;
            this.zoneGroup1ComboBox.Name = "zoneGroup1ComboBox";
            // 
            // RP_ROSHENSTANDARNumericUpDown
            // 
            resources.ApplyResources(this.RP_ROSHENSTANDARNumericUpDown, "RP_ROSHENSTANDARNumericUpDown");
            this.RP_ROSHENSTANDARNumericUpDown.Name = "RP_ROSHENSTANDARNumericUpDown";
            this.toolTip.SetToolTip(this.RP_ROSHENSTANDARNumericUpDown, resources.GetString("RP_ROSHENSTANDARNumericUpDown.ToolTip"));
            // 
            // zoneGroup1Label
            // 
            resources.ApplyResources(this.zoneGroup1Label, "zoneGroup1Label");
            this.zoneGroup1Label.Name = "zoneGroup1Label";
            // 
            // MinTimeLabel
            // 
            resources.ApplyResources(this.MinTimeLabel, "MinTimeLabel");
            this.MinTimeLabel.Name = "MinTimeLabel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // TradePointParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "TradePointParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_ROSHENSTANDARNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
