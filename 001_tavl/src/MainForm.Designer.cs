namespace tavl {
	partial class MainForm {
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraBars.Ribbon.RibbonControl mainRibbonControl;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.timerMail = new System.Windows.Forms.Timer(this.components);
			this.saveFileCSV = new System.Windows.Forms.SaveFileDialog();
			this.mainRibbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.mainRibbonBackstageViewControl = new DevExpress.XtraBars.Ribbon.BackstageViewControl();
			this.aboutBackstageViewClientControl = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
			this.renameLocationPopupControlContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.renameLocationControl = new tavl.UserControls.RenameLocationControl();
			this.addMyLocationPopupControlContainer = new DevExpress.XtraBars.PopupControlContainer(this.components);
			this.addMyLocationControl = new tavl.UserControls.AddMyLocationControl();
			this.aboutControl1 = new tavl.HelpControl();
			this.aboutBackstageViewTabItem = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
			this.userManualBackstageViewButtonItem = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
			this.backstageViewItemSeparator1 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
			this.exportViewButtonItem = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
			this.exitBackstageViewButtonItem = new DevExpress.XtraBars.Ribbon.BackstageViewButtonItem();
			this.backstageViewItemSeparator2 = new DevExpress.XtraBars.Ribbon.BackstageViewItemSeparator();
			this.smallImages = new DevExpress.Utils.ImageCollection(this.components);
			this.statusOnlineStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.statusInfoStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.statusDebugStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.mailStatusStaticItem = new DevExpress.XtraBars.BarStaticItem();
			this.clientListEditItem = new DevExpress.XtraBars.BarEditItem();
			this.clientListLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.statusProgressBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.statusProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
			this.showObjectsBarItem = new DevExpress.XtraBars.BarButtonItem();
			this.refreshObjectsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.automaticObjectsRefreshBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.zoomModeBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.zoomModeAllObjectsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.zoomModeFollowObjectBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.zoomModeNoneBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.trackFromBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.trackFromBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.trackToBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.trackToBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.trackFindBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackReportBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.selectGroupLookupBarItem = new DevExpress.XtraBars.BarEditItem();
			this.selectGroupLookupBarItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.filterObjectsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.resetObjectsFilterBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.driversBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.groupsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.userGroupingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.driverGroupingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.objectGroupingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.bulkConfigurationBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.commonSettingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.workTimeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.workTimeWindowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.machinistBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.serviceStatusBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.sendGarminMessageBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.garminMailBoxBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.garminDestinationsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.GarminEtaBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.smsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.gprsCommandsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.geofencingRulesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.warningConsoleBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.extraTrackingBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.trackRangeLast24BarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeTodayBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeYesterdayBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeThisWeekBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeLastWeekBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeThisMonthBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackRangeLastMonthBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.objectListNumberingBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.gprsMailBoxBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.filterDataBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.filterTypeBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.filterDataNoDataBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataLessDataBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataNoSmsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataAllClientsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataFromBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.filterDataFromBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.filterDataToBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.filterDataToBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.filterDataMessageCountBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.filterDataMessageCountBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.filterDataTypeBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.filterDataTypeAnyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataTypeDeliveryReportBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataOutgoingBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataChannelBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.filterDataChannelAnyBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterDataChannelGprsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.filterObjectListBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.eventsFromBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.eventsFromBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.eventsToBarEditItem = new DevExpress.XtraBars.BarEditItem();
			this.eventsToBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.eventsAllObjectsBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.eventsFindBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.findInGoogleMapsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.lookUpAddressBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.findAddressBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.zonesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.warningRecipientBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.WarningPoliciesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.zoneGroupBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.tradeRoutesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.poiRoutesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.routePlanningBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.addToRouteBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.objectToolBarButtonGroup = new DevExpress.XtraBars.BarButtonGroup();
			this.iButtonBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.detailInfoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.trackAdvancedBarCheckItem = new DevExpress.XtraBars.BarCheckItem();
			this.reloadMapBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.selectLocalGroupLookupBarItem = new DevExpress.XtraBars.BarEditItem();
			this.selectLocalGroupLookupBarItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.usersBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.ColapseBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.ExpandBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.importAvlBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.warningRulesBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.exportObjectsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.printBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.maintenanceServiceBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.devToolsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImportSettings = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportSettings = new DevExpress.XtraBars.BarButtonItem();
			this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
			this.eventsRibbonMiniToolbar = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar(this.components);
			this.filterRibbonPageCategory = new DevExpress.XtraBars.Ribbon.RibbonPageCategory();
			this.filterRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.filterDataRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.objectsFilterRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.mainRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.mainObjectsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.mainTrackRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.mainOtherRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.mainDebugRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.eventsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.eventsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.eventsViewPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.eventsGeofencingPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.eventsWarningPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.messagingRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.messagingSmsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.messagingGarminRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.messagingGprsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.toolsDriversRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsGroupingRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsConfigurationRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsSettingsRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.toolsOtherRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.reportsRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.automaticObjectsRefreshTimeoutRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
			this.trackSkipMinDistanceBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.statusMarqueeProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
			this.trackColorBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
			this.trackColorBarEditItemRepository2 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			this.trackLineWidthBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.mainRibbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.objectStatusTimeoutBarEditItemRepository = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
			this.mainDockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.mainTabbedMdiManager = new tavl.Controls.CustomTabbedMdiManager(this.components);
			this.openStreetMapPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.zoneGroupsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.progressTimer = new System.Windows.Forms.Timer(this.components);
			this.vehicleLogbookDaily1 = new Telleza.Reporting.VehicleLogbookDaily();
			this.BrowserMessagePumpTimer = new System.Windows.Forms.Timer(this.components);
			this.vehicleLogbookDaily2 = new Telleza.Reporting.VehicleLogbookDaily();
			this.imageThumbnailFlyoutPanel = new DevExpress.Utils.FlyoutPanel();
			this.previewImageUserControl = new tavl.Camera.PreviewImageUserControl();
			((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).BeginInit();
			this.mainRibbonBackstageViewControl.SuspendLayout();
			this.aboutBackstageViewClientControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.renameLocationPopupControlContainer)).BeginInit();
			this.renameLocationPopupControlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.addMyLocationPopupControlContainer)).BeginInit();
			this.addMyLocationPopupControlContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.smallImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clientListLookUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusProgressBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackFromBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackFromBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackToBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackToBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectGroupLookupBarItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataFromBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataFromBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataToBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataToBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataMessageCountBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsFromBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsFromBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsToBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsToBarEditItemRepository.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.selectLocalGroupLookupBarItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.automaticObjectsRefreshTimeoutRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackSkipMinDistanceBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusMarqueeProgressBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackColorBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackColorBarEditItemRepository2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackLineWidthBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectStatusTimeoutBarEditItemRepository)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainDockManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainTabbedMdiManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.openStreetMapPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily2)).BeginInit();
			this.imageThumbnailFlyoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerMail
			// 
			this.timerMail.Interval = 1000;
			this.timerMail.Tick += new System.EventHandler(this.TimerMailTick);
			// 
			// saveFileCSV
			// 
			this.saveFileCSV.CheckFileExists = false;
			this.saveFileCSV.DefaultExt = "csv";
			// 
			// mainRibbonControl
			// 
			this.mainRibbonControl.ApplicationButtonDropDownControl = this.mainRibbonBackstageViewControl;
			resources.ApplyResources(this.mainRibbonControl, "mainRibbonControl");
			this.mainRibbonControl.ApplicationIcon = global::tavl.Properties.Resources.Jalterex_Icon2;
			this.mainRibbonControl.AutoSizeItems = true;
			this.mainRibbonControl.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("mainRibbonControl.Categories")))});
			this.mainRibbonControl.ExpandCollapseItem.Id = 0;
			this.mainRibbonControl.Images = this.smallImages;
			this.mainRibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mainRibbonControl.ExpandCollapseItem,
            this.statusOnlineStaticItem,
            this.statusInfoStaticItem,
            this.statusDebugStaticItem,
            this.mailStatusStaticItem,
            this.clientListEditItem,
            this.statusProgressBarEditItem,
            this.showObjectsBarItem,
            this.refreshObjectsBarButtonItem,
            this.automaticObjectsRefreshBarCheckItem,
            this.zoomModeBarSubItem,
            this.zoomModeAllObjectsBarCheckItem,
            this.zoomModeFollowObjectBarCheckItem,
            this.zoomModeNoneBarCheckItem,
            this.trackFromBarEditItem,
            this.trackToBarEditItem,
            this.trackFindBarButtonItem,
            this.trackReportBarButtonItem,
            this.selectGroupLookupBarItem,
            this.filterObjectsBarButtonItem,
            this.resetObjectsFilterBarButtonItem,
            this.driversBarButtonItem,
            this.groupsBarButtonItem,
            this.userGroupingBarButtonItem,
            this.driverGroupingBarButtonItem,
            this.objectGroupingBarButtonItem,
            this.bulkConfigurationBarButtonItem,
            this.commonSettingsBarButtonItem,
            this.workTimeBarButtonItem,
            this.sendGarminMessageBarButtonItem,
            this.garminMailBoxBarButtonItem,
            this.garminDestinationsBarButtonItem,
            this.GarminEtaBarButtonItem,
            this.smsBarButtonItem,
            this.gprsCommandsBarButtonItem,
            this.geofencingRulesBarButtonItem,
            this.warningConsoleBarButtonItem,
            this.extraTrackingBarButtonItem,
            this.trackRangeBarSubItem,
            this.trackRangeTodayBarButtonItem,
            this.trackRangeYesterdayBarButtonItem,
            this.trackRangeThisWeekBarButtonItem,
            this.trackRangeLastWeekBarButtonItem,
            this.trackRangeThisMonthBarButtonItem,
            this.trackRangeLastMonthBarButtonItem,
            this.objectListNumberingBarCheckItem,
            this.gprsMailBoxBarButtonItem,
            this.filterDataBarButtonItem,
            this.filterTypeBarSubItem,
            this.filterDataNoDataBarCheckItem,
            this.filterDataNoSmsBarCheckItem,
            this.filterDataLessDataBarCheckItem,
            this.filterDataAllClientsBarCheckItem,
            this.filterDataFromBarEditItem,
            this.filterDataToBarEditItem,
            this.filterDataMessageCountBarEditItem,
            this.filterDataTypeBarSubItem,
            this.filterDataTypeAnyBarCheckItem,
            this.filterDataTypeDeliveryReportBarCheckItem,
            this.filterDataOutgoingBarCheckItem,
            this.filterDataChannelBarSubItem,
            this.filterDataChannelAnyBarCheckItem,
            this.filterDataChannelGprsBarCheckItem,
            this.filterObjectListBarButtonItem,
            this.eventsFromBarEditItem,
            this.eventsToBarEditItem,
            this.eventsAllObjectsBarCheckItem,
            this.eventsFindBarButtonItem,
            this.findInGoogleMapsBarButtonItem,
            this.lookUpAddressBarButtonItem,
            this.findAddressBarButtonItem,
            this.zonesBarButtonItem,
            this.warningRecipientBarButtonItem,
            this.WarningPoliciesBarButtonItem,
            this.zoneGroupBarButtonItem,
            this.tradeRoutesBarButtonItem,
            this.poiRoutesBarButtonItem,
            this.routePlanningBarButtonItem,
            this.addToRouteBarButtonItem,
            this.trackRangeLast24BarButtonItem,
            this.objectToolBarButtonGroup,
            this.iButtonBarButtonItem,
            this.detailInfoBarButtonItem,
            this.trackAdvancedBarCheckItem,
            this.reloadMapBarButtonItem,
            this.selectLocalGroupLookupBarItem,
            this.usersBarButtonItem,
            this.ColapseBarButtonItem,
            this.ExpandBarButtonItem,
            this.importAvlBarButtonItem,
            this.warningRulesBarButtonItem,
            this.exportObjectsBarButtonItem,
            this.printBarButtonItem,
            this.maintenanceServiceBarButtonItem,
            this.devToolsBarButtonItem,
            this.barButtonItemImportSettings,
            this.barButtonItemExportSettings,
            this.workTimeWindowBarButtonItem,
            this.machinistBarButtonItem,
            this.serviceStatusBarButtonItem});
			this.mainRibbonControl.LargeImages = this.largeImages;
			this.mainRibbonControl.MaxItemId = 142;
			this.mainRibbonControl.MiniToolbars.Add(this.eventsRibbonMiniToolbar);
			this.mainRibbonControl.Name = "mainRibbonControl";
			this.mainRibbonControl.PageCategories.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageCategory[] {
            this.filterRibbonPageCategory});
			this.mainRibbonControl.PageHeaderItemLinks.Add(this.ColapseBarButtonItem);
			this.mainRibbonControl.PageHeaderItemLinks.Add(this.ExpandBarButtonItem);
			this.mainRibbonControl.PageHeaderItemLinks.Add(this.clientListEditItem);
			this.mainRibbonControl.PageHeaderItemLinks.Add(this.selectGroupLookupBarItem);
			this.mainRibbonControl.PageHeaderItemLinks.Add(this.selectLocalGroupLookupBarItem);
			this.mainRibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.mainRibbonPage,
            this.eventsRibbonPage,
            this.messagingRibbonPage,
            this.toolsRibbonPage,
            this.reportsRibbonPage});
			this.mainRibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.clientListLookUp,
            this.statusProgressBar,
            this.automaticObjectsRefreshTimeoutRepository,
            this.repositoryItemRadioGroup1,
            this.trackFromBarEditItemRepository,
            this.trackToBarEditItemRepository,
            this.trackSkipMinDistanceBarEditItemRepository,
            this.statusMarqueeProgressBar,
            this.trackColorBarEditItemRepository,
            this.trackColorBarEditItemRepository2,
            this.trackLineWidthBarEditItemRepository,
            this.selectGroupLookupBarItemRepository,
            this.filterDataFromBarEditItemRepository,
            this.filterDataToBarEditItemRepository,
            this.filterDataMessageCountBarEditItemRepository,
            this.eventsFromBarEditItemRepository,
            this.eventsToBarEditItemRepository,
            this.repositoryItemSpinEdit1,
            this.selectLocalGroupLookupBarItemRepository});
			this.mainRibbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
			this.mainRibbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
			this.mainRibbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
			this.mainRibbonControl.ShowToolbarCustomizeItem = false;
			this.mainRibbonControl.StatusBar = this.mainRibbonStatusBar;
			this.mainRibbonControl.Toolbar.ItemLinks.Add(this.refreshObjectsBarButtonItem);
			this.mainRibbonControl.Toolbar.ItemLinks.Add(this.reloadMapBarButtonItem);
			this.mainRibbonControl.Toolbar.ShowCustomizeItem = false;
			this.mainRibbonControl.ShowCustomizationMenu += new DevExpress.XtraBars.Ribbon.RibbonCustomizationMenuEventHandler(this.mainRibbonControl_ShowCustomizationMenu);
			this.mainRibbonControl.MinimizedChanged += new System.EventHandler(this.mainRibbonControl_MinimizedChanged);
			this.mainRibbonControl.Paint += new System.Windows.Forms.PaintEventHandler(this.MainRibbonControlPaint);
			// 
			// mainRibbonBackstageViewControl
			// 
			this.mainRibbonBackstageViewControl.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Default;
			this.mainRibbonBackstageViewControl.Controls.Add(this.aboutBackstageViewClientControl);
			resources.ApplyResources(this.mainRibbonBackstageViewControl, "mainRibbonBackstageViewControl");
			this.mainRibbonBackstageViewControl.Items.Add(this.aboutBackstageViewTabItem);
			this.mainRibbonBackstageViewControl.Items.Add(this.userManualBackstageViewButtonItem);
			this.mainRibbonBackstageViewControl.Items.Add(this.backstageViewItemSeparator1);
			this.mainRibbonBackstageViewControl.Items.Add(this.exportViewButtonItem);
			this.mainRibbonBackstageViewControl.Items.Add(this.exitBackstageViewButtonItem);
			this.mainRibbonBackstageViewControl.Items.Add(this.backstageViewItemSeparator2);
			this.mainRibbonBackstageViewControl.Name = "mainRibbonBackstageViewControl";
			this.mainRibbonBackstageViewControl.Ribbon = this.mainRibbonControl;
			this.mainRibbonBackstageViewControl.SelectedTab = null;
			this.mainRibbonBackstageViewControl.Style = DevExpress.XtraBars.Ribbon.BackstageViewStyle.Office2013;
			// 
			// aboutBackstageViewClientControl
			// 
			this.aboutBackstageViewClientControl.Controls.Add(this.renameLocationPopupControlContainer);
			this.aboutBackstageViewClientControl.Controls.Add(this.addMyLocationPopupControlContainer);
			this.aboutBackstageViewClientControl.Controls.Add(this.aboutControl1);
			resources.ApplyResources(this.aboutBackstageViewClientControl, "aboutBackstageViewClientControl");
			this.aboutBackstageViewClientControl.Name = "aboutBackstageViewClientControl";
			// 
			// renameLocationPopupControlContainer
			// 
			resources.ApplyResources(this.renameLocationPopupControlContainer, "renameLocationPopupControlContainer");
			this.renameLocationPopupControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.renameLocationPopupControlContainer.Controls.Add(this.renameLocationControl);
			this.renameLocationPopupControlContainer.FormMinimumSize = new System.Drawing.Size(200, 110);
			this.renameLocationPopupControlContainer.Name = "renameLocationPopupControlContainer";
			this.renameLocationPopupControlContainer.Ribbon = this.mainRibbonControl;
			// 
			// renameLocationControl
			// 
			this.renameLocationControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("renameLocationControl.Appearance.BackColor")));
			this.renameLocationControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.renameLocationControl, "renameLocationControl");
			this.renameLocationControl.Name = "renameLocationControl";
			this.renameLocationControl.Title = "Line 1\nLine 2\nLine 3\nLine 4\nLine 5";
			// 
			// addMyLocationPopupControlContainer
			// 
			resources.ApplyResources(this.addMyLocationPopupControlContainer, "addMyLocationPopupControlContainer");
			this.addMyLocationPopupControlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.addMyLocationPopupControlContainer.Controls.Add(this.addMyLocationControl);
			this.addMyLocationPopupControlContainer.FormMinimumSize = new System.Drawing.Size(200, 110);
			this.addMyLocationPopupControlContainer.Name = "addMyLocationPopupControlContainer";
			this.addMyLocationPopupControlContainer.Ribbon = this.mainRibbonControl;
			// 
			// addMyLocationControl
			// 
			this.addMyLocationControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("addMyLocationControl.Appearance.BackColor")));
			this.addMyLocationControl.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.addMyLocationControl, "addMyLocationControl");
			this.addMyLocationControl.LookAndFeel.SkinName = "Blue";
			this.addMyLocationControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this.addMyLocationControl.Name = "addMyLocationControl";
			// 
			// aboutControl1
			// 
			this.aboutControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("aboutControl1.Appearance.BackColor")));
			this.aboutControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("aboutControl1.Appearance.Font")));
			this.aboutControl1.Appearance.Options.UseBackColor = true;
			this.aboutControl1.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.aboutControl1, "aboutControl1");
			this.aboutControl1.Name = "aboutControl1";
			// 
			// aboutBackstageViewTabItem
			// 
			resources.ApplyResources(this.aboutBackstageViewTabItem, "aboutBackstageViewTabItem");
			this.aboutBackstageViewTabItem.ContentControl = this.aboutBackstageViewClientControl;
			this.aboutBackstageViewTabItem.Name = "aboutBackstageViewTabItem";
			this.aboutBackstageViewTabItem.Selected = false;
			// 
			// userManualBackstageViewButtonItem
			// 
			resources.ApplyResources(this.userManualBackstageViewButtonItem, "userManualBackstageViewButtonItem");
			this.userManualBackstageViewButtonItem.Name = "userManualBackstageViewButtonItem";
			this.userManualBackstageViewButtonItem.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.userManualBackstageViewButtonItem_ItemClick);
			// 
			// backstageViewItemSeparator1
			// 
			this.backstageViewItemSeparator1.Name = "backstageViewItemSeparator1";
			// 
			// exportViewButtonItem
			// 
			resources.ApplyResources(this.exportViewButtonItem, "exportViewButtonItem");
			this.exportViewButtonItem.Name = "exportViewButtonItem";
			this.exportViewButtonItem.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.exportViewButtonItem_ItemClick);
			// 
			// exitBackstageViewButtonItem
			// 
			resources.ApplyResources(this.exitBackstageViewButtonItem, "exitBackstageViewButtonItem");
			this.exitBackstageViewButtonItem.Name = "exitBackstageViewButtonItem";
			this.exitBackstageViewButtonItem.Visible = false;
			this.exitBackstageViewButtonItem.ItemClick += new DevExpress.XtraBars.Ribbon.BackstageViewItemEventHandler(this.exitBackstageViewButtonItem_ItemClick);
			// 
			// backstageViewItemSeparator2
			// 
			this.backstageViewItemSeparator2.Name = "backstageViewItemSeparator2";
			// 
			// smallImages
			// 
			this.smallImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImages.ImageStream")));
			this.smallImages.Images.SetKeyName(0, "64 bit.png");
			this.smallImages.Images.SetKeyName(1, "address books.png");
			this.smallImages.Images.SetKeyName(2, "advanced.png");
			this.smallImages.Images.SetKeyName(3, "applications.png");
			this.smallImages.Images.SetKeyName(4, "archive.png");
			this.smallImages.Images.SetKeyName(5, "back_alt.png");
			this.smallImages.Images.SetKeyName(6, "burn.png");
			this.smallImages.Images.SetKeyName(7, "calculator.png");
			this.smallImages.Images.SetKeyName(8, "cash.png");
			this.smallImages.Images.SetKeyName(9, "color.png");
			this.smallImages.Images.SetKeyName(10, "Computer On.png");
			this.smallImages.Images.SetKeyName(11, "Computer.png");
			this.smallImages.Images.SetKeyName(12, "copy doc.png");
			this.smallImages.Images.SetKeyName(13, "Credit card.png");
			this.smallImages.Images.SetKeyName(14, "delete archive.png");
			this.smallImages.Images.SetKeyName(15, "Desktop 2.png");
			this.smallImages.Images.SetKeyName(16, "down_alt.png");
			this.smallImages.Images.SetKeyName(17, "edit.png");
			this.smallImages.Images.SetKeyName(18, "Ekisho Deep Ocean HD1.png");
			this.smallImages.Images.SetKeyName(19, "exclamation.png");
			this.smallImages.Images.SetKeyName(20, "exit.png");
			this.smallImages.Images.SetKeyName(21, "folder.png");
			this.smallImages.Images.SetKeyName(22, "folder_smart.png");
			this.smallImages.Images.SetKeyName(23, "forward all.png");
			this.smallImages.Images.SetKeyName(24, "forward button white.png");
			this.smallImages.Images.SetKeyName(25, "forward button.png");
			this.smallImages.Images.SetKeyName(26, "forward.png");
			this.smallImages.Images.SetKeyName(27, "forward_alt.png");
			this.smallImages.Images.SetKeyName(28, "GeneralPreferences.png");
			this.smallImages.Images.SetKeyName(29, "Globe.png");
			this.smallImages.Images.SetKeyName(30, "Graphite Computer On.png");
			this.smallImages.Images.SetKeyName(31, "Graphite Desktop.png");
			this.smallImages.Images.SetKeyName(32, "Graphite Globe.png");
			this.smallImages.Images.SetKeyName(33, "heineken.png");
			this.smallImages.Images.SetKeyName(34, "help.png");
			this.smallImages.Images.SetKeyName(35, "iChat.png");
			this.smallImages.Images.SetKeyName(36, "info.png");
			this.smallImages.Images.SetKeyName(37, "install.png");
			this.smallImages.Images.SetKeyName(38, "intel 2.png");
			this.smallImages.Images.SetKeyName(39, "intel.png");
			this.smallImages.Images.SetKeyName(40, "iPhone.png");
			this.smallImages.Images.SetKeyName(41, "keyboard.png");
			this.smallImages.Images.SetKeyName(42, "library bookmarked.png");
			this.smallImages.Images.SetKeyName(43, "lock.png");
			this.smallImages.Images.SetKeyName(44, "minus white.png");
			this.smallImages.Images.SetKeyName(45, "minus.png");
			this.smallImages.Images.SetKeyName(46, "monitor.png");
			this.smallImages.Images.SetKeyName(47, "moon 2.png");
			this.smallImages.Images.SetKeyName(48, "moon 3.png");
			this.smallImages.Images.SetKeyName(49, "movies alt.png");
			this.smallImages.Images.SetKeyName(50, "movies.png");
			this.smallImages.Images.SetKeyName(51, "music 2.png");
			this.smallImages.Images.SetKeyName(52, "music.png");
			this.smallImages.Images.SetKeyName(53, "new archive.png");
			this.smallImages.Images.SetKeyName(54, "new doc.png");
			this.smallImages.Images.SetKeyName(55, "new mail.png");
			this.smallImages.Images.SetKeyName(56, "notebook.png");
			this.smallImages.Images.SetKeyName(57, "open alt.png");
			this.smallImages.Images.SetKeyName(58, "pause.png");
			this.smallImages.Images.SetKeyName(59, "Picture Cast.png");
			this.smallImages.Images.SetKeyName(60, "picture.png");
			this.smallImages.Images.SetKeyName(61, "play.png");
			this.smallImages.Images.SetKeyName(62, "plus.png");
			this.smallImages.Images.SetKeyName(63, "Podcast.png");
			this.smallImages.Images.SetKeyName(64, "public.png");
			this.smallImages.Images.SetKeyName(65, "record.png");
			this.smallImages.Images.SetKeyName(66, "refresh.png");
			this.smallImages.Images.SetKeyName(67, "remove.png");
			this.smallImages.Images.SetKeyName(68, "rewind button white.png");
			this.smallImages.Images.SetKeyName(69, "rewind button.png");
			this.smallImages.Images.SetKeyName(70, "RSS.png");
			this.smallImages.Images.SetKeyName(71, "RSS_alt.png");
			this.smallImages.Images.SetKeyName(72, "search.png");
			this.smallImages.Images.SetKeyName(73, "send.png");
			this.smallImages.Images.SetKeyName(74, "server.png");
			this.smallImages.Images.SetKeyName(75, "smiley sad.png");
			this.smallImages.Images.SetKeyName(76, "smiley.png");
			this.smallImages.Images.SetKeyName(77, "splash green.png");
			this.smallImages.Images.SetKeyName(78, "star.png");
			this.smallImages.Images.SetKeyName(79, "stop 2.png");
			this.smallImages.Images.SetKeyName(80, "stop.png");
			this.smallImages.Images.SetKeyName(81, "stop_alt.png");
			this.smallImages.Images.SetKeyName(82, "sun 2.png");
			this.smallImages.Images.SetKeyName(83, "sun.png");
			this.smallImages.Images.SetKeyName(84, "terminal.png");
			this.smallImages.Images.SetKeyName(85, "trash full.png");
			this.smallImages.Images.SetKeyName(86, "trash.png");
			this.smallImages.Images.SetKeyName(87, "unarchive.png");
			this.smallImages.Images.SetKeyName(88, "Universal.png");
			this.smallImages.Images.SetKeyName(89, "unread mail.png");
			this.smallImages.Images.SetKeyName(90, "up_alt.png");
			this.smallImages.Images.SetKeyName(91, "user.png");
			this.smallImages.Images.SetKeyName(92, "users.png");
			this.smallImages.Images.SetKeyName(93, "window.png");
			this.smallImages.Images.SetKeyName(94, "zoom in.png");
			this.smallImages.Images.SetKeyName(95, "zoom out.png");
			this.smallImages.Images.SetKeyName(96, "Road32.png");
			this.smallImages.Images.SetKeyName(97, "1357939815_map_magnify.png");
			this.smallImages.Images.SetKeyName(98, "1357940134_hourglass.png");
			this.smallImages.Images.SetKeyName(99, "1357940255_text_list_numbers.png");
			this.smallImages.Images.SetKeyName(100, "1357940382_arrow_circle_double.png");
			this.smallImages.Images.SetKeyName(101, "calendar_from.png");
			this.smallImages.Images.SetKeyName(102, "calendar_to.png");
			this.smallImages.Images.SetKeyName(103, "1357941988_plan.png");
			this.smallImages.Images.SetKeyName(104, "1357942075_length-measure.png");
			this.smallImages.Images.SetKeyName(105, "1357942225_preferences-system-time.png");
			this.smallImages.Images.SetKeyName(106, "1357947276_to_do_list_cheked_all.png");
			this.smallImages.Images.SetKeyName(107, "1358036656_filter_add.png");
			this.smallImages.Images.SetKeyName(108, "1358258275_old-zoom-original.png");
			this.smallImages.Images.SetKeyName(109, "903590-button-info16.png");
			this.smallImages.Images.SetKeyName(110, "1358950840_databases_plus.png");
			this.smallImages.Images.SetKeyName(111, "1359124822_Synchronize.png");
			this.smallImages.Images.SetKeyName(112, "refresh16.png");
			this.smallImages.Images.SetKeyName(113, "1359125166_globe blue.png");
			this.smallImages.Images.SetKeyName(114, "collapseRibbon.png");
			this.smallImages.Images.SetKeyName(115, "minimizeRibbon.png");
			this.smallImages.Images.SetKeyName(116, "Add Appointment.png");
			this.smallImages.Images.SetKeyName(117, "Document.png");
			this.smallImages.Images.SetKeyName(118, "FilterData.png");
			this.smallImages.Images.SetKeyName(119, "Gear.png");
			this.smallImages.Images.SetKeyName(120, "Graph.png");
			this.smallImages.Images.SetKeyName(121, "MailBox.png");
			this.smallImages.Images.SetKeyName(122, "MailBox2.png");
			this.smallImages.Images.SetKeyName(123, "map.png");
			this.smallImages.Images.SetKeyName(124, "objects.png");
			this.smallImages.Images.SetKeyName(125, "Record Red Button.png");
			this.smallImages.Images.SetKeyName(126, "Red Ball.png");
			this.smallImages.Images.SetKeyName(127, "truck_blue.png");
			this.smallImages.Images.SetKeyName(128, "User.png");
			this.smallImages.Images.SetKeyName(129, "Users.png");
			this.smallImages.Images.SetKeyName(130, "Users_Green.png");
			this.smallImages.Images.SetKeyName(131, "1363207183_import.png");
			this.smallImages.Images.SetKeyName(132, "ConfigurationBulk.png");
			this.smallImages.Images.SetKeyName(133, "Events.png");
			this.smallImages.Images.SetKeyName(134, "extra.png");
			this.smallImages.Images.SetKeyName(135, "GARMIN.png");
			this.smallImages.Images.SetKeyName(136, "Geofencing.png");
			this.smallImages.Images.SetKeyName(137, "GPRS.png");
			this.smallImages.Images.SetKeyName(138, "Grouping.png");
			this.smallImages.Images.SetKeyName(139, "Objects.png");
			this.smallImages.Images.SetKeyName(140, "Settings.png");
			this.smallImages.Images.SetKeyName(141, "SMS.png");
			this.smallImages.Images.SetKeyName(142, "Track.png");
			this.smallImages.Images.SetKeyName(143, "ViewiButton.png");
			this.smallImages.Images.SetKeyName(144, "ViewUser.png");
			this.smallImages.Images.SetKeyName(145, "Warnings.png");
			this.smallImages.Images.SetKeyName(146, "MainPapildomai.png");
			this.smallImages.Images.SetKeyName(147, "1. Atstumas.png");
			this.smallImages.Images.SetKeyName(148, "2. Keliones lapas.png");
			this.smallImages.Images.SetKeyName(149, "3. Kuras.png");
			this.smallImages.Images.SetKeyName(150, "4. DarboLaikas.png");
			this.smallImages.Images.SetKeyName(151, "5. Marsrutas.png");
			this.smallImages.Images.SetKeyName(152, "6. tacho.bmp");
			this.smallImages.Images.SetKeyName(153, "7. Kiti.png");
			this.smallImages.Images.SetKeyName(154, "Box_Blue.png");
			this.smallImages.Images.SetKeyName(155, "Box_Green.png");
			this.smallImages.Images.SetKeyName(156, "Box_Grey.png");
			this.smallImages.Images.SetKeyName(157, "Box_Orange.png");
			this.smallImages.Images.SetKeyName(158, "Box_Red.png");
			this.smallImages.Images.SetKeyName(159, "Box_Yellow.png");
			this.smallImages.Images.SetKeyName(160, "Circle_Blue.png");
			this.smallImages.Images.SetKeyName(161, "Circle_Green.png");
			this.smallImages.Images.SetKeyName(162, "Circle_Grey.png");
			this.smallImages.Images.SetKeyName(163, "Circle_Orange.png");
			this.smallImages.Images.SetKeyName(164, "Circle_Red.png");
			this.smallImages.Images.SetKeyName(165, "Circle_Yellow.png");
			this.smallImages.Images.SetKeyName(166, "Shield_Blue.png");
			this.smallImages.Images.SetKeyName(167, "Shield_Green.png");
			this.smallImages.Images.SetKeyName(168, "Shield_Grey.png");
			this.smallImages.Images.SetKeyName(169, "Shield_Red.png");
			this.smallImages.Images.SetKeyName(170, "Shield_Yellow.png");
			this.smallImages.Images.SetKeyName(171, "ObjectExport-Small.png");
			this.smallImages.Images.SetKeyName(172, "1392208951_Print.png");
			// 
			// statusOnlineStaticItem
			// 
			resources.ApplyResources(this.statusOnlineStaticItem, "statusOnlineStaticItem");
			this.statusOnlineStaticItem.Id = 2;
			this.statusOnlineStaticItem.Name = "statusOnlineStaticItem";
			this.statusOnlineStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
			this.statusOnlineStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// statusInfoStaticItem
			// 
			resources.ApplyResources(this.statusInfoStaticItem, "statusInfoStaticItem");
			this.statusInfoStaticItem.Id = 3;
			this.statusInfoStaticItem.Name = "statusInfoStaticItem";
			this.statusInfoStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// statusDebugStaticItem
			// 
			resources.ApplyResources(this.statusDebugStaticItem, "statusDebugStaticItem");
			this.statusDebugStaticItem.Id = 4;
			this.statusDebugStaticItem.Name = "statusDebugStaticItem";
			this.statusDebugStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// mailStatusStaticItem
			// 
			this.mailStatusStaticItem.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			resources.ApplyResources(this.mailStatusStaticItem, "mailStatusStaticItem");
			this.mailStatusStaticItem.Id = 5;
			this.mailStatusStaticItem.Name = "mailStatusStaticItem";
			this.mailStatusStaticItem.TextAlignment = System.Drawing.StringAlignment.Far;
			this.mailStatusStaticItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
			this.mailStatusStaticItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mailStatusStaticItem_ItemClick);
			// 
			// clientListEditItem
			// 
			resources.ApplyResources(this.clientListEditItem, "clientListEditItem");
			this.clientListEditItem.Edit = this.clientListLookUp;
			this.clientListEditItem.Id = 6;
			this.clientListEditItem.Name = "clientListEditItem";
			this.clientListEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.clientListEditItem.EditValueChanged += new System.EventHandler(this.OnClientListLookUpEditValueChanged);
			// 
			// clientListLookUp
			// 
			this.clientListLookUp.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(this.clientListLookUp, "clientListLookUp");
			this.clientListLookUp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("clientListLookUp.Buttons"))))});
			this.clientListLookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("clientListLookUp.Columns"), resources.GetString("clientListLookUp.Columns1"), ((int)(resources.GetObject("clientListLookUp.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("clientListLookUp.Columns3"))), global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription, ((bool)(resources.GetObject("clientListLookUp.Columns4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("clientListLookUp.Columns5"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("clientListLookUp.Columns6"))))});
			this.clientListLookUp.Name = "clientListLookUp";
			// 
			// statusProgressBarEditItem
			// 
			this.statusProgressBarEditItem.Edit = this.statusProgressBar;
			this.statusProgressBarEditItem.Id = 7;
			this.statusProgressBarEditItem.Name = "statusProgressBarEditItem";
			resources.ApplyResources(this.statusProgressBarEditItem, "statusProgressBarEditItem");
			// 
			// statusProgressBar
			// 
			this.statusProgressBar.Name = "statusProgressBar";
			// 
			// showObjectsBarItem
			// 
			this.showObjectsBarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.showObjectsBarItem, "showObjectsBarItem");
			this.showObjectsBarItem.Id = 12;
			this.showObjectsBarItem.ImageIndex = 127;
			this.showObjectsBarItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
			this.showObjectsBarItem.LargeImageIndex = 204;
			this.showObjectsBarItem.Name = "showObjectsBarItem";
			this.showObjectsBarItem.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.showObjectsBarItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowObjectsBarItemItemClick);
			// 
			// refreshObjectsBarButtonItem
			// 
			resources.ApplyResources(this.refreshObjectsBarButtonItem, "refreshObjectsBarButtonItem");
			this.refreshObjectsBarButtonItem.Id = 15;
			this.refreshObjectsBarButtonItem.ImageIndex = 112;
			this.refreshObjectsBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
			this.refreshObjectsBarButtonItem.LargeImageIndex = 209;
			this.refreshObjectsBarButtonItem.Name = "refreshObjectsBarButtonItem";
			this.refreshObjectsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RefreshObjectsBarButtonItemItemClick);
			// 
			// automaticObjectsRefreshBarCheckItem
			// 
			resources.ApplyResources(this.automaticObjectsRefreshBarCheckItem, "automaticObjectsRefreshBarCheckItem");
			this.automaticObjectsRefreshBarCheckItem.Id = 16;
			this.automaticObjectsRefreshBarCheckItem.ImageIndex = 111;
			this.automaticObjectsRefreshBarCheckItem.Name = "automaticObjectsRefreshBarCheckItem";
			this.automaticObjectsRefreshBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.AutomaticObjectsRefreshBarCheckItemCheckedChanged);
			// 
			// zoomModeBarSubItem
			// 
			resources.ApplyResources(this.zoomModeBarSubItem, "zoomModeBarSubItem");
			this.zoomModeBarSubItem.Id = 19;
			this.zoomModeBarSubItem.ImageIndex = 108;
			this.zoomModeBarSubItem.LargeImageIndex = 207;
			this.zoomModeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomModeAllObjectsBarCheckItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomModeFollowObjectBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomModeNoneBarCheckItem)});
			this.zoomModeBarSubItem.Name = "zoomModeBarSubItem";
			// 
			// zoomModeAllObjectsBarCheckItem
			// 
			resources.ApplyResources(this.zoomModeAllObjectsBarCheckItem, "zoomModeAllObjectsBarCheckItem");
			this.zoomModeAllObjectsBarCheckItem.Checked = true;
			this.zoomModeAllObjectsBarCheckItem.Id = 20;
			this.zoomModeAllObjectsBarCheckItem.Name = "zoomModeAllObjectsBarCheckItem";
			this.zoomModeAllObjectsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomModeCheckItemCheckedChanged);
			// 
			// zoomModeFollowObjectBarCheckItem
			// 
			resources.ApplyResources(this.zoomModeFollowObjectBarCheckItem, "zoomModeFollowObjectBarCheckItem");
			this.zoomModeFollowObjectBarCheckItem.Id = 23;
			this.zoomModeFollowObjectBarCheckItem.Name = "zoomModeFollowObjectBarCheckItem";
			this.zoomModeFollowObjectBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomModeCheckItemCheckedChanged);
			// 
			// zoomModeNoneBarCheckItem
			// 
			resources.ApplyResources(this.zoomModeNoneBarCheckItem, "zoomModeNoneBarCheckItem");
			this.zoomModeNoneBarCheckItem.Id = 24;
			this.zoomModeNoneBarCheckItem.Name = "zoomModeNoneBarCheckItem";
			this.zoomModeNoneBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ZoomModeCheckItemCheckedChanged);
			// 
			// trackFromBarEditItem
			// 
			this.trackFromBarEditItem.Edit = this.trackFromBarEditItemRepository;
			this.trackFromBarEditItem.EditHeight = 18;
			this.trackFromBarEditItem.EditValue = new System.DateTime(2012, 12, 17, 0, 0, 0, 0);
			this.trackFromBarEditItem.Id = 26;
			this.trackFromBarEditItem.ImageIndex = 101;
			this.trackFromBarEditItem.Name = "trackFromBarEditItem";
			resources.ApplyResources(this.trackFromBarEditItem, "trackFromBarEditItem");
			this.trackFromBarEditItem.EditValueChanged += new System.EventHandler(this.TrackFromBarEditItemEditValueChanged);
			// 
			// trackFromBarEditItemRepository
			// 
			resources.ApplyResources(this.trackFromBarEditItemRepository, "trackFromBarEditItemRepository");
			this.trackFromBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("trackFromBarEditItemRepository.Buttons"))))});
			// 
			// trackFromBarEditItemRepository.CalendarTimeProperties
			// 
			this.trackFromBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.trackFromBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.trackFromBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.trackFromBarEditItemRepository.EditFormat.FormatString = "G";
			this.trackFromBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.trackFromBarEditItemRepository.Mask.EditMask = resources.GetString("trackFromBarEditItemRepository.Mask.EditMask");
			this.trackFromBarEditItemRepository.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("trackFromBarEditItemRepository.Mask.MaskType")));
			this.trackFromBarEditItemRepository.MinValue = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.trackFromBarEditItemRepository.Name = "trackFromBarEditItemRepository";
			// 
			// trackToBarEditItem
			// 
			this.trackToBarEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.trackToBarEditItem.Edit = this.trackToBarEditItemRepository;
			this.trackToBarEditItem.EditHeight = 18;
			this.trackToBarEditItem.EditValue = new System.DateTime(2012, 12, 17, 23, 59, 59, 0);
			this.trackToBarEditItem.Id = 27;
			this.trackToBarEditItem.ImageIndex = 102;
			this.trackToBarEditItem.Name = "trackToBarEditItem";
			resources.ApplyResources(this.trackToBarEditItem, "trackToBarEditItem");
			this.trackToBarEditItem.EditValueChanged += new System.EventHandler(this.TrackToBarEditItemEditValueChanged);
			// 
			// trackToBarEditItemRepository
			// 
			resources.ApplyResources(this.trackToBarEditItemRepository, "trackToBarEditItemRepository");
			this.trackToBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("trackToBarEditItemRepository.Buttons"))))});
			// 
			// trackToBarEditItemRepository.CalendarTimeProperties
			// 
			this.trackToBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.trackToBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.trackToBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.trackToBarEditItemRepository.EditFormat.FormatString = "G";
			this.trackToBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.trackToBarEditItemRepository.Mask.EditMask = resources.GetString("trackToBarEditItemRepository.Mask.EditMask");
			this.trackToBarEditItemRepository.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("trackToBarEditItemRepository.Mask.MaskType")));
			this.trackToBarEditItemRepository.MaxValue = new System.DateTime(2100, 1, 1, 0, 0, 0, 0);
			this.trackToBarEditItemRepository.Name = "trackToBarEditItemRepository";
			// 
			// trackFindBarButtonItem
			// 
			resources.ApplyResources(this.trackFindBarButtonItem, "trackFindBarButtonItem");
			this.trackFindBarButtonItem.Id = 29;
			this.trackFindBarButtonItem.ImageIndex = 96;
			this.trackFindBarButtonItem.Name = "trackFindBarButtonItem";
			this.trackFindBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackFindBarButtonItemItemClick);
			// 
			// trackReportBarButtonItem
			// 
			this.trackReportBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.trackReportBarButtonItem, "trackReportBarButtonItem");
			this.trackReportBarButtonItem.Id = 30;
			this.trackReportBarButtonItem.ImageIndex = 120;
			this.trackReportBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F4);
			this.trackReportBarButtonItem.LargeImageIndex = 212;
			this.trackReportBarButtonItem.Name = "trackReportBarButtonItem";
			this.trackReportBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackReportBarButtonItemItemClick);
			// 
			// selectGroupLookupBarItem
			// 
			resources.ApplyResources(this.selectGroupLookupBarItem, "selectGroupLookupBarItem");
			this.selectGroupLookupBarItem.Edit = this.selectGroupLookupBarItemRepository;
			this.selectGroupLookupBarItem.Id = 41;
			this.selectGroupLookupBarItem.Name = "selectGroupLookupBarItem";
			this.selectGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.selectGroupLookupBarItem.EditValueChanged += new System.EventHandler(this.SelectGroupLookupBarItemEditValueChanged);
			// 
			// selectGroupLookupBarItemRepository
			// 
			resources.ApplyResources(this.selectGroupLookupBarItemRepository, "selectGroupLookupBarItemRepository");
			this.selectGroupLookupBarItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selectGroupLookupBarItemRepository.Buttons"))))});
			this.selectGroupLookupBarItemRepository.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("selectGroupLookupBarItemRepository.Columns"), resources.GetString("selectGroupLookupBarItemRepository.Columns1"), ((int)(resources.GetObject("selectGroupLookupBarItemRepository.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("selectGroupLookupBarItemRepository.Columns3"))), global::tavl.Properties.Resources.AppConfigMinSatellitesInTrackDescription, ((bool)(resources.GetObject("selectGroupLookupBarItemRepository.Columns4"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("selectGroupLookupBarItemRepository.Columns5"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("selectGroupLookupBarItemRepository.Columns6"))))});
			this.selectGroupLookupBarItemRepository.DisplayMember = "Name";
			this.selectGroupLookupBarItemRepository.Name = "selectGroupLookupBarItemRepository";
			this.selectGroupLookupBarItemRepository.ValueMember = "GroupId";
			// 
			// filterObjectsBarButtonItem
			// 
			resources.ApplyResources(this.filterObjectsBarButtonItem, "filterObjectsBarButtonItem");
			this.filterObjectsBarButtonItem.Glyph = global::tavl.Properties.Resources.Filter2HS;
			this.filterObjectsBarButtonItem.Id = 42;
			this.filterObjectsBarButtonItem.Name = "filterObjectsBarButtonItem";
			this.filterObjectsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filterObjectsBarButtonItem_ItemClick);
			// 
			// resetObjectsFilterBarButtonItem
			// 
			resources.ApplyResources(this.resetObjectsFilterBarButtonItem, "resetObjectsFilterBarButtonItem");
			this.resetObjectsFilterBarButtonItem.Glyph = global::tavl.Properties.Resources.ResetFilter;
			this.resetObjectsFilterBarButtonItem.Id = 43;
			this.resetObjectsFilterBarButtonItem.Name = "resetObjectsFilterBarButtonItem";
			this.resetObjectsFilterBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.resetObjectsFilterBarButtonItem_ItemClick);
			// 
			// driversBarButtonItem
			// 
			resources.ApplyResources(this.driversBarButtonItem, "driversBarButtonItem");
			this.driversBarButtonItem.Enabled = false;
			this.driversBarButtonItem.Id = 45;
			this.driversBarButtonItem.ImageIndex = 128;
			this.driversBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
			this.driversBarButtonItem.LargeImageIndex = 101;
			this.driversBarButtonItem.Name = "driversBarButtonItem";
			this.driversBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.driversBarButtonItem_ItemClick);
			// 
			// groupsBarButtonItem
			// 
			resources.ApplyResources(this.groupsBarButtonItem, "groupsBarButtonItem");
			this.groupsBarButtonItem.Enabled = false;
			this.groupsBarButtonItem.Id = 46;
			this.groupsBarButtonItem.ImageIndex = 129;
			this.groupsBarButtonItem.LargeImageIndex = 211;
			this.groupsBarButtonItem.Name = "groupsBarButtonItem";
			this.groupsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.groupsBarButtonItem_ItemClick);
			// 
			// userGroupingBarButtonItem
			// 
			resources.ApplyResources(this.userGroupingBarButtonItem, "userGroupingBarButtonItem");
			this.userGroupingBarButtonItem.Enabled = false;
			this.userGroupingBarButtonItem.Id = 47;
			this.userGroupingBarButtonItem.ImageIndex = 92;
			this.userGroupingBarButtonItem.LargeImageIndex = 197;
			this.userGroupingBarButtonItem.Name = "userGroupingBarButtonItem";
			this.userGroupingBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.userGroupingBarButtonItem_ItemClick);
			// 
			// driverGroupingBarButtonItem
			// 
			resources.ApplyResources(this.driverGroupingBarButtonItem, "driverGroupingBarButtonItem");
			this.driverGroupingBarButtonItem.Enabled = false;
			this.driverGroupingBarButtonItem.Id = 48;
			this.driverGroupingBarButtonItem.ImageIndex = 130;
			this.driverGroupingBarButtonItem.LargeImageIndex = 102;
			this.driverGroupingBarButtonItem.Name = "driverGroupingBarButtonItem";
			this.driverGroupingBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.driverGroupingBarButtonItem_ItemClick);
			// 
			// objectGroupingBarButtonItem
			// 
			resources.ApplyResources(this.objectGroupingBarButtonItem, "objectGroupingBarButtonItem");
			this.objectGroupingBarButtonItem.Enabled = false;
			this.objectGroupingBarButtonItem.Id = 49;
			this.objectGroupingBarButtonItem.ImageIndex = 124;
			this.objectGroupingBarButtonItem.LargeImageIndex = 9;
			this.objectGroupingBarButtonItem.LargeImageIndexDisabled = 9;
			this.objectGroupingBarButtonItem.Name = "objectGroupingBarButtonItem";
			this.objectGroupingBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.objectGroupingBarButtonItem_ItemClick);
			// 
			// bulkConfigurationBarButtonItem
			// 
			resources.ApplyResources(this.bulkConfigurationBarButtonItem, "bulkConfigurationBarButtonItem");
			this.bulkConfigurationBarButtonItem.Id = 50;
			this.bulkConfigurationBarButtonItem.ImageIndex = 65;
			this.bulkConfigurationBarButtonItem.LargeImageIndex = 170;
			this.bulkConfigurationBarButtonItem.Name = "bulkConfigurationBarButtonItem";
			this.bulkConfigurationBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bulkConfigurationBarButtonItem_ItemClick);
			// 
			// commonSettingsBarButtonItem
			// 
			resources.ApplyResources(this.commonSettingsBarButtonItem, "commonSettingsBarButtonItem");
			this.commonSettingsBarButtonItem.Id = 51;
			this.commonSettingsBarButtonItem.ImageIndex = 2;
			this.commonSettingsBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F9);
			this.commonSettingsBarButtonItem.LargeImageIndex = 107;
			this.commonSettingsBarButtonItem.Name = "commonSettingsBarButtonItem";
			this.commonSettingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.commonSettingsBarButtonItem_ItemClick);
			// 
			// workTimeBarButtonItem
			// 
			resources.ApplyResources(this.workTimeBarButtonItem, "workTimeBarButtonItem");
			this.workTimeBarButtonItem.Enabled = false;
			this.workTimeBarButtonItem.Id = 52;
			this.workTimeBarButtonItem.ImageIndex = 116;
			this.workTimeBarButtonItem.LargeImageIndex = 0;
			this.workTimeBarButtonItem.Name = "workTimeBarButtonItem";
			this.workTimeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.workTimeBarButtonItem_ItemClick);
			// 
			// workTimeWindowBarButtonItem
			// 
			resources.ApplyResources(this.workTimeWindowBarButtonItem, "workTimeWindowBarButtonItem");
			this.workTimeWindowBarButtonItem.Id = 137;
			this.workTimeWindowBarButtonItem.ImageIndex = 116;
			this.workTimeWindowBarButtonItem.Name = "workTimeWindowBarButtonItem";
			this.workTimeWindowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.workTimeWindowBarButtonItem_ItemClick);
			// 
			// machinistBarButtonItem
			// 
			resources.ApplyResources(this.machinistBarButtonItem, "machinistBarButtonItem");
			this.machinistBarButtonItem.Id = 138;
			this.machinistBarButtonItem.ImageIndex = 116;
			this.machinistBarButtonItem.Name = "machinistBarButtonItem";
			this.machinistBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.machinistBarButtonItem_ItemClick);
			// 
			// serviceStatusBarButtonItem
			// 
			resources.ApplyResources(this.serviceStatusBarButtonItem, "serviceStatusBarButtonItem");
			this.serviceStatusBarButtonItem.Id = 139;
			this.serviceStatusBarButtonItem.ImageIndex = 42;
			this.serviceStatusBarButtonItem.Name = "serviceStatusBarButtonItem";
			this.serviceStatusBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.serviceStatusBarButtonItem_ItemClick);
			// 
			// sendGarminMessageBarButtonItem
			// 
			resources.ApplyResources(this.sendGarminMessageBarButtonItem, "sendGarminMessageBarButtonItem");
			this.sendGarminMessageBarButtonItem.Enabled = false;
			this.sendGarminMessageBarButtonItem.Id = 53;
			this.sendGarminMessageBarButtonItem.ImageIndex = 117;
			this.sendGarminMessageBarButtonItem.LargeImageIndex = 17;
			this.sendGarminMessageBarButtonItem.Name = "sendGarminMessageBarButtonItem";
			this.sendGarminMessageBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.sendGarminMessageBarButtonItem_ItemClick);
			// 
			// garminMailBoxBarButtonItem
			// 
			this.garminMailBoxBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.garminMailBoxBarButtonItem, "garminMailBoxBarButtonItem");
			this.garminMailBoxBarButtonItem.Enabled = false;
			this.garminMailBoxBarButtonItem.Id = 54;
			this.garminMailBoxBarButtonItem.ImageIndex = 121;
			this.garminMailBoxBarButtonItem.LargeImageIndex = 14;
			this.garminMailBoxBarButtonItem.Name = "garminMailBoxBarButtonItem";
			this.garminMailBoxBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.garminMailBoxBarButtonItem_ItemClick);
			// 
			// garminDestinationsBarButtonItem
			// 
			resources.ApplyResources(this.garminDestinationsBarButtonItem, "garminDestinationsBarButtonItem");
			this.garminDestinationsBarButtonItem.Enabled = false;
			this.garminDestinationsBarButtonItem.Id = 55;
			this.garminDestinationsBarButtonItem.ImageIndex = 29;
			this.garminDestinationsBarButtonItem.LargeImageIndex = 134;
			this.garminDestinationsBarButtonItem.Name = "garminDestinationsBarButtonItem";
			this.garminDestinationsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.garminDestinationsBarButtonItem_ItemClick);
			// 
			// GarminEtaBarButtonItem
			// 
			resources.ApplyResources(this.GarminEtaBarButtonItem, "GarminEtaBarButtonItem");
			this.GarminEtaBarButtonItem.Enabled = false;
			this.GarminEtaBarButtonItem.Id = 56;
			this.GarminEtaBarButtonItem.ImageIndex = 63;
			this.GarminEtaBarButtonItem.LargeImageIndex = 168;
			this.GarminEtaBarButtonItem.Name = "GarminEtaBarButtonItem";
			this.GarminEtaBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GarminEtaBarButtonItem_ItemClick);
			// 
			// smsBarButtonItem
			// 
			this.smsBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.smsBarButtonItem, "smsBarButtonItem");
			this.smsBarButtonItem.Id = 57;
			this.smsBarButtonItem.ImageIndex = 55;
			this.smsBarButtonItem.LargeImageIndex = 160;
			this.smsBarButtonItem.Name = "smsBarButtonItem";
			this.smsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SmsBarButtonItemItemClick);
			// 
			// gprsCommandsBarButtonItem
			// 
			resources.ApplyResources(this.gprsCommandsBarButtonItem, "gprsCommandsBarButtonItem");
			this.gprsCommandsBarButtonItem.Enabled = false;
			this.gprsCommandsBarButtonItem.Id = 58;
			this.gprsCommandsBarButtonItem.ImageIndex = 15;
			this.gprsCommandsBarButtonItem.LargeImageIndex = 136;
			this.gprsCommandsBarButtonItem.Name = "gprsCommandsBarButtonItem";
			this.gprsCommandsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gprsCommandsBarButtonItem_ItemClick);
			// 
			// geofencingRulesBarButtonItem
			// 
			resources.ApplyResources(this.geofencingRulesBarButtonItem, "geofencingRulesBarButtonItem");
			this.geofencingRulesBarButtonItem.Enabled = false;
			this.geofencingRulesBarButtonItem.Id = 59;
			this.geofencingRulesBarButtonItem.ImageIndex = 125;
			this.geofencingRulesBarButtonItem.LargeImageIndex = 71;
			this.geofencingRulesBarButtonItem.Name = "geofencingRulesBarButtonItem";
			this.geofencingRulesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.geofencingRulesBarButtonItem_ItemClick);
			// 
			// warningConsoleBarButtonItem
			// 
			this.warningConsoleBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.warningConsoleBarButtonItem, "warningConsoleBarButtonItem");
			this.warningConsoleBarButtonItem.Id = 62;
			this.warningConsoleBarButtonItem.ImageIndex = 10;
			this.warningConsoleBarButtonItem.LargeImageIndex = 115;
			this.warningConsoleBarButtonItem.Name = "warningConsoleBarButtonItem";
			this.warningConsoleBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.warningConsoleBarButtonItem_ItemClick);
			// 
			// extraTrackingBarButtonItem
			// 
			resources.ApplyResources(this.extraTrackingBarButtonItem, "extraTrackingBarButtonItem");
			this.extraTrackingBarButtonItem.Id = 64;
			this.extraTrackingBarButtonItem.ImageIndex = 88;
			this.extraTrackingBarButtonItem.LargeImageIndex = 193;
			this.extraTrackingBarButtonItem.Name = "extraTrackingBarButtonItem";
			this.extraTrackingBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.extraTrackingBarButtonItem_ItemClick);
			// 
			// trackRangeBarSubItem
			// 
			resources.ApplyResources(this.trackRangeBarSubItem, "trackRangeBarSubItem");
			this.trackRangeBarSubItem.Id = 48;
			this.trackRangeBarSubItem.ImageIndex = 105;
			this.trackRangeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeLast24BarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeTodayBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeYesterdayBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeThisWeekBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeLastWeekBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeThisMonthBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.trackRangeLastMonthBarButtonItem)});
			this.trackRangeBarSubItem.Name = "trackRangeBarSubItem";
			// 
			// trackRangeLast24BarButtonItem
			// 
			this.trackRangeLast24BarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeLast24BarButtonItem, "trackRangeLast24BarButtonItem");
			this.trackRangeLast24BarButtonItem.Id = 115;
			this.trackRangeLast24BarButtonItem.Name = "trackRangeLast24BarButtonItem";
			this.trackRangeLast24BarButtonItem.Tag = "Last24";
			this.trackRangeLast24BarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeTodayBarButtonItem
			// 
			this.trackRangeTodayBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeTodayBarButtonItem, "trackRangeTodayBarButtonItem");
			this.trackRangeTodayBarButtonItem.Id = 49;
			this.trackRangeTodayBarButtonItem.Name = "trackRangeTodayBarButtonItem";
			this.trackRangeTodayBarButtonItem.Tag = "Today";
			this.trackRangeTodayBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeYesterdayBarButtonItem
			// 
			this.trackRangeYesterdayBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeYesterdayBarButtonItem, "trackRangeYesterdayBarButtonItem");
			this.trackRangeYesterdayBarButtonItem.Id = 50;
			this.trackRangeYesterdayBarButtonItem.Name = "trackRangeYesterdayBarButtonItem";
			this.trackRangeYesterdayBarButtonItem.Tag = "Yesterday";
			this.trackRangeYesterdayBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeThisWeekBarButtonItem
			// 
			this.trackRangeThisWeekBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeThisWeekBarButtonItem, "trackRangeThisWeekBarButtonItem");
			this.trackRangeThisWeekBarButtonItem.Id = 51;
			this.trackRangeThisWeekBarButtonItem.Name = "trackRangeThisWeekBarButtonItem";
			this.trackRangeThisWeekBarButtonItem.Tag = "ThisWeek";
			this.trackRangeThisWeekBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeLastWeekBarButtonItem
			// 
			this.trackRangeLastWeekBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeLastWeekBarButtonItem, "trackRangeLastWeekBarButtonItem");
			this.trackRangeLastWeekBarButtonItem.Id = 52;
			this.trackRangeLastWeekBarButtonItem.Name = "trackRangeLastWeekBarButtonItem";
			this.trackRangeLastWeekBarButtonItem.Tag = "LastWeek";
			this.trackRangeLastWeekBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeThisMonthBarButtonItem
			// 
			this.trackRangeThisMonthBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeThisMonthBarButtonItem, "trackRangeThisMonthBarButtonItem");
			this.trackRangeThisMonthBarButtonItem.Id = 53;
			this.trackRangeThisMonthBarButtonItem.Name = "trackRangeThisMonthBarButtonItem";
			this.trackRangeThisMonthBarButtonItem.Tag = "ThisMonth";
			this.trackRangeThisMonthBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// trackRangeLastMonthBarButtonItem
			// 
			this.trackRangeLastMonthBarButtonItem.AllowRightClickInMenu = false;
			resources.ApplyResources(this.trackRangeLastMonthBarButtonItem, "trackRangeLastMonthBarButtonItem");
			this.trackRangeLastMonthBarButtonItem.Id = 54;
			this.trackRangeLastMonthBarButtonItem.Name = "trackRangeLastMonthBarButtonItem";
			this.trackRangeLastMonthBarButtonItem.Tag = "LastMonth";
			this.trackRangeLastMonthBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackRangeBarButtonItemItemClick);
			// 
			// objectListNumberingBarCheckItem
			// 
			resources.ApplyResources(this.objectListNumberingBarCheckItem, "objectListNumberingBarCheckItem");
			this.objectListNumberingBarCheckItem.Id = 47;
			this.objectListNumberingBarCheckItem.ImageIndex = 99;
			this.objectListNumberingBarCheckItem.Name = "objectListNumberingBarCheckItem";
			this.objectListNumberingBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjectListNumberingBarCheckItemCheckedChanged);
			// 
			// gprsMailBoxBarButtonItem
			// 
			this.gprsMailBoxBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.gprsMailBoxBarButtonItem, "gprsMailBoxBarButtonItem");
			this.gprsMailBoxBarButtonItem.Enabled = false;
			this.gprsMailBoxBarButtonItem.Id = 74;
			this.gprsMailBoxBarButtonItem.ImageIndex = 122;
			this.gprsMailBoxBarButtonItem.LargeImageIndex = 201;
			this.gprsMailBoxBarButtonItem.Name = "gprsMailBoxBarButtonItem";
			this.gprsMailBoxBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.gprsMailBoxBarButtonItem_ItemClick);
			// 
			// filterDataBarButtonItem
			// 
			resources.ApplyResources(this.filterDataBarButtonItem, "filterDataBarButtonItem");
			this.filterDataBarButtonItem.Id = 75;
			this.filterDataBarButtonItem.ImageIndex = 118;
			this.filterDataBarButtonItem.LargeImageIndex = 162;
			this.filterDataBarButtonItem.Name = "filterDataBarButtonItem";
			this.filterDataBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataBarButtonItem_ItemClick);
			// 
			// filterTypeBarSubItem
			// 
			resources.ApplyResources(this.filterTypeBarSubItem, "filterTypeBarSubItem");
			this.filterTypeBarSubItem.Id = 78;
			this.filterTypeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataNoDataBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataLessDataBarCheckItem)});
			this.filterTypeBarSubItem.Name = "filterTypeBarSubItem";
			// 
			// filterDataNoDataBarCheckItem
			// 
			resources.ApplyResources(this.filterDataNoDataBarCheckItem, "filterDataNoDataBarCheckItem");
			this.filterDataNoDataBarCheckItem.GroupIndex = 1;
			this.filterDataNoDataBarCheckItem.Id = 79;
			this.filterDataNoDataBarCheckItem.Name = "filterDataNoDataBarCheckItem";
			this.filterDataNoDataBarCheckItem.Tag = "No Data";
			this.filterDataNoDataBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataTypeBarCheckItem_CheckedChanged);
			// 
			// filterDataLessDataBarCheckItem
			// 
			resources.ApplyResources(this.filterDataLessDataBarCheckItem, "filterDataLessDataBarCheckItem");
			this.filterDataLessDataBarCheckItem.GroupIndex = 1;
			this.filterDataLessDataBarCheckItem.Id = 81;
			this.filterDataLessDataBarCheckItem.Name = "filterDataLessDataBarCheckItem";
			this.filterDataLessDataBarCheckItem.Tag = "Less Data";
			this.filterDataLessDataBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataTypeBarCheckItem_CheckedChanged);
			// 
			// filterDataNoSmsBarCheckItem
			// 
			resources.ApplyResources(this.filterDataNoSmsBarCheckItem, "filterDataNoSmsBarCheckItem");
			this.filterDataNoSmsBarCheckItem.GroupIndex = 1;
			this.filterDataNoSmsBarCheckItem.Id = 80;
			this.filterDataNoSmsBarCheckItem.Name = "filterDataNoSmsBarCheckItem";
			this.filterDataNoSmsBarCheckItem.Tag = "No SMS";
			this.filterDataNoSmsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataTypeBarCheckItem_CheckedChanged);
			// 
			// filterDataAllClientsBarCheckItem
			// 
			resources.ApplyResources(this.filterDataAllClientsBarCheckItem, "filterDataAllClientsBarCheckItem");
			this.filterDataAllClientsBarCheckItem.Id = 82;
			this.filterDataAllClientsBarCheckItem.ImageIndex = 106;
			this.filterDataAllClientsBarCheckItem.Name = "filterDataAllClientsBarCheckItem";
			// 
			// filterDataFromBarEditItem
			// 
			this.filterDataFromBarEditItem.Edit = this.filterDataFromBarEditItemRepository;
			this.filterDataFromBarEditItem.EditHeight = 18;
			this.filterDataFromBarEditItem.EditValue = new System.DateTime(2013, 1, 3, 0, 0, 0, 0);
			this.filterDataFromBarEditItem.Id = 83;
			this.filterDataFromBarEditItem.ImageIndex = 101;
			this.filterDataFromBarEditItem.Name = "filterDataFromBarEditItem";
			resources.ApplyResources(this.filterDataFromBarEditItem, "filterDataFromBarEditItem");
			this.filterDataFromBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.filterDataFromBarEditItem.EditValueChanged += new System.EventHandler(this.filterDataFromBarEditItem_EditValueChanged);
			// 
			// filterDataFromBarEditItemRepository
			// 
			resources.ApplyResources(this.filterDataFromBarEditItemRepository, "filterDataFromBarEditItemRepository");
			this.filterDataFromBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterDataFromBarEditItemRepository.Buttons"))))});
			// 
			// filterDataFromBarEditItemRepository.CalendarTimeProperties
			// 
			this.filterDataFromBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.filterDataFromBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.filterDataFromBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.filterDataFromBarEditItemRepository.EditFormat.FormatString = "G";
			this.filterDataFromBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.filterDataFromBarEditItemRepository.Mask.EditMask = resources.GetString("filterDataFromBarEditItemRepository.Mask.EditMask");
			this.filterDataFromBarEditItemRepository.Name = "filterDataFromBarEditItemRepository";
			// 
			// filterDataToBarEditItem
			// 
			this.filterDataToBarEditItem.Edit = this.filterDataToBarEditItemRepository;
			this.filterDataToBarEditItem.EditHeight = 18;
			this.filterDataToBarEditItem.EditValue = new System.DateTime(2013, 1, 3, 0, 0, 0, 0);
			this.filterDataToBarEditItem.Id = 84;
			this.filterDataToBarEditItem.ImageIndex = 102;
			this.filterDataToBarEditItem.Name = "filterDataToBarEditItem";
			resources.ApplyResources(this.filterDataToBarEditItem, "filterDataToBarEditItem");
			this.filterDataToBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.filterDataToBarEditItem.EditValueChanged += new System.EventHandler(this.filterDataToBarEditItem_EditValueChanged);
			// 
			// filterDataToBarEditItemRepository
			// 
			resources.ApplyResources(this.filterDataToBarEditItemRepository, "filterDataToBarEditItemRepository");
			this.filterDataToBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("filterDataToBarEditItemRepository.Buttons"))))});
			// 
			// filterDataToBarEditItemRepository.CalendarTimeProperties
			// 
			this.filterDataToBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.filterDataToBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.filterDataToBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.filterDataToBarEditItemRepository.EditFormat.FormatString = "G";
			this.filterDataToBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.filterDataToBarEditItemRepository.Mask.EditMask = resources.GetString("filterDataToBarEditItemRepository.Mask.EditMask");
			this.filterDataToBarEditItemRepository.Name = "filterDataToBarEditItemRepository";
			// 
			// filterDataMessageCountBarEditItem
			// 
			resources.ApplyResources(this.filterDataMessageCountBarEditItem, "filterDataMessageCountBarEditItem");
			this.filterDataMessageCountBarEditItem.Edit = this.filterDataMessageCountBarEditItemRepository;
			this.filterDataMessageCountBarEditItem.EditHeight = 18;
			this.filterDataMessageCountBarEditItem.Id = 85;
			this.filterDataMessageCountBarEditItem.Name = "filterDataMessageCountBarEditItem";
			this.filterDataMessageCountBarEditItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// filterDataMessageCountBarEditItemRepository
			// 
			resources.ApplyResources(this.filterDataMessageCountBarEditItemRepository, "filterDataMessageCountBarEditItemRepository");
			this.filterDataMessageCountBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.filterDataMessageCountBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.filterDataMessageCountBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.filterDataMessageCountBarEditItemRepository.IsFloatValue = false;
			this.filterDataMessageCountBarEditItemRepository.Mask.EditMask = resources.GetString("filterDataMessageCountBarEditItemRepository.Mask.EditMask");
			this.filterDataMessageCountBarEditItemRepository.Name = "filterDataMessageCountBarEditItemRepository";
			// 
			// filterDataTypeBarSubItem
			// 
			resources.ApplyResources(this.filterDataTypeBarSubItem, "filterDataTypeBarSubItem");
			this.filterDataTypeBarSubItem.Id = 86;
			this.filterDataTypeBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataTypeAnyBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataTypeDeliveryReportBarCheckItem)});
			this.filterDataTypeBarSubItem.Name = "filterDataTypeBarSubItem";
			this.filterDataTypeBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// filterDataTypeAnyBarCheckItem
			// 
			resources.ApplyResources(this.filterDataTypeAnyBarCheckItem, "filterDataTypeAnyBarCheckItem");
			this.filterDataTypeAnyBarCheckItem.GroupIndex = 2;
			this.filterDataTypeAnyBarCheckItem.Id = 87;
			this.filterDataTypeAnyBarCheckItem.Name = "filterDataTypeAnyBarCheckItem";
			this.filterDataTypeAnyBarCheckItem.Tag = "Any";
			this.filterDataTypeAnyBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataTypeCheckItem_CheckedChanged);
			// 
			// filterDataTypeDeliveryReportBarCheckItem
			// 
			resources.ApplyResources(this.filterDataTypeDeliveryReportBarCheckItem, "filterDataTypeDeliveryReportBarCheckItem");
			this.filterDataTypeDeliveryReportBarCheckItem.GroupIndex = 2;
			this.filterDataTypeDeliveryReportBarCheckItem.Id = 88;
			this.filterDataTypeDeliveryReportBarCheckItem.Name = "filterDataTypeDeliveryReportBarCheckItem";
			this.filterDataTypeDeliveryReportBarCheckItem.Tag = "Delivery Report";
			this.filterDataTypeDeliveryReportBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataTypeCheckItem_CheckedChanged);
			// 
			// filterDataOutgoingBarCheckItem
			// 
			resources.ApplyResources(this.filterDataOutgoingBarCheckItem, "filterDataOutgoingBarCheckItem");
			this.filterDataOutgoingBarCheckItem.Id = 89;
			this.filterDataOutgoingBarCheckItem.Name = "filterDataOutgoingBarCheckItem";
			this.filterDataOutgoingBarCheckItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// filterDataChannelBarSubItem
			// 
			resources.ApplyResources(this.filterDataChannelBarSubItem, "filterDataChannelBarSubItem");
			this.filterDataChannelBarSubItem.Id = 90;
			this.filterDataChannelBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataChannelAnyBarCheckItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.filterDataChannelGprsBarCheckItem)});
			this.filterDataChannelBarSubItem.Name = "filterDataChannelBarSubItem";
			this.filterDataChannelBarSubItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// filterDataChannelAnyBarCheckItem
			// 
			resources.ApplyResources(this.filterDataChannelAnyBarCheckItem, "filterDataChannelAnyBarCheckItem");
			this.filterDataChannelAnyBarCheckItem.Id = 91;
			this.filterDataChannelAnyBarCheckItem.Name = "filterDataChannelAnyBarCheckItem";
			this.filterDataChannelAnyBarCheckItem.Tag = "Any";
			this.filterDataChannelAnyBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataChannelCheckItem_CheckedChanged);
			// 
			// filterDataChannelGprsBarCheckItem
			// 
			resources.ApplyResources(this.filterDataChannelGprsBarCheckItem, "filterDataChannelGprsBarCheckItem");
			this.filterDataChannelGprsBarCheckItem.Id = 92;
			this.filterDataChannelGprsBarCheckItem.Name = "filterDataChannelGprsBarCheckItem";
			this.filterDataChannelGprsBarCheckItem.Tag = "GPRS";
			this.filterDataChannelGprsBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.filterDataChannelCheckItem_CheckedChanged);
			// 
			// filterObjectListBarButtonItem
			// 
			resources.ApplyResources(this.filterObjectListBarButtonItem, "filterObjectListBarButtonItem");
			this.filterObjectListBarButtonItem.Id = 93;
			this.filterObjectListBarButtonItem.ImageIndex = 107;
			this.filterObjectListBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
						| System.Windows.Forms.Keys.F))));
			this.filterObjectListBarButtonItem.LargeImageIndex = 205;
			this.filterObjectListBarButtonItem.Name = "filterObjectListBarButtonItem";
			this.filterObjectListBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.filterObjectListBarButtonItem_ItemClick);
			// 
			// eventsFromBarEditItem
			// 
			this.eventsFromBarEditItem.Edit = this.eventsFromBarEditItemRepository;
			this.eventsFromBarEditItem.EditHeight = 18;
			this.eventsFromBarEditItem.EditValue = new System.DateTime(2013, 1, 3, 0, 0, 0, 0);
			this.eventsFromBarEditItem.Id = 94;
			this.eventsFromBarEditItem.ImageIndex = 101;
			this.eventsFromBarEditItem.Name = "eventsFromBarEditItem";
			resources.ApplyResources(this.eventsFromBarEditItem, "eventsFromBarEditItem");
			this.eventsFromBarEditItem.EditValueChanged += new System.EventHandler(this.eventsFromBarEditItem_EditValueChanged);
			// 
			// eventsFromBarEditItemRepository
			// 
			resources.ApplyResources(this.eventsFromBarEditItemRepository, "eventsFromBarEditItemRepository");
			this.eventsFromBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("eventsFromBarEditItemRepository.Buttons"))))});
			// 
			// eventsFromBarEditItemRepository.CalendarTimeProperties
			// 
			this.eventsFromBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.eventsFromBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.eventsFromBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.eventsFromBarEditItemRepository.EditFormat.FormatString = "G";
			this.eventsFromBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.eventsFromBarEditItemRepository.Mask.EditMask = resources.GetString("eventsFromBarEditItemRepository.Mask.EditMask");
			this.eventsFromBarEditItemRepository.Name = "eventsFromBarEditItemRepository";
			// 
			// eventsToBarEditItem
			// 
			this.eventsToBarEditItem.Edit = this.eventsToBarEditItemRepository;
			this.eventsToBarEditItem.EditHeight = 18;
			this.eventsToBarEditItem.EditValue = new System.DateTime(2013, 1, 3, 23, 59, 59, 0);
			this.eventsToBarEditItem.Id = 95;
			this.eventsToBarEditItem.ImageIndex = 102;
			this.eventsToBarEditItem.Name = "eventsToBarEditItem";
			resources.ApplyResources(this.eventsToBarEditItem, "eventsToBarEditItem");
			this.eventsToBarEditItem.EditValueChanged += new System.EventHandler(this.eventsToBarEditItem_EditValueChanged);
			// 
			// eventsToBarEditItemRepository
			// 
			resources.ApplyResources(this.eventsToBarEditItemRepository, "eventsToBarEditItemRepository");
			this.eventsToBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("eventsToBarEditItemRepository.Buttons"))))});
			// 
			// eventsToBarEditItemRepository.CalendarTimeProperties
			// 
			this.eventsToBarEditItemRepository.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.eventsToBarEditItemRepository.DisplayFormat.FormatString = "G";
			this.eventsToBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.eventsToBarEditItemRepository.EditFormat.FormatString = "G";
			this.eventsToBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.eventsToBarEditItemRepository.Mask.EditMask = resources.GetString("eventsToBarEditItemRepository.Mask.EditMask");
			this.eventsToBarEditItemRepository.Name = "eventsToBarEditItemRepository";
			// 
			// eventsAllObjectsBarCheckItem
			// 
			resources.ApplyResources(this.eventsAllObjectsBarCheckItem, "eventsAllObjectsBarCheckItem");
			this.eventsAllObjectsBarCheckItem.Id = 96;
			this.eventsAllObjectsBarCheckItem.ImageIndex = 106;
			this.eventsAllObjectsBarCheckItem.Name = "eventsAllObjectsBarCheckItem";
			// 
			// eventsFindBarButtonItem
			// 
			resources.ApplyResources(this.eventsFindBarButtonItem, "eventsFindBarButtonItem");
			this.eventsFindBarButtonItem.Glyph = global::tavl.Properties.Resources.Search_icon;
			this.eventsFindBarButtonItem.Id = 97;
			this.eventsFindBarButtonItem.Name = "eventsFindBarButtonItem";
			this.eventsFindBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.eventsFindBarButtonItem_ItemClick);
			// 
			// findInGoogleMapsBarButtonItem
			// 
			resources.ApplyResources(this.findInGoogleMapsBarButtonItem, "findInGoogleMapsBarButtonItem");
			this.findInGoogleMapsBarButtonItem.Id = 98;
			this.findInGoogleMapsBarButtonItem.Name = "findInGoogleMapsBarButtonItem";
			this.findInGoogleMapsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindInGoogleMapsBarButtonItemItemClick);
			// 
			// lookUpAddressBarButtonItem
			// 
			this.lookUpAddressBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.lookUpAddressBarButtonItem, "lookUpAddressBarButtonItem");
			this.lookUpAddressBarButtonItem.Id = 100;
			this.lookUpAddressBarButtonItem.ImageIndex = 97;
			this.lookUpAddressBarButtonItem.LargeImageIndex = 202;
			this.lookUpAddressBarButtonItem.Name = "lookUpAddressBarButtonItem";
			this.lookUpAddressBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.lookUpAddressBarButtonItem_ItemClick);
			// 
			// findAddressBarButtonItem
			// 
			resources.ApplyResources(this.findAddressBarButtonItem, "findAddressBarButtonItem");
			this.findAddressBarButtonItem.Id = 101;
			this.findAddressBarButtonItem.Name = "findAddressBarButtonItem";
			this.findAddressBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindAddressBarButtonItemItemClick);
			// 
			// zonesBarButtonItem
			// 
			resources.ApplyResources(this.zonesBarButtonItem, "zonesBarButtonItem");
			this.zonesBarButtonItem.Enabled = false;
			this.zonesBarButtonItem.Id = 102;
			this.zonesBarButtonItem.ImageIndex = 126;
			this.zonesBarButtonItem.LargeImageIndex = 72;
			this.zonesBarButtonItem.Name = "zonesBarButtonItem";
			this.zonesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zonesBarButtonItem_ItemClick);
			// 
			// warningRecipientBarButtonItem
			// 
			resources.ApplyResources(this.warningRecipientBarButtonItem, "warningRecipientBarButtonItem");
			this.warningRecipientBarButtonItem.Enabled = false;
			this.warningRecipientBarButtonItem.Id = 107;
			this.warningRecipientBarButtonItem.ImageIndex = 73;
			this.warningRecipientBarButtonItem.LargeImageIndex = 178;
			this.warningRecipientBarButtonItem.Name = "warningRecipientBarButtonItem";
			this.warningRecipientBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.warningRecipientBarButtonItem_ItemClick);
			// 
			// WarningPoliciesBarButtonItem
			// 
			resources.ApplyResources(this.WarningPoliciesBarButtonItem, "WarningPoliciesBarButtonItem");
			this.WarningPoliciesBarButtonItem.Enabled = false;
			this.WarningPoliciesBarButtonItem.Id = 109;
			this.WarningPoliciesBarButtonItem.ImageIndex = 56;
			this.WarningPoliciesBarButtonItem.LargeImageIndex = 161;
			this.WarningPoliciesBarButtonItem.Name = "WarningPoliciesBarButtonItem";
			this.WarningPoliciesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WarningPoliciesBarButtonItem_ItemClick);
			// 
			// zoneGroupBarButtonItem
			// 
			resources.ApplyResources(this.zoneGroupBarButtonItem, "zoneGroupBarButtonItem");
			this.zoneGroupBarButtonItem.Enabled = false;
			this.zoneGroupBarButtonItem.Id = 110;
			this.zoneGroupBarButtonItem.ImageIndex = 65;
			this.zoneGroupBarButtonItem.LargeImageIndex = 70;
			this.zoneGroupBarButtonItem.Name = "zoneGroupBarButtonItem";
			this.zoneGroupBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.zoneGroupBarButtonItem_ItemClick);
			// 
			// tradeRoutesBarButtonItem
			// 
			resources.ApplyResources(this.tradeRoutesBarButtonItem, "tradeRoutesBarButtonItem");
			this.tradeRoutesBarButtonItem.Enabled = false;
			this.tradeRoutesBarButtonItem.Id = 137;
			this.tradeRoutesBarButtonItem.Name = "tradeRoutesBarButtonItem";
			this.tradeRoutesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tradeRoutesBarButtonItem_ItemClick);
			// 
			// poiRoutesBarButtonItem
			// 
			resources.ApplyResources(this.poiRoutesBarButtonItem, "poiRoutesBarButtonItem");
			this.poiRoutesBarButtonItem.Id = 138;
			this.poiRoutesBarButtonItem.Name = "poiRoutesBarButtonItem";
			this.poiRoutesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.poiRoutesBarButtonItem_ItemClick);
			// 
			// routePlanningBarButtonItem
			// 
			this.routePlanningBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.routePlanningBarButtonItem, "routePlanningBarButtonItem");
			this.routePlanningBarButtonItem.Id = 113;
			this.routePlanningBarButtonItem.ImageIndex = 123;
			this.routePlanningBarButtonItem.LargeImageIndex = 206;
			this.routePlanningBarButtonItem.Name = "routePlanningBarButtonItem";
			this.routePlanningBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RoutePlanningBarButtonItemItemClick);
			// 
			// addToRouteBarButtonItem
			// 
			resources.ApplyResources(this.addToRouteBarButtonItem, "addToRouteBarButtonItem");
			this.addToRouteBarButtonItem.Id = 114;
			this.addToRouteBarButtonItem.Name = "addToRouteBarButtonItem";
			this.addToRouteBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddToRouteBarButtonItemItemClick);
			// 
			// objectToolBarButtonGroup
			// 
			this.objectToolBarButtonGroup.Id = 116;
			this.objectToolBarButtonGroup.Name = "objectToolBarButtonGroup";
			// 
			// iButtonBarButtonItem
			// 
			this.iButtonBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.iButtonBarButtonItem, "iButtonBarButtonItem");
			this.iButtonBarButtonItem.Enabled = false;
			this.iButtonBarButtonItem.Id = 117;
			this.iButtonBarButtonItem.ImageIndex = 81;
			this.iButtonBarButtonItem.LargeImageIndex = 186;
			this.iButtonBarButtonItem.Name = "iButtonBarButtonItem";
			this.iButtonBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iButtonBarButtonItem_ItemClick);
			// 
			// detailInfoBarButtonItem
			// 
			this.detailInfoBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.detailInfoBarButtonItem, "detailInfoBarButtonItem");
			this.detailInfoBarButtonItem.Id = 118;
			this.detailInfoBarButtonItem.ImageIndex = 109;
			this.detailInfoBarButtonItem.LargeImageIndex = 208;
			this.detailInfoBarButtonItem.Name = "detailInfoBarButtonItem";
			this.detailInfoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.detailInfoBarButtonItem_ItemClick);
			// 
			// trackAdvancedBarCheckItem
			// 
			resources.ApplyResources(this.trackAdvancedBarCheckItem, "trackAdvancedBarCheckItem");
			this.trackAdvancedBarCheckItem.Id = 119;
			this.trackAdvancedBarCheckItem.ImageIndex = 110;
			this.trackAdvancedBarCheckItem.Name = "trackAdvancedBarCheckItem";
			this.trackAdvancedBarCheckItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.TrackAdvancedBarCheckItemCheckedChanged);
			// 
			// reloadMapBarButtonItem
			// 
			resources.ApplyResources(this.reloadMapBarButtonItem, "reloadMapBarButtonItem");
			this.reloadMapBarButtonItem.Enabled = false;
			this.reloadMapBarButtonItem.Id = 120;
			this.reloadMapBarButtonItem.ImageIndex = 113;
			this.reloadMapBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F5))));
			this.reloadMapBarButtonItem.Name = "reloadMapBarButtonItem";
			this.reloadMapBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.reloadMapBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.reloadMapBarButtonItem_ItemClick);
			// 
			// selectLocalGroupLookupBarItem
			// 
			resources.ApplyResources(this.selectLocalGroupLookupBarItem, "selectLocalGroupLookupBarItem");
			this.selectLocalGroupLookupBarItem.Edit = this.selectLocalGroupLookupBarItemRepository;
			this.selectLocalGroupLookupBarItem.Id = 121;
			this.selectLocalGroupLookupBarItem.Name = "selectLocalGroupLookupBarItem";
			this.selectLocalGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// selectLocalGroupLookupBarItemRepository
			// 
			resources.ApplyResources(this.selectLocalGroupLookupBarItemRepository, "selectLocalGroupLookupBarItemRepository");
			this.selectLocalGroupLookupBarItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("selectLocalGroupLookupBarItemRepository.Buttons"))))});
			this.selectLocalGroupLookupBarItemRepository.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("selectLocalGroupLookupBarItemRepository.Columns"), ((int)(resources.GetObject("selectLocalGroupLookupBarItemRepository.Columns1"))), resources.GetString("selectLocalGroupLookupBarItemRepository.Columns2"))});
			this.selectLocalGroupLookupBarItemRepository.DisplayMember = "Name";
			this.selectLocalGroupLookupBarItemRepository.Name = "selectLocalGroupLookupBarItemRepository";
			this.selectLocalGroupLookupBarItemRepository.ValueMember = "LocalGroupId";
			// 
			// usersBarButtonItem
			// 
			resources.ApplyResources(this.usersBarButtonItem, "usersBarButtonItem");
			this.usersBarButtonItem.Enabled = false;
			this.usersBarButtonItem.Id = 122;
			this.usersBarButtonItem.ImageIndex = 91;
			this.usersBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
			this.usersBarButtonItem.LargeImageIndex = 196;
			this.usersBarButtonItem.Name = "usersBarButtonItem";
			this.usersBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.usersBarButtonItem_ItemClick);
			// 
			// ColapseBarButtonItem
			// 
			resources.ApplyResources(this.ColapseBarButtonItem, "ColapseBarButtonItem");
			this.ColapseBarButtonItem.Id = 125;
			this.ColapseBarButtonItem.ImageIndex = 115;
			this.ColapseBarButtonItem.Name = "ColapseBarButtonItem";
			this.ColapseBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ColapseBarButtonItem_ItemClick);
			// 
			// ExpandBarButtonItem
			// 
			resources.ApplyResources(this.ExpandBarButtonItem, "ExpandBarButtonItem");
			this.ExpandBarButtonItem.Id = 126;
			this.ExpandBarButtonItem.ImageIndex = 114;
			this.ExpandBarButtonItem.Name = "ExpandBarButtonItem";
			this.ExpandBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.ExpandBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExpandBarButtonItem_ItemClick);
			// 
			// importAvlBarButtonItem
			// 
			resources.ApplyResources(this.importAvlBarButtonItem, "importAvlBarButtonItem");
			this.importAvlBarButtonItem.Enabled = false;
			this.importAvlBarButtonItem.Id = 127;
			this.importAvlBarButtonItem.ImageIndex = 131;
			this.importAvlBarButtonItem.LargeImageIndex = 213;
			this.importAvlBarButtonItem.Name = "importAvlBarButtonItem";
			this.importAvlBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.avlDataImportBackstageViewButtonItem_ItemClick);
			// 
			// warningRulesBarButtonItem
			// 
			resources.ApplyResources(this.warningRulesBarButtonItem, "warningRulesBarButtonItem");
			this.warningRulesBarButtonItem.Enabled = false;
			this.warningRulesBarButtonItem.Id = 128;
			this.warningRulesBarButtonItem.ImageIndex = 17;
			this.warningRulesBarButtonItem.LargeImageIndex = 104;
			this.warningRulesBarButtonItem.Name = "warningRulesBarButtonItem";
			this.warningRulesBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.warningRulesBarButtonItem_ItemClick);
			// 
			// exportObjectsBarButtonItem
			// 
			resources.ApplyResources(this.exportObjectsBarButtonItem, "exportObjectsBarButtonItem");
			this.exportObjectsBarButtonItem.Enabled = false;
			this.exportObjectsBarButtonItem.GroupIndex = 171;
			this.exportObjectsBarButtonItem.Id = 129;
			this.exportObjectsBarButtonItem.LargeImageIndex = 214;
			this.exportObjectsBarButtonItem.Name = "exportObjectsBarButtonItem";
			this.exportObjectsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.exportObjectsBarButtonItem_ItemClick);
			// 
			// printBarButtonItem
			// 
			resources.ApplyResources(this.printBarButtonItem, "printBarButtonItem");
			this.printBarButtonItem.CategoryGuid = new System.Guid("6ffddb2b-9015-4d97-a4c1-91613e0ef537");
			this.printBarButtonItem.Id = 131;
			this.printBarButtonItem.ImageIndex = 172;
			this.printBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P))));
			this.printBarButtonItem.LargeImageIndex = 215;
			this.printBarButtonItem.Name = "printBarButtonItem";
			this.printBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintBarButtonItemClick);
			// 
			// maintenanceServiceBarButtonItem
			// 
			this.maintenanceServiceBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.maintenanceServiceBarButtonItem, "maintenanceServiceBarButtonItem");
			this.maintenanceServiceBarButtonItem.Enabled = false;
			this.maintenanceServiceBarButtonItem.Id = 132;
			this.maintenanceServiceBarButtonItem.ImageIndex = 42;
			this.maintenanceServiceBarButtonItem.LargeImageIndex = 147;
			this.maintenanceServiceBarButtonItem.Name = "maintenanceServiceBarButtonItem";
			this.maintenanceServiceBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.maintenanceServiceBarButtonItem_ItemClick);
			// 
			// devToolsBarButtonItem
			// 
			resources.ApplyResources(this.devToolsBarButtonItem, "devToolsBarButtonItem");
			this.devToolsBarButtonItem.Id = 134;
			this.devToolsBarButtonItem.ImageIndex = 2;
			this.devToolsBarButtonItem.LargeImageIndex = 27;
			this.devToolsBarButtonItem.Name = "devToolsBarButtonItem";
			this.devToolsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenDevToolsButtonItemClick);
			// 
			// barButtonItemImportSettings
			// 
			resources.ApplyResources(this.barButtonItemImportSettings, "barButtonItemImportSettings");
			this.barButtonItemImportSettings.Id = 135;
			this.barButtonItemImportSettings.LargeImageIndex = 29;
			this.barButtonItemImportSettings.Name = "barButtonItemImportSettings";
			this.barButtonItemImportSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImportSettings_ItemClick);
			// 
			// barButtonItemExportSettings
			// 
			resources.ApplyResources(this.barButtonItemExportSettings, "barButtonItemExportSettings");
			this.barButtonItemExportSettings.Id = 136;
			this.barButtonItemExportSettings.LargeImageIndex = 78;
			this.barButtonItemExportSettings.Name = "barButtonItemExportSettings";
			this.barButtonItemExportSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportSettings_ItemClick);
			// 
			// largeImages
			// 
			resources.ApplyResources(this.largeImages, "largeImages");
			this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImages.ImageStream")));
			this.largeImages.Images.SetKeyName(0, "Add Appointment.ico");
			this.largeImages.Images.SetKeyName(1, "Add Green Button.ico");
			this.largeImages.Images.SetKeyName(2, "Add To Favorite.ico");
			this.largeImages.Images.SetKeyName(3, "Add.ico");
			this.largeImages.Images.SetKeyName(4, "Appointment Cool.ico");
			this.largeImages.Images.SetKeyName(5, "Appointment Urgent.ico");
			this.largeImages.Images.SetKeyName(6, "Audio CD.ico");
			this.largeImages.Images.SetKeyName(7, "Audio Document.ico");
			this.largeImages.Images.SetKeyName(8, "Backup Green Button.ico");
			this.largeImages.Images.SetKeyName(9, "Bandwidth.ico");
			this.largeImages.Images.SetKeyName(10, "Blue Ball.ico");
			this.largeImages.Images.SetKeyName(11, "Cancel Red Button.ico");
			this.largeImages.Images.SetKeyName(12, "CD.ico");
			this.largeImages.Images.SetKeyName(13, "Clear Green Button.ico");
			this.largeImages.Images.SetKeyName(14, "Coherence.ico");
			this.largeImages.Images.SetKeyName(15, "Desktop.ico");
			this.largeImages.Images.SetKeyName(16, "Discussion.ico");
			this.largeImages.Images.SetKeyName(17, "Document.ico");
			this.largeImages.Images.SetKeyName(18, "Donate.ico");
			this.largeImages.Images.SetKeyName(19, "Eject Blue Button.ico");
			this.largeImages.Images.SetKeyName(20, "Export To Audio Document.ico");
			this.largeImages.Images.SetKeyName(21, "Export To Document.ico");
			this.largeImages.Images.SetKeyName(22, "Export To Movie Document.ico");
			this.largeImages.Images.SetKeyName(23, "Export To Picture Document.ico");
			this.largeImages.Images.SetKeyName(24, "Favorite.ico");
			this.largeImages.Images.SetKeyName(25, "Forward Mail.ico");
			this.largeImages.Images.SetKeyName(26, "Fullscreen.ico");
			this.largeImages.Images.SetKeyName(27, "Gear Alt.ico");
			this.largeImages.Images.SetKeyName(28, "Gear.ico");
			this.largeImages.Images.SetKeyName(29, "Get Document.ico");
			this.largeImages.Images.SetKeyName(30, "Get Info Blue Button.ico");
			this.largeImages.Images.SetKeyName(31, "Get Info Purple Button.ico");
			this.largeImages.Images.SetKeyName(32, "Get Mail.ico");
			this.largeImages.Images.SetKeyName(33, "Green Ball.ico");
			this.largeImages.Images.SetKeyName(34, "Grey Ball.ico");
			this.largeImages.Images.SetKeyName(35, "Help Blue Button.ico");
			this.largeImages.Images.SetKeyName(36, "Help Purple Button.ico");
			this.largeImages.Images.SetKeyName(37, "History.ico");
			this.largeImages.Images.SetKeyName(38, "iChat Alt.ico");
			this.largeImages.Images.SetKeyName(39, "iChat.ico");
			this.largeImages.Images.SetKeyName(40, "Import Audio Document.ico");
			this.largeImages.Images.SetKeyName(41, "Import Document.ico");
			this.largeImages.Images.SetKeyName(42, "Import Movie Document.ico");
			this.largeImages.Images.SetKeyName(43, "Import Picture Document.ico");
			this.largeImages.Images.SetKeyName(44, "Internet History.ico");
			this.largeImages.Images.SetKeyName(45, "Yellow Ball.ico");
			this.largeImages.Images.SetKeyName(46, "Mail.ico");
			this.largeImages.Images.SetKeyName(47, "Menu Item.ico");
			this.largeImages.Images.SetKeyName(48, "Menu.ico");
			this.largeImages.Images.SetKeyName(49, "Minus Green Button.ico");
			this.largeImages.Images.SetKeyName(50, "Minus Red Button.ico");
			this.largeImages.Images.SetKeyName(51, "Movie CD.ico");
			this.largeImages.Images.SetKeyName(52, "Movie Document.ico");
			this.largeImages.Images.SetKeyName(53, "Mr. Bomb.ico");
			this.largeImages.Images.SetKeyName(54, "Network.ico");
			this.largeImages.Images.SetKeyName(55, "New Document.ico");
			this.largeImages.Images.SetKeyName(56, "New Mail.ico");
			this.largeImages.Images.SetKeyName(57, "Orange Ball.ico");
			this.largeImages.Images.SetKeyName(58, "Pause All.ico");
			this.largeImages.Images.SetKeyName(59, "Pause Blue Button.ico");
			this.largeImages.Images.SetKeyName(60, "Pause Green Button.ico");
			this.largeImages.Images.SetKeyName(61, "Pause.ico");
			this.largeImages.Images.SetKeyName(62, "Picture CD.ico");
			this.largeImages.Images.SetKeyName(63, "Picture Document.ico");
			this.largeImages.Images.SetKeyName(64, "Play All.ico");
			this.largeImages.Images.SetKeyName(65, "Play Blue Button.ico");
			this.largeImages.Images.SetKeyName(66, "Play Green Button.ico");
			this.largeImages.Images.SetKeyName(67, "Play.ico");
			this.largeImages.Images.SetKeyName(68, "Plugin Green Button.ico");
			this.largeImages.Images.SetKeyName(69, "Purple Ball.ico");
			this.largeImages.Images.SetKeyName(70, "Record Button.ico");
			this.largeImages.Images.SetKeyName(71, "Record Red Button.ico");
			this.largeImages.Images.SetKeyName(72, "Red Ball.ico");
			this.largeImages.Images.SetKeyName(73, "Remove Appointment.ico");
			this.largeImages.Images.SetKeyName(74, "Remove Document.ico");
			this.largeImages.Images.SetKeyName(75, "Remove.ico");
			this.largeImages.Images.SetKeyName(76, "Rename Document.ico");
			this.largeImages.Images.SetKeyName(77, "Run.ico");
			this.largeImages.Images.SetKeyName(78, "Send Document.ico");
			this.largeImages.Images.SetKeyName(79, "Send Mail.ico");
			this.largeImages.Images.SetKeyName(80, "Smiley Blue.ico");
			this.largeImages.Images.SetKeyName(81, "Smiley Sad Blue.ico");
			this.largeImages.Images.SetKeyName(82, "Smiley Sad.ico");
			this.largeImages.Images.SetKeyName(83, "Smiley Star Pink.ico");
			this.largeImages.Images.SetKeyName(84, "Smiley Star Sad.ico");
			this.largeImages.Images.SetKeyName(85, "Smiley Star.ico");
			this.largeImages.Images.SetKeyName(86, "Smiley.ico");
			this.largeImages.Images.SetKeyName(87, "Spotlight Blue Button.ico");
			this.largeImages.Images.SetKeyName(88, "Star.ico");
			this.largeImages.Images.SetKeyName(89, "Stop All.ico");
			this.largeImages.Images.SetKeyName(90, "Stop Green Button.ico");
			this.largeImages.Images.SetKeyName(91, "Stop Red Button.ico");
			this.largeImages.Images.SetKeyName(92, "Stop.ico");
			this.largeImages.Images.SetKeyName(93, "Terminal.ico");
			this.largeImages.Images.SetKeyName(94, "Transfer Document.ico");
			this.largeImages.Images.SetKeyName(95, "Transfer.ico");
			this.largeImages.Images.SetKeyName(96, "Trash Empty.ico");
			this.largeImages.Images.SetKeyName(97, "Trash Full.ico");
			this.largeImages.Images.SetKeyName(98, "Universal Binary.ico");
			this.largeImages.Images.SetKeyName(99, "Unread Mail Alt.ico");
			this.largeImages.Images.SetKeyName(100, "Unread Mail.ico");
			this.largeImages.Images.SetKeyName(101, "User.ico");
			this.largeImages.Images.SetKeyName(102, "Users.ico");
			this.largeImages.Images.SetKeyName(103, "Web Browser.ico");
			this.largeImages.Images.SetKeyName(104, "Write Document.ico");
			this.largeImages.Images.SetKeyName(105, "64 bit.png");
			this.largeImages.Images.SetKeyName(106, "address books.png");
			this.largeImages.Images.SetKeyName(107, "advanced.png");
			this.largeImages.Images.SetKeyName(108, "applications.png");
			this.largeImages.Images.SetKeyName(109, "archive.png");
			this.largeImages.Images.SetKeyName(110, "back_alt.png");
			this.largeImages.Images.SetKeyName(111, "burn.png");
			this.largeImages.Images.SetKeyName(112, "calculator.png");
			this.largeImages.Images.SetKeyName(113, "cash.png");
			this.largeImages.Images.SetKeyName(114, "color.png");
			this.largeImages.Images.SetKeyName(115, "Computer On.png");
			this.largeImages.Images.SetKeyName(116, "Computer.png");
			this.largeImages.Images.SetKeyName(117, "copy doc.png");
			this.largeImages.Images.SetKeyName(118, "Credit card.png");
			this.largeImages.Images.SetKeyName(119, "delete archive.png");
			this.largeImages.Images.SetKeyName(120, "Desktop 2.png");
			this.largeImages.Images.SetKeyName(121, "down_alt.png");
			this.largeImages.Images.SetKeyName(122, "edit.png");
			this.largeImages.Images.SetKeyName(123, "Ekisho Deep Ocean HD1.png");
			this.largeImages.Images.SetKeyName(124, "exclamation.png");
			this.largeImages.Images.SetKeyName(125, "exit.png");
			this.largeImages.Images.SetKeyName(126, "folder.png");
			this.largeImages.Images.SetKeyName(127, "folder_smart.png");
			this.largeImages.Images.SetKeyName(128, "forward all.png");
			this.largeImages.Images.SetKeyName(129, "forward button white.png");
			this.largeImages.Images.SetKeyName(130, "forward button.png");
			this.largeImages.Images.SetKeyName(131, "forward.png");
			this.largeImages.Images.SetKeyName(132, "forward_alt.png");
			this.largeImages.Images.SetKeyName(133, "GeneralPreferences.png");
			this.largeImages.Images.SetKeyName(134, "Globe.png");
			this.largeImages.Images.SetKeyName(135, "Graphite Computer On.png");
			this.largeImages.Images.SetKeyName(136, "Graphite Desktop.png");
			this.largeImages.Images.SetKeyName(137, "Graphite Globe.png");
			this.largeImages.Images.SetKeyName(138, "heineken.png");
			this.largeImages.Images.SetKeyName(139, "help.png");
			this.largeImages.Images.SetKeyName(140, "iChat.png");
			this.largeImages.Images.SetKeyName(141, "info.png");
			this.largeImages.Images.SetKeyName(142, "install.png");
			this.largeImages.Images.SetKeyName(143, "intel 2.png");
			this.largeImages.Images.SetKeyName(144, "intel.png");
			this.largeImages.Images.SetKeyName(145, "iPhone.png");
			this.largeImages.Images.SetKeyName(146, "keyboard.png");
			this.largeImages.Images.SetKeyName(147, "library bookmarked.png");
			this.largeImages.Images.SetKeyName(148, "lock.png");
			this.largeImages.Images.SetKeyName(149, "minus white.png");
			this.largeImages.Images.SetKeyName(150, "minus.png");
			this.largeImages.Images.SetKeyName(151, "monitor.png");
			this.largeImages.Images.SetKeyName(152, "moon 2.png");
			this.largeImages.Images.SetKeyName(153, "moon 3.png");
			this.largeImages.Images.SetKeyName(154, "movies alt.png");
			this.largeImages.Images.SetKeyName(155, "movies.png");
			this.largeImages.Images.SetKeyName(156, "music 2.png");
			this.largeImages.Images.SetKeyName(157, "music.png");
			this.largeImages.Images.SetKeyName(158, "new archive.png");
			this.largeImages.Images.SetKeyName(159, "new doc.png");
			this.largeImages.Images.SetKeyName(160, "new mail.png");
			this.largeImages.Images.SetKeyName(161, "notebook.png");
			this.largeImages.Images.SetKeyName(162, "open alt.png");
			this.largeImages.Images.SetKeyName(163, "pause.png");
			this.largeImages.Images.SetKeyName(164, "Picture Cast.png");
			this.largeImages.Images.SetKeyName(165, "picture.png");
			this.largeImages.Images.SetKeyName(166, "play.png");
			this.largeImages.Images.SetKeyName(167, "plus.png");
			this.largeImages.Images.SetKeyName(168, "Podcast.png");
			this.largeImages.Images.SetKeyName(169, "public.png");
			this.largeImages.Images.SetKeyName(170, "record.png");
			this.largeImages.Images.SetKeyName(171, "refresh.png");
			this.largeImages.Images.SetKeyName(172, "remove.png");
			this.largeImages.Images.SetKeyName(173, "rewind button white.png");
			this.largeImages.Images.SetKeyName(174, "rewind button.png");
			this.largeImages.Images.SetKeyName(175, "RSS.png");
			this.largeImages.Images.SetKeyName(176, "RSS_alt.png");
			this.largeImages.Images.SetKeyName(177, "search.png");
			this.largeImages.Images.SetKeyName(178, "send.png");
			this.largeImages.Images.SetKeyName(179, "server.png");
			this.largeImages.Images.SetKeyName(180, "smiley sad.png");
			this.largeImages.Images.SetKeyName(181, "smiley.png");
			this.largeImages.Images.SetKeyName(182, "splash green.png");
			this.largeImages.Images.SetKeyName(183, "star.png");
			this.largeImages.Images.SetKeyName(184, "stop 2.png");
			this.largeImages.Images.SetKeyName(185, "stop.png");
			this.largeImages.Images.SetKeyName(186, "stop_alt.png");
			this.largeImages.Images.SetKeyName(187, "sun 2.png");
			this.largeImages.Images.SetKeyName(188, "sun.png");
			this.largeImages.Images.SetKeyName(189, "terminal.png");
			this.largeImages.Images.SetKeyName(190, "trash full.png");
			this.largeImages.Images.SetKeyName(191, "trash.png");
			this.largeImages.Images.SetKeyName(192, "unarchive.png");
			this.largeImages.Images.SetKeyName(193, "Universal.png");
			this.largeImages.Images.SetKeyName(194, "unread mail.png");
			this.largeImages.Images.SetKeyName(195, "up_alt.png");
			this.largeImages.Images.SetKeyName(196, "user.png");
			this.largeImages.Images.SetKeyName(197, "users.png");
			this.largeImages.Images.SetKeyName(198, "window.png");
			this.largeImages.Images.SetKeyName(199, "zoom in.png");
			this.largeImages.Images.SetKeyName(200, "zoom out.png");
			this.largeImages.Images.SetKeyName(201, "MailBox-32.png");
			this.largeImages.Images.SetKeyName(202, "MapMagnify.png");
			this.largeImages.Images.SetKeyName(203, "Road32.png");
			this.largeImages.Images.SetKeyName(204, "truck_blue.png");
			this.largeImages.Images.SetKeyName(205, "1358036629_filter_add.png");
			this.largeImages.Images.SetKeyName(206, "RoutePlanning.png");
			this.largeImages.Images.SetKeyName(207, "1358258284_old-zoom-original.png");
			this.largeImages.Images.SetKeyName(208, "903590-button-info.png");
			this.largeImages.Images.SetKeyName(209, "refresh.png");
			this.largeImages.Images.SetKeyName(210, "1359127305_config-users.png");
			this.largeImages.Images.SetKeyName(211, "group-icon.png");
			this.largeImages.Images.SetKeyName(213, "1363207183_import.png");
			this.largeImages.Images.SetKeyName(214, "ObjectExport-Large.png");
			this.largeImages.Images.SetKeyName(215, "1392209019_Print.png");
			// 
			// eventsRibbonMiniToolbar
			// 
			this.eventsRibbonMiniToolbar.AllowShowingWhenPopupIsOpen = true;
			this.eventsRibbonMiniToolbar.ItemLinks.Add(this.eventsFromBarEditItem);
			this.eventsRibbonMiniToolbar.ItemLinks.Add(this.eventsToBarEditItem);
			this.eventsRibbonMiniToolbar.ItemLinks.Add(this.eventsAllObjectsBarCheckItem);
			this.eventsRibbonMiniToolbar.ItemLinks.Add(this.eventsFindBarButtonItem);
			this.eventsRibbonMiniToolbar.ParentControl = this;
			// 
			// filterRibbonPageCategory
			// 
			resources.ApplyResources(this.filterRibbonPageCategory, "filterRibbonPageCategory");
			this.filterRibbonPageCategory.Name = "filterRibbonPageCategory";
			this.filterRibbonPageCategory.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.filterRibbonPage});
			// 
			// filterRibbonPage
			// 
			this.filterRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.filterDataRibbonPageGroup,
            this.objectsFilterRibbonPageGroup});
			this.filterRibbonPage.Name = "filterRibbonPage";
			resources.ApplyResources(this.filterRibbonPage, "filterRibbonPage");
			this.filterRibbonPage.Visible = false;
			// 
			// filterDataRibbonPageGroup
			// 
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterObjectListBarButtonItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataBarButtonItem, true);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterTypeBarSubItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataAllClientsBarCheckItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataFromBarEditItem, true);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataToBarEditItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataMessageCountBarEditItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataTypeBarSubItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataOutgoingBarCheckItem);
			this.filterDataRibbonPageGroup.ItemLinks.Add(this.filterDataChannelBarSubItem);
			this.filterDataRibbonPageGroup.Name = "filterDataRibbonPageGroup";
			this.filterDataRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.filterDataRibbonPageGroup, "filterDataRibbonPageGroup");
			// 
			// objectsFilterRibbonPageGroup
			// 
			this.objectsFilterRibbonPageGroup.ItemLinks.Add(this.filterObjectsBarButtonItem);
			this.objectsFilterRibbonPageGroup.ItemLinks.Add(this.resetObjectsFilterBarButtonItem);
			this.objectsFilterRibbonPageGroup.Name = "objectsFilterRibbonPageGroup";
			this.objectsFilterRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.objectsFilterRibbonPageGroup, "objectsFilterRibbonPageGroup");
			this.objectsFilterRibbonPageGroup.Visible = false;
			// 
			// mainRibbonPage
			// 
			this.mainRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.mainObjectsRibbonPageGroup,
            this.mainTrackRibbonPageGroup,
            this.mainOtherRibbonPageGroup,
            this.mainDebugRibbonPageGroup});
			this.mainRibbonPage.Name = "mainRibbonPage";
			resources.ApplyResources(this.mainRibbonPage, "mainRibbonPage");
			// 
			// mainObjectsRibbonPageGroup
			// 
			this.mainObjectsRibbonPageGroup.ImageIndex = 139;
			this.mainObjectsRibbonPageGroup.ItemLinks.Add(this.showObjectsBarItem);
			this.mainObjectsRibbonPageGroup.ItemLinks.Add(this.refreshObjectsBarButtonItem);
			this.mainObjectsRibbonPageGroup.ItemLinks.Add(this.zoomModeBarSubItem, true);
			this.mainObjectsRibbonPageGroup.ItemLinks.Add(this.automaticObjectsRefreshBarCheckItem);
			this.mainObjectsRibbonPageGroup.ItemLinks.Add(this.objectListNumberingBarCheckItem);
			this.mainObjectsRibbonPageGroup.Name = "mainObjectsRibbonPageGroup";
			this.mainObjectsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.mainObjectsRibbonPageGroup, "mainObjectsRibbonPageGroup");
			// 
			// mainTrackRibbonPageGroup
			// 
			this.mainTrackRibbonPageGroup.ImageIndex = 142;
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackFromBarEditItem);
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackToBarEditItem);
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackAdvancedBarCheckItem);
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackFindBarButtonItem);
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackRangeBarSubItem);
			this.mainTrackRibbonPageGroup.ItemLinks.Add(this.trackReportBarButtonItem, true);
			this.mainTrackRibbonPageGroup.Name = "mainTrackRibbonPageGroup";
			this.mainTrackRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.mainTrackRibbonPageGroup, "mainTrackRibbonPageGroup");
			// 
			// mainOtherRibbonPageGroup
			// 
			this.mainOtherRibbonPageGroup.ImageIndex = 146;
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.lookUpAddressBarButtonItem);
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.routePlanningBarButtonItem);
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.poiRoutesBarButtonItem);
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.detailInfoBarButtonItem);
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.exportObjectsBarButtonItem);
			this.mainOtherRibbonPageGroup.ItemLinks.Add(this.printBarButtonItem);
			this.mainOtherRibbonPageGroup.Name = "mainOtherRibbonPageGroup";
			this.mainOtherRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.mainOtherRibbonPageGroup, "mainOtherRibbonPageGroup");
			// 
			// mainDebugRibbonPageGroup
			// 
			this.mainDebugRibbonPageGroup.ImageIndex = 38;
			this.mainDebugRibbonPageGroup.ItemLinks.Add(this.devToolsBarButtonItem);
			this.mainDebugRibbonPageGroup.Name = "mainDebugRibbonPageGroup";
			this.mainDebugRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.mainDebugRibbonPageGroup, "mainDebugRibbonPageGroup");
			this.mainDebugRibbonPageGroup.Visible = false;
			// 
			// eventsRibbonPage
			// 
			this.eventsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.eventsRibbonPageGroup,
            this.eventsViewPageGroup,
            this.eventsGeofencingPageGroup,
            this.eventsWarningPageGroup});
			this.eventsRibbonPage.Name = "eventsRibbonPage";
			resources.ApplyResources(this.eventsRibbonPage, "eventsRibbonPage");
			// 
			// eventsRibbonPageGroup
			// 
			this.eventsRibbonPageGroup.ImageIndex = 133;
			this.eventsRibbonPageGroup.ItemLinks.Add(this.eventsFromBarEditItem);
			this.eventsRibbonPageGroup.ItemLinks.Add(this.eventsToBarEditItem);
			this.eventsRibbonPageGroup.ItemLinks.Add(this.eventsFindBarButtonItem);
			this.eventsRibbonPageGroup.ItemLinks.Add(this.eventsAllObjectsBarCheckItem);
			this.eventsRibbonPageGroup.Name = "eventsRibbonPageGroup";
			this.eventsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.eventsRibbonPageGroup, "eventsRibbonPageGroup");
			// 
			// eventsViewPageGroup
			// 
			this.eventsViewPageGroup.ImageIndex = 143;
			this.eventsViewPageGroup.ItemLinks.Add(this.iButtonBarButtonItem);
			this.eventsViewPageGroup.Name = "eventsViewPageGroup";
			this.eventsViewPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.eventsViewPageGroup, "eventsViewPageGroup");
			// 
			// eventsGeofencingPageGroup
			// 
			this.eventsGeofencingPageGroup.ImageIndex = 136;
			this.eventsGeofencingPageGroup.ItemLinks.Add(this.zonesBarButtonItem);
			this.eventsGeofencingPageGroup.ItemLinks.Add(this.zoneGroupBarButtonItem);
			this.eventsGeofencingPageGroup.ItemLinks.Add(this.tradeRoutesBarButtonItem);
			this.eventsGeofencingPageGroup.ItemLinks.Add(this.geofencingRulesBarButtonItem);
			this.eventsGeofencingPageGroup.Name = "eventsGeofencingPageGroup";
			this.eventsGeofencingPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.eventsGeofencingPageGroup, "eventsGeofencingPageGroup");
			// 
			// eventsWarningPageGroup
			// 
			this.eventsWarningPageGroup.ImageIndex = 145;
			this.eventsWarningPageGroup.ItemLinks.Add(this.warningRecipientBarButtonItem);
			this.eventsWarningPageGroup.ItemLinks.Add(this.WarningPoliciesBarButtonItem);
			this.eventsWarningPageGroup.ItemLinks.Add(this.warningRulesBarButtonItem);
			this.eventsWarningPageGroup.ItemLinks.Add(this.warningConsoleBarButtonItem);
			this.eventsWarningPageGroup.Name = "eventsWarningPageGroup";
			this.eventsWarningPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.eventsWarningPageGroup, "eventsWarningPageGroup");
			// 
			// messagingRibbonPage
			// 
			this.messagingRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.messagingSmsRibbonPageGroup,
            this.messagingGarminRibbonPageGroup,
            this.messagingGprsRibbonPageGroup});
			this.messagingRibbonPage.Name = "messagingRibbonPage";
			resources.ApplyResources(this.messagingRibbonPage, "messagingRibbonPage");
			// 
			// messagingSmsRibbonPageGroup
			// 
			this.messagingSmsRibbonPageGroup.ImageIndex = 141;
			this.messagingSmsRibbonPageGroup.ItemLinks.Add(this.smsBarButtonItem);
			this.messagingSmsRibbonPageGroup.Name = "messagingSmsRibbonPageGroup";
			this.messagingSmsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.messagingSmsRibbonPageGroup, "messagingSmsRibbonPageGroup");
			// 
			// messagingGarminRibbonPageGroup
			// 
			this.messagingGarminRibbonPageGroup.ImageIndex = 135;
			this.messagingGarminRibbonPageGroup.ItemLinks.Add(this.sendGarminMessageBarButtonItem);
			this.messagingGarminRibbonPageGroup.ItemLinks.Add(this.garminMailBoxBarButtonItem);
			this.messagingGarminRibbonPageGroup.ItemLinks.Add(this.garminDestinationsBarButtonItem);
			this.messagingGarminRibbonPageGroup.ItemLinks.Add(this.GarminEtaBarButtonItem);
			this.messagingGarminRibbonPageGroup.Name = "messagingGarminRibbonPageGroup";
			this.messagingGarminRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.messagingGarminRibbonPageGroup, "messagingGarminRibbonPageGroup");
			// 
			// messagingGprsRibbonPageGroup
			// 
			this.messagingGprsRibbonPageGroup.Enabled = false;
			this.messagingGprsRibbonPageGroup.ImageIndex = 137;
			this.messagingGprsRibbonPageGroup.ItemLinks.Add(this.gprsCommandsBarButtonItem);
			this.messagingGprsRibbonPageGroup.ItemLinks.Add(this.gprsMailBoxBarButtonItem);
			this.messagingGprsRibbonPageGroup.Name = "messagingGprsRibbonPageGroup";
			this.messagingGprsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.messagingGprsRibbonPageGroup, "messagingGprsRibbonPageGroup");
			// 
			// toolsRibbonPage
			// 
			this.toolsRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.toolsDriversRibbonPageGroup,
            this.toolsGroupingRibbonPageGroup,
            this.toolsConfigurationRibbonPageGroup,
            this.toolsSettingsRibbonPageGroup,
            this.toolsOtherRibbonPageGroup});
			this.toolsRibbonPage.Name = "toolsRibbonPage";
			resources.ApplyResources(this.toolsRibbonPage, "toolsRibbonPage");
			// 
			// toolsDriversRibbonPageGroup
			// 
			this.toolsDriversRibbonPageGroup.ImageIndex = 144;
			this.toolsDriversRibbonPageGroup.ItemLinks.Add(this.driversBarButtonItem);
			this.toolsDriversRibbonPageGroup.ItemLinks.Add(this.usersBarButtonItem);
			this.toolsDriversRibbonPageGroup.Name = "toolsDriversRibbonPageGroup";
			this.toolsDriversRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsDriversRibbonPageGroup, "toolsDriversRibbonPageGroup");
			// 
			// toolsGroupingRibbonPageGroup
			// 
			this.toolsGroupingRibbonPageGroup.ImageIndex = 138;
			this.toolsGroupingRibbonPageGroup.ItemLinks.Add(this.groupsBarButtonItem);
			this.toolsGroupingRibbonPageGroup.ItemLinks.Add(this.userGroupingBarButtonItem, true);
			this.toolsGroupingRibbonPageGroup.ItemLinks.Add(this.driverGroupingBarButtonItem);
			this.toolsGroupingRibbonPageGroup.ItemLinks.Add(this.objectGroupingBarButtonItem);
			this.toolsGroupingRibbonPageGroup.Name = "toolsGroupingRibbonPageGroup";
			this.toolsGroupingRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsGroupingRibbonPageGroup, "toolsGroupingRibbonPageGroup");
			this.toolsGroupingRibbonPageGroup.Visible = false;
			// 
			// toolsConfigurationRibbonPageGroup
			// 
			this.toolsConfigurationRibbonPageGroup.ImageIndex = 132;
			this.toolsConfigurationRibbonPageGroup.ItemLinks.Add(this.bulkConfigurationBarButtonItem);
			this.toolsConfigurationRibbonPageGroup.Name = "toolsConfigurationRibbonPageGroup";
			this.toolsConfigurationRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsConfigurationRibbonPageGroup, "toolsConfigurationRibbonPageGroup");
			// 
			// toolsSettingsRibbonPageGroup
			// 
			this.toolsSettingsRibbonPageGroup.ImageIndex = 140;
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.workTimeBarButtonItem);
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.workTimeWindowBarButtonItem);
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.machinistBarButtonItem);
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.commonSettingsBarButtonItem);
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.barButtonItemImportSettings);
			this.toolsSettingsRibbonPageGroup.ItemLinks.Add(this.barButtonItemExportSettings);
			this.toolsSettingsRibbonPageGroup.Name = "toolsSettingsRibbonPageGroup";
			this.toolsSettingsRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsSettingsRibbonPageGroup, "toolsSettingsRibbonPageGroup");
			// 
			// toolsOtherRibbonPageGroup
			// 
			this.toolsOtherRibbonPageGroup.ImageIndex = 134;
			this.toolsOtherRibbonPageGroup.ItemLinks.Add(this.maintenanceServiceBarButtonItem);
			this.toolsOtherRibbonPageGroup.ItemLinks.Add(this.serviceStatusBarButtonItem);
			this.toolsOtherRibbonPageGroup.ItemLinks.Add(this.extraTrackingBarButtonItem);
			this.toolsOtherRibbonPageGroup.ItemLinks.Add(this.importAvlBarButtonItem);
			this.toolsOtherRibbonPageGroup.ItemLinks.Add(this.exportObjectsBarButtonItem);
			this.toolsOtherRibbonPageGroup.Name = "toolsOtherRibbonPageGroup";
			this.toolsOtherRibbonPageGroup.ShowCaptionButton = false;
			resources.ApplyResources(this.toolsOtherRibbonPageGroup, "toolsOtherRibbonPageGroup");
			// 
			// reportsRibbonPage
			// 
			this.reportsRibbonPage.Name = "reportsRibbonPage";
			resources.ApplyResources(this.reportsRibbonPage, "reportsRibbonPage");
			// 
			// automaticObjectsRefreshTimeoutRepository
			// 
			resources.ApplyResources(this.automaticObjectsRefreshTimeoutRepository, "automaticObjectsRefreshTimeoutRepository");
			this.automaticObjectsRefreshTimeoutRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.automaticObjectsRefreshTimeoutRepository.DisplayFormat.FormatString = "mm:ss";
			this.automaticObjectsRefreshTimeoutRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.automaticObjectsRefreshTimeoutRepository.Name = "automaticObjectsRefreshTimeoutRepository";
			// 
			// repositoryItemRadioGroup1
			// 
			this.repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items"), resources.GetString("repositoryItemRadioGroup1.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items2"), resources.GetString("repositoryItemRadioGroup1.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items4"), resources.GetString("repositoryItemRadioGroup1.Items5")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items6"), resources.GetString("repositoryItemRadioGroup1.Items7")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("repositoryItemRadioGroup1.Items8"), resources.GetString("repositoryItemRadioGroup1.Items9"))});
			this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
			// 
			// trackSkipMinDistanceBarEditItemRepository
			// 
			resources.ApplyResources(this.trackSkipMinDistanceBarEditItemRepository, "trackSkipMinDistanceBarEditItemRepository");
			this.trackSkipMinDistanceBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.trackSkipMinDistanceBarEditItemRepository.DisplayFormat.FormatString = "F3";
			this.trackSkipMinDistanceBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.trackSkipMinDistanceBarEditItemRepository.EditFormat.FormatString = "F3";
			this.trackSkipMinDistanceBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.trackSkipMinDistanceBarEditItemRepository.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.trackSkipMinDistanceBarEditItemRepository.Mask.EditMask = resources.GetString("trackSkipMinDistanceBarEditItemRepository.Mask.EditMask");
			this.trackSkipMinDistanceBarEditItemRepository.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.trackSkipMinDistanceBarEditItemRepository.Name = "trackSkipMinDistanceBarEditItemRepository";
			// 
			// statusMarqueeProgressBar
			// 
			this.statusMarqueeProgressBar.Name = "statusMarqueeProgressBar";
			// 
			// trackColorBarEditItemRepository
			// 
			resources.ApplyResources(this.trackColorBarEditItemRepository, "trackColorBarEditItemRepository");
			this.trackColorBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("trackColorBarEditItemRepository.Buttons"))))});
			this.trackColorBarEditItemRepository.Name = "trackColorBarEditItemRepository";
			// 
			// trackColorBarEditItemRepository2
			// 
			resources.ApplyResources(this.trackColorBarEditItemRepository2, "trackColorBarEditItemRepository2");
			this.trackColorBarEditItemRepository2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("trackColorBarEditItemRepository2.Buttons"))))});
			this.trackColorBarEditItemRepository2.Name = "trackColorBarEditItemRepository2";
			// 
			// trackLineWidthBarEditItemRepository
			// 
			resources.ApplyResources(this.trackLineWidthBarEditItemRepository, "trackLineWidthBarEditItemRepository");
			this.trackLineWidthBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.trackLineWidthBarEditItemRepository.DisplayFormat.FormatString = "D";
			this.trackLineWidthBarEditItemRepository.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.trackLineWidthBarEditItemRepository.EditFormat.FormatString = "D";
			this.trackLineWidthBarEditItemRepository.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.trackLineWidthBarEditItemRepository.IsFloatValue = false;
			this.trackLineWidthBarEditItemRepository.Mask.EditMask = resources.GetString("trackLineWidthBarEditItemRepository.Mask.EditMask");
			this.trackLineWidthBarEditItemRepository.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.trackLineWidthBarEditItemRepository.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.trackLineWidthBarEditItemRepository.Name = "trackLineWidthBarEditItemRepository";
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.repositoryItemSpinEdit1.IsFloatValue = false;
			this.repositoryItemSpinEdit1.LookAndFeel.SkinName = "Blue";
			this.repositoryItemSpinEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
			this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// mainRibbonStatusBar
			// 
			this.mainRibbonStatusBar.ItemLinks.Add(this.statusProgressBarEditItem);
			this.mainRibbonStatusBar.ItemLinks.Add(this.statusOnlineStaticItem);
			this.mainRibbonStatusBar.ItemLinks.Add(this.statusInfoStaticItem);
			this.mainRibbonStatusBar.ItemLinks.Add(this.statusDebugStaticItem);
			this.mainRibbonStatusBar.ItemLinks.Add(this.mailStatusStaticItem);
			resources.ApplyResources(this.mainRibbonStatusBar, "mainRibbonStatusBar");
			this.mainRibbonStatusBar.Name = "mainRibbonStatusBar";
			this.mainRibbonStatusBar.Ribbon = this.mainRibbonControl;
			// 
			// objectStatusTimeoutBarEditItemRepository
			// 
			resources.ApplyResources(this.objectStatusTimeoutBarEditItemRepository, "objectStatusTimeoutBarEditItemRepository");
			this.objectStatusTimeoutBarEditItemRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.objectStatusTimeoutBarEditItemRepository.Name = "objectStatusTimeoutBarEditItemRepository";
			// 
			// mainDockManager
			// 
			this.mainDockManager.DockingOptions.CloseActiveFloatTabOnly = true;
			this.mainDockManager.Form = this;
			this.mainDockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
			this.mainDockManager.ClosingPanel += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.mainDockManager_ClosingPanel);
			this.mainDockManager.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.mainDockManager_ClosedPanel);
			// 
			// mainTabbedMdiManager
			// 
			this.mainTabbedMdiManager.CloseTabOnMiddleClick = DevExpress.XtraTabbedMdi.CloseTabOnMiddleClick.OnMouseUp;
			this.mainTabbedMdiManager.FloatOnDoubleClick = DevExpress.Utils.DefaultBoolean.False;
			this.mainTabbedMdiManager.FloatOnDrag = DevExpress.Utils.DefaultBoolean.False;
			this.mainTabbedMdiManager.HeaderButtons = ((DevExpress.XtraTab.TabButtons)((DevExpress.XtraTab.TabButtons.Prev | DevExpress.XtraTab.TabButtons.Next)));
			this.mainTabbedMdiManager.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.WhenNeeded;
			this.mainTabbedMdiManager.MdiParent = this;
			this.mainTabbedMdiManager.UseDefaultPageImageSize = false;
			this.mainTabbedMdiManager.UseFormIconAsPageImage = DevExpress.Utils.DefaultBoolean.True;
			// 
			// openStreetMapPopupMenu
			// 
			this.openStreetMapPopupMenu.ItemLinks.Add(this.findAddressBarButtonItem);
			this.openStreetMapPopupMenu.ItemLinks.Add(this.addToRouteBarButtonItem);
			this.openStreetMapPopupMenu.ItemLinks.Add(this.findInGoogleMapsBarButtonItem);
			this.openStreetMapPopupMenu.Name = "openStreetMapPopupMenu";
			this.openStreetMapPopupMenu.Ribbon = this.mainRibbonControl;
			// 
			// zoneGroupsBarButtonItem
			// 
			resources.ApplyResources(this.zoneGroupsBarButtonItem, "zoneGroupsBarButtonItem");
			this.zoneGroupsBarButtonItem.Id = 106;
			this.zoneGroupsBarButtonItem.LargeImageIndex = 70;
			this.zoneGroupsBarButtonItem.Name = "zoneGroupsBarButtonItem";
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
			// 
			// progressTimer
			// 
			this.progressTimer.Enabled = true;
			this.progressTimer.Interval = 250;
			this.progressTimer.Tick += new System.EventHandler(this.OnProgressTimerTick);
			// 
			// vehicleLogbookDaily1
			// 
			this.vehicleLogbookDaily1.DataSetName = "VehicleLogbookDaily";
			this.vehicleLogbookDaily1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// BrowserMessagePumpTimer
			// 
			this.BrowserMessagePumpTimer.Enabled = true;
			this.BrowserMessagePumpTimer.Interval = 1;
			this.BrowserMessagePumpTimer.Tick += new System.EventHandler(this.OnBrowserMessagePumpTimerTick);
			// 
			// vehicleLogbookDaily2
			// 
			this.vehicleLogbookDaily2.DataSetName = "VehicleLogbookDaily";
			this.vehicleLogbookDaily2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// imageThumbnailFlyoutPanel
			// 
			this.imageThumbnailFlyoutPanel.Controls.Add(this.previewImageUserControl);
			resources.ApplyResources(this.imageThumbnailFlyoutPanel, "imageThumbnailFlyoutPanel");
			this.imageThumbnailFlyoutPanel.Name = "imageThumbnailFlyoutPanel";
			this.imageThumbnailFlyoutPanel.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Bottom;
			this.imageThumbnailFlyoutPanel.Options.AnimationType = DevExpress.Utils.Win.PopupToolWindowAnimation.None;
			this.imageThumbnailFlyoutPanel.Options.HorzIndent = 10;
			this.imageThumbnailFlyoutPanel.Options.VertIndent = 142;
			this.imageThumbnailFlyoutPanel.OwnerControl = this;
			this.imageThumbnailFlyoutPanel.ParentForm = this;
			// 
			// previewImageUserControl
			// 
			resources.ApplyResources(this.previewImageUserControl, "previewImageUserControl");
			this.previewImageUserControl.Name = "previewImageUserControl";
			// 
			// MainForm
			// 
			this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.imageThumbnailFlyoutPanel);
			this.Controls.Add(this.mainRibbonBackstageViewControl);
			this.Controls.Add(this.mainRibbonStatusBar);
			this.Controls.Add(this.mainRibbonControl);
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "MainForm";
			this.Ribbon = this.mainRibbonControl;
			this.StatusBar = this.mainRibbonStatusBar;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.Shown += new System.EventHandler(this.MainFormShown);
			((System.ComponentModel.ISupportInitialize)(this.mainRibbonControl)).EndInit();
			this.mainRibbonBackstageViewControl.ResumeLayout(false);
			this.aboutBackstageViewClientControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.renameLocationPopupControlContainer)).EndInit();
			this.renameLocationPopupControlContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.addMyLocationPopupControlContainer)).EndInit();
			this.addMyLocationPopupControlContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.smallImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clientListLookUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusProgressBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackFromBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackFromBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackToBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackToBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectGroupLookupBarItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataFromBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataFromBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataToBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataToBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filterDataMessageCountBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsFromBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsFromBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsToBarEditItemRepository.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventsToBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectLocalGroupLookupBarItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.automaticObjectsRefreshTimeoutRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackSkipMinDistanceBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusMarqueeProgressBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackColorBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackColorBarEditItemRepository2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackLineWidthBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectStatusTimeoutBarEditItemRepository)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainDockManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainTabbedMdiManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.openStreetMapPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vehicleLogbookDaily2)).EndInit();
			this.imageThumbnailFlyoutPanel.ResumeLayout(false);
			this.imageThumbnailFlyoutPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
