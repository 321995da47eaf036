namespace tavl.FM4Configuration.FM33
{
    partial class SmsEventsNumbersPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider phoneNumErrorProvider;
        private DevExpress.XtraGrid.GridControl smsEventsNumbersGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView smsEventNumbersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn smsEventGridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit smsEventRepositoryItemTextEdit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.phoneNumErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.smsEventsNumbersGridControl = new DevExpress.XtraGrid.GridControl();
            this.smsEventNumbersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.smsEventGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.smsEventRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventsNumbersGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventNumbersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventRepositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.smsEventsNumbersGridControl);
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
            // smsEventsNumbersGridControl
            // 
            this.smsEventsNumbersGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsEventsNumbersGridControl.Location = new System.Drawing.Point(0, 0);
            this.smsEventsNumbersGridControl.MainView = this.smsEventNumbersGridView;
            this.smsEventsNumbersGridControl.Name = "smsEventsNumbersGridControl";
            this.smsEventsNumbersGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.smsEventRepositoryItemTextEdit});
            this.smsEventsNumbersGridControl.Size = new System.Drawing.Size(312, 247);
            this.smsEventsNumbersGridControl.TabIndex = 3;
            this.smsEventsNumbersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.smsEventNumbersGridView});
            // 
            // smsEventNumbersGridView
            // 
            this.smsEventNumbersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.smsEventGridColumn});
            this.smsEventNumbersGridView.GridControl = this.smsEventsNumbersGridControl;
            this.smsEventNumbersGridView.Name = "smsEventNumbersGridView";
            this.smsEventNumbersGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.smsEventNumbersGridView.OptionsCustomization.AllowColumnMoving = false;
            this.smsEventNumbersGridView.OptionsCustomization.AllowFilter = false;
            this.smsEventNumbersGridView.OptionsCustomization.AllowGroup = false;
            this.smsEventNumbersGridView.OptionsCustomization.AllowSort = false;
            this.smsEventNumbersGridView.OptionsMenu.EnableColumnMenu = false;
            this.smsEventNumbersGridView.OptionsView.ShowGroupPanel = false;
            this.smsEventNumbersGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.smsEventNumbersGridView_CustomDrawRowIndicator);
            this.smsEventNumbersGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.smsEventNumbersGridView_ValidatingEditor);
            // 
            // smsEventGridColumn
            // 
            this.smsEventGridColumn.Caption = "gridColumn1";
            this.smsEventGridColumn.ColumnEdit = this.smsEventRepositoryItemTextEdit;
            this.smsEventGridColumn.Name = "smsEventGridColumn";
            this.smsEventGridColumn.Visible = true;
            this.smsEventGridColumn.VisibleIndex = 0;
            // 
            // smsEventRepositoryItemTextEdit
            // 
            this.smsEventRepositoryItemTextEdit.AutoHeight = false;
            this.smsEventRepositoryItemTextEdit.MaxLength = MAX_PHONE_INPUT_LEN;
            this.smsEventRepositoryItemTextEdit.Name = "smsEventRepositoryItemTextEdit";
            // 
            // SmsEventsNumbersPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "SmsEventsNumbersPanel";
            this.Size = new System.Drawing.Size(316, 270);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.phoneNumErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventsNumbersGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventNumbersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventRepositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
