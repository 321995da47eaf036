namespace tavl
{
	internal partial class FrmSendMessage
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSendMessage));
			this.label1 = new System.Windows.Forms.Label();
			this.tbMessages = new System.Windows.Forms.TextBox();
			this.lbSpace = new System.Windows.Forms.Label();
			this.btSend = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.driversGridView = new System.Windows.Forms.DataGridView();
			this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Driver = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.smsComboBox = new System.Windows.Forms.ComboBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.selectAllButton = new System.Windows.Forms.Button();
			this.deselectAllButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.driversGridView)).BeginInit();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tbMessages
			// 
			resources.ApplyResources(this.tbMessages, "tbMessages");
			this.tbMessages.Name = "tbMessages";
			this.tbMessages.TextChanged += new System.EventHandler(this.tbMessages_TextChanged);
			// 
			// lbSpace
			// 
			resources.ApplyResources(this.lbSpace, "lbSpace");
			this.lbSpace.Name = "lbSpace";
			// 
			// btSend
			// 
			resources.ApplyResources(this.btSend, "btSend");
			this.btSend.Name = "btSend";
			this.btSend.Click += new System.EventHandler(this.btSend_Click);
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// driversGridView
			// 
			resources.ApplyResources(this.driversGridView, "driversGridView");
			this.driversGridView.AllowUserToAddRows = false;
			this.driversGridView.AllowUserToDeleteRows = false;
			this.driversGridView.AllowUserToResizeRows = false;
			this.driversGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.driversGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Selected,
			this.Id,
			this.Driver,
			this.Number,
			this.Note});
			this.driversGridView.MultiSelect = false;
			this.driversGridView.Name = "driversGridView";
			this.driversGridView.RowHeadersVisible = false;
			this.driversGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.driversGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.driversGridView_CellContentClick);
			this.driversGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.driversGridView_CellDoubleClick);
			this.driversGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.driversGridView_CellFormatting);
			this.driversGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.driversGridView_CellValueChanged);
			// 
			// Selected
			// 
			this.Selected.DataPropertyName = "Selected";
			this.Selected.Frozen = true;
			resources.ApplyResources(this.Selected, "Selected");
			this.Selected.Name = "Selected";
			this.Selected.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// Id
			// 
			this.Id.DataPropertyName = "DriverId";
			this.Id.Frozen = true;
			resources.ApplyResources(this.Id, "Id");
			this.Id.Name = "Id";
			this.Id.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Driver
			// 
			this.Driver.DataPropertyName = "Name";
			this.Driver.Frozen = true;
			resources.ApplyResources(this.Driver, "Driver");
			this.Driver.Name = "Driver";
			this.Driver.ReadOnly = true;
			// 
			// Number
			// 
			this.Number.DataPropertyName = "GsmNumber";
			this.Number.Frozen = true;
			resources.ApplyResources(this.Number, "Number");
			this.Number.Name = "Number";
			this.Number.ReadOnly = true;
			// 
			// Note
			// 
			this.Note.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Note.DataPropertyName = "Notes";
			resources.ApplyResources(this.Note, "Note");
			this.Note.Name = "Note";
			this.Note.ReadOnly = true;
			// 
			// smsComboBox
			// 
			resources.ApplyResources(this.smsComboBox, "smsComboBox");
			this.smsComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.smsComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.smsComboBox.FormattingEnabled = true;
			this.smsComboBox.Name = "smsComboBox";
			this.smsComboBox.SelectedIndexChanged += new System.EventHandler(this.smsComboBox_SelectedIndexChanged);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripProgressBar,
			this.toolStripStatusLabel});
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			// 
			// toolStripProgressBar
			// 
			resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			// 
			// toolStripStatusLabel
			// 
			resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "DriverId";
			this.dataGridViewTextBoxColumn1.Frozen = true;
			resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
			this.dataGridViewTextBoxColumn2.Frozen = true;
			resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "GsmNumber";
			this.dataGridViewTextBoxColumn3.Frozen = true;
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn4
			// 
			this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn4.DataPropertyName = "Notes";
			resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn4.ReadOnly = true;
			// 
			// selectAllButton
			// 
			resources.ApplyResources(this.selectAllButton, "selectAllButton");
			this.selectAllButton.Name = "selectAllButton";
			this.selectAllButton.UseVisualStyleBackColor = true;
			this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
			// 
			// deselectAllButton
			// 
			resources.ApplyResources(this.deselectAllButton, "deselectAllButton");
			this.deselectAllButton.Name = "deselectAllButton";
			this.deselectAllButton.UseVisualStyleBackColor = true;
			this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
			// 
			// FrmSendMessage
			// 
			this.AcceptButton = this.btSend;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.driversGridView);
			this.Controls.Add(this.deselectAllButton);
			this.Controls.Add(this.selectAllButton);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.smsComboBox);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btSend);
			this.Controls.Add(this.lbSpace);
			this.Controls.Add(this.tbMessages);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSendMessage";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSendMessage_FormClosing);
			this.Load += new System.EventHandler(this.FrmSendMessage_Load);
			((System.ComponentModel.ISupportInitialize)(this.driversGridView)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbMessages;
		private System.Windows.Forms.Label lbSpace;
		private System.Windows.Forms.Button btSend;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.DataGridView driversGridView;
		private System.Windows.Forms.ComboBox smsComboBox;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
		private System.Windows.Forms.Button selectAllButton;
		private System.Windows.Forms.Button deselectAllButton;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Selected;
		private System.Windows.Forms.DataGridViewTextBoxColumn Id;
		private System.Windows.Forms.DataGridViewTextBoxColumn Driver;
		private System.Windows.Forms.DataGridViewTextBoxColumn Number;
		private System.Windows.Forms.DataGridViewTextBoxColumn Note;
	}
}
