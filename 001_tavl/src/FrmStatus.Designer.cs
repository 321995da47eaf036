namespace tavl
{
	internal partial class FrmStatus
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStatus));
			this.lbStatus = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lbClose = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbStatus
			// 
			resources.ApplyResources(this.lbStatus, "lbStatus");
			this.lbStatus.ForeColor = System.Drawing.Color.White;
			this.lbStatus.Name = "lbStatus";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.lbStatus);
			this.groupBox1.Controls.Add(this.lbClose);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// lbClose
			// 
			resources.ApplyResources(this.lbClose, "lbClose");
			this.lbClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.lbClose.Name = "lbClose";
			this.lbClose.UseVisualStyleBackColor = false;
			this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
			// 
			// FrmStatus
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(0, 73, 136);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FrmStatus";
			this.Opacity = 0.7;
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		internal System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button lbClose;
	}
}
