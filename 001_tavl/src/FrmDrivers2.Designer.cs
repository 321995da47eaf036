namespace tavl
{
    partial class FrmDrivers2
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager mainBarManager;
        private DevExpress.XtraBars.Bar mainBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem createDriverBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem editDriverBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteDriverBarButtonItem;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraGrid.GridControl tachoDriverIdHistoryGridControl;
        private DevExpress.XtraGrid.GridControl ibuttonHistoryGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView iButtonGridView;
        private DevExpress.XtraGrid.GridControl driversGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView driversGridView;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem driversLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ibuttonHistoryLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Views.Grid.GridView tachoGridView;
        private DevExpress.XtraGrid.Columns.GridColumn driverIdGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gsmNumberGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn notesGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn iButtonGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn driverIdTachoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn removeTimeTachoGridColumn;
        private DevExpress.XtraBars.PopupMenu driversPopupMenu;
        private System.Windows.Forms.ImageList mainImageList;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.Columns.GridColumn assignTimeIButtonGridColumn;
            DevExpress.XtraGrid.Columns.GridColumn removeTimeIButtonGridColumn;
            DevExpress.XtraGrid.Columns.GridColumn assignTimeTachoGridColumn;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDrivers2));
            this.mainBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mainBar = new DevExpress.XtraBars.Bar();
            this.createDriverBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteDriverBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editDriverBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.tachoDriverIdHistoryGridControl = new DevExpress.XtraGrid.GridControl();
            this.tachoGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.driverIdTachoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.removeTimeTachoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ibuttonHistoryGridControl = new DevExpress.XtraGrid.GridControl();
            this.iButtonGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.iButtonGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.driversGridControl = new DevExpress.XtraGrid.GridControl();
            this.driversGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.driverIdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gsmNumberGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notesGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.driversLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ibuttonHistoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.driversPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mainImageList = new System.Windows.Forms.ImageList(this.components);
            assignTimeIButtonGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            removeTimeIButtonGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            assignTimeTachoGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdHistoryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibuttonHistoryGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibuttonHistoryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // assignTimeIButtonGridColumn
            // 
            assignTimeIButtonGridColumn.Caption = "From";
            assignTimeIButtonGridColumn.DisplayFormat.FormatString = "G";
            assignTimeIButtonGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            assignTimeIButtonGridColumn.FieldName = "AssignTime";
            assignTimeIButtonGridColumn.Name = "assignTimeIButtonGridColumn";
            assignTimeIButtonGridColumn.OptionsColumn.AllowEdit = false;
            assignTimeIButtonGridColumn.OptionsColumn.AllowFocus = false;
            assignTimeIButtonGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            assignTimeIButtonGridColumn.OptionsColumn.AllowShowHide = false;
            assignTimeIButtonGridColumn.OptionsColumn.ReadOnly = true;
            assignTimeIButtonGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            assignTimeIButtonGridColumn.OptionsFilter.AllowAutoFilter = false;
            assignTimeIButtonGridColumn.OptionsFilter.AllowFilter = false;
            assignTimeIButtonGridColumn.Visible = true;
            assignTimeIButtonGridColumn.VisibleIndex = 1;
            // 
            // removeTimeIButtonGridColumn
            // 
            removeTimeIButtonGridColumn.Caption = "To";
            removeTimeIButtonGridColumn.DisplayFormat.FormatString = "g";
            removeTimeIButtonGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            removeTimeIButtonGridColumn.FieldName = "RemoveTime";
            removeTimeIButtonGridColumn.Name = "removeTimeIButtonGridColumn";
            removeTimeIButtonGridColumn.OptionsColumn.AllowEdit = false;
            removeTimeIButtonGridColumn.OptionsColumn.AllowFocus = false;
            removeTimeIButtonGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            removeTimeIButtonGridColumn.OptionsColumn.AllowShowHide = false;
            removeTimeIButtonGridColumn.OptionsColumn.ReadOnly = true;
            removeTimeIButtonGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            removeTimeIButtonGridColumn.OptionsFilter.AllowAutoFilter = false;
            removeTimeIButtonGridColumn.OptionsFilter.AllowFilter = false;
            removeTimeIButtonGridColumn.Visible = true;
            removeTimeIButtonGridColumn.VisibleIndex = 2;
            // 
            // assignTimeTachoGridColumn
            // 
            assignTimeTachoGridColumn.Caption = "From";
            assignTimeTachoGridColumn.DisplayFormat.FormatString = "g";
            assignTimeTachoGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            assignTimeTachoGridColumn.FieldName = "AssignTime";
            assignTimeTachoGridColumn.Name = "assignTimeTachoGridColumn";
            assignTimeTachoGridColumn.OptionsColumn.AllowEdit = false;
            assignTimeTachoGridColumn.OptionsColumn.AllowFocus = false;
            assignTimeTachoGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            assignTimeTachoGridColumn.OptionsColumn.AllowShowHide = false;
            assignTimeTachoGridColumn.OptionsColumn.ReadOnly = true;
            assignTimeTachoGridColumn.OptionsFilter.AllowAutoFilter = false;
            assignTimeTachoGridColumn.OptionsFilter.AllowFilter = false;
            assignTimeTachoGridColumn.Visible = true;
            assignTimeTachoGridColumn.VisibleIndex = 1;
            // 
            // mainBarManager
            // 
            this.mainBarManager.AllowCustomization = false;
            this.mainBarManager.AllowMoveBarOnToolbar = false;
            this.mainBarManager.AllowQuickCustomization = false;
            this.mainBarManager.AllowShowToolbarsPopup = false;
            this.mainBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mainBar});
            this.mainBarManager.CloseButtonAffectAllTabs = false;
            this.mainBarManager.DockControls.Add(this.barDockControlTop);
            this.mainBarManager.DockControls.Add(this.barDockControlBottom);
            this.mainBarManager.DockControls.Add(this.barDockControlLeft);
            this.mainBarManager.DockControls.Add(this.barDockControlRight);
            this.mainBarManager.Form = this;
            this.mainBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.createDriverBarButtonItem,
            this.editDriverBarButtonItem,
            this.deleteDriverBarButtonItem});
            this.mainBarManager.MaxItemId = 3;
            // 
            // mainBar
            // 
            this.mainBar.BarName = "Tools";
            this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.mainBar.DockCol = 0;
            this.mainBar.DockRow = 0;
            this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.createDriverBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteDriverBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editDriverBarButtonItem)});
            this.mainBar.OptionsBar.AllowQuickCustomization = false;
            this.mainBar.OptionsBar.DisableClose = true;
            this.mainBar.OptionsBar.DisableCustomization = true;
            this.mainBar.OptionsBar.DrawDragBorder = false;
            this.mainBar.OptionsBar.UseWholeRow = true;
            this.mainBar.Text = "Tools";
            // 
            // createDriverBarButtonItem
            // 
            this.createDriverBarButtonItem.Caption = "Create &new driver";
            this.createDriverBarButtonItem.Glyph = global::tavl.Properties.Resources.DocumentHS;
            this.createDriverBarButtonItem.Id = 0;
            this.createDriverBarButtonItem.Name = "createDriverBarButtonItem";
            this.createDriverBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCreateDriverBarButtonItemClick);
            // 
            // deleteDriverBarButtonItem
            // 
            this.deleteDriverBarButtonItem.Caption = "&Delete driver";
            this.deleteDriverBarButtonItem.Glyph = global::tavl.Properties.Resources.deleteGeoRule;
            this.deleteDriverBarButtonItem.Id = 2;
            this.deleteDriverBarButtonItem.Name = "deleteDriverBarButtonItem";
            this.deleteDriverBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDeleteDriverBarButtonItemClick);
            // 
            // editDriverBarButtonItem
            // 
            this.editDriverBarButtonItem.Caption = "&Edit driver";
            this.editDriverBarButtonItem.Glyph = global::tavl.Properties.Resources.EditTableHS;
            this.editDriverBarButtonItem.Id = 1;
            this.editDriverBarButtonItem.Name = "editDriverBarButtonItem";
            this.editDriverBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnEditDriverBarButtonItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(764, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 550);
            this.barDockControlBottom.Size = new System.Drawing.Size(764, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 519);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(764, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 519);
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.AllowCustomizationMenu = false;
            this.mainLayoutControl.Controls.Add(this.tachoDriverIdHistoryGridControl);
            this.mainLayoutControl.Controls.Add(this.ibuttonHistoryGridControl);
            this.mainLayoutControl.Controls.Add(this.driversGridControl);
            this.mainLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutControl.Location = new System.Drawing.Point(0, 31);
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.Root = this.layoutControlGroup1;
            this.mainLayoutControl.Size = new System.Drawing.Size(764, 519);
            this.mainLayoutControl.TabIndex = 4;
            this.mainLayoutControl.Text = "layoutControl1";
            // 
            // tachoDriverIdHistoryGridControl
            // 
            this.tachoDriverIdHistoryGridControl.Location = new System.Drawing.Point(384, 261);
            this.tachoDriverIdHistoryGridControl.MainView = this.tachoGridView;
            this.tachoDriverIdHistoryGridControl.MenuManager = this.mainBarManager;
            this.tachoDriverIdHistoryGridControl.Name = "tachoDriverIdHistoryGridControl";
            this.tachoDriverIdHistoryGridControl.Size = new System.Drawing.Size(368, 246);
            this.tachoDriverIdHistoryGridControl.TabIndex = 6;
            this.tachoDriverIdHistoryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.tachoGridView});
            // 
            // tachoGridView
            // 
            this.tachoGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.driverIdTachoGridColumn,
            assignTimeTachoGridColumn,
            this.removeTimeTachoGridColumn});
            this.tachoGridView.GridControl = this.tachoDriverIdHistoryGridControl;
            this.tachoGridView.Name = "tachoGridView";
            this.tachoGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.tachoGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.tachoGridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            this.tachoGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.tachoGridView.OptionsBehavior.Editable = false;
            this.tachoGridView.OptionsCustomization.AllowFilter = false;
            this.tachoGridView.OptionsCustomization.AllowGroup = false;
            this.tachoGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.tachoGridView.OptionsDetail.AllowZoomDetail = false;
            this.tachoGridView.OptionsDetail.EnableMasterViewMode = false;
            this.tachoGridView.OptionsDetail.ShowDetailTabs = false;
            this.tachoGridView.OptionsDetail.SmartDetailExpand = false;
            this.tachoGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.tachoGridView.OptionsFilter.AllowFilterEditor = false;
            this.tachoGridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.tachoGridView.OptionsFilter.AllowMRUFilterList = false;
            this.tachoGridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.tachoGridView.OptionsMenu.EnableFooterMenu = false;
            this.tachoGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.tachoGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.tachoGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.tachoGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.tachoGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.tachoGridView.OptionsView.EnableAppearanceOddRow = true;
            this.tachoGridView.OptionsView.ShowDetailButtons = false;
            this.tachoGridView.OptionsView.ShowGroupPanel = false;
            this.tachoGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(assignTimeTachoGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.tachoGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            this.tachoGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomColumnDisplayText);
            // 
            // driverIdTachoGridColumn
            // 
            this.driverIdTachoGridColumn.Caption = "Driver Id";
            this.driverIdTachoGridColumn.FieldName = "TachoDriverId";
            this.driverIdTachoGridColumn.Name = "driverIdTachoGridColumn";
            this.driverIdTachoGridColumn.OptionsColumn.AllowEdit = false;
            this.driverIdTachoGridColumn.OptionsColumn.AllowFocus = false;
            this.driverIdTachoGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.driverIdTachoGridColumn.OptionsColumn.AllowShowHide = false;
            this.driverIdTachoGridColumn.OptionsColumn.ReadOnly = true;
            this.driverIdTachoGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driverIdTachoGridColumn.OptionsFilter.AllowFilter = false;
            this.driverIdTachoGridColumn.Visible = true;
            this.driverIdTachoGridColumn.VisibleIndex = 0;
            // 
            // removeTimeTachoGridColumn
            // 
            this.removeTimeTachoGridColumn.Caption = "To";
            this.removeTimeTachoGridColumn.DisplayFormat.FormatString = "g";
            this.removeTimeTachoGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.removeTimeTachoGridColumn.FieldName = "RemoveTime";
            this.removeTimeTachoGridColumn.Name = "removeTimeTachoGridColumn";
            this.removeTimeTachoGridColumn.OptionsColumn.AllowEdit = false;
            this.removeTimeTachoGridColumn.OptionsColumn.AllowFocus = false;
            this.removeTimeTachoGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.removeTimeTachoGridColumn.OptionsColumn.AllowShowHide = false;
            this.removeTimeTachoGridColumn.OptionsColumn.ReadOnly = true;
            this.removeTimeTachoGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.removeTimeTachoGridColumn.OptionsFilter.AllowFilter = false;
            this.removeTimeTachoGridColumn.Visible = true;
            this.removeTimeTachoGridColumn.VisibleIndex = 2;
            // 
            // ibuttonHistoryGridControl
            // 
            this.ibuttonHistoryGridControl.Location = new System.Drawing.Point(384, 12);
            this.ibuttonHistoryGridControl.MainView = this.iButtonGridView;
            this.ibuttonHistoryGridControl.MenuManager = this.mainBarManager;
            this.ibuttonHistoryGridControl.Name = "ibuttonHistoryGridControl";
            this.ibuttonHistoryGridControl.Size = new System.Drawing.Size(368, 245);
            this.ibuttonHistoryGridControl.TabIndex = 5;
            this.ibuttonHistoryGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.iButtonGridView});
            // 
            // iButtonGridView
            // 
            this.iButtonGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.iButtonGridColumn,
            assignTimeIButtonGridColumn,
            removeTimeIButtonGridColumn});
            this.iButtonGridView.GridControl = this.ibuttonHistoryGridControl;
            this.iButtonGridView.Name = "iButtonGridView";
            this.iButtonGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.iButtonGridView.OptionsBehavior.Editable = false;
            this.iButtonGridView.OptionsBehavior.ReadOnly = true;
            this.iButtonGridView.OptionsCustomization.AllowFilter = false;
            this.iButtonGridView.OptionsCustomization.AllowGroup = false;
            this.iButtonGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.iButtonGridView.OptionsDetail.AllowZoomDetail = false;
            this.iButtonGridView.OptionsDetail.EnableMasterViewMode = false;
            this.iButtonGridView.OptionsDetail.ShowDetailTabs = false;
            this.iButtonGridView.OptionsDetail.SmartDetailExpand = false;
            this.iButtonGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.iButtonGridView.OptionsFilter.AllowFilterEditor = false;
            this.iButtonGridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.iButtonGridView.OptionsFilter.AllowMRUFilterList = false;
            this.iButtonGridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.iButtonGridView.OptionsMenu.EnableFooterMenu = false;
            this.iButtonGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.iButtonGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.iButtonGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.iButtonGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.iButtonGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.iButtonGridView.OptionsView.EnableAppearanceOddRow = true;
            this.iButtonGridView.OptionsView.ShowDetailButtons = false;
            this.iButtonGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.iButtonGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.iButtonGridView.OptionsView.ShowGroupPanel = false;
            this.iButtonGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(assignTimeIButtonGridColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.iButtonGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            this.iButtonGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnCustomColumnDisplayText);
            // 
            // iButtonGridColumn
            // 
            this.iButtonGridColumn.Caption = "iButton";
            this.iButtonGridColumn.DisplayFormat.FormatString = "X16";
            this.iButtonGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.iButtonGridColumn.FieldName = "IButtonId";
            this.iButtonGridColumn.Name = "iButtonGridColumn";
            this.iButtonGridColumn.OptionsColumn.AllowEdit = false;
            this.iButtonGridColumn.OptionsColumn.AllowFocus = false;
            this.iButtonGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.iButtonGridColumn.OptionsColumn.AllowShowHide = false;
            this.iButtonGridColumn.OptionsColumn.ReadOnly = true;
            this.iButtonGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.iButtonGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.iButtonGridColumn.OptionsFilter.AllowFilter = false;
            this.iButtonGridColumn.Visible = true;
            this.iButtonGridColumn.VisibleIndex = 0;
            // 
            // driversGridControl
            // 
            this.driversGridControl.Location = new System.Drawing.Point(12, 12);
            this.driversGridControl.MainView = this.driversGridView;
            this.driversGridControl.MenuManager = this.mainBarManager;
            this.driversGridControl.Name = "driversGridControl";
            this.driversGridControl.Size = new System.Drawing.Size(368, 495);
            this.driversGridControl.TabIndex = 4;
            this.driversGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.driversGridView});
            // 
            // driversGridView
            // 
            this.driversGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.driverIdGridColumn,
            this.nameGridColumn,
            this.gsmNumberGridColumn,
            this.notesGridColumn});
            this.driversGridView.GridControl = this.driversGridControl;
            this.driversGridView.Name = "driversGridView";
            this.driversGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.driversGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.driversGridView.OptionsBehavior.AutoPopulateColumns = false;
            this.driversGridView.OptionsBehavior.Editable = false;
            this.driversGridView.OptionsBehavior.ReadOnly = true;
            this.driversGridView.OptionsCustomization.AllowFilter = false;
            this.driversGridView.OptionsCustomization.AllowGroup = false;
            this.driversGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.driversGridView.OptionsDetail.AllowZoomDetail = false;
            this.driversGridView.OptionsDetail.EnableMasterViewMode = false;
            this.driversGridView.OptionsDetail.ShowDetailTabs = false;
            this.driversGridView.OptionsDetail.SmartDetailExpand = false;
            this.driversGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.driversGridView.OptionsFilter.AllowFilterEditor = false;
            this.driversGridView.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.driversGridView.OptionsFilter.AllowMRUFilterList = false;
            this.driversGridView.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.driversGridView.OptionsMenu.EnableFooterMenu = false;
            this.driversGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.driversGridView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.driversGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.driversGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.driversGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.driversGridView.OptionsView.EnableAppearanceOddRow = true;
            this.driversGridView.OptionsView.ShowGroupPanel = false;
            this.driversGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.nameGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.driversGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            this.driversGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnDriversGridViewMouseUp);
            // 
            // driverIdGridColumn
            // 
            this.driverIdGridColumn.Caption = "Driver Id";
            this.driverIdGridColumn.FieldName = "DriverId";
            this.driverIdGridColumn.Name = "driverIdGridColumn";
            this.driverIdGridColumn.OptionsColumn.AllowEdit = false;
            this.driverIdGridColumn.OptionsColumn.AllowFocus = false;
            this.driverIdGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.driverIdGridColumn.OptionsColumn.AllowShowHide = false;
            this.driverIdGridColumn.OptionsColumn.ReadOnly = true;
            this.driverIdGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.driverIdGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driverIdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.Caption = "Name";
            this.nameGridColumn.FieldName = "Name";
            this.nameGridColumn.Name = "nameGridColumn";
            this.nameGridColumn.OptionsColumn.AllowEdit = false;
            this.nameGridColumn.OptionsColumn.AllowFocus = false;
            this.nameGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.nameGridColumn.OptionsColumn.AllowShowHide = false;
            this.nameGridColumn.OptionsColumn.ReadOnly = true;
            this.nameGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.nameGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.nameGridColumn.OptionsFilter.AllowFilter = false;
            this.nameGridColumn.Visible = true;
            this.nameGridColumn.VisibleIndex = 0;
            // 
            // gsmNumberGridColumn
            // 
            this.gsmNumberGridColumn.Caption = "Gsm Number";
            this.gsmNumberGridColumn.FieldName = "GsmNumber";
            this.gsmNumberGridColumn.Name = "gsmNumberGridColumn";
            this.gsmNumberGridColumn.OptionsColumn.AllowEdit = false;
            this.gsmNumberGridColumn.OptionsColumn.AllowFocus = false;
            this.gsmNumberGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gsmNumberGridColumn.OptionsColumn.AllowShowHide = false;
            this.gsmNumberGridColumn.OptionsColumn.ReadOnly = true;
            this.gsmNumberGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.gsmNumberGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.gsmNumberGridColumn.OptionsFilter.AllowFilter = false;
            this.gsmNumberGridColumn.Visible = true;
            this.gsmNumberGridColumn.VisibleIndex = 1;
            // 
            // notesGridColumn
            // 
            this.notesGridColumn.Caption = "Notes";
            this.notesGridColumn.FieldName = "Notes";
            this.notesGridColumn.Name = "notesGridColumn";
            this.notesGridColumn.OptionsColumn.AllowEdit = false;
            this.notesGridColumn.OptionsColumn.AllowFocus = false;
            this.notesGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.notesGridColumn.OptionsColumn.AllowShowHide = false;
            this.notesGridColumn.OptionsColumn.ReadOnly = true;
            this.notesGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.notesGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.notesGridColumn.OptionsFilter.AllowFilter = false;
            this.notesGridColumn.Visible = true;
            this.notesGridColumn.VisibleIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.driversLayoutControlItem,
            this.ibuttonHistoryLayoutControlItem,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(764, 519);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // driversLayoutControlItem
            // 
            this.driversLayoutControlItem.Control = this.driversGridControl;
            this.driversLayoutControlItem.CustomizationFormText = "Drivers";
            this.driversLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.driversLayoutControlItem.Name = "driversLayoutControlItem";
            this.driversLayoutControlItem.Size = new System.Drawing.Size(372, 499);
            this.driversLayoutControlItem.Text = "Drivers";
            this.driversLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.driversLayoutControlItem.TextToControlDistance = 0;
            this.driversLayoutControlItem.TextVisible = false;
            // 
            // ibuttonHistoryLayoutControlItem
            // 
            this.ibuttonHistoryLayoutControlItem.Control = this.ibuttonHistoryGridControl;
            this.ibuttonHistoryLayoutControlItem.CustomizationFormText = "iButton History";
            this.ibuttonHistoryLayoutControlItem.Location = new System.Drawing.Point(372, 0);
            this.ibuttonHistoryLayoutControlItem.Name = "ibuttonHistoryLayoutControlItem";
            this.ibuttonHistoryLayoutControlItem.Size = new System.Drawing.Size(372, 249);
            this.ibuttonHistoryLayoutControlItem.Text = "iButton History";
            this.ibuttonHistoryLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.ibuttonHistoryLayoutControlItem.TextToControlDistance = 0;
            this.ibuttonHistoryLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.tachoDriverIdHistoryGridControl;
            this.layoutControlItem3.CustomizationFormText = "tachoDriverIdHistoryLayoutControlItem";
            this.layoutControlItem3.Location = new System.Drawing.Point(372, 249);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(372, 250);
            this.layoutControlItem3.Text = "Tacho Driver Id History";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // driversPopupMenu
            // 
            this.driversPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.createDriverBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editDriverBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteDriverBarButtonItem)});
            this.driversPopupMenu.Manager = this.mainBarManager;
            this.driversPopupMenu.Name = "driversPopupMenu";
            // 
            // mainImageList
            // 
            this.mainImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.mainImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.mainImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FrmDrivers2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 550);
            this.Controls.Add(this.mainLayoutControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDrivers2";
            this.Text = "Drivers";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.mainBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdHistoryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibuttonHistoryGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ibuttonHistoryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
