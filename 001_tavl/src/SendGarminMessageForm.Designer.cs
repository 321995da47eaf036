namespace tavl
{
	partial class SendGarminMessageForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendGarminMessageForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.selectAllButton = new DevExpress.XtraEditors.SimpleButton();
			this.deselectAllButton = new DevExpress.XtraEditors.SimpleButton();
			this.objectsDataGridView = new System.Windows.Forms.DataGridView();
			this.SelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ObjectNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ObjectCommentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkBoxUnicode = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.labelError = new System.Windows.Forms.Label();
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.sendButton = new DevExpress.XtraEditors.SimpleButton();
			this.closeButton = new DevExpress.XtraEditors.SimpleButton();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objectsDataGridView)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(221, 236, 254);
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(221, 236, 254);
			this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
			// 
			// splitContainer1.Panel2
			// 
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.Controls.Add(this.checkBoxUnicode);
			this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
			this.splitContainer1.Panel2.Controls.Add(this.sendButton);
			this.splitContainer1.Panel2.Controls.Add(this.closeButton);
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.selectAllButton);
			this.groupBox1.Controls.Add(this.deselectAllButton);
			this.groupBox1.Controls.Add(this.objectsDataGridView);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// selectAllButton
			// 
			resources.ApplyResources(this.selectAllButton, "selectAllButton");
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// deselectAllButton
			// 
			resources.ApplyResources(this.deselectAllButton, "deselectAllButton");
			this.deselectAllButton.Name = "deselectAllButton";
			this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
			// 
			// objectsDataGridView
			// 
			resources.ApplyResources(this.objectsDataGridView, "objectsDataGridView");
			this.objectsDataGridView.AllowUserToAddRows = false;
			this.objectsDataGridView.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.objectsDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.objectsDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(221, 236, 254);
			this.objectsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.objectsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.SelectedColumn,
			this.ObjectNumberColumn,
			this.ObjectCommentColumn});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.objectsDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.objectsDataGridView.Name = "objectsDataGridView";
			this.objectsDataGridView.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.objectsDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.objectsDataGridView.RowTemplate.Height = 24;
			this.objectsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.objectsDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.objectsDataGridView_CellContentClick);
			// 
			// SelectedColumn
			// 
			this.SelectedColumn.Frozen = true;
			resources.ApplyResources(this.SelectedColumn, "SelectedColumn");
			this.SelectedColumn.Name = "SelectedColumn";
			// 
			// ObjectNumberColumn
			// 
			this.ObjectNumberColumn.DataPropertyName = "Number";
			resources.ApplyResources(this.ObjectNumberColumn, "ObjectNumberColumn");
			this.ObjectNumberColumn.Name = "ObjectNumberColumn";
			this.ObjectNumberColumn.ReadOnly = true;
			// 
			// ObjectCommentColumn
			// 
			this.ObjectCommentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ObjectCommentColumn.DataPropertyName = "Comment";
			resources.ApplyResources(this.ObjectCommentColumn, "ObjectCommentColumn");
			this.ObjectCommentColumn.Name = "ObjectCommentColumn";
			this.ObjectCommentColumn.ReadOnly = true;
			// 
			// checkBoxUnicode
			// 
			resources.ApplyResources(this.checkBoxUnicode, "checkBoxUnicode");
			this.checkBoxUnicode.Checked = true;
			this.checkBoxUnicode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxUnicode.Name = "checkBoxUnicode";
			this.checkBoxUnicode.UseVisualStyleBackColor = true;
			this.checkBoxUnicode.CheckedChanged += new System.EventHandler(this.checkBoxUnicode_CheckedChanged);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.labelError);
			this.groupBox2.Controls.Add(this.messageTextBox);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// labelError
			// 
			resources.ApplyResources(this.labelError, "labelError");
			this.labelError.ForeColor = System.Drawing.Color.Red;
			this.labelError.Name = "labelError";
			// 
			// messageTextBox
			// 
			resources.ApplyResources(this.messageTextBox, "messageTextBox");
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.TextChanged += new System.EventHandler(this.messageTextBox_TextChanged);
			// 
			// sendButton
			// 
			resources.ApplyResources(this.sendButton, "sendButton");
			this.sendButton.Name = "sendButton";
			this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Name = "closeButton";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// dataGridViewTextBoxColumn1
			// 
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// SendGarminMessageForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.splitContainer1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SendGarminMessageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SendGarminMessageForm_FormClosed);
			this.Load += new System.EventHandler(this.SendGarminMessageForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objectsDataGridView)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView objectsDataGridView;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.SimpleButton selectAllButton;
		private DevExpress.XtraEditors.SimpleButton deselectAllButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private DevExpress.XtraEditors.SimpleButton closeButton;
		private DevExpress.XtraEditors.SimpleButton sendButton;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.TextBox messageTextBox;
		private System.Windows.Forms.CheckBox checkBoxUnicode;
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.DataGridViewCheckBoxColumn SelectedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ObjectNumberColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn ObjectCommentColumn;
	}
}
