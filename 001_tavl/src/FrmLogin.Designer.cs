namespace tavl {
	internal sealed partial class FrmLogin : DevExpress.XtraEditors.XtraForm
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.detailsButton = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogin = new DevExpress.XtraEditors.SimpleButton();
            this.serverAddressPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.clientCodeTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.serverAddressComboBox = new System.Windows.Forms.ComboBox();
            this.connectionSettingsButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.serverAddressPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(0, 87, 164);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtUser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPass, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.detailsButton, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnLogin, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // txtUser
            // 
            this.txtUser.AcceptsTab = true;
            resources.ApplyResources(this.txtUser, "txtUser");
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.txtUser, 3);
            this.txtUser.Name = "txtUser";
            this.txtUser.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // txtPass
            // 
            this.txtPass.AcceptsTab = true;
            resources.ApplyResources(this.txtPass, "txtPass");
            this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.txtPass, 3);
            this.txtPass.Name = "txtPass";
            this.txtPass.UseSystemPasswordChar = true;
            this.txtPass.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // detailsButton
            // 
            resources.ApplyResources(this.detailsButton, "detailsButton");
            this.detailsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("detailsButton.Appearance.Font")));
            this.detailsButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("detailsButton.Appearance.ForeColor")));
            this.detailsButton.Appearance.Options.UseFont = true;
            this.detailsButton.Appearance.Options.UseForeColor = true;
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Click += new System.EventHandler(this.DetailsButton_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btnCancel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnCancel.Appearance.ForeColor")));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnLogin
            // 
            resources.ApplyResources(this.btnLogin, "btnLogin");
            this.btnLogin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnLogin.Appearance.Font")));
            this.btnLogin.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnLogin.Appearance.ForeColor")));
            this.btnLogin.Appearance.Options.UseFont = true;
            this.btnLogin.Appearance.Options.UseForeColor = true;
            this.tableLayoutPanel1.SetColumnSpan(this.btnLogin, 2);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // serverAddressPanel
            // 
            resources.ApplyResources(this.serverAddressPanel, "serverAddressPanel");
            this.serverAddressPanel.Controls.Add(this.tableLayoutPanel2);
            this.serverAddressPanel.Name = "serverAddressPanel";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.languageComboBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.clientCodeTextBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.serverAddressComboBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.connectionSettingsButton, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // languageComboBox
            // 
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboBox.FormattingEnabled = true;
            this.languageComboBox.Name = "languageComboBox";
            this.languageComboBox.SelectionChangeCommitted += new System.EventHandler(this.languageComboBox_SelectionChangeCommitted);
            // 
            // clientCodeTextBox
            // 
            this.clientCodeTextBox.AcceptsTab = true;
            resources.ApplyResources(this.clientCodeTextBox, "clientCodeTextBox");
            this.clientCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clientCodeTextBox.Name = "clientCodeTextBox";
            this.clientCodeTextBox.Enter += new System.EventHandler(this.TextBox_Enter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // serverAddressComboBox
            // 
            resources.ApplyResources(this.serverAddressComboBox, "serverAddressComboBox");
            this.serverAddressComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.serverAddressComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.serverAddressComboBox.DropDownHeight = 100;
            this.serverAddressComboBox.Name = "serverAddressComboBox";
            // 
            // connectionSettingsButton
            // 
            resources.ApplyResources(this.connectionSettingsButton, "connectionSettingsButton");
            this.connectionSettingsButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("connectionSettingsButton.Appearance.Font")));
            this.connectionSettingsButton.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("connectionSettingsButton.Appearance.ForeColor")));
            this.connectionSettingsButton.Appearance.Options.UseFont = true;
            this.connectionSettingsButton.Appearance.Options.UseForeColor = true;
            this.tableLayoutPanel2.SetColumnSpan(this.connectionSettingsButton, 2);
            this.connectionSettingsButton.Name = "connectionSettingsButton";
            this.connectionSettingsButton.Click += new System.EventHandler(this.connectionSettingsButton_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btnLogin;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("FrmLogin.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.serverAddressPanel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.serverAddressPanel.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

		}
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel serverAddressPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox clientCodeTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton btnLogin;
        private System.Windows.Forms.TextBox txtUser;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton detailsButton;
        private System.Windows.Forms.ComboBox serverAddressComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox languageComboBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton connectionSettingsButton;
    }
}
