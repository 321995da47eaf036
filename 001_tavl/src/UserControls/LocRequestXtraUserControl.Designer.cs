namespace tavl.UserControls
{
    partial class LocRequestXtraUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocRequestXtraUserControl));
            this.requestTypecomboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.locRequestgridControl = new DevExpress.XtraGrid.GridControl();
            this.locRequestgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSelect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumnNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLastRequestTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnLastResponseTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.selectAllsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.unselectAllsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.refreshsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.requestsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.withoutResponsessimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.requestTypelabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.requestTypecomboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locRequestgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locRequestgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // requestTypecomboBoxEdit
            // 
            resources.ApplyResources(this.requestTypecomboBoxEdit, "requestTypecomboBoxEdit");
            this.requestTypecomboBoxEdit.Name = "requestTypecomboBoxEdit";
            this.requestTypecomboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("requestTypecomboBoxEdit.Properties.Buttons"))))});
            this.requestTypecomboBoxEdit.Properties.Items.AddRange(new object[] {
            resources.GetString("requestTypecomboBoxEdit.Properties.Items"),
            resources.GetString("requestTypecomboBoxEdit.Properties.Items1"),
            resources.GetString("requestTypecomboBoxEdit.Properties.Items2")});
            this.requestTypecomboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.requestTypecomboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.requestTypecomboBoxEdit_SelectedIndexChanged);
            // 
            // locRequestgridControl
            // 
            resources.ApplyResources(this.locRequestgridControl, "locRequestgridControl");
            this.locRequestgridControl.MainView = this.locRequestgridView;
            this.locRequestgridControl.Name = "locRequestgridControl";
            this.locRequestgridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.locRequestgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.locRequestgridView});
            // 
            // locRequestgridView
            // 
            this.locRequestgridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.locRequestgridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.locRequestgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSelect,
            this.gridColumnNumber,
            this.gridColumnLastRequestTime,
            this.gridColumnLastResponseTime,
            this.gridColumnComment});
            this.locRequestgridView.GridControl = this.locRequestgridControl;
            this.locRequestgridView.Name = "locRequestgridView";
            this.locRequestgridView.OptionsSelection.MultiSelect = true;
            this.locRequestgridView.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumnSelect
            // 
            resources.ApplyResources(this.gridColumnSelect, "gridColumnSelect");
            this.gridColumnSelect.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumnSelect.FieldName = "Selected";
            this.gridColumnSelect.Name = "gridColumnSelect";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumnNumber
            // 
            resources.ApplyResources(this.gridColumnNumber, "gridColumnNumber");
            this.gridColumnNumber.FieldName = "Number";
            this.gridColumnNumber.Name = "gridColumnNumber";
            this.gridColumnNumber.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnLastRequestTime
            // 
            resources.ApplyResources(this.gridColumnLastRequestTime, "gridColumnLastRequestTime");
            this.gridColumnLastRequestTime.DisplayFormat.FormatString = "G";
            this.gridColumnLastRequestTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnLastRequestTime.FieldName = "LastRequestTime";
            this.gridColumnLastRequestTime.Name = "gridColumnLastRequestTime";
            this.gridColumnLastRequestTime.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnLastResponseTime
            // 
            resources.ApplyResources(this.gridColumnLastResponseTime, "gridColumnLastResponseTime");
            this.gridColumnLastResponseTime.DisplayFormat.FormatString = "G";
            this.gridColumnLastResponseTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnLastResponseTime.FieldName = "LastResponseTime";
            this.gridColumnLastResponseTime.Name = "gridColumnLastResponseTime";
            this.gridColumnLastResponseTime.OptionsColumn.AllowEdit = false;
            // 
            // gridColumnComment
            // 
            resources.ApplyResources(this.gridColumnComment, "gridColumnComment");
            this.gridColumnComment.FieldName = "Comment";
            this.gridColumnComment.Name = "gridColumnComment";
            this.gridColumnComment.OptionsColumn.AllowEdit = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // selectAllsimpleButton
            // 
            resources.ApplyResources(this.selectAllsimpleButton, "selectAllsimpleButton");
            this.selectAllsimpleButton.Name = "selectAllsimpleButton";
            this.selectAllsimpleButton.Click += new System.EventHandler(this.selectAllsimpleButton_Click);
            // 
            // unselectAllsimpleButton
            // 
            resources.ApplyResources(this.unselectAllsimpleButton, "unselectAllsimpleButton");
            this.unselectAllsimpleButton.Name = "unselectAllsimpleButton";
            this.unselectAllsimpleButton.Click += new System.EventHandler(this.unselectAllsimpleButton_Click);
            // 
            // refreshsimpleButton
            // 
            resources.ApplyResources(this.refreshsimpleButton, "refreshsimpleButton");
            this.refreshsimpleButton.Name = "refreshsimpleButton";
            this.refreshsimpleButton.Click += new System.EventHandler(this.refreshsimpleButton_Click);
            // 
            // requestsimpleButton
            // 
            resources.ApplyResources(this.requestsimpleButton, "requestsimpleButton");
            this.requestsimpleButton.Name = "requestsimpleButton";
            this.requestsimpleButton.Click += new System.EventHandler(this.requestsimpleButton_Click);
            // 
            // withoutResponsessimpleButton
            // 
            resources.ApplyResources(this.withoutResponsessimpleButton, "withoutResponsessimpleButton");
            this.withoutResponsessimpleButton.Name = "withoutResponsessimpleButton";
            this.withoutResponsessimpleButton.Click += new System.EventHandler(this.withoutResponsessimpleButton_Click);
            // 
            // requestTypelabelControl
            // 
            resources.ApplyResources(this.requestTypelabelControl, "requestTypelabelControl");
            this.requestTypelabelControl.Name = "requestTypelabelControl";
            // 
            // LocRequestXtraUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.requestTypelabelControl);
            this.Controls.Add(this.withoutResponsessimpleButton);
            this.Controls.Add(this.requestsimpleButton);
            this.Controls.Add(this.refreshsimpleButton);
            this.Controls.Add(this.unselectAllsimpleButton);
            this.Controls.Add(this.selectAllsimpleButton);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.locRequestgridControl);
            this.Controls.Add(this.requestTypecomboBoxEdit);
            this.Name = "LocRequestXtraUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.requestTypecomboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locRequestgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locRequestgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit requestTypecomboBoxEdit;
        private DevExpress.XtraGrid.GridControl locRequestgridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView locRequestgridView;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton selectAllsimpleButton;
        private DevExpress.XtraEditors.SimpleButton unselectAllsimpleButton;
        private DevExpress.XtraEditors.SimpleButton refreshsimpleButton;
        private DevExpress.XtraEditors.SimpleButton requestsimpleButton;
        private DevExpress.XtraEditors.SimpleButton withoutResponsessimpleButton;
        private DevExpress.XtraEditors.LabelControl requestTypelabelControl;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNumber;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastRequestTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastResponseTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnComment;
    }
}
