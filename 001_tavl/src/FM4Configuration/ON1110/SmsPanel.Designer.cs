namespace tavl.FM4Configuration.ON1110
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
            if (disposing && (components != null)) {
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
            this.smsWeekTimeButton = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.passwordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.loginTextBox = new DevExpress.XtraEditors.TextEdit();
            this.loginLabel = new System.Windows.Forms.Label();
            this.smsEnableComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.serverPhoneLabel = new System.Windows.Forms.Label();
            this.serverPhoneTextBox = new DevExpress.XtraEditors.TextEdit();
            this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.authPhoneNumbersGridControl);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // smsWeekTimeButton
            // 
            resources.ApplyResources(this.smsWeekTimeButton, "smsWeekTimeButton");
            this.smsWeekTimeButton.Name = "smsWeekTimeButton";
            this.smsWeekTimeButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // phoneNumErrorProvider
            // 
            this.phoneNumErrorProvider.ContainerControl = this;
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Properties.MaxLength = 5;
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
            this.loginTextBox.Properties.MaxLength = 5;
            // 
            // loginLabel
            // 
            resources.ApplyResources(this.loginLabel, "loginLabel");
            this.loginLabel.Name = "loginLabel";
            // 
            // smsEnableComboBox
            // 
            resources.ApplyResources(this.smsEnableComboBox, "smsEnableComboBox");
            this.smsEnableComboBox.Name = "smsEnableComboBox";
            this.smsEnableComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("smsEnableComboBox.Properties.Buttons"))))});
            this.smsEnableComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("smsEnableComboBox.Properties.Columns"), resources.GetString("smsEnableComboBox.Properties.Columns1"))});
            this.smsEnableComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(104, 0);
            this.smsEnableComboBox.EditValueChanged += new System.EventHandler(this.lookUpEdit1_EditValueChanged);
            // 
            // serverPhoneLabel
            // 
            resources.ApplyResources(this.serverPhoneLabel, "serverPhoneLabel");
            this.serverPhoneLabel.Name = "serverPhoneLabel";
            // 
            // serverPhoneTextBox
            // 
            resources.ApplyResources(this.serverPhoneTextBox, "serverPhoneTextBox");
            this.serverPhoneTextBox.Name = "serverPhoneTextBox";
            this.serverPhoneTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.serverPhoneTextBox_Validating_1);
            // 
            // authPhoneNumbersGridControl
            // 
            resources.ApplyResources(this.authPhoneNumbersGridControl, "authPhoneNumbersGridControl");
            this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
            this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
            this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.authPhoneRepositoryItemTextEdit});
            this.authPhoneNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.authPhoneNumbersGridView});
            // 
            // authPhoneNumbersGridView
            // 
            this.authPhoneNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.authPhoneGridColumn});
            this.authPhoneNumbersGridView.GridControl = this.authPhoneNumbersGridControl;
            this.authPhoneNumbersGridView.Name = "authPhoneNumbersGridView";
            this.authPhoneNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowFilter = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowGroup = false;
            this.authPhoneNumbersGridView.OptionsCustomization.AllowSort = false;
            this.authPhoneNumbersGridView.OptionsMenu.EnableColumnMenu = false;
            this.authPhoneNumbersGridView.OptionsView.ShowGroupPanel = false;
            this.authPhoneNumbersGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.authPhoneNumbersGridView_CustomDrawRowIndicator);
            this.authPhoneNumbersGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.authPhoneNumbersGridView_ValidatingEditor);
            // 
            // authPhoneGridColumn
            // 
            resources.ApplyResources(this.authPhoneGridColumn, "authPhoneGridColumn");
            this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
            this.authPhoneGridColumn.Name = "authPhoneGridColumn";
            // 
            // authPhoneRepositoryItemTextEdit
            // 
            resources.ApplyResources(this.authPhoneRepositoryItemTextEdit, "authPhoneRepositoryItemTextEdit");
            this.authPhoneRepositoryItemTextEdit.MaxLength = MaxPhoneInputLen;
            this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.smsWeekTimeButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.smsEnableComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverPhoneLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.serverPhoneTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.loginTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.loginLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SmsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPhoneTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEnableComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private DevExpress.XtraEditors.SimpleButton smsWeekTimeButton;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit passwordTextBox;
        private System.Windows.Forms.Label passwordLabel;
        private DevExpress.XtraEditors.TextEdit loginTextBox;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.Label serverPhoneLabel;
        private DevExpress.XtraEditors.TextEdit serverPhoneTextBox;
        private DevExpress.XtraEditors.LookUpEdit smsEnableComboBox;
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
