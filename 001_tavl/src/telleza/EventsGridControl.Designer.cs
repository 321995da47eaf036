namespace telleza {
  partial class EventsGridControl {
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent() {
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
      this.statusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridControl = new DevExpress.XtraGrid.GridControl();
      this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.numberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.dateTimeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.eventNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.minGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.maxGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.usernameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
      this.SuspendLayout();
      // 
      // statusGridColumn
      // 
      this.statusGridColumn.Caption = "gridColumn1";
      this.statusGridColumn.FieldName = "Status";
      this.statusGridColumn.Name = "statusGridColumn";
      this.statusGridColumn.OptionsColumn.ShowInCustomizationForm = false;
      this.statusGridColumn.OptionsColumn.ShowInExpressionEditor = false;
      // 
      // gridControl
      // 
      this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl.Location = new System.Drawing.Point(0, 0);
      this.gridControl.MainView = this.gridView;
      this.gridControl.Name = "gridControl";
      this.gridControl.Size = new System.Drawing.Size(447, 425);
      this.gridControl.TabIndex = 3;
      this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
      // 
      // gridView
      // 
      this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.numberGridColumn,
            this.dateTimeGridColumn,
            this.eventNameGridColumn,
            this.valueGridColumn,
            this.minGridColumn,
            this.maxGridColumn,
            this.statusGridColumn,
            this.usernameGridColumn});
      styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.IndianRed;
      styleFormatCondition1.Appearance.Options.UseBackColor = true;
      styleFormatCondition1.ApplyToRow = true;
      styleFormatCondition1.Column = this.statusGridColumn;
      styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition1.Value1 = "0";
      styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.MediumSeaGreen;
      styleFormatCondition2.Appearance.Options.UseBackColor = true;
      styleFormatCondition2.ApplyToRow = true;
      styleFormatCondition2.Column = this.statusGridColumn;
      styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition2.Value1 = "1";
      styleFormatCondition3.Appearance.BackColor = System.Drawing.Color.Orange;
      styleFormatCondition3.Appearance.Options.UseBackColor = true;
      styleFormatCondition3.ApplyToRow = true;
      styleFormatCondition3.Column = this.statusGridColumn;
      styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Greater;
      styleFormatCondition3.Value1 = "1";
      this.gridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3});
      this.gridView.GridControl = this.gridControl;
      this.gridView.Name = "gridView";
      this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridView.OptionsBehavior.AutoPopulateColumns = false;
      this.gridView.OptionsBehavior.Editable = false;
      this.gridView.OptionsCustomization.AllowGroup = false;
      this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView.OptionsView.ShowGroupPanel = false;
      this.gridView.OptionsView.ShowIndicator = false;
      this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
      this.gridView.DoubleClick += new System.EventHandler(this.OnGridViewDoubleClick);
      // 
      // numberGridColumn
      // 
      this.numberGridColumn.Caption = "Number";
      this.numberGridColumn.FieldName = "Number";
      this.numberGridColumn.Name = "numberGridColumn";
      this.numberGridColumn.Visible = true;
      this.numberGridColumn.VisibleIndex = 0;
      this.numberGridColumn.Width = 71;
      // 
      // dateTimeGridColumn
      // 
      this.dateTimeGridColumn.Caption = "Date/Time";
      this.dateTimeGridColumn.DisplayFormat.FormatString = "G";
      this.dateTimeGridColumn.FieldName = "DateTime";
      this.dateTimeGridColumn.Name = "dateTimeGridColumn";
      this.dateTimeGridColumn.Visible = true;
      this.dateTimeGridColumn.VisibleIndex = 1;
      this.dateTimeGridColumn.Width = 105;
      // 
      // eventNameGridColumn
      // 
      this.eventNameGridColumn.Caption = "Event";
      this.eventNameGridColumn.FieldName = "EventName";
      this.eventNameGridColumn.Name = "eventNameGridColumn";
      this.eventNameGridColumn.Visible = true;
      this.eventNameGridColumn.VisibleIndex = 2;
      this.eventNameGridColumn.Width = 70;
      // 
      // valueGridColumn
      // 
      this.valueGridColumn.Caption = "Value";
      this.valueGridColumn.FieldName = "Value";
      this.valueGridColumn.Name = "valueGridColumn";
      this.valueGridColumn.Visible = true;
      this.valueGridColumn.VisibleIndex = 3;
      this.valueGridColumn.Width = 40;
      // 
      // minGridColumn
      // 
      this.minGridColumn.Caption = "Min";
      this.minGridColumn.FieldName = "Min";
      this.minGridColumn.Name = "minGridColumn";
      this.minGridColumn.Visible = true;
      this.minGridColumn.VisibleIndex = 4;
      this.minGridColumn.Width = 30;
      // 
      // maxGridColumn
      // 
      this.maxGridColumn.Caption = "Max";
      this.maxGridColumn.FieldName = "Max";
      this.maxGridColumn.Name = "maxGridColumn";
      this.maxGridColumn.Visible = true;
      this.maxGridColumn.VisibleIndex = 5;
      this.maxGridColumn.Width = 30;
      // 
      // usernameGridColumn
      // 
      this.usernameGridColumn.Caption = "Username";
      this.usernameGridColumn.FieldName = "Username";
      this.usernameGridColumn.Name = "usernameGridColumn";
      this.usernameGridColumn.Visible = true;
      this.usernameGridColumn.VisibleIndex = 6;
      // 
      // EventsGridControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl);
      this.Name = "EventsGridControl";
      this.Size = new System.Drawing.Size(447, 425);
      this.Load += new System.EventHandler(this.EventsGridControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraGrid.GridControl gridControl;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraGrid.Columns.GridColumn eventNameGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn minGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn maxGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn statusGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn numberGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn dateTimeGridColumn;
    private DevExpress.XtraGrid.Columns.GridColumn usernameGridColumn;
  }
}
