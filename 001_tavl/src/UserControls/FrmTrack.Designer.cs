namespace tavl.UserControls
{
    partial class FrmTrack
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrack));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition3 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.statusGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.trackGridControl = new DevExpress.XtraGrid.GridControl();
            this.trackView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.Object = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dateTimeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.speedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.satellitesGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.angleGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.altitudeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.latitudeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.longitudeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Driver = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.iButtonGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rfidGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Tachograph = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tachographTimeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tachoDriver1IdGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tachoDriver1WorkingStateGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.driver1TimeRelatedStateGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.driver1CardPresentGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.boolItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tachoDriver2IdGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tachoDriver2WorkingStateGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.driver2TimeRelatedStateGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.driver2CardPresentGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.vehicleMotionDetectedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.vehicleSpeedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.overspeedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.odometerGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.distanceOfCurrentJourneyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.Trailer = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.trailerGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.debugInfoDateReceivedGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.debugInfoMessageLatencyGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.debugInfoEventGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.trackBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.playTrackBar = new DevExpress.XtraBars.Bar();
            this.playPauseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.stopBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.reverseBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.speedBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.verySlowSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.slowSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.normalSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.fastSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.veryFastSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.ultraFastSpeedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.infoBallonBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
            this.createGeoTunnelBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportKmlBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.exportCvsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTrackColoring = new DevExpress.XtraBars.BarButtonItem();
            this.fillEmptyRecordsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.showRealRecordsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boolItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // statusGridColumn
            // 
            resources.ApplyResources(this.statusGridColumn, "statusGridColumn");
            this.statusGridColumn.FieldName = "Status";
            this.statusGridColumn.Name = "statusGridColumn";
            this.statusGridColumn.OptionsColumn.AllowEdit = false;
            this.statusGridColumn.OptionsColumn.AllowFocus = false;
            this.statusGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.statusGridColumn.OptionsColumn.AllowIncrementalSearch = false;
            this.statusGridColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.statusGridColumn.OptionsColumn.AllowMove = false;
            this.statusGridColumn.OptionsColumn.AllowShowHide = false;
            this.statusGridColumn.OptionsColumn.AllowSize = false;
            this.statusGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.statusGridColumn.OptionsColumn.ReadOnly = true;
            this.statusGridColumn.OptionsColumn.ShowCaption = false;
            this.statusGridColumn.OptionsColumn.ShowInCustomizationForm = false;
            this.statusGridColumn.OptionsColumn.TabStop = false;
            // 
            // trackGridControl
            // 
            resources.ApplyResources(this.trackGridControl, "trackGridControl");
            gridLevelNode1.RelationName = "MainLevel";
            this.trackGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.trackGridControl.MainView = this.trackView;
            this.trackGridControl.Name = "trackGridControl";
            this.trackGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.boolItemTextEdit});
            this.trackGridControl.ShowOnlyPredefinedDetails = true;
            this.trackGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.trackView});
            // 
            // trackView
            // 
            this.trackView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trackView.Appearance.SelectedRow.BackColor")));
            this.trackView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.trackView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.Object,
            this.Driver,
            this.Tachograph,
            this.Trailer});
            this.trackView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.dateTimeGridColumn,
            this.debugInfoDateReceivedGridColumn,
            this.debugInfoMessageLatencyGridColumn,
            this.debugInfoEventGridColumn,
            this.speedGridColumn,
            this.satellitesGridColumn,
            this.angleGridColumn,
            this.altitudeGridColumn,
            this.latitudeGridColumn,
            this.longitudeGridColumn,
            this.statusGridColumn,
            this.iButtonGridColumn,
            this.rfidGridColumn,
            this.tachographTimeGridColumn,
            this.tachoDriver1IdGridColumn,
            this.tachoDriver1WorkingStateGridColumn,
            this.driver1TimeRelatedStateGridColumn,
            this.driver1CardPresentGridColumn,
            this.tachoDriver2IdGridColumn,
            this.tachoDriver2WorkingStateGridColumn,
            this.driver2TimeRelatedStateGridColumn,
            this.driver2CardPresentGridColumn,
            this.vehicleMotionDetectedGridColumn,
            this.vehicleSpeedGridColumn,
            this.overspeedGridColumn,
            this.odometerGridColumn,
            this.distanceOfCurrentJourneyGridColumn,
            this.trailerGridColumn});
            this.trackView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            styleFormatCondition1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor")));
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.statusGridColumn;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = "1";
            styleFormatCondition1.Value2 = 1;
            styleFormatCondition2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor1")));
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.statusGridColumn;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = 0;
            styleFormatCondition2.Value2 = 0;
            styleFormatCondition3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            styleFormatCondition3.Appearance.Options.UseBackColor = true;
            styleFormatCondition3.ApplyToRow = true;
            styleFormatCondition3.Column = this.statusGridColumn;
            styleFormatCondition3.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition3.Value1 = 2;
            styleFormatCondition3.Value2 = 2;
            this.trackView.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2,
            styleFormatCondition3});
            this.trackView.GridControl = this.trackGridControl;
            resources.ApplyResources(this.trackView, "trackView");
            this.trackView.Name = "trackView";
            this.trackView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.trackView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.trackView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.trackView.OptionsBehavior.AutoPopulateColumns = false;
            this.trackView.OptionsBehavior.Editable = false;
            this.trackView.OptionsBehavior.ReadOnly = true;
            this.trackView.OptionsCustomization.AllowFilter = false;
            this.trackView.OptionsCustomization.AllowGroup = false;
            this.trackView.OptionsDetail.ShowDetailTabs = false;
            this.trackView.OptionsFind.AllowFindPanel = false;
            this.trackView.OptionsMenu.EnableFooterMenu = false;
            this.trackView.OptionsMenu.EnableGroupPanelMenu = false;
            this.trackView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.trackView.OptionsSelection.MultiSelect = true;
            this.trackView.OptionsView.BestFitMaxRowCount = 25;
            this.trackView.OptionsView.ColumnAutoWidth = false;
            this.trackView.OptionsView.EnableAppearanceEvenRow = true;
            this.trackView.OptionsView.EnableAppearanceOddRow = true;
            this.trackView.OptionsView.ShowDetailButtons = false;
            this.trackView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.trackView.OptionsView.ShowGroupPanel = false;
            this.trackView.OptionsView.ShowIndicator = false;
            this.trackView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.dateTimeGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.trackView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.OnGridViewPopupMenuShowing);
            this.trackView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnGridViewCustomColumnDisplayText);
            // 
            // Object
            // 
            resources.ApplyResources(this.Object, "Object");
            this.Object.Columns.Add(this.dateTimeGridColumn);
            this.Object.Columns.Add(this.speedGridColumn);
            this.Object.Columns.Add(this.satellitesGridColumn);
            this.Object.Columns.Add(this.angleGridColumn);
            this.Object.Columns.Add(this.altitudeGridColumn);
            this.Object.Columns.Add(this.latitudeGridColumn);
            this.Object.Columns.Add(this.longitudeGridColumn);
            this.Object.Columns.Add(this.statusGridColumn);
            this.Object.Name = "Object";
            this.Object.VisibleIndex = -1;
            // 
            // dateTimeGridColumn
            // 
            resources.ApplyResources(this.dateTimeGridColumn, "dateTimeGridColumn");
            this.dateTimeGridColumn.DisplayFormat.FormatString = "G";
            this.dateTimeGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateTimeGridColumn.FieldName = "DateTime";
            this.dateTimeGridColumn.MinWidth = 130;
            this.dateTimeGridColumn.Name = "dateTimeGridColumn";
            this.dateTimeGridColumn.OptionsColumn.AllowEdit = false;
            this.dateTimeGridColumn.OptionsColumn.AllowFocus = false;
            this.dateTimeGridColumn.OptionsColumn.AllowMove = false;
            this.dateTimeGridColumn.OptionsColumn.ReadOnly = true;
            this.dateTimeGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.dateTimeGridColumn.OptionsFilter.AllowFilter = false;
            this.dateTimeGridColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // speedGridColumn
            // 
            resources.ApplyResources(this.speedGridColumn, "speedGridColumn");
            this.speedGridColumn.DisplayFormat.FormatString = "N000";
            this.speedGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.speedGridColumn.FieldName = "Speed";
            this.speedGridColumn.MinWidth = 40;
            this.speedGridColumn.Name = "speedGridColumn";
            this.speedGridColumn.OptionsColumn.AllowEdit = false;
            this.speedGridColumn.OptionsColumn.AllowFocus = false;
            this.speedGridColumn.OptionsColumn.ReadOnly = true;
            this.speedGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.speedGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // satellitesGridColumn
            // 
            resources.ApplyResources(this.satellitesGridColumn, "satellitesGridColumn");
            this.satellitesGridColumn.FieldName = "VisibleSatelites";
            this.satellitesGridColumn.MinWidth = 50;
            this.satellitesGridColumn.Name = "satellitesGridColumn";
            this.satellitesGridColumn.OptionsColumn.AllowEdit = false;
            this.satellitesGridColumn.OptionsColumn.AllowFocus = false;
            this.satellitesGridColumn.OptionsColumn.ReadOnly = true;
            this.satellitesGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.satellitesGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // angleGridColumn
            // 
            resources.ApplyResources(this.angleGridColumn, "angleGridColumn");
            this.angleGridColumn.FieldName = "Angle";
            this.angleGridColumn.MinWidth = 35;
            this.angleGridColumn.Name = "angleGridColumn";
            this.angleGridColumn.OptionsColumn.AllowEdit = false;
            this.angleGridColumn.OptionsColumn.AllowFocus = false;
            this.angleGridColumn.OptionsColumn.ReadOnly = true;
            this.angleGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.angleGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // altitudeGridColumn
            // 
            resources.ApplyResources(this.altitudeGridColumn, "altitudeGridColumn");
            this.altitudeGridColumn.FieldName = "Altitude";
            this.altitudeGridColumn.MinWidth = 45;
            this.altitudeGridColumn.Name = "altitudeGridColumn";
            this.altitudeGridColumn.OptionsColumn.AllowEdit = false;
            this.altitudeGridColumn.OptionsColumn.AllowFocus = false;
            this.altitudeGridColumn.OptionsColumn.ReadOnly = true;
            this.altitudeGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.altitudeGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // latitudeGridColumn
            // 
            resources.ApplyResources(this.latitudeGridColumn, "latitudeGridColumn");
            this.latitudeGridColumn.FieldName = "Y";
            this.latitudeGridColumn.MinWidth = 45;
            this.latitudeGridColumn.Name = "latitudeGridColumn";
            this.latitudeGridColumn.OptionsColumn.AllowEdit = false;
            this.latitudeGridColumn.OptionsColumn.AllowFocus = false;
            this.latitudeGridColumn.OptionsColumn.ReadOnly = true;
            this.latitudeGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.latitudeGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // longitudeGridColumn
            // 
            resources.ApplyResources(this.longitudeGridColumn, "longitudeGridColumn");
            this.longitudeGridColumn.FieldName = "X";
            this.longitudeGridColumn.MinWidth = 45;
            this.longitudeGridColumn.Name = "longitudeGridColumn";
            this.longitudeGridColumn.OptionsColumn.AllowEdit = false;
            this.longitudeGridColumn.OptionsColumn.AllowFocus = false;
            this.longitudeGridColumn.OptionsColumn.ReadOnly = true;
            this.longitudeGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.longitudeGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // Driver
            // 
            resources.ApplyResources(this.Driver, "Driver");
            this.Driver.Columns.Add(this.iButtonGridColumn);
            this.Driver.Columns.Add(this.rfidGridColumn);
            this.Driver.Name = "Driver";
            this.Driver.VisibleIndex = -1;
            // 
            // iButtonGridColumn
            // 
            resources.ApplyResources(this.iButtonGridColumn, "iButtonGridColumn");
            this.iButtonGridColumn.FieldName = "IButton";
            this.iButtonGridColumn.Name = "iButtonGridColumn";
            this.iButtonGridColumn.OptionsColumn.AllowEdit = false;
            this.iButtonGridColumn.OptionsColumn.AllowFocus = false;
            this.iButtonGridColumn.OptionsColumn.AllowShowHide = false;
            this.iButtonGridColumn.OptionsColumn.ReadOnly = true;
            this.iButtonGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.iButtonGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // rfidGridColumn
            // 
            resources.ApplyResources(this.rfidGridColumn, "rfidGridColumn");
            this.rfidGridColumn.FieldName = "RFID";
            this.rfidGridColumn.Name = "rfidGridColumn";
            this.rfidGridColumn.OptionsColumn.AllowEdit = false;
            this.rfidGridColumn.OptionsColumn.AllowFocus = false;
            this.rfidGridColumn.OptionsColumn.AllowShowHide = false;
            this.rfidGridColumn.OptionsColumn.ReadOnly = true;
            this.rfidGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.rfidGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // Tachograph
            // 
            resources.ApplyResources(this.Tachograph, "Tachograph");
            this.Tachograph.Columns.Add(this.tachographTimeGridColumn);
            this.Tachograph.Columns.Add(this.tachoDriver1IdGridColumn);
            this.Tachograph.Columns.Add(this.tachoDriver1WorkingStateGridColumn);
            this.Tachograph.Columns.Add(this.driver1TimeRelatedStateGridColumn);
            this.Tachograph.Columns.Add(this.driver1CardPresentGridColumn);
            this.Tachograph.Columns.Add(this.tachoDriver2IdGridColumn);
            this.Tachograph.Columns.Add(this.tachoDriver2WorkingStateGridColumn);
            this.Tachograph.Columns.Add(this.driver2TimeRelatedStateGridColumn);
            this.Tachograph.Columns.Add(this.driver2CardPresentGridColumn);
            this.Tachograph.Columns.Add(this.vehicleMotionDetectedGridColumn);
            this.Tachograph.Columns.Add(this.vehicleSpeedGridColumn);
            this.Tachograph.Columns.Add(this.overspeedGridColumn);
            this.Tachograph.Columns.Add(this.odometerGridColumn);
            this.Tachograph.Columns.Add(this.distanceOfCurrentJourneyGridColumn);
            this.Tachograph.Name = "Tachograph";
            this.Tachograph.VisibleIndex = -1;
            // 
            // tachographTimeGridColumn
            // 
            resources.ApplyResources(this.tachographTimeGridColumn, "tachographTimeGridColumn");
            this.tachographTimeGridColumn.FieldName = "Tacho_DateTime";
            this.tachographTimeGridColumn.Name = "tachographTimeGridColumn";
            this.tachographTimeGridColumn.OptionsColumn.AllowEdit = false;
            this.tachographTimeGridColumn.OptionsColumn.AllowFocus = false;
            this.tachographTimeGridColumn.OptionsColumn.AllowShowHide = false;
            this.tachographTimeGridColumn.OptionsColumn.ReadOnly = true;
            this.tachographTimeGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.tachographTimeGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // tachoDriver1IdGridColumn
            // 
            resources.ApplyResources(this.tachoDriver1IdGridColumn, "tachoDriver1IdGridColumn");
            this.tachoDriver1IdGridColumn.FieldName = "Tacho_Driver1Id";
            this.tachoDriver1IdGridColumn.Name = "tachoDriver1IdGridColumn";
            this.tachoDriver1IdGridColumn.OptionsColumn.AllowEdit = false;
            this.tachoDriver1IdGridColumn.OptionsColumn.AllowFocus = false;
            this.tachoDriver1IdGridColumn.OptionsColumn.AllowShowHide = false;
            this.tachoDriver1IdGridColumn.OptionsColumn.ReadOnly = true;
            this.tachoDriver1IdGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.tachoDriver1IdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // tachoDriver1WorkingStateGridColumn
            // 
            resources.ApplyResources(this.tachoDriver1WorkingStateGridColumn, "tachoDriver1WorkingStateGridColumn");
            this.tachoDriver1WorkingStateGridColumn.FieldName = "Tacho_Driver1WorkingState";
            this.tachoDriver1WorkingStateGridColumn.Name = "tachoDriver1WorkingStateGridColumn";
            this.tachoDriver1WorkingStateGridColumn.OptionsColumn.AllowEdit = false;
            this.tachoDriver1WorkingStateGridColumn.OptionsColumn.AllowFocus = false;
            this.tachoDriver1WorkingStateGridColumn.OptionsColumn.ReadOnly = true;
            this.tachoDriver1WorkingStateGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.tachoDriver1WorkingStateGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // driver1TimeRelatedStateGridColumn
            // 
            resources.ApplyResources(this.driver1TimeRelatedStateGridColumn, "driver1TimeRelatedStateGridColumn");
            this.driver1TimeRelatedStateGridColumn.FieldName = "Tacho_Driver1TimeRelatedState";
            this.driver1TimeRelatedStateGridColumn.Name = "driver1TimeRelatedStateGridColumn";
            this.driver1TimeRelatedStateGridColumn.OptionsColumn.AllowEdit = false;
            this.driver1TimeRelatedStateGridColumn.OptionsColumn.AllowFocus = false;
            this.driver1TimeRelatedStateGridColumn.OptionsColumn.AllowShowHide = false;
            this.driver1TimeRelatedStateGridColumn.OptionsColumn.ReadOnly = true;
            this.driver1TimeRelatedStateGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driver1TimeRelatedStateGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // driver1CardPresentGridColumn
            // 
            resources.ApplyResources(this.driver1CardPresentGridColumn, "driver1CardPresentGridColumn");
            this.driver1CardPresentGridColumn.ColumnEdit = this.boolItemTextEdit;
            this.driver1CardPresentGridColumn.FieldName = "Tacho_Driver1CardPresent";
            this.driver1CardPresentGridColumn.Name = "driver1CardPresentGridColumn";
            this.driver1CardPresentGridColumn.OptionsColumn.AllowEdit = false;
            this.driver1CardPresentGridColumn.OptionsColumn.AllowFocus = false;
            this.driver1CardPresentGridColumn.OptionsColumn.AllowShowHide = false;
            this.driver1CardPresentGridColumn.OptionsColumn.ReadOnly = true;
            this.driver1CardPresentGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driver1CardPresentGridColumn.OptionsFilter.AllowFilter = false;
            this.driver1CardPresentGridColumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // boolItemTextEdit
            // 
            resources.ApplyResources(this.boolItemTextEdit, "boolItemTextEdit");
            this.boolItemTextEdit.Name = "boolItemTextEdit";
            // 
            // tachoDriver2IdGridColumn
            // 
            resources.ApplyResources(this.tachoDriver2IdGridColumn, "tachoDriver2IdGridColumn");
            this.tachoDriver2IdGridColumn.FieldName = "Tacho_Driver2Id";
            this.tachoDriver2IdGridColumn.Name = "tachoDriver2IdGridColumn";
            this.tachoDriver2IdGridColumn.OptionsColumn.AllowEdit = false;
            this.tachoDriver2IdGridColumn.OptionsColumn.AllowFocus = false;
            this.tachoDriver2IdGridColumn.OptionsColumn.AllowShowHide = false;
            this.tachoDriver2IdGridColumn.OptionsColumn.ReadOnly = true;
            this.tachoDriver2IdGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.tachoDriver2IdGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // tachoDriver2WorkingStateGridColumn
            // 
            resources.ApplyResources(this.tachoDriver2WorkingStateGridColumn, "tachoDriver2WorkingStateGridColumn");
            this.tachoDriver2WorkingStateGridColumn.FieldName = "Tacho_Driver2WorkingState";
            this.tachoDriver2WorkingStateGridColumn.Name = "tachoDriver2WorkingStateGridColumn";
            this.tachoDriver2WorkingStateGridColumn.OptionsColumn.AllowEdit = false;
            this.tachoDriver2WorkingStateGridColumn.OptionsColumn.AllowFocus = false;
            this.tachoDriver2WorkingStateGridColumn.OptionsColumn.AllowShowHide = false;
            this.tachoDriver2WorkingStateGridColumn.OptionsColumn.ReadOnly = true;
            this.tachoDriver2WorkingStateGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.tachoDriver2WorkingStateGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // driver2TimeRelatedStateGridColumn
            // 
            resources.ApplyResources(this.driver2TimeRelatedStateGridColumn, "driver2TimeRelatedStateGridColumn");
            this.driver2TimeRelatedStateGridColumn.FieldName = "Tacho_Driver2TimeRelatedState";
            this.driver2TimeRelatedStateGridColumn.Name = "driver2TimeRelatedStateGridColumn";
            this.driver2TimeRelatedStateGridColumn.OptionsColumn.AllowEdit = false;
            this.driver2TimeRelatedStateGridColumn.OptionsColumn.AllowFocus = false;
            this.driver2TimeRelatedStateGridColumn.OptionsColumn.AllowShowHide = false;
            this.driver2TimeRelatedStateGridColumn.OptionsColumn.ReadOnly = true;
            this.driver2TimeRelatedStateGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driver2TimeRelatedStateGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // driver2CardPresentGridColumn
            // 
            resources.ApplyResources(this.driver2CardPresentGridColumn, "driver2CardPresentGridColumn");
            this.driver2CardPresentGridColumn.ColumnEdit = this.boolItemTextEdit;
            this.driver2CardPresentGridColumn.FieldName = "Tacho_Driver2CardPresent";
            this.driver2CardPresentGridColumn.Name = "driver2CardPresentGridColumn";
            this.driver2CardPresentGridColumn.OptionsColumn.AllowEdit = false;
            this.driver2CardPresentGridColumn.OptionsColumn.AllowFocus = false;
            this.driver2CardPresentGridColumn.OptionsColumn.AllowShowHide = false;
            this.driver2CardPresentGridColumn.OptionsColumn.ReadOnly = true;
            this.driver2CardPresentGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.driver2CardPresentGridColumn.OptionsFilter.AllowFilter = false;
            this.driver2CardPresentGridColumn.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // vehicleMotionDetectedGridColumn
            // 
            resources.ApplyResources(this.vehicleMotionDetectedGridColumn, "vehicleMotionDetectedGridColumn");
            this.vehicleMotionDetectedGridColumn.ColumnEdit = this.boolItemTextEdit;
            this.vehicleMotionDetectedGridColumn.FieldName = "Tacho_MotionDetected";
            this.vehicleMotionDetectedGridColumn.Name = "vehicleMotionDetectedGridColumn";
            this.vehicleMotionDetectedGridColumn.OptionsColumn.AllowEdit = false;
            this.vehicleMotionDetectedGridColumn.OptionsColumn.AllowFocus = false;
            this.vehicleMotionDetectedGridColumn.OptionsColumn.AllowShowHide = false;
            this.vehicleMotionDetectedGridColumn.OptionsColumn.ReadOnly = true;
            this.vehicleMotionDetectedGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.vehicleMotionDetectedGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // vehicleSpeedGridColumn
            // 
            resources.ApplyResources(this.vehicleSpeedGridColumn, "vehicleSpeedGridColumn");
            this.vehicleSpeedGridColumn.FieldName = "Tacho_Speed";
            this.vehicleSpeedGridColumn.Name = "vehicleSpeedGridColumn";
            this.vehicleSpeedGridColumn.OptionsColumn.AllowEdit = false;
            this.vehicleSpeedGridColumn.OptionsColumn.AllowFocus = false;
            this.vehicleSpeedGridColumn.OptionsColumn.AllowShowHide = false;
            this.vehicleSpeedGridColumn.OptionsColumn.ReadOnly = true;
            this.vehicleSpeedGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.vehicleSpeedGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // overspeedGridColumn
            // 
            resources.ApplyResources(this.overspeedGridColumn, "overspeedGridColumn");
            this.overspeedGridColumn.ColumnEdit = this.boolItemTextEdit;
            this.overspeedGridColumn.FieldName = "Tacho_Speeding";
            this.overspeedGridColumn.Name = "overspeedGridColumn";
            this.overspeedGridColumn.OptionsColumn.AllowEdit = false;
            this.overspeedGridColumn.OptionsColumn.AllowFocus = false;
            this.overspeedGridColumn.OptionsColumn.AllowShowHide = false;
            this.overspeedGridColumn.OptionsColumn.ReadOnly = true;
            this.overspeedGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.overspeedGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // odometerGridColumn
            // 
            resources.ApplyResources(this.odometerGridColumn, "odometerGridColumn");
            this.odometerGridColumn.FieldName = "Tacho_Odometer";
            this.odometerGridColumn.Name = "odometerGridColumn";
            this.odometerGridColumn.OptionsColumn.AllowEdit = false;
            this.odometerGridColumn.OptionsColumn.AllowFocus = false;
            this.odometerGridColumn.OptionsColumn.AllowShowHide = false;
            this.odometerGridColumn.OptionsColumn.ReadOnly = true;
            this.odometerGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.odometerGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // distanceOfCurrentJourneyGridColumn
            // 
            resources.ApplyResources(this.distanceOfCurrentJourneyGridColumn, "distanceOfCurrentJourneyGridColumn");
            this.distanceOfCurrentJourneyGridColumn.FieldName = "Tacho_JourneyDistance";
            this.distanceOfCurrentJourneyGridColumn.Name = "distanceOfCurrentJourneyGridColumn";
            this.distanceOfCurrentJourneyGridColumn.OptionsColumn.AllowEdit = false;
            this.distanceOfCurrentJourneyGridColumn.OptionsColumn.AllowFocus = false;
            this.distanceOfCurrentJourneyGridColumn.OptionsColumn.AllowShowHide = false;
            this.distanceOfCurrentJourneyGridColumn.OptionsColumn.ReadOnly = true;
            this.distanceOfCurrentJourneyGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.distanceOfCurrentJourneyGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // Trailer
            // 
            resources.ApplyResources(this.Trailer, "Trailer");
            this.Trailer.Columns.Add(this.trailerGridColumn);
            this.Trailer.Name = "Trailer";
            this.Trailer.VisibleIndex = -1;
            // 
            // trailerGridColumn
            // 
            resources.ApplyResources(this.trailerGridColumn, "trailerGridColumn");
            this.trailerGridColumn.FieldName = "Trailer_TrailerObjectId";
            this.trailerGridColumn.Name = "trailerGridColumn";
            // 
            // debugInfoDateReceivedGridColumn
            // 
            resources.ApplyResources(this.debugInfoDateReceivedGridColumn, "debugInfoDateReceivedGridColumn");
            this.debugInfoDateReceivedGridColumn.FieldName = "__DebugInfo_Timestamp";
            this.debugInfoDateReceivedGridColumn.Name = "debugInfoDateReceivedGridColumn";
            this.debugInfoDateReceivedGridColumn.OptionsColumn.AllowEdit = false;
            this.debugInfoDateReceivedGridColumn.OptionsColumn.ReadOnly = true;
            this.debugInfoDateReceivedGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.debugInfoDateReceivedGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // debugInfoMessageLatencyGridColumn
            // 
            resources.ApplyResources(this.debugInfoMessageLatencyGridColumn, "debugInfoMessageLatencyGridColumn");
            this.debugInfoMessageLatencyGridColumn.FieldName = "__DebugInfo_MessageLatency";
            this.debugInfoMessageLatencyGridColumn.Name = "debugInfoMessageLatencyGridColumn";
            this.debugInfoMessageLatencyGridColumn.OptionsColumn.AllowEdit = false;
            this.debugInfoMessageLatencyGridColumn.OptionsColumn.ReadOnly = true;
            this.debugInfoMessageLatencyGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.debugInfoMessageLatencyGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // debugInfoEventGridColumn
            // 
            resources.ApplyResources(this.debugInfoEventGridColumn, "debugInfoEventGridColumn");
            this.debugInfoEventGridColumn.FieldName = "__DebugInfo_Event";
            this.debugInfoEventGridColumn.Name = "debugInfoEventGridColumn";
            this.debugInfoEventGridColumn.OptionsColumn.AllowEdit = false;
            this.debugInfoEventGridColumn.OptionsColumn.ReadOnly = true;
            this.debugInfoEventGridColumn.OptionsFilter.AllowAutoFilter = false;
            this.debugInfoEventGridColumn.OptionsFilter.AllowFilter = false;
            // 
            // trackBarManager
            // 
            this.trackBarManager.AllowCustomization = false;
            this.trackBarManager.AllowMoveBarOnToolbar = false;
            this.trackBarManager.AllowQuickCustomization = false;
            this.trackBarManager.AllowShowToolbarsPopup = false;
            this.trackBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.playTrackBar});
            this.trackBarManager.DockControls.Add(this.barDockControlTop);
            this.trackBarManager.DockControls.Add(this.barDockControlBottom);
            this.trackBarManager.DockControls.Add(this.barDockControlLeft);
            this.trackBarManager.DockControls.Add(this.barDockControlRight);
            this.trackBarManager.Form = this;
            this.trackBarManager.Images = this.imageCollection;
            this.trackBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.reverseBarCheckItem,
            this.stopBarButtonItem,
            this.playPauseBarButtonItem,
            this.verySlowSpeedBarCheckItem,
            this.slowSpeedBarCheckItem,
            this.normalSpeedBarCheckItem,
            this.fastSpeedBarCheckItem,
            this.veryFastSpeedBarCheckItem,
            this.speedBarSubItem,
            this.infoBallonBarCheckItem,
            this.createGeoTunnelBarButtonItem,
            this.exportKmlBarButtonItem,
            this.ultraFastSpeedBarCheckItem,
            this.exportCvsBarButtonItem,
            this.fillEmptyRecordsBarButtonItem,
            this.showRealRecordsBarButtonItem,
            this.barButtonItemTrackColoring});
            this.trackBarManager.LargeImages = this.imageCollection;
            this.trackBarManager.MaxItemId = 33;
            // 
            // playTrackBar
            // 
            this.playTrackBar.BarName = "Play Track";
            this.playTrackBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.playTrackBar.DockCol = 0;
            this.playTrackBar.DockRow = 0;
            this.playTrackBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.playTrackBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.playPauseBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.stopBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.reverseBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.speedBarSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.infoBallonBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.createGeoTunnelBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportKmlBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportCvsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTrackColoring),
            new DevExpress.XtraBars.LinkPersistInfo(this.fillEmptyRecordsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.showRealRecordsBarButtonItem)});
            this.playTrackBar.OptionsBar.AllowQuickCustomization = false;
            this.playTrackBar.OptionsBar.DisableClose = true;
            this.playTrackBar.OptionsBar.DisableCustomization = true;
            this.playTrackBar.OptionsBar.DrawDragBorder = false;
            this.playTrackBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.playTrackBar, "playTrackBar");
            // 
            // playPauseBarButtonItem
            // 
            resources.ApplyResources(this.playPauseBarButtonItem, "playPauseBarButtonItem");
            this.playPauseBarButtonItem.Id = 6;
            this.playPauseBarButtonItem.ImageIndex = 0;
            this.playPauseBarButtonItem.LargeImageIndex = 0;
            this.playPauseBarButtonItem.Name = "playPauseBarButtonItem";
            this.playPauseBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            this.playPauseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPlayPauseBarButtonItemClick);
            // 
            // stopBarButtonItem
            // 
            resources.ApplyResources(this.stopBarButtonItem, "stopBarButtonItem");
            this.stopBarButtonItem.Id = 3;
            this.stopBarButtonItem.ImageIndex = 2;
            this.stopBarButtonItem.LargeImageIndex = 2;
            this.stopBarButtonItem.Name = "stopBarButtonItem";
            this.stopBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.stopBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnStopBarButtonItemClick);
            // 
            // reverseBarCheckItem
            // 
            resources.ApplyResources(this.reverseBarCheckItem, "reverseBarCheckItem");
            this.reverseBarCheckItem.Id = 1;
            this.reverseBarCheckItem.ImageIndex = 3;
            this.reverseBarCheckItem.LargeImageIndex = 3;
            this.reverseBarCheckItem.Name = "reverseBarCheckItem";
            this.reverseBarCheckItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
            // 
            // speedBarSubItem
            // 
            resources.ApplyResources(this.speedBarSubItem, "speedBarSubItem");
            this.speedBarSubItem.Id = 14;
            this.speedBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.verySlowSpeedBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.slowSpeedBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.normalSpeedBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fastSpeedBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.veryFastSpeedBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.ultraFastSpeedBarCheckItem)});
            this.speedBarSubItem.Name = "speedBarSubItem";
            // 
            // verySlowSpeedBarCheckItem
            // 
            resources.ApplyResources(this.verySlowSpeedBarCheckItem, "verySlowSpeedBarCheckItem");
            this.verySlowSpeedBarCheckItem.GroupIndex = 1;
            this.verySlowSpeedBarCheckItem.Id = 9;
            this.verySlowSpeedBarCheckItem.Name = "verySlowSpeedBarCheckItem";
            this.verySlowSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:02");
            this.verySlowSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // slowSpeedBarCheckItem
            // 
            resources.ApplyResources(this.slowSpeedBarCheckItem, "slowSpeedBarCheckItem");
            this.slowSpeedBarCheckItem.GroupIndex = 1;
            this.slowSpeedBarCheckItem.Id = 10;
            this.slowSpeedBarCheckItem.Name = "slowSpeedBarCheckItem";
            this.slowSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:01");
            this.slowSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // normalSpeedBarCheckItem
            // 
            resources.ApplyResources(this.normalSpeedBarCheckItem, "normalSpeedBarCheckItem");
            this.normalSpeedBarCheckItem.Checked = true;
            this.normalSpeedBarCheckItem.GroupIndex = 1;
            this.normalSpeedBarCheckItem.Id = 11;
            this.normalSpeedBarCheckItem.Name = "normalSpeedBarCheckItem";
            this.normalSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:00.5000000");
            this.normalSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // fastSpeedBarCheckItem
            // 
            resources.ApplyResources(this.fastSpeedBarCheckItem, "fastSpeedBarCheckItem");
            this.fastSpeedBarCheckItem.GroupIndex = 1;
            this.fastSpeedBarCheckItem.Id = 12;
            this.fastSpeedBarCheckItem.Name = "fastSpeedBarCheckItem";
            this.fastSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:00.2500000");
            this.fastSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // veryFastSpeedBarCheckItem
            // 
            resources.ApplyResources(this.veryFastSpeedBarCheckItem, "veryFastSpeedBarCheckItem");
            this.veryFastSpeedBarCheckItem.GroupIndex = 1;
            this.veryFastSpeedBarCheckItem.Id = 13;
            this.veryFastSpeedBarCheckItem.Name = "veryFastSpeedBarCheckItem";
            this.veryFastSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:00.1250000");
            this.veryFastSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // ultraFastSpeedBarCheckItem
            // 
            resources.ApplyResources(this.ultraFastSpeedBarCheckItem, "ultraFastSpeedBarCheckItem");
            this.ultraFastSpeedBarCheckItem.GroupIndex = 1;
            this.ultraFastSpeedBarCheckItem.Id = 27;
            this.ultraFastSpeedBarCheckItem.Name = "ultraFastSpeedBarCheckItem";
            this.ultraFastSpeedBarCheckItem.Tag = System.TimeSpan.Parse("00:00:00.0625000");
            this.ultraFastSpeedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSpeedBarCheckItemCheckedChanged);
            // 
            // infoBallonBarCheckItem
            // 
            resources.ApplyResources(this.infoBallonBarCheckItem, "infoBallonBarCheckItem");
            this.infoBallonBarCheckItem.Id = 24;
            this.infoBallonBarCheckItem.ImageIndex = 4;
            this.infoBallonBarCheckItem.Name = "infoBallonBarCheckItem";
            this.infoBallonBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInfoBallonBarCheckItemCheckedChanged);
            // 
            // createGeoTunnelBarButtonItem
            // 
            resources.ApplyResources(this.createGeoTunnelBarButtonItem, "createGeoTunnelBarButtonItem");
            this.createGeoTunnelBarButtonItem.Id = 25;
            this.createGeoTunnelBarButtonItem.ImageIndex = 5;
            this.createGeoTunnelBarButtonItem.LargeImageIndex = 5;
            this.createGeoTunnelBarButtonItem.Name = "createGeoTunnelBarButtonItem";
            this.createGeoTunnelBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCreateGeoZoneBarButtonItemClick);
            // 
            // exportKmlBarButtonItem
            // 
            resources.ApplyResources(this.exportKmlBarButtonItem, "exportKmlBarButtonItem");
            this.exportKmlBarButtonItem.Id = 26;
            this.exportKmlBarButtonItem.ImageIndex = 6;
            this.exportKmlBarButtonItem.LargeImageIndex = 6;
            this.exportKmlBarButtonItem.Name = "exportKmlBarButtonItem";
            this.exportKmlBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportKmlBarButtonItemClick);
            // 
            // exportCvsBarButtonItem
            // 
            this.exportCvsBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.exportCvsBarButtonItem, "exportCvsBarButtonItem");
            this.exportCvsBarButtonItem.Id = 28;
            this.exportCvsBarButtonItem.ImageIndex = 7;
            this.exportCvsBarButtonItem.LargeImageIndex = 7;
            this.exportCvsBarButtonItem.Name = "exportCvsBarButtonItem";
            this.exportCvsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnExportCvsBarButtonItemClick);
            // 
            // barButtonItemTrackColoring
            // 
            this.barButtonItemTrackColoring.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTrackColoring.Glyph")));
            this.barButtonItemTrackColoring.Id = 32;
            this.barButtonItemTrackColoring.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTrackColoring.LargeGlyph")));
            this.barButtonItemTrackColoring.Name = "barButtonItemTrackColoring";
            resources.ApplyResources(this.barButtonItemTrackColoring, "barButtonItemTrackColoring");
            this.barButtonItemTrackColoring.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTrackColoring_ItemClick);
            // 
            // fillEmptyRecordsBarButtonItem
            // 
            this.fillEmptyRecordsBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.fillEmptyRecordsBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.fillEmptyRecordsBarButtonItem.Id = 29;
            this.fillEmptyRecordsBarButtonItem.ImageIndex = 8;
            this.fillEmptyRecordsBarButtonItem.LargeImageIndex = 8;
            this.fillEmptyRecordsBarButtonItem.Name = "fillEmptyRecordsBarButtonItem";
            resources.ApplyResources(this.fillEmptyRecordsBarButtonItem, "fillEmptyRecordsBarButtonItem");
            this.fillEmptyRecordsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.fillEmptyRecordsBarButtonItem_ItemClick);
            // 
            // showRealRecordsBarButtonItem
            // 
            this.showRealRecordsBarButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.showRealRecordsBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.showRealRecordsBarButtonItem.Id = 30;
            this.showRealRecordsBarButtonItem.ImageIndex = 9;
            this.showRealRecordsBarButtonItem.LargeImageIndex = 9;
            this.showRealRecordsBarButtonItem.Name = "showRealRecordsBarButtonItem";
            resources.ApplyResources(this.showRealRecordsBarButtonItem, "showRealRecordsBarButtonItem");
            this.showRealRecordsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.showRealRecordsBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "Play");
            this.imageCollection.Images.SetKeyName(1, "Pause");
            this.imageCollection.Images.SetKeyName(2, "Stop");
            this.imageCollection.Images.SetKeyName(3, "Reverse");
            this.imageCollection.Images.SetKeyName(4, "1358030628_info-.png");
            this.imageCollection.Images.SetKeyName(5, "CreateGeoTunnel.png");
            this.imageCollection.InsertImage(global::tavl.Properties.Resources.kml, "kml", typeof(global::tavl.Properties.Resources), 6);
            this.imageCollection.Images.SetKeyName(6, "kml");
            this.imageCollection.Images.SetKeyName(7, "doc_excel_csv.png");
            this.imageCollection.Images.SetKeyName(8, "fill-empty-records-16.png");
            this.imageCollection.Images.SetKeyName(9, "show-real-records-16.png");
            // 
            // FrmTrack
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmTrack";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFrmTrackFormClosed);
            this.Load += new System.EventHandler(this.OnFrmTrackLoad);
            this.VisibleChanged += new System.EventHandler(this.OnFrmTrackVisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.trackGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boolItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
