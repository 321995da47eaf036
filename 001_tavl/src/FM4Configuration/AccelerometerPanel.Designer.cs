namespace tavl.FM4Configuration
{
    partial class AccelerometerPanel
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

        private System.Windows.Forms.Label par2Label;
        private System.Windows.Forms.NumericUpDown par1NumericUpDown;
        private System.Windows.Forms.Label par1Label;
        private System.Windows.Forms.NumericUpDown levelZNumericUpDown;
        private System.Windows.Forms.Label levelzLabel;
        private System.Windows.Forms.NumericUpDown levelYNumericUpDown;
        private System.Windows.Forms.Label levelyLabel;
        private System.Windows.Forms.NumericUpDown levelXNumericUpDown;
        private System.Windows.Forms.Label levelxLabel;
        private System.Windows.Forms.NumericUpDown par2NumericUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		/// <summary> 
		/// Method required for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccelerometerPanel));
            this.levelxLabel = new System.Windows.Forms.Label();
            this.levelXNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.levelyLabel = new System.Windows.Forms.Label();
            this.levelYNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.levelzLabel = new System.Windows.Forms.Label();
            this.levelZNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.par1Label = new System.Windows.Forms.Label();
            this.par1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.par2Label = new System.Windows.Forms.Label();
            this.par2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.levelXNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelYNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelZNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.par1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.par2NumericUpDown)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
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
            // levelxLabel
            // 
            resources.ApplyResources(this.levelxLabel, "levelxLabel");
            this.levelxLabel.Name = "levelxLabel";
            // 
            // levelXNumericUpDown
            // 
            resources.ApplyResources(this.levelXNumericUpDown, "levelXNumericUpDown");
            this.levelXNumericUpDown.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.levelXNumericUpDown.Name = "levelXNumericUpDown";
            this.levelXNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // levelyLabel
            // 
            resources.ApplyResources(this.levelyLabel, "levelyLabel");
            this.levelyLabel.Name = "levelyLabel";
            // 
            // levelYNumericUpDown
            // 
            resources.ApplyResources(this.levelYNumericUpDown, "levelYNumericUpDown");
            this.levelYNumericUpDown.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.levelYNumericUpDown.Name = "levelYNumericUpDown";
            this.levelYNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // levelzLabel
            // 
            resources.ApplyResources(this.levelzLabel, "levelzLabel");
            this.levelzLabel.Name = "levelzLabel";
            // 
            // levelZNumericUpDown
            // 
            resources.ApplyResources(this.levelZNumericUpDown, "levelZNumericUpDown");
            this.levelZNumericUpDown.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.levelZNumericUpDown.Name = "levelZNumericUpDown";
            this.levelZNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // par1Label
            // 
            resources.ApplyResources(this.par1Label, "par1Label");
            this.par1Label.Name = "par1Label";
            // 
            // par1NumericUpDown
            // 
            resources.ApplyResources(this.par1NumericUpDown, "par1NumericUpDown");
            this.par1NumericUpDown.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.par1NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.par1NumericUpDown.Name = "par1NumericUpDown";
            this.par1NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // par2Label
            // 
            resources.ApplyResources(this.par2Label, "par2Label");
            this.par2Label.Name = "par2Label";
            // 
            // par2NumericUpDown
            // 
            resources.ApplyResources(this.par2NumericUpDown, "par2NumericUpDown");
            this.par2NumericUpDown.Maximum = new decimal(new int[] {
            36000,
            0,
            0,
            0});
            this.par2NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.par2NumericUpDown.Name = "par2NumericUpDown";
            this.par2NumericUpDown.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.levelxLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.levelXNumericUpDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.par2NumericUpDown, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.par2Label, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.levelyLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.par1NumericUpDown, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.par1Label, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.levelYNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.levelzLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.levelZNumericUpDown, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // AccelerometerPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "AccelerometerPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.levelXNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelYNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelZNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.par1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.par2NumericUpDown)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
	}
}
