namespace telleza
{
	partial class FrmDestinationListFull
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView destinationsGridView;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraEditors.SimpleButton buttonOverwrite;
		private System.Windows.Forms.DataGridViewTextBoxColumn Position;
		private System.Windows.Forms.DataGridViewTextBoxColumn GeoZone;
		private System.Windows.Forms.DataGridViewTextBoxColumn Comment;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDestinationListFull));
			var alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			var defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			var rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
			groupBox1 = new System.Windows.Forms.GroupBox();
			buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			buttonOverwrite = new DevExpress.XtraEditors.SimpleButton();
			destinationsGridView = new System.Windows.Forms.DataGridView();
			Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
			GeoZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
			Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)destinationsGridView).BeginInit();
			SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(buttonCancel);
			groupBox1.Controls.Add(buttonOverwrite);
			groupBox1.Controls.Add(destinationsGridView);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// buttonCancel
			// 
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Click += buttonCancel_Click;
			// 
			// buttonOverwrite
			// 
			resources.ApplyResources(buttonOverwrite, "buttonOverwrite");
			buttonOverwrite.Name = "buttonOverwrite";
			buttonOverwrite.Click += buttonOverwrite_Click;
			// 
			// destinationsGridView
			// 
			resources.ApplyResources(destinationsGridView, "destinationsGridView");
			destinationsGridView.AllowUserToAddRows = false;
			destinationsGridView.AllowUserToDeleteRows = false;
			alternatingRowsStyle.BackColor = System.Drawing.Color.White;
			alternatingRowsStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			alternatingRowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			alternatingRowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			destinationsGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			destinationsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			destinationsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Position, GeoZone, Comment });
			defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
			defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			destinationsGridView.DefaultCellStyle = defaultCellStyle;
			destinationsGridView.Name = "destinationsGridView";
			destinationsGridView.RowHeadersVisible = false;
			rowsStyle.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
			rowsStyle.ForeColor = System.Drawing.Color.Black;
			rowsStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			rowsStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			destinationsGridView.RowsDefaultCellStyle = rowsStyle;
			destinationsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			destinationsGridView.CellFormatting += destinationsGridView_CellFormatting;
			// 
			// Position
			// 
			Position.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Position.DataPropertyName = "Position";
			resources.ApplyResources(Position, "Position");
			Position.Name = "Position";
			Position.ReadOnly = true;
			// 
			// GeoZone
			// 
			GeoZone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(GeoZone, "GeoZone");
			GeoZone.Name = "GeoZone";
			GeoZone.ReadOnly = true;
			// 
			// Comment
			// 
			Comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			Comment.DataPropertyName = "Comment";
			resources.ApplyResources(Comment, "Comment");
			Comment.Name = "Comment";
			Comment.ReadOnly = true;
			// 
			// FrmDestinationListFull
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(groupBox1);
			LookAndFeel.SkinName = "Blue";
			LookAndFeel.UseDefaultLookAndFeel = false;
			Name = "FrmDestinationListFull";
			ShowIcon = false;
			ShowInTaskbar = false;
			FormClosed += FrmDestinationListFull_FormClosed;
			Load += FrmDestinationListFull_Load;
			groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)destinationsGridView).EndInit();
			ResumeLayout(false);
		}
	}
}
