namespace Telleza.Reporting.Reports
{
    partial class SpeedometerRewindParameters
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button resetButton1;
        private System.Windows.Forms.ComboBox RP_DISTANCEDATASOURCE_Cmb;
        private System.Windows.Forms.Label distanceDataSourceLabel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedometerRewindParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_DISTANCEDATASOURCE_Cmb = new System.Windows.Forms.ComboBox();
            this.distanceDataSourceLabel = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_DISTANCEDATASOURCE_Cmb, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.distanceDataSourceLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DIFFERENCESOURCE";
            this.resetButton1.UseVisualStyleBackColor = true;
            // 
            // RP_DISTANCEDATASOURCE_Cmb
            // 
            resources.ApplyResources(this.RP_DISTANCEDATASOURCE_Cmb, "RP_DISTANCEDATASOURCE_Cmb");
            this.RP_DISTANCEDATASOURCE_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_DISTANCEDATASOURCE_Cmb.FormattingEnabled = true;
            this.RP_DISTANCEDATASOURCE_Cmb.Name = "RP_DISTANCEDATASOURCE_Cmb";
            // 
            // distanceDataSourceLabel
            // 
            resources.ApplyResources(this.distanceDataSourceLabel, "distanceDataSourceLabel");
            this.distanceDataSourceLabel.Name = "distanceDataSourceLabel";
            // 
            // SpeedometerRewindParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "SpeedometerRewindParameters";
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
    }
}
