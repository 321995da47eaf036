/*
 * Handles the completion of the asynchronous object-list web requests. Each handler removes its
 * pending operation from MainForm. On error or cancellation it clears _refreshing and re-enables
 * refresh; otherwise it sets the list mode, marks the list for clearing and passes the result to
 * GetObjectsX. The client-filter handler differs when SessionData.PlacemarksService exists: it
 * parks the result in temporary fields and starts a placemarks request instead.
 * PaintObjectsOnMapAsync redraws object pushpins while map redrawing is suppressed, then zooms and
 * reselects rows, and the remaining methods rebuild the GPS layer, apply new filter keys and route
 * grid double-clicks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using tavl.Mapping;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Jalterex.Mapping;
using tavl;
using tavl.WebRef;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using System.Threading.Tasks;

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
        private async void ObjectsService_GetClientLastMsgByFilterCompleted(object sender, GetClientLastMsgByFilterCompletedEventArgs e)
        {
            // The pending operation is removed and refresh is re-enabled before the error is
            // rethrown, so the form does not stay in the refreshing state.
            if (e.Error != null)
            {
                MainForm.Instance.RemoveAsyncOperation(e.UserState);

                _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }
            if (e.Cancelled)
            {
                MainForm.Instance.RemoveAsyncOperation(e.UserState);

                _refreshing = false;
                EnableRefresh(true);
                if (Log.IsDebugEnabled) Log.Debug("Webservice request cancelled by user.");
            }
            else if (SessionData.PlacemarksService != null)
            {
                // The result is kept in temporary fields instead of being loaded here, and the
                // mode goes to _tempObjectListMode rather than _objectListMode.
                _tempObjectsListDataSet = e.Result;
                _tempObjectListMode = ObjectListMode.FilteredClientObjects;

                var userState = new UserState();
                SessionData.PlacemarksService.GetPlacemarksAsync(userState);
                // The placemarks request is registered before this request is removed, so one
                // pending operation stays registered throughout.
                MainForm.Instance.AddAsyncOperation(userState);
                MainForm.Instance.RemoveAsyncOperation(e.UserState);
            }
            else
            {
                // With no placemarks service the result is loaded at once, as the other handlers
                // do.
                MainForm.Instance.RemoveAsyncOperation(e.UserState);
                _objectListMode = ObjectListMode.FilteredClientObjects;
                _clearObjectList = true;
                await GetObjectsX(e.Result);
            }
        }
        private async void ObjectsService_GetObjectsByLastRecordInPeriodOfTimeCompleted(object sender, GetObjectsByLastRecordInPeriodOfTimeCompletedEventArgs e)
        {
			// Unlike the client-filter handler, this removal happens first, before any branch.
			MainForm.Instance.RemoveAsyncOperation(e.UserState);

			if (e.Error != null)
			{
			    _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }
            if (e.Cancelled)
			{
			    _refreshing = false;
                EnableRefresh(true);
				if (Log.IsDebugEnabled) Log.Debug("Webservice GetObjectsByLastRecordInPeriodOfTimeAsync request cancelled by user.");
			}
			else
			{
				// The three period and filter handlers all use FilteredObjects mode and differ
				// only in which request completed.
				_objectListMode = ObjectListMode.FilteredObjects;
				_clearObjectList = true;
				await GetObjectsX(e.Result);
			}
		}
        private async void ObjectsService_GetObjectsFilterLessDataCompleted(object sender, GetObjectsFilterLessDataCompletedEventArgs e)
        {
			MainForm.Instance.RemoveAsyncOperation(e.UserState);

			if (e.Error != null)
			{
			    _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }

			if (e.Cancelled)
			{
                _refreshing = false;
                EnableRefresh(true);
                if (Log.IsDebugEnabled) Log.Debug("Webservice GetObjectsFilterLessDataAsync request cancelled by user.");
			}
			else
			{
				_objectListMode = ObjectListMode.FilteredObjects;
				_clearObjectList = true;
				await GetObjectsX(e.Result);
			}
		}
        private async void ObjectsService_GetObjectsFilterNoSmsCompleted(object sender, GetObjectsFilterNoSmsCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                _refreshing = false;
                EnableRefresh(true);
                throw e.Error;
            }

            if (e.Cancelled)
            {
                _refreshing = false;
                EnableRefresh(true);
                if (Log.IsDebugEnabled) Log.Debug("Webservice GetObjectsFilterNoSmsAsync request cancelled by user.");
            }
            else
            {
                _objectListMode = ObjectListMode.FilteredObjects;
                _clearObjectList = true;
                await GetObjectsX(e.Result);
            }
        }

		public async Task PaintObjectsOnMapAsync()
		{
            // With no maps there is nothing to paint, so no map events are registered and
            // OnPaintObjectsOnMapCompleted is not raised.
            if (!MapsManager.Default.GetAllMaps().Any())
                return;

            RegisterMapEvents();

			Operations.RenderingObject.Start();
			_paintingObjectsOnMap = true;
		    // Redrawing stays suppressed while pushpins are updated and objects zoomed, and it is
		    // turned back on before rows are selected.
		    MapsManager.Default.SuppressMapRedrawing = true;
		    await MapsManager.Default.GetActiveMap().WaitForMapAsync(TimeSpan.FromSeconds(AppConfig.Default.MapLoadTimeout));
            await MapsManager.Default.ClearSelectedPushpin();

			// When the ShowObjectsNumbersInMap setting has changed since the last paint, the
			// stored id set is cleared, so UpdateObjectPushpins receives null instead of the
			// earlier ids.
			if (_showOnMapOptionFlag != AppConfig.Default.ShowObjectsNumbersInMap)
			{
				_showOnMapOptionFlag = AppConfig.Default.ShowObjectsNumbersInMap;
				_objectIdsToUpdate = null;
			}

			await UpdateObjectPushpins(_objectIdsToUpdate);
			ZoomObjects(_allSelectedIds, AppConfig.Default.ObjectsZoomMode);

			MapsManager.Default.SuppressMapRedrawing = false;
			_paintingObjectsOnMap = false;
			// Rows are selected only after _paintingObjectsOnMap is cleared.
			SelectObjectRows(_allSelectedIds);
			OnPaintObjectsOnMapCompleted();
		}

		private async Task RefreshInBackgroundAsync()
		{
			// RefreshListsAsync runs on a thread-pool thread rather than the UI thread.
			await Task.Run(new Func<Task>(RefreshListsAsync));
		}

		private async Task delayedInvoke(bool drowPanAarea)
		{
			await MainForm.Instance.UpdateEventsMessageList();
		}

		private async Task delayedInvokeUpdateMessageList()
		{
			await MainForm.Instance.TrackForm.UpdateMessageList();
		}

		public async Task CreateObjectsInGpsLayer(IEnumerable<int> objectIds = null)
		{
			// A null argument means the ids come from GetObjectIds.
			if (objectIds == null)
				objectIds = GetObjectIds();

			var ids = new HashSet<int>(objectIds);
			// Every trailer attached to an object is added, so its entry is cleared from the GPS
			// layer too. For example, ids {1, 2} plus attached trailer 7 clears {1, 2, 7}.
			ids.UnionWith(TrailersService.GetTrailers().Where(TrailersService.IsAttachedToObject));

			await MapsManager.Default.ClearGPSLayer(ids);

			// Attached trailers are taken back out of the set once the clear has finished.
			ids.RemoveWhere(x => TrailersService.IsTrailer(x) && TrailersService.IsAttachedToObject(x));

			await MapsManager.Default.CreateObjectsInGpsLayer();
		}

		/// <summary>
		/// Performes some actions after and synchronously with FrmSettings
		/// .NET windows form ShowDialog() method.
		/// </summary>
		/// <param name="refreshObjectsList">If true object list will be refreshed.</param>
		public async Task FilterSettingsUpdated(IList<int> keyIds, bool refreshObjectsList)
		{
			// The keys are stored even when no list refresh is requested.
			_filterKeyIds = keyIds;

			if (refreshObjectsList)
			{
				SetBindingSource();

				// Repaint objects on map only if the objects list is updated and
				// the object list panel is in focus.

				if (MainForm.Instance.ActiveOperationForm == this)
					await RepaintObjectsOnMap();
			}
		}

        private async void objectGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Senders that are not a GridView are ignored.
            if (!(sender is GridView gridView)) 
                return;

            // The cursor's screen position is converted to grid-control coordinates before being
            // passed on.
            var pt = gridView.GridControl.PointToClient(Control.MousePosition);

            if (gridView == objectsGridView)
                await DoObjectGridViewRowDoubleClick(pt);
        }
	}
}
