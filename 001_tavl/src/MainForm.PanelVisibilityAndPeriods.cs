/*
 * Handles ribbon and docking-panel events of the main window: showing or hiding track reports,
 * keeping each panel's toolbar toggle in step with its dock panel and saving that panel's
 * visibility, applying preset report periods, switching object groups, clearing object filters,
 * and adding an address pushpin from the map context menu. The period editors trackFromBarEditItem
 * and trackToBarEditItem are shared state: the track-report handler reads them, and the period
 * picker writes them before reloading the track through ShowTrackOnClick. When a track form
 * exists, showing the track panel suspends auto refresh and clears the trail and pushpins, and
 * hiding it resumes auto refresh.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Jalterex.Mapping;
#endregion

namespace tavl
{
    partial class MainForm
    {

        #region Track reports

        /// <summary>
        /// Shows track reports for the selected period or hides the graphs panel
        /// </summary>
        private async void trackReportBarButtonItem_DownChanged(object sender, ItemClickEventArgs e)
        {
            // Both editor values are cast straight to DateTime, so an empty or non-DateTime
            // EditValue throws InvalidCastException here.
            DateTime dateFrom = (DateTime)trackFromBarEditItem.EditValue,
                     dateTo   = (DateTime)trackToBarEditItem.EditValue;

            // The graphs panel is hidden when the button can be pressed and is either released or
            // the track panel is not visible; otherwise, including when the button cannot be
            // pressed at all, graphs and reports are shown for the period.
            if (trackReportBarButtonItem.CanDown && (!trackReportBarButtonItem.Down || !TrackDockPanel.IsVisible()))
                GraphsDockPanel.HideDock();
            else
            {
                // The graphs panel the other branch hides is shown here with the track's data
                // (ShowTrackGraphs, called from nowhere: ShowReports only asks for the track again).
                await TrackForm.ShowTrackGraphs(dateFrom, dateTo);
                // Reports are requested only after the graphs call has completed, so the two run
                // one after the other.
                await TrackForm.ShowReports(dateFrom, dateTo);
            }
        }

        #endregion Track reports

        #region DockPanel's Visibility changed event

        /// <summary>
        /// Capture all docking panel events
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DockPanelEventArgs</param>
        private async void DockPanelVisibilityChanged(object sender, DevExpress.XtraBars.Docking.VisibilityChangedEventArgs e)
        {
            // Only transitions into or out of Visible count: AutoHide to Visible sets
            // becameVisible, Visible to AutoHide sets becameHidden, and Hidden to AutoHide sets
            // neither.
            bool becameVisible = e.OldVisibility != DevExpress.XtraBars.Docking.DockVisibility.Visible && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
            bool becameHidden = e.OldVisibility == DevExpress.XtraBars.Docking.DockVisibility.Visible && !(e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible);

            if (becameHidden)
            {
                // OfType<Form> picks only the direct child controls of the panel's container that
                // are forms, and each of them is shown when the panel leaves view.
                var formsToBeMoved = e.Panel.ControlContainer
                        .Controls.OfType<Form>();

                foreach (var form in formsToBeMoved)
                    form.Show();
            }

            // The panel is matched by reference, and only one branch runs per event.
            if (e.Panel == ObjectsDockPanel)
            {
                // The toolbar button is kept down while its panel is visible, and only if the
                // button can be pressed at all. The same pattern is used for the other panels
                // below.
                showObjectsBarItem.Down = showObjectsBarItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                // Saving on every change keeps the stored visibility in step with the panel.
                ObjectsDockPanel.SaveVisibility();
            }      
            else if (e.Panel == TrackDockPanel) 
            {
                // Visibility is read from the panel itself here rather than from e.Visibility.
                bool trackDockPanelIsVisible = TrackDockPanel.IsVisible();

                if (!trackDockPanelIsVisible && trackReportBarButtonItem.Down)
                    GraphsDockPanel.Hide();

                // Auto refresh is toggled only once a track form exists, and only on a real
                // transition, so repeated events with no change leave it alone.
                if (_frmTrack != null)
                {
                    if (becameHidden)
                        _autoRefreshSuspendResumeToggle.Resume();    //Enable auto refresh
                    if (becameVisible)
                        _autoRefreshSuspendResumeToggle.Suspend();   //Disable auto refresh
                }

                // Track reports can only be toggled while the track panel is shown.
                trackReportBarButtonItem.Enabled = e.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden;
                TrackDockPanel.SaveVisibility();

                //Clear trail on visibility change to avoid situation when last track trail remains on map
                if (_frmTrack != null && becameVisible)
                {
                    // Each step is awaited in turn: the track form's trail is cleared, then every
                    // pushpin, and only then is the object reselected, so the selection is drawn
                    // on an emptied map.
                    await _frmTrack.PerformClearing(true);

                    await Mapping.MapsManager.Default.ClearPushpins(Mapping.ClearPushpinsMode.ClearAll);

                    //Check if we're in ObjectsForm.
                    if (ObjectsForm.Visible)
                    {
                        // select objects again
                        await ObjectsForm.SelectObject();
                    }
                }
            }
            else if (e.Panel == DetailsDockPanel)
            {
                // As for the objects panel, the button is down only if it can be pressed and the
                // panel is visible.
                detailInfoBarButtonItem.Down = detailInfoBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                // A released button, which includes a button that cannot be pressed even while the
                // panel is visible, tells the details form it is no longer visible.
                if (!detailInfoBarButtonItem.Down)
                {
                    DetailsForm.VisibilityChanged(false);
                }
                DetailsDockPanel.SaveVisibility();
            }
            else if (e.Panel == RouteDockPanel)
            {
                routePlanningBarButtonItem.Down = routePlanningBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                RouteDockPanel.SaveVisibility();
            }
            else if (e.Panel == LookUpAddressDockPanel)
            {
                lookUpAddressBarButtonItem.Down = lookUpAddressBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                LookUpAddressDockPanel.SaveVisibility();
            }
            else if (e.Panel == IButtonDockPanel)
            {
                iButtonBarButtonItem.Down = iButtonBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                IButtonDockPanel.SaveVisibility();
            }
            else if (e.Panel == GarminMailBoxDockPanel)
            {
                garminMailBoxBarButtonItem.Down = garminMailBoxBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                GarminMailBoxDockPanel.SaveVisibility();
            }
            else if (e.Panel == WarningConsoleDockPanel)
            {
                warningConsoleBarButtonItem.Down = warningConsoleBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                WarningConsoleDockPanel.SaveVisibility();
            }
            else if (e.Panel == MaintenanceServiceDockPanel)
            {
                maintenanceServiceBarButtonItem.Down = maintenanceServiceBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                MaintenanceServiceDockPanel.SaveVisibility();
            }
            else if (e.Panel == GraphsDockPanel)
            {
                // The button is touched only when the graphs panel is out of view while the button
                // is down; showing the graphs panel never presses the button here.
                if (!GraphsDockPanel.IsVisible() && trackReportBarButtonItem.Down)
                {
                    trackReportBarButtonItem.Down = trackReportBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                }

                GraphsDockPanel.SaveVisibility();
            }
            else if (e.Panel == SmsMailBoxDockPanel)
            {
                smsBarButtonItem.Down = smsBarButtonItem.CanDown && e.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible;
                SmsMailBoxDockPanel.SaveVisibility();
            }
        }

        #endregion DockPanel's Visibility changed event

        #region Events Bar Menu

        /// <summary>
        /// The panel is shown before the message list is refreshed.
        /// </summary>
        private async void eventsBarMenuViewBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            EventsDockPanel.ShowDockPanel();
            await UpdateEventsMessageList();
        }

        #endregion Events Bar Menu

        #region Reports Bar Menu

        private async void SelectPeriodItemClick(object sender, ItemClickEventArgs e)
        {
            // The item's Tag names the preset; a null Tag gives an empty name that matches no
            // case, so the current editor values are kept and the track is simply reloaded.
            string pickerItemName = e.Item.Tag == null ? string.Empty : e.Item.Tag.ToString();

            DateTime dateFrom = (DateTime)trackFromBarEditItem.EditValue,
                     dateTo   = (DateTime)trackToBarEditItem.EditValue;

            // DateTime.Today is local midnight, so each preset starts at 00:00:00 and ends one
            // second before the next period begins, e.g. Today runs from day D 00:00:00 to day D
            // 23:59:59.
            DateTime currentDate = DateTime.Today;

            switch (pickerItemName)
            {
                case "Today":                    
                    dateFrom = currentDate;
                    dateTo = currentDate.AddDays(1).AddSeconds(-1);
                    break;

                case "Yesterday":
                    dateFrom = currentDate.AddDays(-1);
                    dateTo = dateFrom.AddDays(1).AddSeconds(-1);
                    break;

                case "ThisWeek":
                    // The offset counts days back to the culture's first weekday: on Wednesday (3)
                    // with Monday (1) first, (3 - 1 + 7) % 7 = 2; the +7 keeps it non-negative, so
                    // Sunday (0) with Monday first gives 6.
                    dateFrom = currentDate.AddDays(-(((int)System.DateTime.Today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
                    dateTo = dateFrom.AddDays(7).AddSeconds(-1);
                    break;

                case "LastWeek":
                    // The same offset plus 7 more days lands on the previous week's first day; its
                    // end is the second before this week starts.
                    dateFrom = currentDate.AddDays(-(((int)System.DateTime.Today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7) - 7);
                    dateTo = dateFrom.AddDays(7).AddSeconds(-1);
                    break;

                case "ThisMonth":
                    // Adding 1 - Day moves back to the first of the month, e.g. day 17 gives
                    // AddDays(-16); AddMonths(1) then covers months of any length.
                    dateFrom = currentDate.AddDays(1 - currentDate.Day);
                    dateTo = dateFrom.AddMonths(1).AddSeconds(-1);
                    break;

                case "LastMonth":
                    // AddMonths(-1) may clamp the day, e.g. a 31st to the 30th, but only the month
                    // matters because the day is reset to 1 next.
                    DateTime prevMonth = currentDate.AddMonths(-1);
                    dateFrom = prevMonth.AddDays(1 - prevMonth.Day);
                    dateTo = dateFrom.AddMonths(1).AddSeconds(-1);
                    break;

                case "Last24":
                    // Last24 ends at the selected object's last message time rather than now and
                    // starts exactly 24 hours earlier, not at midnight.
                    dateTo = MainForm.GetObjectLastMessageTime(ObjectsForm.SelectedObjectId);
                    dateFrom = dateTo.AddDays(-1);
                    break;
            }

            // If the current To is earlier than the new From, To is written first; otherwise From
            // is written first, so when the editors already hold From before To they never hold a
            // From later than To between the two assignments.
            DateTime currentDateTo = Convert.ToDateTime(trackToBarEditItem.EditValue);
            if (currentDateTo < dateFrom)
            {
                trackToBarEditItem.EditValue = dateTo;
                trackFromBarEditItem.EditValue = dateFrom;
            }
            else
            {
                trackFromBarEditItem.EditValue = dateFrom;
                trackToBarEditItem.EditValue = dateTo;
            }
            // The track is reloaded with the new period.
            await ShowTrackOnClick();
        }

        #endregion Reports Bar Menu

        #region Object groups

        /// <summary>
        /// Applies the selected object group and resets the local group selection
        /// </summary>
        private async void SelectGroupLookupBarItemEditValueChanged(object sender, EventArgs e)
        {
            // Choosing a group always drops the local group selection.
            _selectedLocalGroupId = -1;

            // The local group editor is reset only when the local group list has entries.
            if (_objectLocalGroupBindingSource.Count > 0)
            {
                // The handler is detached while the editor is reset, so the reset does not run the
                // local group logic, and is attached again afterwards.
                selectLocalGroupLookupBarItem.EditValueChanged -= SelectLocalGroupLookupBarItemEditValueChanged;

                selectLocalGroupLookupBarItem.EditValue = _selectedLocalGroupId;

                selectLocalGroupLookupBarItem.EditValueChanged += SelectLocalGroupLookupBarItemEditValueChanged;
            }

            object groupId = selectGroupLookupBarItem.EditValue;
            if (groupId != null)
            {
                // The value is parsed with invariant number formatting; a value that is not
                // numeric throws here.
                Telleza.Common.Track.TrackData.SelectedObjectGroupId = Convert.ToInt32(groupId, NumberFormatInfo.InvariantInfo);
                CloseMessageForm();

                // The GPS layer is cleared before the objects are refreshed for the new group.
                await Mapping.MapsManager.Default.ClearGPSLayer(Mapping.ClearPushpinsMode.ClearAll, true);

                ObjectsForm.RefreshObjects(true);
                _objectFillingAlreadyCalled = true;
            }

            // Runs whether or not a group value is set.
            DisableEnableDriverAccess();
        }

        #endregion Object groups

        #region Object filters

        private async void filterObjectsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            await SetObjectFilter(true);
        }

        /// <summary>
        /// Clears all object filter editors and reapplies the filter
        /// </summary>
        private async void resetObjectsFilterBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            var itemLinks = objectsFilterRibbonPageGroup.ItemLinks;

            // Starting at index 2 skips the group's first two item links; only BarEditItems are
            // cleared, and other item types are left as they are.
            for (int i = 2; i < itemLinks.Count; i++)
            {
                var editItem = itemLinks[i].Item as BarEditItem;
                if (editItem != null)
                    editItem.EditValue = string.Empty;
            }

            await SetObjectFilter(true);
        }

        #endregion Object filters

        #region Events Map Popup

        /// <summary>
        /// Adds a pushpin showing the address of the clicked map point
        /// </summary>
        private async void mapPointAddressBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu item's Tag carries the clicked map point; without it, whether the Tag is
            // null or of another type, nothing is added.
            var menuArgs = e.Item.Tag as MapContextMenuItemClickEventArgs;
            if (menuArgs == null)
                return;

            // The pushpin sits at the clicked location with an expanded balloon and ShowAddress
            // set, and keeps the menu arguments in its Tag.
            Pushpin pushpin = new Pushpin
            {
                Location = menuArgs.Location,
                Title = tavl.Properties.Resources.MapPointAddress,
                Details = "",
                Symbol = Symbol.Default,
                Size = SymbolSize.Big,
                BalloonState = BalloonState.Expanded,
                Tag = menuArgs,
                ShowAddress = true
            };

            // CancellationToken.None means this add cannot be cancelled.
            await Mapping.MapsManager.Default.AddPushpinAsync(pushpin, true, CancellationToken.None);
        }

        #endregion Events Map Popup
    }
}
