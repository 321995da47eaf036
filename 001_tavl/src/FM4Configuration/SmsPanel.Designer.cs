namespace tavl.FM4Configuration
{
    partial class SmsPanel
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsPanel));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.serverPhoneTextBox = new System.Windows.Forms.TextBox();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.serverPhoneLabel = new System.Windows.Forms.Label();
            this.timeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.secLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.authPhoneNumbersDataGridView = new System.Windows.Forms.DataGridView();
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverPhoneTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.timeoutLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.serverPhoneLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.timeoutNumericUpDown, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.secLabel, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.loginLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.loginTextBox, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // enabledCheckBox
            // 
            resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // serverPhoneTextBox
            // 
            resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
            this.serverPhoneTextBox.Name = "serverPhoneTextBox";
            this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating);
            this.serverPhoneTextBox.Validated += new System.EventHandler(this.serverPhoneTextBox_Validated);
            // 
            // timeoutLabel
            // 
            resources.ApplyResources(this.timeoutLabel, "timeoutLabel");
            this.timeoutLabel.Name = "timeoutLabel";
            // 
            // serverPhoneLabel
            // 
            resources.ApplyResources(this.serverPhoneLabel, "serverPhoneLabel");
            this.serverPhoneLabel.Name = "serverPhoneLabel";
            // 
            // timeoutNumericUpDown
            // 
            resources.ApplyResources(this.timeoutNumericUpDown, "timeoutNumericUpDown");
            this.timeoutNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.timeoutNumericUpDown.Name = "timeoutNumericUpDown";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // secLabel
            // 
            resources.ApplyResources(this.secLabel, "secLabel");
            this.secLabel.Name = "secLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // loginLabel
            // 
            resources.ApplyResources(this.loginLabel, "loginLabel");
            this.loginLabel.Name = "loginLabel";
            // 
            // loginTextBox
            // 
            resources.ApplyResources(this.loginTextBox, "loginTextBox");
            this.loginTextBox.Name = "loginTextBox";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.authPhoneNumbersDataGridView);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // authPhoneNumbersDataGridView
            // 
            this.authPhoneNumbersDataGridView.AllowUserToAddRows = false;
            this.authPhoneNumbersDataGridView.AllowUserToDeleteRows = false;
            this.authPhoneNumbersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.authPhoneNumbersDataGridView, "authPhoneNumbersDataGridView");
            this.authPhoneNumbersDataGridView.Name = "authPhoneNumbersDataGridView";
            this.authPhoneNumbersDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.authPhoneNumbersDataGridView_CellValidated);
            this.authPhoneNumbersDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.authPhoneNumbersDataGridView_CellValidating);
            this.authPhoneNumbersDataGridView.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.authPhoneNumbersDataGridView_ColumnAdded);
            // 
            // phoneNumErrorProvider
            // 
            this.phoneNumErrorProvider.ContainerControl = this;
            // 
            // SmsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsPanel";
            this.panel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

	private System.Windows.Forms.TabControl tabControl;
	private System.Windows.Forms.TabPage tabPage1;
	private System.Windows.Forms.Label secLabel;
	private System.Windows.Forms.NumericUpDown timeoutNumericUpDown;
	private System.Windows.Forms.Label timeoutLabel;
	private System.Windows.Forms.CheckBox enabledCheckBox;
	private System.Windows.Forms.TabPage tabPage2;
	private System.Windows.Forms.TextBox serverPhoneTextBox;
	private System.Windows.Forms.Label serverPhoneLabel;
	private System.Windows.Forms.TextBox passwordTextBox;
	private System.Windows.Forms.Label passwordLabel;
	private System.Windows.Forms.TextBox loginTextBox;
	private System.Windows.Forms.Label loginLabel;
	private System.Windows.Forms.DataGridView authPhoneNumbersDataGridView;
	private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
