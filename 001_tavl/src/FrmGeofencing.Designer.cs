namespace tavl
{
    partial class FrmGeofencing
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox ckGeofencing;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnFind;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        internal System.Windows.Forms.TextBox txtX1;
        internal System.Windows.Forms.TextBox txtY1;
        internal System.Windows.Forms.TextBox txtX2;
        internal System.Windows.Forms.TextBox txtY2;
        internal System.Windows.Forms.CheckBox ckSelectMode;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.DataGridView dgEvents;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColTransportId;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgColMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEventStatus;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGeofencing));
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.ckGeofencing = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.txtX1 = new System.Windows.Forms.TextBox();
            this.txtY1 = new System.Windows.Forms.TextBox();
            this.txtX2 = new System.Windows.Forms.TextBox();
            this.txtY2 = new System.Windows.Forms.TextBox();
            this.ckSelectMode = new System.Windows.Forms.CheckBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFind = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.dgEvents = new System.Windows.Forms.DataGridView();
            this.dgColTransportId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgColName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgColAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgColMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEventStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).BeginInit();
            this.SuspendLayout();
            // 
            // ckGeofencing
            // 
            resources.ApplyResources(this.ckGeofencing, "ckGeofencing");
            this.ckGeofencing.Name = "ckGeofencing";
            this.ckGeofencing.CheckedChanged += new System.EventHandler(this.ckGeofencing_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.txtX1);
            this.groupBox1.Controls.Add(this.txtY1);
            this.groupBox1.Controls.Add(this.txtX2);
            this.groupBox1.Controls.Add(this.txtY2);
            this.groupBox1.Controls.Add(this.ckSelectMode);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtX1
            // 
            resources.ApplyResources(this.txtX1, "txtX1");
            this.txtX1.Name = "txtX1";
            // 
            // txtY1
            // 
            resources.ApplyResources(this.txtY1, "txtY1");
            this.txtY1.Name = "txtY1";
            // 
            // txtX2
            // 
            resources.ApplyResources(this.txtX2, "txtX2");
            this.txtX2.Name = "txtX2";
            // 
            // txtY2
            // 
            resources.ApplyResources(this.txtY2, "txtY2");
            this.txtY2.Name = "txtY2";
            // 
            // ckSelectMode
            // 
            resources.ApplyResources(this.ckSelectMode, "ckSelectMode");
            this.ckSelectMode.Name = "ckSelectMode";
            this.ckSelectMode.CheckedChanged += new System.EventHandler(this.ckSelectMode_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.Name = "btnFind";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // dgEvents
            // 
            alternatingCellStyle.BackColor = System.Drawing.Color.White;
            alternatingCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            alternatingCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgEvents.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            resources.ApplyResources(this.dgEvents, "dgEvents");
            this.dgEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgColTransportId,
            this.dgColName,
            this.dgColAddress,
            this.dgColMessage,
            this.colEventStatus});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEvents.DefaultCellStyle = defaultCellStyle;
            this.dgEvents.Name = "dgEvents";
            rowsCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
            rowsCellStyle.ForeColor = System.Drawing.Color.Black;
            rowsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgEvents.RowsDefaultCellStyle = rowsCellStyle;
            this.dgEvents.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgEvents_CellValidating);
            this.dgEvents.Validating += new System.ComponentModel.CancelEventHandler(this.dgEvents_Validating);
            // 
            // dgColTransportId
            // 
            resources.ApplyResources(this.dgColTransportId, "dgColTransportId");
            this.dgColTransportId.Name = "dgColTransportId";
            // 
            // dgColName
            // 
            resources.ApplyResources(this.dgColName, "dgColName");
            this.dgColName.Name = "dgColName";
            // 
            // dgColAddress
            // 
            resources.ApplyResources(this.dgColAddress, "dgColAddress");
            this.dgColAddress.Name = "dgColAddress";
            // 
            // dgColMessage
            // 
            resources.ApplyResources(this.dgColMessage, "dgColMessage");
            this.dgColMessage.Name = "dgColMessage";
            // 
            // colEventStatus
            // 
            resources.ApplyResources(this.colEventStatus, "colEventStatus");
            this.colEventStatus.Name = "colEventStatus";
            this.colEventStatus.ReadOnly = true;
            // 
            // FrmGeofencing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.dgEvents);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ckGeofencing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmGeofencing";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGeofencing_FormClosing);
            this.Load += new System.EventHandler(this.FrmGeofencing_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
