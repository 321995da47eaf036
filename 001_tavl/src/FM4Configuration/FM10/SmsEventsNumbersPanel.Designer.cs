namespace tavl.FM4Configuration.FM10
{
    partial class SmsEventsNumbersPanel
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
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.authPhoneNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            this.authPhoneNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.authPhoneGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.authPhoneRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.authPhoneNumbersGridControl);
            this.panel.Size = new System.Drawing.Size(312, 247);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.topLabel.Size = new System.Drawing.Size(183, 13);
            this.topLabel.Text = "SMS Events PreDefined Numbers";
            // 
            // phoneNumErrorProvider
            // 
            this.phoneNumErrorProvider.ContainerControl = this;
            // 
            // authPhoneNumbersGridControl
            // 
            this.authPhoneNumbersGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authPhoneNumbersGridControl.Location = new System.Drawing.Point(0, 0);
            this.authPhoneNumbersGridControl.MainView = this.authPhoneNumbersGridView;
            this.authPhoneNumbersGridControl.Name = "authPhoneNumbersGridControl";
            this.authPhoneNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.authPhoneRepositoryItemTextEdit});
            this.authPhoneNumbersGridControl.Size = new System.Drawing.Size(312, 247);
            this.authPhoneNumbersGridControl.TabIndex = 3;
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
            this.authPhoneGridColumn.Caption = "gridColumn1";
            this.authPhoneGridColumn.ColumnEdit = this.authPhoneRepositoryItemTextEdit;
            this.authPhoneGridColumn.Name = "authPhoneGridColumn";
            this.authPhoneGridColumn.Visible = true;
            this.authPhoneGridColumn.VisibleIndex = 0;
            // 
            // authPhoneRepositoryItemTextEdit
            // 
            this.authPhoneRepositoryItemTextEdit.AutoHeight = false;
            this.authPhoneRepositoryItemTextEdit.MaxLength = 16;
            this.authPhoneRepositoryItemTextEdit.Name = "authPhoneRepositoryItemTextEdit";
            // 
            // SmsEventsNumbersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SmsEventsNumbersPanel";
            this.Size = new System.Drawing.Size(316, 270);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.authPhoneRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private DevExpress.XtraGrid.GridControl authPhoneNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView authPhoneNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn authPhoneGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit authPhoneRepositoryItemTextEdit;

    }
}
