using tavl;

namespace telleza.FM4Configuration.FM2
{
    partial class SmsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.serverPhoneTextBox = new System.Windows.Forms.TextBox();
            this.serverPhoneLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.loginLabel = new System.Windows.Forms.Label();
            this.secLabel = new System.Windows.Forms.Label();
            this.timeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.enabledCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.authPhoneNumbersDataGridView = new System.Windows.Forms.DataGridView();
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tabControl);
            resources.ApplyResources(this.panel, "panel");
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
            this.tabPage1.Controls.Add(this.serverPhoneTextBox);
            this.tabPage1.Controls.Add(this.serverPhoneLabel);
            this.tabPage1.Controls.Add(this.passwordTextBox);
            this.tabPage1.Controls.Add(this.passwordLabel);
            this.tabPage1.Controls.Add(this.loginTextBox);
            this.tabPage1.Controls.Add(this.loginLabel);
            this.tabPage1.Controls.Add(this.secLabel);
            this.tabPage1.Controls.Add(this.timeoutNumericUpDown);
            this.tabPage1.Controls.Add(this.timeoutLabel);
            this.tabPage1.Controls.Add(this.enabledCheckBox);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // serverPhoneTextBox
            // 
            resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
            this.serverPhoneTextBox.Name = "serverPhoneTextBox";
            this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating);
            this.serverPhoneTextBox.Validated += new System.EventHandler(this.serverPhoneTextBox_Validated);
            // 
            // serverPhoneLabel
            // 
            resources.ApplyResources(this.serverPhoneLabel, "serverPhoneLabel");
            this.serverPhoneLabel.Name = "serverPhoneLabel";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // loginTextBox
            // 
            resources.ApplyResources(this.loginTextBox, "loginTextBox");
            this.loginTextBox.Name = "loginTextBox";
            // 
            // loginLabel
            // 
            resources.ApplyResources(this.loginLabel, "loginLabel");
            this.loginLabel.Name = "loginLabel";
            // 
            // secLabel
            // 
            resources.ApplyResources(this.secLabel, "secLabel");
            this.secLabel.Name = "secLabel";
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
            // timeoutLabel
            // 
            resources.ApplyResources(this.timeoutLabel, "timeoutLabel");
            this.timeoutLabel.Name = "timeoutLabel";
            // 
            // enabledCheckBox
            // 
            resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.UseVisualStyleBackColor = true;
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsPanel";
            this.panel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
