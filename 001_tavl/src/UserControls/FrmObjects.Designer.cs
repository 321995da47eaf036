using System;
using System.Windows.Forms;

namespace tavl.UserControls
{
  public sealed partial class FrmObjects : DevExpress.XtraEditors.XtraForm
  {
    private System.ComponentModel.IContainer components;

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjects));
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition5 = new DevExpress.XtraGrid.StyleFormatCondition();
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition6 = new DevExpress.XtraGrid.StyleFormatCondition();
      DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition7 = new DevExpress.XtraGrid.StyleFormatCondition();
      this.mainSplitContainerControl = new DevExpress.XtraEditors.SplitContainerControl();
      this.objectGridControl = new DevExpress.XtraGrid.GridControl();
      this.objectsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.statusGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.statusGridColumnRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.smallImageList = new System.Windows.Forms.ImageList(this.components);
      this.alarmGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.alarmStatusRepositoryItemImageComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.alarmSmallImageList = new System.Windows.Forms.ImageList(this.components);
      this.numberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.dateTimeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.speedGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.commentGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.placemarkGridControl = new DevExpress.XtraGrid.GridControl();
      this.placemarksGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.objectPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.vehicleLogbookDaily1 = new Telleza.Reporting.VehicleLogbookDaily();
      this.TimerRefreshAlarms = new Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainerControl)).BeginInit();
      this.mainSplitContainerControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objectGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectsGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusGridColumnRepositoryItemImageComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.alarmStatusRepositoryItemImageComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.placemarkGridControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.placemarksGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).BeginInit();
      this.SuspendLayout();
      // 
      // mainSplitContainerControl
      // 
      resources.ApplyResources(this.mainSplitContainerControl, "mainSplitContainerControl");
      this.mainSplitContainerControl.Horizontal = false;
      this.mainSplitContainerControl.LookAndFeel.SkinName = "Blue";
      this.mainSplitContainerControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this.mainSplitContainerControl.Name = "mainSplitContainerControl";
      // 
      // mainSplitContainerControl.Panel1
      // 
      this.mainSplitContainerControl.Panel1.Controls.Add(this.objectGridControl);
      resources.ApplyResources(this.mainSplitContainerControl.Panel1, "mainSplitContainerControl.Panel1");
      // 
      // mainSplitContainerControl.Panel2
      // 
      this.mainSplitContainerControl.Panel2.Controls.Add(this.placemarkGridControl);
      resources.ApplyResources(this.mainSplitContainerControl.Panel2, "mainSplitContainerControl.Panel2");
      this.mainSplitContainerControl.SplitterPosition = 203;
      // 
      // objectGridControl
      // 
      resources.ApplyResources(this.objectGridControl, "objectGridControl");
      this.objectGridControl.LookAndFeel.SkinName = "Blue";
      this.objectGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this.objectGridControl.MainView = this.objectsGridView;
      this.objectGridControl.Name = "objectGridControl";
      this.objectGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.objectsGridView});
      // 
      // objectsGridView
      // 
      this.objectsGridView.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButton.BackColor")));
      this.objectsGridView.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButton.BackColor2")));
      this.objectsGridView.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButton.BorderColor")));
      this.objectsGridView.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButton.ForeColor")));
      this.objectsGridView.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButton.GradientMode")));
      this.objectsGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
      this.objectsGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
      this.objectsGridView.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButtonActive.BackColor")));
      this.objectsGridView.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButtonActive.BackColor2")));
      this.objectsGridView.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButtonActive.BorderColor")));
      this.objectsGridView.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButtonActive.ForeColor")));
      this.objectsGridView.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectsGridView.Appearance.ColumnFilterButtonActive.GradientMode")));
      this.objectsGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
      this.objectsGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
      this.objectsGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.Empty.BackColor")));
      this.objectsGridView.Appearance.Empty.Options.UseBackColor = true;
      this.objectsGridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.EvenRow.BackColor")));
      this.objectsGridView.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.EvenRow.ForeColor")));
      this.objectsGridView.Appearance.EvenRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.EvenRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterCloseButton.BackColor")));
      this.objectsGridView.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterCloseButton.BackColor2")));
      this.objectsGridView.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterCloseButton.BorderColor")));
      this.objectsGridView.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterCloseButton.ForeColor")));
      this.objectsGridView.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectsGridView.Appearance.FilterCloseButton.GradientMode")));
      this.objectsGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
      this.objectsGridView.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterPanel.BackColor")));
      this.objectsGridView.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FilterPanel.ForeColor")));
      this.objectsGridView.Appearance.FilterPanel.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FilterPanel.Options.UseForeColor = true;
      this.objectsGridView.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FixedLine.BackColor")));
      this.objectsGridView.Appearance.FixedLine.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FocusedCell.BackColor")));
      this.objectsGridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FocusedCell.ForeColor")));
      this.objectsGridView.Appearance.FocusedCell.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FocusedCell.Options.UseForeColor = true;
      this.objectsGridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FocusedRow.BackColor")));
      this.objectsGridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FocusedRow.ForeColor")));
      this.objectsGridView.Appearance.FocusedRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FocusedRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FooterPanel.BackColor")));
      this.objectsGridView.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FooterPanel.BackColor2")));
      this.objectsGridView.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FooterPanel.BorderColor")));
      this.objectsGridView.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.FooterPanel.ForeColor")));
      this.objectsGridView.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectsGridView.Appearance.FooterPanel.GradientMode")));
      this.objectsGridView.Appearance.FooterPanel.Options.UseBackColor = true;
      this.objectsGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.FooterPanel.Options.UseForeColor = true;
      this.objectsGridView.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupButton.BackColor")));
      this.objectsGridView.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupButton.BorderColor")));
      this.objectsGridView.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupButton.ForeColor")));
      this.objectsGridView.Appearance.GroupButton.Options.UseBackColor = true;
      this.objectsGridView.Appearance.GroupButton.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.GroupButton.Options.UseForeColor = true;
      this.objectsGridView.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupFooter.BackColor")));
      this.objectsGridView.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupFooter.BorderColor")));
      this.objectsGridView.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupFooter.ForeColor")));
      this.objectsGridView.Appearance.GroupFooter.Options.UseBackColor = true;
      this.objectsGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.GroupFooter.Options.UseForeColor = true;
      this.objectsGridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupPanel.BackColor")));
      this.objectsGridView.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupPanel.ForeColor")));
      this.objectsGridView.Appearance.GroupPanel.Options.UseBackColor = true;
      this.objectsGridView.Appearance.GroupPanel.Options.UseForeColor = true;
      this.objectsGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupRow.BackColor")));
      this.objectsGridView.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupRow.BorderColor")));
      this.objectsGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("objectsGridView.Appearance.GroupRow.Font")));
      this.objectsGridView.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.GroupRow.ForeColor")));
      this.objectsGridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.GroupRow.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.GroupRow.Options.UseFont = true;
      this.objectsGridView.Appearance.GroupRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HeaderPanel.BackColor")));
      this.objectsGridView.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HeaderPanel.BackColor2")));
      this.objectsGridView.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HeaderPanel.BorderColor")));
      this.objectsGridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HeaderPanel.ForeColor")));
      this.objectsGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("objectsGridView.Appearance.HeaderPanel.GradientMode")));
      this.objectsGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.objectsGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.objectsGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.objectsGridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HideSelectionRow.BackColor")));
      this.objectsGridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HideSelectionRow.ForeColor")));
      this.objectsGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.HorzLine.BackColor")));
      this.objectsGridView.Appearance.HorzLine.Options.UseBackColor = true;
      this.objectsGridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.OddRow.BackColor")));
      this.objectsGridView.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.OddRow.ForeColor")));
      this.objectsGridView.Appearance.OddRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.OddRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.Preview.BackColor")));
      this.objectsGridView.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.Preview.ForeColor")));
      this.objectsGridView.Appearance.Preview.Options.UseBackColor = true;
      this.objectsGridView.Appearance.Preview.Options.UseForeColor = true;
      this.objectsGridView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.Row.BackColor")));
      this.objectsGridView.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.Row.ForeColor")));
      this.objectsGridView.Appearance.Row.Options.UseBackColor = true;
      this.objectsGridView.Appearance.Row.Options.UseForeColor = true;
      this.objectsGridView.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.RowSeparator.BackColor")));
      this.objectsGridView.Appearance.RowSeparator.Options.UseBackColor = true;
      this.objectsGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.SelectedRow.BackColor")));
      this.objectsGridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.SelectedRow.ForeColor")));
      this.objectsGridView.Appearance.SelectedRow.Options.UseBackColor = true;
      this.objectsGridView.Appearance.SelectedRow.Options.UseForeColor = true;
      this.objectsGridView.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("objectsGridView.Appearance.VertLine.BackColor")));
      this.objectsGridView.Appearance.VertLine.Options.UseBackColor = true;
      this.objectsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.statusGridColumn,
            this.alarmGridColumn,
            this.numberGridColumn,
            this.dateTimeGridColumn,
            this.speedGridColumn,
            this.commentGridColumn});
      this.objectsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      styleFormatCondition5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
      styleFormatCondition5.Appearance.Options.UseBackColor = true;
      styleFormatCondition5.ApplyToRow = true;
      styleFormatCondition5.Column = this.alarmGridColumn;
      styleFormatCondition5.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition5.Value1 = 1;
      styleFormatCondition5.Value2 = 1;
      styleFormatCondition6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
      styleFormatCondition6.Appearance.Options.UseBackColor = true;
      styleFormatCondition6.ApplyToRow = true;
      styleFormatCondition6.Column = this.alarmGridColumn;
      styleFormatCondition6.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition6.Value1 = 2;
      styleFormatCondition6.Value2 = 2;
      styleFormatCondition7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
      styleFormatCondition7.Appearance.Options.UseBackColor = true;
      styleFormatCondition7.ApplyToRow = true;
      styleFormatCondition7.Column = this.alarmGridColumn;
      styleFormatCondition7.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
      styleFormatCondition7.Value1 = 3;
      styleFormatCondition7.Value2 = 3;
      this.objectsGridView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition5,
            styleFormatCondition6,
            styleFormatCondition7});
      this.objectsGridView.GridControl = this.objectGridControl;
      this.objectsGridView.Name = "objectsGridView";
      this.objectsGridView.OptionsBehavior.Editable = false;
      this.objectsGridView.OptionsCustomization.AllowGroup = false;
      this.objectsGridView.OptionsLayout.LayoutVersion = "1";
      this.objectsGridView.OptionsMenu.EnableGroupPanelMenu = false;
      this.objectsGridView.OptionsMenu.ShowAutoFilterRowItem = false;
      this.objectsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.objectsGridView.OptionsSelection.EnableAppearanceHideSelection = false;
      this.objectsGridView.OptionsSelection.MultiSelect = true;
      this.objectsGridView.OptionsView.ColumnAutoWidth = false;
      this.objectsGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.objectsGridView.OptionsView.EnableAppearanceOddRow = true;
      this.objectsGridView.OptionsView.ShowGroupPanel = false;
      this.objectsGridView.OptionsView.ShowIndicator = false;
      this.objectsGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.objectsGridView_PopupMenuShowing);
      this.objectsGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.OnObjectsGridViewCustomRowFilter);
      this.objectsGridView.LayoutUpgrade += new DevExpress.Utils.LayoutUpgradeEventHandler(this.OnLayoutUpgrade);
      // 
      // statusGridColumn
      // 
      resources.ApplyResources(this.statusGridColumn, "statusGridColumn");
      this.statusGridColumn.ColumnEdit = this.statusGridColumnRepositoryItemImageComboBox;
      this.statusGridColumn.FieldName = "Status";
      this.statusGridColumn.Name = "statusGridColumn";
      this.statusGridColumn.OptionsColumn.AllowEdit = false;
      this.statusGridColumn.OptionsColumn.AllowMove = false;
      this.statusGridColumn.OptionsColumn.AllowShowHide = false;
      this.statusGridColumn.OptionsColumn.AllowSize = false;
      this.statusGridColumn.OptionsColumn.FixedWidth = true;
      this.statusGridColumn.OptionsColumn.ReadOnly = true;
      this.statusGridColumn.OptionsFilter.AllowAutoFilter = false;
      this.statusGridColumn.OptionsFilter.AllowFilter = false;
      this.statusGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
      // 
      // statusGridColumnRepositoryItemImageComboBox
      // 
      resources.ApplyResources(this.statusGridColumnRepositoryItemImageComboBox, "statusGridColumnRepositoryItemImageComboBox");
      this.statusGridColumnRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Buttons")))),
            });
      this.statusGridColumnRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("statusGridColumnRepositoryItemImageComboBox.Items"), resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items1"), ((int)(resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("statusGridColumnRepositoryItemImageComboBox.Items3"), resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items4"), ((int)(resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("statusGridColumnRepositoryItemImageComboBox.Items6"), resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items7"), ((int)(resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("statusGridColumnRepositoryItemImageComboBox.Items9"), resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items10"), ((int)(resources.GetObject("statusGridColumnRepositoryItemImageComboBox.Items11"))))});
      this.statusGridColumnRepositoryItemImageComboBox.Name = "statusGridColumnRepositoryItemImageComboBox";
      this.statusGridColumnRepositoryItemImageComboBox.SmallImages = this.smallImageList;
      // 
      // smallImageList
      // 
      this.smallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallImageList.ImageStream")));
      this.smallImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.smallImageList.Images.SetKeyName(0, "StatusStopped");
      this.smallImageList.Images.SetKeyName(1, "StatusMoving");
      this.smallImageList.Images.SetKeyName(2, "StatusNoData");
      this.smallImageList.Images.SetKeyName(3, "StatusOldData");
      // 
      // alarmGridColumn
      // 
      this.alarmGridColumn.ColumnEdit = this.alarmStatusRepositoryItemImageComboBox;
      resources.ApplyResources(this.alarmGridColumn, "alarmGridColumn");
      this.alarmGridColumn.FieldName = "AlarmStatus";
      this.alarmGridColumn.Name = "alarmGridColumn";
      this.alarmGridColumn.OptionsColumn.AllowEdit = false;
      this.alarmGridColumn.OptionsColumn.AllowMove = false;
      this.alarmGridColumn.OptionsColumn.FixedWidth = true;
      this.alarmGridColumn.OptionsColumn.ReadOnly = true;
      this.alarmGridColumn.OptionsFilter.AllowAutoFilter = false;
      this.alarmGridColumn.OptionsFilter.AllowFilter = false;
      this.alarmGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
      // 
      // alarmStatusRepositoryItemImageComboBox
      // 
      resources.ApplyResources(this.alarmStatusRepositoryItemImageComboBox, "alarmStatusRepositoryItemImageComboBox");
      this.alarmStatusRepositoryItemImageComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Buttons")))),
            });
      this.alarmStatusRepositoryItemImageComboBox.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items1"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items3"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items4"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items6"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items7"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items9"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items10"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items12"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items13"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("alarmStatusRepositoryItemImageComboBox.Items15"), resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items16"), ((int)(resources.GetObject("alarmStatusRepositoryItemImageComboBox.Items17"))))});
      this.alarmStatusRepositoryItemImageComboBox.Name = "alarmStatusRepositoryItemImageComboBox";
      this.alarmStatusRepositoryItemImageComboBox.SmallImages = this.alarmSmallImageList;
      // 
      // alarmSmallImageList
      // 
      this.alarmSmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("alarmSmallImageList.ImageStream")));
      this.alarmSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
      this.alarmSmallImageList.Images.SetKeyName(0, "new_alert.png");
      this.alarmSmallImageList.Images.SetKeyName(1, "confirmed_alert.png");
      this.alarmSmallImageList.Images.SetKeyName(2, "helpsent_alert2.gif");
      // 
      // numberGridColumn
      // 
      resources.ApplyResources(this.numberGridColumn, "numberGridColumn");
      this.numberGridColumn.FieldName = "Number";
      this.numberGridColumn.MinWidth = 50;
      this.numberGridColumn.Name = "numberGridColumn";
      this.numberGridColumn.OptionsColumn.AllowMove = false;
      this.numberGridColumn.OptionsColumn.AllowShowHide = false;
      // 
      // dateTimeGridColumn
      // 
      resources.ApplyResources(this.dateTimeGridColumn, "dateTimeGridColumn");
      this.dateTimeGridColumn.DisplayFormat.FormatString = "g";
      this.dateTimeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.dateTimeGridColumn.FieldName = "DateTime";
      this.dateTimeGridColumn.MinWidth = 95;
      this.dateTimeGridColumn.Name = "dateTimeGridColumn";
      this.dateTimeGridColumn.OptionsColumn.AllowMove = false;
      this.dateTimeGridColumn.OptionsColumn.AllowShowHide = false;
      // 
      // speedGridColumn
      // 
      resources.ApplyResources(this.speedGridColumn, "speedGridColumn");
      this.speedGridColumn.FieldName = "Speed";
      this.speedGridColumn.MinWidth = 50;
      this.speedGridColumn.Name = "speedGridColumn";
      // 
      // commentGridColumn
      // 
      resources.ApplyResources(this.commentGridColumn, "commentGridColumn");
      this.commentGridColumn.FieldName = "Comment";
      this.commentGridColumn.MinWidth = 70;
      this.commentGridColumn.Name = "commentGridColumn";
      // 
      // placemarkGridControl
      // 
      resources.ApplyResources(this.placemarkGridControl, "placemarkGridControl");
      this.placemarkGridControl.LookAndFeel.SkinName = "Blue";
      this.placemarkGridControl.LookAndFeel.UseDefaultLookAndFeel = false;
      this.placemarkGridControl.MainView = this.placemarksGridView;
      this.placemarkGridControl.Name = "placemarkGridControl";
      this.placemarkGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.placemarksGridView});
      // 
      // placemarksGridView
      // 
      this.placemarksGridView.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButton.BackColor")));
      this.placemarksGridView.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButton.BackColor2")));
      this.placemarksGridView.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButton.BorderColor")));
      this.placemarksGridView.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButton.ForeColor")));
      this.placemarksGridView.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButton.GradientMode")));
      this.placemarksGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButtonActive.BackColor")));
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButtonActive.BackColor2")));
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButtonActive.BorderColor")));
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButtonActive.ForeColor")));
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("placemarksGridView.Appearance.ColumnFilterButtonActive.GradientMode")));
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.Empty.BackColor")));
      this.placemarksGridView.Appearance.Empty.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.EvenRow.BackColor")));
      this.placemarksGridView.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.EvenRow.ForeColor")));
      this.placemarksGridView.Appearance.EvenRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.EvenRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterCloseButton.BackColor")));
      this.placemarksGridView.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterCloseButton.BackColor2")));
      this.placemarksGridView.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterCloseButton.BorderColor")));
      this.placemarksGridView.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterCloseButton.ForeColor")));
      this.placemarksGridView.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("placemarksGridView.Appearance.FilterCloseButton.GradientMode")));
      this.placemarksGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterPanel.BackColor")));
      this.placemarksGridView.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FilterPanel.ForeColor")));
      this.placemarksGridView.Appearance.FilterPanel.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FilterPanel.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FixedLine.BackColor")));
      this.placemarksGridView.Appearance.FixedLine.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FocusedCell.BackColor")));
      this.placemarksGridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FocusedCell.ForeColor")));
      this.placemarksGridView.Appearance.FocusedCell.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FocusedCell.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FocusedRow.BackColor")));
      this.placemarksGridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FocusedRow.ForeColor")));
      this.placemarksGridView.Appearance.FocusedRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FocusedRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FooterPanel.BackColor")));
      this.placemarksGridView.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FooterPanel.BackColor2")));
      this.placemarksGridView.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FooterPanel.BorderColor")));
      this.placemarksGridView.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.FooterPanel.ForeColor")));
      this.placemarksGridView.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("placemarksGridView.Appearance.FooterPanel.GradientMode")));
      this.placemarksGridView.Appearance.FooterPanel.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.FooterPanel.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupButton.BackColor")));
      this.placemarksGridView.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupButton.BorderColor")));
      this.placemarksGridView.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupButton.ForeColor")));
      this.placemarksGridView.Appearance.GroupButton.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.GroupButton.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.GroupButton.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupFooter.BackColor")));
      this.placemarksGridView.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupFooter.BorderColor")));
      this.placemarksGridView.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupFooter.ForeColor")));
      this.placemarksGridView.Appearance.GroupFooter.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.GroupFooter.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupPanel.BackColor")));
      this.placemarksGridView.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupPanel.ForeColor")));
      this.placemarksGridView.Appearance.GroupPanel.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.GroupPanel.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupRow.BackColor")));
      this.placemarksGridView.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupRow.BorderColor")));
      this.placemarksGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("placemarksGridView.Appearance.GroupRow.Font")));
      this.placemarksGridView.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.GroupRow.ForeColor")));
      this.placemarksGridView.Appearance.GroupRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.GroupRow.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.GroupRow.Options.UseFont = true;
      this.placemarksGridView.Appearance.GroupRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HeaderPanel.BackColor")));
      this.placemarksGridView.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HeaderPanel.BackColor2")));
      this.placemarksGridView.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HeaderPanel.BorderColor")));
      this.placemarksGridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HeaderPanel.ForeColor")));
      this.placemarksGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("placemarksGridView.Appearance.HeaderPanel.GradientMode")));
      this.placemarksGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.placemarksGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HideSelectionRow.BackColor")));
      this.placemarksGridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HideSelectionRow.ForeColor")));
      this.placemarksGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.HorzLine.BackColor")));
      this.placemarksGridView.Appearance.HorzLine.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.OddRow.BackColor")));
      this.placemarksGridView.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.OddRow.ForeColor")));
      this.placemarksGridView.Appearance.OddRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.OddRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.Preview.BackColor")));
      this.placemarksGridView.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.Preview.ForeColor")));
      this.placemarksGridView.Appearance.Preview.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.Preview.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.Row.BackColor")));
      this.placemarksGridView.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.Row.ForeColor")));
      this.placemarksGridView.Appearance.Row.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.Row.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.RowSeparator.BackColor")));
      this.placemarksGridView.Appearance.RowSeparator.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.SelectedRow.BackColor")));
      this.placemarksGridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.SelectedRow.ForeColor")));
      this.placemarksGridView.Appearance.SelectedRow.Options.UseBackColor = true;
      this.placemarksGridView.Appearance.SelectedRow.Options.UseForeColor = true;
      this.placemarksGridView.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("placemarksGridView.Appearance.VertLine.BackColor")));
      this.placemarksGridView.Appearance.VertLine.Options.UseBackColor = true;
      this.placemarksGridView.GridControl = this.placemarkGridControl;
      this.placemarksGridView.Name = "placemarksGridView";
      this.placemarksGridView.OptionsBehavior.Editable = false;
      this.placemarksGridView.OptionsView.EnableAppearanceEvenRow = true;
      this.placemarksGridView.OptionsView.EnableAppearanceOddRow = true;
      this.placemarksGridView.OptionsView.ShowGroupPanel = false;
      // 
      // objectPopupMenu
      // 
      this.objectPopupMenu.Name = "objectPopupMenu";
      // 
      // vehicleLogbookDaily1
      // 
      this.vehicleLogbookDaily1.DataSetName = "VehicleLogbookDaily";
      this.vehicleLogbookDaily1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // TimerRefreshAlarms
      // 
      this.TimerRefreshAlarms.Interval = 10000;
      this.TimerRefreshAlarms.Tick += new EventHandler(this.TimerRefreshAlarms_Tick);
      // 
      // FrmObjects
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mainSplitContainerControl);
      this.Name = "FrmObjects";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainerControl)).EndInit();
      this.mainSplitContainerControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.objectGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectsGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusGridColumnRepositoryItemImageComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.alarmStatusRepositoryItemImageComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.placemarkGridControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.placemarksGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objectPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
