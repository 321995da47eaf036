namespace tavl
{
	partial class MobileOperators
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileOperators));
			this.operatorsDataGridView = new System.Windows.Forms.DataGridView();
			this.setDefaultButton = new System.Windows.Forms.Button();
			this.saveButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.operatorsDataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// operatorsDataGridView
			// 
			this.operatorsDataGridView.AllowUserToAddRows = false;
			this.operatorsDataGridView.AllowUserToDeleteRows = false;
			this.operatorsDataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.operatorsDataGridView, "operatorsDataGridView");
			this.operatorsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.operatorsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.operatorsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.operatorsDataGridView.MultiSelect = false;
			this.operatorsDataGridView.Name = "operatorsDataGridView";
			this.operatorsDataGridView.RowHeadersVisible = false;
			this.operatorsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			// 
			// setDefaultButton
			// 
			resources.ApplyResources(this.setDefaultButton, "setDefaultButton");
			this.setDefaultButton.Name = "setDefaultButton";
			this.setDefaultButton.UseVisualStyleBackColor = true;
			this.setDefaultButton.Click += new System.EventHandler(this.setDefaultButton_Click);
			// 
			// saveButton
			// 
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Name = "saveButton";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// MobileOperators
			// 
			this.AcceptButton = this.saveButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.setDefaultButton);
			this.Controls.Add(this.operatorsDataGridView);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MobileOperators";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.operatorsDataGridView)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView operatorsDataGridView;
		private System.Windows.Forms.Button setDefaultButton;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
