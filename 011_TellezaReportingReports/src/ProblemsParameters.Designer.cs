namespace Telleza.Reporting.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.Windows.Forms;
    using Telleza.Reporting.Reports.Properties;
    
    
    public partial class ProblemsParameters : ReportParametersBase
    {
        
        private System.ComponentModel.IContainer components;
        
        protected System.Windows.Forms.GroupBox groupBox1;

        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private global::System.Windows.Forms.Button resetButton1;

        private global::System.Windows.Forms.Label label1;

        private global::System.Windows.Forms.NumericUpDown RP_PROBLEMS_NumericUpDown;
        #region Windows Form Designer generated code
        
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
        
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProblemsParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_PROBLEMS_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_PROBLEMS_NumericUpDown)).BeginInit();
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
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.RP_PROBLEMS_NumericUpDown, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DURATION";
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // RP_PROBLEMS_NumericUpDown
            // 
            resources.ApplyResources(this.RP_PROBLEMS_NumericUpDown, "RP_PROBLEMS_NumericUpDown");
            this.RP_PROBLEMS_NumericUpDown.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.RP_PROBLEMS_NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RP_PROBLEMS_NumericUpDown.Name = "RP_PROBLEMS_NumericUpDown";
            this.RP_PROBLEMS_NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ProblemsParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "ProblemsParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RP_PROBLEMS_NumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
