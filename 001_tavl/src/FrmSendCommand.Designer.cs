namespace tavl
{
  partial class FrmSendCommand
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSendCommand));
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
      this.selectedObjectColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.commandGridControl = new DevExpress.XtraGrid.GridControl();
      this.commandGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.SmsCommandColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Selected = new DevExpress.XtraGrid.Columns.GridColumn();
      this.commandBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.objectGridControl = new DevExpress.XtraGrid.GridControl();
      this.objectGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.Number = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Comment = new DevExpress.XtraGrid.Columns.GridColumn();
      this.objectBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.ObjectCountLable = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btSend = new DevExpress.XtraEditors.SimpleButton();
      this.btClose = new DevExpress.XtraEditors.SimpleButton();
      this.selectAllButton = new DevExpress.XtraEditors.SimpleButton();
      this.deselectAllButton = new DevExpress.XtraEditors.SimpleButton();
      this.objectFilterComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.label3 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.commandGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.commandGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.commandBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectFilterComboBoxEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // selectedObjectColumn
      // 
      this.selectedObjectColumn.FieldName = "Selected";
      this.selectedObjectColumn.Name = "selectedObjectColumn";
      this.selectedObjectColumn.OptionsColumn.AllowSize = false;
      this.selectedObjectColumn.OptionsColumn.FixedWidth = true;
      this.selectedObjectColumn.OptionsColumn.ShowCaption = false;
      this.selectedObjectColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
      resources.ApplyResources(this.selectedObjectColumn, "selectedObjectColumn");
      // 
      // commandGridControl
      // 
      resources.ApplyResources(this.commandGridControl, "commandGridControl");
      this.commandGridControl.MainView = this.commandGridView;
      this.commandGridControl.Name = "commandGridControl";
      this.commandGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.commandGridView});
      // 
      // commandGridView
      // 
      this.commandGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.SmsCommandColumn,
            this.Selected});
      styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
      styleFormatCondition1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
      styleFormatCondition1.Appearance.Options.UseBackColor = true;
      styleFormatCondition1.Appearance.Options.UseFont = true;
      styleFormatCondition1.ApplyToRow = true;
      styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Expression;
      styleFormatCondition1.Expression = "[Selected] == True";
      this.commandGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
      this.commandGridView.GridControl = this.commandGridControl;
      this.commandGridView.Name = "commandGridView";
      this.commandGridView.OptionsBehavior.Editable = false;
      this.commandGridView.OptionsMenu.EnableColumnMenu = false;
      this.commandGridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.commandGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.commandGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.commandGridView.OptionsView.ShowGroupPanel = false;
      this.commandGridView.OptionsView.ShowIndicator = false;
      this.commandGridView.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.commandGridView_RowCellClick);
      // 
      // SmsCommandColumn
      // 
      resources.ApplyResources(this.SmsCommandColumn, "SmsCommandColumn");
      this.SmsCommandColumn.FieldName = "Description";
      this.SmsCommandColumn.Name = "SmsCommandColumn";
      // 
      // Selected
      // 
      resources.ApplyResources(this.Selected, "Selected");
      this.Selected.FieldName = "Selected";
      this.Selected.Name = "Selected";
      // 
      // commandBindingSource
      // 
      this.commandBindingSource.AllowNew = false;
      // 
      // objectGridControl
      // 
      resources.ApplyResources(this.objectGridControl, "objectGridControl");
      this.objectGridControl.MainView = this.objectGridView;
      this.objectGridControl.Name = "objectGridControl";
      this.objectGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.objectGridView});
      // 
      // objectGridView
      // 
      this.objectGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.selectedObjectColumn,
            this.Number,
            this.Comment});
      styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
      styleFormatCondition2.Appearance.Options.UseBackColor = true;
      styleFormatCondition2.ApplyToRow = true;
      styleFormatCondition2.Column = this.selectedObjectColumn;
      styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition2.Value1 = true;
      this.objectGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition2});
      this.objectGridView.GridControl = this.objectGridControl;
      this.objectGridView.Name = "objectGridView";
      this.objectGridView.OptionsMenu.EnableColumnMenu = false;
      this.objectGridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.objectGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.objectGridView.OptionsSelection.EnableAppearanceFocusedRow = false;
      this.objectGridView.OptionsView.ShowGroupPanel = false;
      this.objectGridView.OptionsView.ShowIndicator = false;
      this.objectGridView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
      this.objectGridView.ShownEditor += new System.EventHandler(this.objectGridView_ShownEditor);
      // 
      // Number
      // 
      resources.ApplyResources(this.Number, "Number");
      this.Number.FieldName = "Number";
      this.Number.Name = "Number";
      this.Number.OptionsColumn.AllowEdit = false;
      this.Number.OptionsColumn.ReadOnly = true;
      // 
      // Comment
      // 
      resources.ApplyResources(this.Comment, "Comment");
      this.Comment.FieldName = "Comment";
      this.Comment.Name = "Comment";
      this.Comment.OptionsColumn.AllowEdit = false;
      this.Comment.OptionsColumn.ReadOnly = true;
      // 
      // objectBindingSource
      // 
      this.objectBindingSource.AllowNew = false;
      this.objectBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.objectBindingSource_ListChanged);
      // 
      // ObjectCountLable
      // 
      resources.ApplyResources(this.ObjectCountLable, "ObjectCountLable");
      this.ObjectCountLable.Name = "ObjectCountLable";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // btSend
      // 
      resources.ApplyResources(this.btSend, "btSend");
      this.btSend.Name = "btSend";
      this.btSend.Click += new System.EventHandler(this.btSend_Click);
      // 
      // btClose
      // 
      resources.ApplyResources(this.btClose, "btClose");
      this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btClose.Name = "btClose";
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      // 
      // selectAllButton
      // 
      resources.ApplyResources(this.selectAllButton, "selectAllButton");
      this.selectAllButton.Name = "selectAllButton";
      this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
      // 
      // deselectAllButton
      // 
      resources.ApplyResources(this.deselectAllButton, "deselectAllButton");
      this.deselectAllButton.Name = "deselectAllButton";
      this.deselectAllButton.Click += new System.EventHandler(this.deselectAllButton_Click);
      // 
      // objectFilterComboBoxEdit
      // 
      resources.ApplyResources(this.objectFilterComboBoxEdit, "objectFilterComboBoxEdit");
      this.objectFilterComboBoxEdit.Name = "objectFilterComboBoxEdit";
      this.objectFilterComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("objectFilterComboBoxEdit.Properties.Buttons"))))});
      this.objectFilterComboBoxEdit.Properties.Items.AddRange(new object[] {
            resources.GetString("objectFilterComboBoxEdit.Properties.Items"),
            resources.GetString("objectFilterComboBoxEdit.Properties.Items1")});
      this.objectFilterComboBoxEdit.Properties.NullValuePrompt = resources.GetString("objectFilterComboBoxEdit.Properties.NullValuePrompt");
      this.objectFilterComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.objectFilterComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.objectFilterComboBoxEdit_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // FrmSendCommand
      // 
      this.AcceptButton = this.btSend;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btClose;
      this.ControlBox = false;
      this.Controls.Add(this.label3);
      this.Controls.Add(this.objectFilterComboBoxEdit);
      this.Controls.Add(this.deselectAllButton);
      this.Controls.Add(this.selectAllButton);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.btSend);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.ObjectCountLable);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.objectGridControl);
      this.Controls.Add(this.commandGridControl);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FrmSendCommand";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.FrmSendCommand_Load);
      ((System.ComponentModel.ISupportInitialize)(this.commandGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.commandGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.commandBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectFilterComboBoxEdit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraGrid.GridControl commandGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView commandGridView;
    private DevExpress.XtraGrid.Columns.GridColumn SmsCommandColumn;
    private DevExpress.XtraGrid.GridControl objectGridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView objectGridView;
    private DevExpress.XtraGrid.Columns.GridColumn selectedObjectColumn;
    private DevExpress.XtraGrid.Columns.GridColumn Number;
    private DevExpress.XtraGrid.Columns.GridColumn Comment;
    private System.Windows.Forms.BindingSource commandBindingSource;
    private System.Windows.Forms.BindingSource objectBindingSource;
    private System.Windows.Forms.Label ObjectCountLable;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private DevExpress.XtraEditors.SimpleButton btSend;
    private DevExpress.XtraEditors.SimpleButton btClose;
    private DevExpress.XtraEditors.SimpleButton selectAllButton;
    private DevExpress.XtraEditors.SimpleButton deselectAllButton;
    private DevExpress.XtraEditors.ComboBoxEdit objectFilterComboBoxEdit;
    private DevExpress.XtraGrid.Columns.GridColumn Selected;
    private DevExpress.XtraEditors.LabelControl label3;
  }
}
