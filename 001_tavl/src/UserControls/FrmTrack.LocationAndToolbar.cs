/*
 * Ties the track grid and toolbar to the map: selecting a row shows that message's point on the
 * map, and with Ctrl held it also asks the service for track length and fuel between two rows.
 * Clearing runs with map redrawing suppressed and removes GPS-layer content, a geofence rectangle
 * and planned-route pushpins, then drops the stop-pushpin ids. ShowLocation uses those ids to keep
 * stop pushpins when it clears the map. The two record-mode buttons act as a pair, store the
 * choice in AppConfig and rebuild the track table only when the formatter reports changed options.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Telleza.Common.Track;
using tavl.Graph;
using tavl.Mapping;
using telleza;

namespace tavl.UserControls
{
   public partial class FrmTrack : XtraForm, INotifyPropertyChanged
   {
      public async Task ShowLocation(int messageIndex, bool clearPrevious)
      {
         if (IsTrackSourceEmpty)
            return;

         // The binding position moves to messageIndex before any clearing, so the grid's current
         // row matches the point shown.
         if (clearPrevious)
         {
            TrackBindingSource.Position = messageIndex;

            var ids = _stopPushpinIdArray;

            // When stop pushpin ids are known, everything except them is cleared; otherwise
            // objects are cleared and placemarks stay.
            if (ids?.Any() == true)
               await MapsManager.Default.ClearPushpinsExcept(ids);
            else
               await MapsManager.Default.ClearPushpins(ClearPushpinsMode.ClearObjectsLeavePlacemarks);
         }

         // In replay mode only the positioning and clearing above take place, and no point info is
         // drawn.
         if (_inTrackReplayMode)
            return;

         int speed;

         // Speed is read as text. A value that does not parse, or that equals
         // ObjectMessages.UnknownSpeed, removes any shown point info and reports the location as
         // unavailable.
         if (int.TryParse(((DataRowView) TrackBindingSource[messageIndex])["Speed"].ToString(), out speed) && speed != ObjectMessages.UnknownSpeed)
            await MapsManager.Default.ShowTrackPointInfo(messageIndex, clearPrevious);
         else
         {
            await MapsManager.Default.ClearTrackPointInfo();

            FrmMsgBox.ShowLocationNa();
         }
      }

      public async Task PerformClearing(bool concurrent)
      {
         // The caller's suppression setting is saved here and restored after clearing rather than
         // forced back to false.
         bool suppressMapRedrawingPrev = MapsManager.Default.SuppressMapRedrawing;

         MapsManager.Default.SuppressMapRedrawing = true;

         await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.LeaveObjectsAndPlacemarks, false);

         // An id of -1 means no geofence rectangle is on the map.
         if (_geoFenceZoneId != -1)
            MapsManager.Default.ClearRectangle(_geoFenceZoneId);

         if (_plannedRoutePushpins?.Count > 0)
         {
            await MapsManager.Default.ClearPushpins(_plannedRoutePushpins.Values.ToList());

            _plannedRoutePushpins = null;
         }

         MapsManager.Default.ClearGPSLayerObjectPushpinCache();
         MapsManager.Default.SuppressMapRedrawing = suppressMapRedrawingPrev;

         // With the ids gone, the next ShowLocation clear takes the branch that clears objects and
         // leaves placemarks.
         _stopPushpinIdArray = null;
      }

      private async void FrmTrack_VisibleChanged(object sender, EventArgs e)
      {
         if (Visible)
            await PerformClearing(false);

         _prevVisible = Visible;
      }

      private async void hideTrackBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
      {
         await PerformClearing(false);
         await HideTrack();
      }

      private async void clearTrackBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
      {
         await PerformClearing(true);
      }

      private async void trackView_RowChanged(object sender, FocusedRowChangedEventArgs e)
      {
         ShowCameraImageForCurrentRow();

         TrackBindingSourceCurrentChanged = true;

         if (!_inTrackReplayMode && trackView.SelectedRowsCount > 0)
         {
            int[] rows = trackView.GetSelectedRows();
            // When the focused row is the first selected one, the location is shown with clearing
            // and the graph and Ctrl handling are skipped.
            var selectedAndPreviousRow = trackView.FocusedRowHandle == rows[0];

            if (selectedAndPreviousRow)
            {
               await ShowLocation(TrackBindingSource.Position, true);
               return;
            }

            if (MainForm.Instance.GraphsDockPanel.Visibility == DockVisibility.Visible)
               await GraphsForm.Instance.SelectMessage((long) ((DataRowView) TrackBindingSource[TrackBindingSource.Position])["MessageID"], ModifierKeys != Keys.Control);

            // Holding Ctrl passes false, so earlier pushpins and the graph selection are kept
            // instead of cleared.
            if (!GraphsForm.Instance.UpdateTrackChecked)
               await ShowLocation(TrackBindingSource.Position, ModifierKeys != Keys.Control);

            if (ModifierKeys == Keys.Control)
            {
               // The two ends are the lowest selected row and the current row's data-source index,
               // swapped if needed so rowInd1 ≤ rowInd2. For example, selected rows {3, 7, 9} with
               // index 5 give the ends 3 and 5, and rows 7 and 9 are unselected.
               int rowInd1 = rows.Min();
               int rowInd2 = trackView.GetDataSourceRowIndex(TrackBindingSource.Position);

               if (rowInd1 > rowInd2)
               {
                  int temp = rowInd2;
                  rowInd2 = rowInd1;
                  rowInd1 = temp;
               }

               foreach (var rowNo in rows.Where(r => r != rowInd1 && r != rowInd2))
                  trackView.UnselectRow(rowNo);

               DateTime t1 = GetDateTimeFromBindingSource(rowInd1);
               DateTime t2 = GetDateTimeFromBindingSource(rowInd2);
               var userState = new UserState();
               // The request's guid and time range replace any earlier entry in
               // _lastDistanceAndFuelRequest.
               _lastDistanceAndFuelRequest = new object[] { userState.Guid, t1, t2 };

               SessionData.Service.GetTrackLengthAndFuelAsync(TrackData.ClientId, SelectedObjectId, t1.ToUniversalTime(), t2.ToUniversalTime(), userState);

               MainForm.Instance.AddAsyncOperation(userState);
            }
         }
      }

      private async void fillEmptyRecordsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
      {
         // The two buttons act as a radio pair: a click on the one that is down leaves it down
         // and the option as it is, instead of leaving neither down.
         if (!fillEmptyRecordsBarButtonItem.Down)
         {
            fillEmptyRecordsBarButtonItem.Down = true;
            return;
         }

         // Pressing this button releases the other one, so only one stays down.
         showRealRecordsBarButtonItem.Down = !fillEmptyRecordsBarButtonItem.Down;

         // In both handlers the config flag follows the fill button's Down state.
         AppConfig.Default.FillTrackEmptyFields = fillEmptyRecordsBarButtonItem.Down;

         await UpdateTrackIfOptionsChanged();
      }

      private async void showRealRecordsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
      {
         if (!showRealRecordsBarButtonItem.Down)
         {
            showRealRecordsBarButtonItem.Down = true;
            return;
         }

         fillEmptyRecordsBarButtonItem.Down = !showRealRecordsBarButtonItem.Down;

         AppConfig.Default.FillTrackEmptyFields = fillEmptyRecordsBarButtonItem.Down;

         await UpdateTrackIfOptionsChanged();
      }

      private async void trackOptions_Changed(object sender, EventArgs e)
      {
         await UpdateTrackIfOptionsChanged();
      }

      private async Task UpdateTrackIfOptionsChanged()
      {
         // The table is rebuilt only when TrackDataFormatter reports changed options for the
         // current data set and table, so an unchanged click does not reload the track.
         if (TrackDataFormatter.HasOptionsChanged(_objectMessagesDataSet, GetTrackDataTable(), IsAdvancedTrack))
            await SetTrackDataTable();
      }
   }
}
