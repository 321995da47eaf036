namespace tavl
{
    partial class FrmMachinist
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
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMachinist));
            this.dgvMachinist = new System.Windows.Forms.DataGridView();
            this.machinistName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machinistGsmNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machinistObject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.machinistNotes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachinist)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMachinist
            // 
            this.dgvMachinist.AllowUserToAddRows = false;
            this.dgvMachinist.AllowUserToDeleteRows = false;
            this.dgvMachinist.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.White;
            alternatingCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            alternatingCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMachinist.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dgvMachinist.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMachinist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMachinist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.machinistName,
            this.machinistGsmNumber,
            this.machinistObject,
            this.machinistNotes});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMachinist.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dgvMachinist, "dgvMachinist");
            this.dgvMachinist.MultiSelect = false;
            this.dgvMachinist.Name = "dgvMachinist";
            this.dgvMachinist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            rowsCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
            rowsCellStyle.ForeColor = System.Drawing.Color.Black;
            rowsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvMachinist.RowsDefaultCellStyle = rowsCellStyle;
            this.dgvMachinist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // machinistName
            // 
            this.machinistName.DataPropertyName = "Name";
            resources.ApplyResources(this.machinistName, "machinistName");
            this.machinistName.Name = "machinistName";
            // 
            // machinistGsmNumber
            // 
            this.machinistGsmNumber.DataPropertyName = "GsmNumber";
            resources.ApplyResources(this.machinistGsmNumber, "machinistGsmNumber");
            this.machinistGsmNumber.Name = "machinistGsmNumber";
            // 
            // machinistObject
            // 
            this.machinistObject.DataPropertyName = "ObjectId";
            resources.ApplyResources(this.machinistObject, "machinistObject");
            this.machinistObject.Name = "machinistObject";
            this.machinistObject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.machinistObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // machinistNotes
            // 
            this.machinistNotes.DataPropertyName = "Notes";
            resources.ApplyResources(this.machinistNotes, "machinistNotes");
            this.machinistNotes.Name = "machinistNotes";
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.Name = "btnNew";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "GsmNumber";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Notes";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // FrmMachinist
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.dgvMachinist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmMachinist";
            this.Load += new System.EventHandler(this.FrmMachinist_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMachinist)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvMachinist;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn machinistName;
        private System.Windows.Forms.DataGridViewTextBoxColumn machinistGsmNumber;
        private System.Windows.Forms.DataGridViewComboBoxColumn machinistObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn machinistNotes;
    }
}
