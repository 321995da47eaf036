/*
 * Builds and drives the main window's ribbon. InitializeRibbon applies user rights to items, binds
 * the group lookups, runs each group's initializer, loads settings and can restore the quick
 * access toolbar from the registry. The track, events and filter groups each keep a from/to pair
 * of date editors: clearing one resets it to today, and setting one bounds the other through its
 * repository's MinValue or MaxValue. InitializeReportsGroup builds report page groups from
 * ReportManager at run time. Later settings saves flow back into check items through
 * OnSettingsSaving, which unsubscribes itself while LoadSettings runs.
 */
using System.IO;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using tavl.UserControls;
using tavl.Properties;
using Telleza.Common.Track;
using Jalterex.Logging;
using Jalterex.Mapping;
using tavl.Mapping;
using Telleza.Reporting;

namespace tavl {
  internal partial class MainForm: RibbonForm {
    /// <summary>
    /// Group initializers run before LoadSettings, and the SettingsSaving subscription is added
    /// only after the first load. Later saves then re-sync the check items through
    /// OnSettingsSaving.
    /// </summary>
    private void InitializeRibbon() {
      // The client list item is both hidden and disabled without the right, so it cannot be
      // reached through the quick access toolbar either.
      if(_userRights.CanManageClients()) {
        clientListEditItem.Visibility = BarItemVisibility.Always;
        clientListEditItem.Enabled = true;
      }
      else {
        clientListEditItem.Visibility = BarItemVisibility.Never;
        clientListEditItem.Enabled = false;
      }

      selectGroupLookupBarItemRepository.DataSource = _objectGroupBindingSource;
      selectLocalGroupLookupBarItemRepository.DataSource = _objectLocalGroupBindingSource;

      // The first visible column of both lookups shows the Name field of the bound group objects.
      selectGroupLookupBarItemRepository.Columns.GetVisibleColumn(0).FieldName = "Name";
      selectLocalGroupLookupBarItemRepository.Columns.GetVisibleColumn(0).FieldName = "Name";

      InitializeObjectsGroup();
      InitializeTrackGroup();
      InitializeMapGroup();
      InitializeEventsGroup();
      InitializeFiltersGroup();
      InitializeFileGroup();

      LoadSettings();
      AppConfig.Default.SettingsSaving += OnSettingsSaving;

      // The quick access toolbar layout is read from the registry key below only when the user
      // chose to remember it.
      if(AppConfig.Default.RememberToolBarLayout) {
        mainRibbonControl.Toolbar.RestoreLayoutFromRegistry("Jalterex\\QuickAccessToolbar\\MainLayout");
      }
    }

    private void InitializeObjectsGroup() {
      UpdateAutoRefreshBarItem();
      ObjectsForm.LastObjectMessagesChanged += FrmObjLastObjectMessagesChanged;
    }

    /// <summary>
    /// Puts the check state and the SuperTip text in line with AppConfig. It returns early when
    /// there is no SuperTip or no item collection.
    /// </summary>
    private void UpdateAutoRefreshBarItem() {
      automaticObjectsRefreshBarCheckItem.Checked = AppConfig.Default.AutoRefreshEnabled;

      if(automaticObjectsRefreshBarCheckItem.SuperTip == null) {
        return;
      }

      var items = automaticObjectsRefreshBarCheckItem.SuperTip.Items;

      if(items == null) {
        return;
      }

      for(var i = 2; i < items.Count; i++) {
        items.RemoveAt(i);
      }

      // With auto-refresh on, a line built from the AutoRefreshSuperTipInterval resource and the
      // configured interval is appended after the kept entries.
      if(AppConfig.Default.AutoRefreshEnabled) {
        items.Add(string.Format(Resources.AutoRefreshSuperTipInterval, AppConfig.Default.AutoRefreshInterval));
      }
    }

    /// <summary>
    /// The track and events ranges default to the whole current day, from midnight to 23:59:59.
    /// TrackForm gets the same bounds so the map matches the editors.
    /// </summary>
    private void InitializeTrackGroup() {
      // configure track date and time range
      var dateFrom = DateTime.Now.Date;
      var dateTo = dateFrom.Add(new TimeSpan(23, 59, 59));

      trackFromBarEditItem.EditValue = dateFrom;
      trackToBarEditItem.EditValue = dateTo;

      TrackForm.DateFrom = dateFrom;
      TrackForm.DateTo = dateTo;

      eventsFromBarEditItem.EditValue = dateFrom;
      eventsToBarEditItem.EditValue = dateTo;

      filterDataFromBarEditItem.EditValue = dateFrom;
        // The filter "to" value starts at MaxFilterDateToValue rather than at the end of today.
        var maxValue = MaxFilterDateToValue();
      filterDataToBarEditItem.EditValue = maxValue;

      // Both filter editors are capped at ToDayEnd of that value, so neither can be set past that
      // day.
      filterDataFromBarEditItemRepository.MaxValue = maxValue.ToDayEnd();
      filterDataToBarEditItemRepository.MaxValue = maxValue.ToDayEnd();

      ObjectsForm.SelectedObjectChanged += ObjectsForm_SelectedObjectChanged;
    }

      /// <summary>
      /// Returns today's midnight plus (current hour - 2) hours, which is the start of the hour two
      /// hours back. At 14:37 it gives 12:00 today; at 01:15 the hour offset is -1, giving 23:00 of
      /// the previous day.
      /// </summary>
      private static DateTime MaxFilterDateToValue() {
          var current = DateTime.Now;
          return current.Date.AddHours(current.Hour - 2);
      }

    private void InitializeMapGroup() {
    }

    private void InitializeEventsGroup() {
    }

    /// <summary>
    /// Adds one ribbon page group per report group, in the manager's default ordering. Any
    /// exception is logged and swallowed, so a failure partway leaves the groups added so far on
    /// the page. It returns without changes when there is no ReportManager instance.
    /// </summary>
    private void InitializeReportsGroup() {
      try {
        var reportManager = ReportManager.Instance;
        if(reportManager == null) {
          return;
        }

        // The image index is pre-incremented for each group, so the first group gets 147, the
        // second 148, and so on.
        var imageIndex = 146;

        foreach(ReportGroup reportGroup in reportManager.ReportGroups.GetDefaultOrdering()) {
          // A localized caption is looked up under "ReportPage_<group>_PageGroup". When the
          // resource is missing or empty, the raw group name is used.
          var pageGroupResource = Properties.Resources.ResourceManager.GetString("ReportPage_" + reportGroup.Name + "_PageGroup");

          var ribbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup {
            Name             = "ReportPage_" + reportGroup.Name + "_PageGroup",
            Text             = String.IsNullOrEmpty(pageGroupResource) ? reportGroup.Name : pageGroupResource,
            ImageIndex       = ++imageIndex,
            ShowCaptionButton= false
          };

          // Base reports are sorted by Order, then by ShortName. Each button carries its report
          // description in Tag for the click handler and falls back to the defaultReport glyph.
          var baseReports =
            from kv in reportGroup.BaseReports
            select kv.Value 
              into description
              orderby description.Order, description.ShortName
              select description into report
                     select new DevExpress.XtraBars.BarButtonItem {
                       Name             = string.Format("{0}_BarButtonItem",report.ReportId),
                       Caption          = report.ShortName,
                       Description      = report.Description,
                       SuperTip         = new DevExpress.Utils.SuperToolTip {
                         Items = {
                                   new DevExpress.Utils.ToolTipTitleItem {Text = report.Name},
                                   new DevExpress.Utils.ToolTipItem {Text = report.Description}
                                 }
                       },
                       Tag              = report,
                       Visibility       = DevExpress.XtraBars.BarItemVisibility.Always,
                       Glyph            = report.SmallImage ?? Properties.Resources.defaultReport
                     };

          // Materialising the deferred query once matters: handlers are attached to the same
          // button instances that are added below. Enumerating the query again would create new,
          // unwired buttons.
          var baseReportBarButtons = baseReports.ToList();
          baseReportBarButtons.ForEach(b => b.ItemClick += OnReportBarItemClicked);

          ribbonPageGroup.ItemLinks.AddRange(baseReportBarButtons.OfType<DevExpress.XtraBars.BarItem>().ToArray());

          // Custom reports go into a single "Custom" submenu, built only when the group has any.
          // The submenu counts as one link in the group.
          if(reportGroup.CustomReports.Count > 0) {
            var subMenuItem =
              new DevExpress.XtraBars.BarSubItem {
                Manager          = mainRibbonControl.Manager,
                Name             = string.Format("{0}_SubMenuItem", reportGroup.Name),
                Caption          = Properties.Resources.Custom,
                Glyph            = Properties.Resources.defaultReport,
                Visibility       = DevExpress.XtraBars.BarItemVisibility.Always,
              };

            var customReports =
              from kv in reportGroup.CustomReports
              select kv.Value
                into description
                orderby description.Order, description.ShortName
                select description into report
                       select new DevExpress.XtraBars.BarButtonItem {
                         Name = string.Format("{0}_BarButtonItem", report.ReportId),
                         Caption = report.ShortName,
                         Description = report.Description,
                         SuperTip = new DevExpress.Utils.SuperToolTip {
                           Items = {
                                   new DevExpress.Utils.ToolTipTitleItem {Text = report.Name},
                                   new DevExpress.Utils.ToolTipItem {Text = report.Description}
                                 }
                         },
                         Tag = report,
                         Visibility = DevExpress.XtraBars.BarItemVisibility.Always,
                         Glyph = report.SmallImage ?? Properties.Resources.defaultReport
                       };

            // Same ordering and button shape as the base reports. These buttons are placed inside
            // the submenu instead of directly in the group.
            BarButtonItem[] customReportBarButtons = customReports.ToArray();
            customReportBarButtons.ToList()
              .ForEach(b => b.ItemClick += OnReportBarItemClicked);
            subMenuItem.ItemLinks.AddRange(customReportBarButtons.OfType<DevExpress.XtraBars.BarItem>().ToArray());

            ribbonPageGroup.ItemLinks.Add(subMenuItem);
          }

          // Keeps the link count even by adding a disabled blank button. For example, 3 base
          // reports with no submenu get one filler, while 3 base reports plus the submenu make 4
          // and get none.
          if( ribbonPageGroup.ItemLinks.Count%2 == 1 ) {
            ribbonPageGroup.ItemLinks.Add(
              new DevExpress.XtraBars.BarButtonItem {Caption = string.Empty, Enabled = false, AllowRightClickInMenu = false}
            );
          }

          reportsRibbonPage.Groups.Add(ribbonPageGroup);
        }

        // The whole reports page is shown only when Crystal Reports is installed, even though its
        // groups have already been built.
        var reportsAvailable = ReportManager.Instance.IsCrystalReportsInstalled;

        // Logged at Info level, but only when debug logging is enabled.
        if( !reportsAvailable && Log.IsDebugEnabled ) {
          Log.Info("Reports are present, but CrystalReports is not installed");
        }

        reportsRibbonPage.Visible = reportsAvailable;
      }
      catch (Exception ex) {
        Log.Error("Build reports menu FAILED", ex);
      }
    }

    /// <summary>
    /// The filter group appears only for users who may modify filter keys. Its defaults are "no
    /// data", any type and any channel.
    /// </summary>
    private void InitializeFiltersGroup() {
      filterDataRibbonPageGroup.Visible = _userRights.CanModifyFilterKeys();
      filterDataNoDataBarCheckItem.Checked = true;
      filterDataTypeAnyBarCheckItem.Checked = true;
      filterDataChannelAnyBarCheckItem.Checked = true;
    }

    private void InitializeFileGroup() {
      // The user manual button is shown only if a file exists at the path GetUserManualFile
      // returns.
      userManualBackstageViewButtonItem.Visible = File.Exists(GetUserManualFile());
    }

    /// <summary>
    /// Unsubscribes while LoadSettings updates the check items, so a save raised during that update
    /// does not re-enter this handler. The finally block re-subscribes even if LoadSettings throws.
    /// </summary>
    private void OnSettingsSaving(object sender, CancelEventArgs e) {
      AppConfig.Default.SettingsSaving -= OnSettingsSaving;

      try {
        LoadSettings();
      }
      finally {
        AppConfig.Default.SettingsSaving += OnSettingsSaving;
      }
    }

    /// <summary>
    /// Numbering always follows AppConfig. Auto-refresh follows it only for users allowed to use
    /// it.
    /// </summary>
    private void LoadSettings() {
      objectListNumberingBarCheckItem.Checked = AppConfig.Default.ShowObjectListNumbering;

      if(UserRights.GetInstance().CanUseObjectsAutoRefresh()) { //jei ne - kaip buvo false, palieka ir anksciau buvusi reiksme (jeigu ji buvo true)
        automaticObjectsRefreshBarCheckItem.Checked = AppConfig.Default.AutoRefreshEnabled;
      }
    }

    #region Event Handlers

    #region Objects Group

    private void exportViewButtonItem_ItemClick(object sender, BackstageViewItemEventArgs e) {
      ExportObjects();
    }

    private void exportObjectsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) {
      ExportObjects();
    }

    /// <summary>
    /// Cancelling the dialog exports nothing. FilterIndex is 1-based: 1 is CSV, written by
    /// ObjectExportService for the current client; any other index writes KML through TrackForm.
    /// </summary>
    private void ExportObjects() {
      var fileDialog = new SaveFileDialog {
        DefaultExt = "csv",
        Filter = "CSV File (*.csv)|*.csv|KML File (*.kml)|*.kml",
        Title = Resources.ObjectExport,
        FileName = CurrentClientObjectsDefaultFileName()
      };

      var dialogResult = fileDialog.ShowDialog();

      if(dialogResult != DialogResult.OK) {
        return;
      }

      if(fileDialog.FilterIndex == 1) {
        ObjectExportService.Instance.Export(TrackData.ClientId, fileDialog.FileName);
      }
      else {
        Instance.TrackForm.CurrentClientObjectsToKml(fileDialog.FileName, false);
      }
    }

    private void ShowObjectsBarItemItemClick(object sender, ItemClickEventArgs e) {
      BarItemShowObjectsClick();
    }

    /// <summary>
    /// Detali informacija apie objektą.
    /// </summary>
    private void detailInfoBarButtonItem_ItemClick(object sender, ItemClickEventArgs e) {
      // The panel is shown when the button cannot toggle or is pressed, and hidden otherwise.
      // DetailsForm is told about the change before the dock panel moves.
      if(!detailInfoBarButtonItem.CanDown || detailInfoBarButtonItem.Down) {
        DetailsForm.VisibilityChanged(true);
        DetailsDockPanel.ShowDockPanel();
      }
      else {
        DetailsForm.VisibilityChanged(false);
        DetailsDockPanel.HideDock();
      }
    }

    private void RefreshObjectsBarButtonItemItemClick(object sender, ItemClickEventArgs e) {
      BtnRefreshClick();
    }

    /// <summary>
    /// Only the in-memory setting changes here. Unlike the numbering handler, nothing is saved.
    /// </summary>
    private void AutomaticObjectsRefreshBarCheckItemCheckedChanged(object sender, ItemClickEventArgs e) {
      if( automaticObjectsRefreshBarCheckItem.Checked ) {
        AppConfig.Default.AutoRefreshEnabled = true;
      }
      else {
        AppConfig.Default.AutoRefreshEnabled = false;
      }
    }

    /// <summary>
    /// A click that unchecks an item is undone when no zoom mode is left checked, so one mode
    /// always stays selected. A checked item maps to its mode, and any other item falls back to
    /// AllObjects.
    /// </summary>
    private void ZoomModeCheckItemCheckedChanged(object sender, ItemClickEventArgs e) {
      var checkItem = e.Item as BarCheckItem;

      if(checkItem == null) {
        return;
      }

      if(!checkItem.Checked) {
        var isAnyChecked = zoomModeAllObjectsBarCheckItem.Checked
                           || zoomModeFollowObjectBarCheckItem.Checked
                           || zoomModeNoneBarCheckItem.Checked;

        if(!isAnyChecked) {
          checkItem.Checked = true;
        }

        return;
      }

      if(checkItem == zoomModeAllObjectsBarCheckItem) {
        SetZoomMode(ObjectsZoomMode.AllObjects);
      }
      else if(checkItem == zoomModeFollowObjectBarCheckItem) {
        SetZoomMode(ObjectsZoomMode.SelectedObject);
      }
      else if(checkItem == zoomModeNoneBarCheckItem) {
        SetZoomMode(ObjectsZoomMode.None);
      }
      else {
        SetZoomMode(ObjectsZoomMode.AllObjects);
      }
    }

    private void SetZoomMode(ObjectsZoomMode mode) {
      BarItemZoomModeChecked(mode);
    }

    /// <summary>
    /// Applies the zoom mode stored in AppConfig through the same path as a user click.
    /// </summary>
    private void InitZoomModeBarCheckItem() {
      SetZoomMode(AppConfig.Default.ObjectsZoomMode);
    }

    /// <summary>
    /// The numbering choice is persisted at once with Save.
    /// </summary>
    private void ObjectListNumberingBarCheckItemCheckedChanged(object sender, ItemClickEventArgs e) {
      AppConfig.Default.ShowObjectListNumbering = objectListNumberingBarCheckItem.Checked;
      AppConfig.Default.Save();
    }

    #endregion

    #region Map Group

    /// <summary>
    /// Same toggle rule as the details button. The route panel is shown with ShowDockPanelLast and
    /// hidden otherwise.
    /// </summary>
    private void RoutePlanningBarButtonItemItemClick(object sender, ItemClickEventArgs e) {
      if(!routePlanningBarButtonItem.CanDown || routePlanningBarButtonItem.Down) {
        RouteDockPanel.ShowDockPanelLast();
      }
      else {
        RouteDockPanel.HideDock();
      }
    }
    #endregion

    #region Events Group

    /// <summary>
    /// Both editor values are converted with the current culture; a cleared editor converts to
    /// DateTime.MinValue. On clear, "from" resets to today, and "to" moves to today 23:59:59 if it
    /// lies before today. Otherwise "from" becomes the minimum of the "to" editor, so "to" cannot
    /// precede it.
    /// </summary>
    private void eventsFromBarEditItem_EditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(eventsFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(eventsToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateFromValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date > dateToValue) {
          eventsToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
        }

        eventsFromBarEditItem.EditValue = date;
      }
      else {
        eventsToBarEditItemRepository.MinValue = dateFromValue;
      }
    }

    /// <summary>
    /// Mirror of the "from" handler. On clear, "to" resets to today 23:59:59, and "from" is pulled
    /// back to today if it lies after today. Otherwise "to" becomes the maximum of the "from"
    /// editor.
    /// </summary>
    private void eventsToBarEditItem_EditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(eventsFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(eventsToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateToValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date < dateFromValue) {
          eventsFromBarEditItem.EditValue = date;
        }

        eventsToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
      }
      else {
        eventsFromBarEditItemRepository.MaxValue = dateToValue;
      }
    }
    #endregion

    #region Track Group

    /// <summary>
    /// Same clear and reset rule as the events editors. A real date is also pushed to
    /// TrackForm.DateFrom, and OnTrackRangeChanged is called with both current values.
    /// </summary>
    private void TrackFromBarEditItemEditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(trackFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(trackToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateFromValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date > dateToValue) {
          trackToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
        }

        trackFromBarEditItem.EditValue = date;
      }
      else {
        TrackForm.DateFrom = dateFromValue;
        trackToBarEditItemRepository.MinValue = dateFromValue;

        OnTrackRangeChanged(dateFromValue, dateToValue);
      }
    }

    /// <summary>
    /// Mirror for the track "to" editor. It updates TrackForm.DateTo and the "from" editor's
    /// maximum, then calls OnTrackRangeChanged.
    /// </summary>
    private void TrackToBarEditItemEditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(trackFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(trackToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateToValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date < dateFromValue) {
          trackFromBarEditItem.EditValue = date;
        }

        trackToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
      }
      else {
        TrackForm.DateTo = dateToValue;
        trackFromBarEditItemRepository.MaxValue = dateToValue;

        OnTrackRangeChanged(dateFromValue, dateToValue);
      }
    }
    #endregion

    #region Filter Group

    /// <summary>
    /// Same clear and reset rule as the other pairs.
    /// </summary>
    private void filterDataFromBarEditItem_EditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(filterDataFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(filterDataToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateFromValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date > dateToValue) {
          filterDataToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
        }

        filterDataFromBarEditItem.EditValue = date;
      }
      else {
          // While the "to" editor is hidden, its minimum is set to DateTime.MinValue, so no lower
          // bound applies to it.
          filterDataToBarEditItemRepository.MinValue = filterDataToBarEditItem.Visibility == BarItemVisibility.Never ? DateTime.MinValue : dateFromValue;
      }
    }

    /// <summary>
    /// Mirror for the filter "to" editor, with the same reset to today 23:59:59.
    /// </summary>
    private void filterDataToBarEditItem_EditValueChanged(object sender, EventArgs e) {
      var dateFromValue = Convert.ToDateTime(filterDataFromBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);
      var dateToValue = Convert.ToDateTime(filterDataToBarEditItem.EditValue, Thread.CurrentThread.CurrentCulture);

      if(dateToValue == DateTime.MinValue) {
        var date = DateTime.Now.Date;

        if(DateTime.Now.Date < dateFromValue) {
          filterDataFromBarEditItem.EditValue = date;
        }

        filterDataToBarEditItem.EditValue = date.Add(new TimeSpan(23, 59, 59));
      }
      else {
          // The "to" value becomes the maximum of the "from" editor only while the "to" editor is
          // visible.
          filterDataFromBarEditItemRepository.MaxValue = filterDataToBarEditItem.Visibility == BarItemVisibility.Never ? DateTime.MinValue : dateToValue;
      }
    }
    #endregion
    #endregion
  }
}
