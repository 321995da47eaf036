/*
 * Loads object data through asynchronous service calls, keeps it in _objectsTable and draws the
 * objects visible through _objectsBindingSource on the map. Each Show* request validates the time
 * interval, disables refresh, starts a service call and registers its UserState with MainForm. The
 * matching ws_*Completed handler then replaces or merges _objectsTable, disposes that state and
 * awaits RepaintObjectsOnMap. The three filter handlers also re-enable refresh in their finally
 * blocks. Row filtering by object ids, selection, zooming and listener events are handled here
 * too, and each module type is mapped to its configuration form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalterex;
using Jalterex.Gps;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.FM4Configuration;
using tavl.Mapping;
using tavl.WebRef;
using AT1000 = tavl.FM4Configuration.AT1000;
using FM2 = tavl.FM4Configuration.FM2;
using FM10 = tavl.FM4Configuration.FM10;
using FM11 = tavl.FM4Configuration.FM11;
using FM33 = tavl.FM4Configuration.FM33;
using FM34 = tavl.FM4Configuration.FM34;
using FM4 = tavl.FM4Configuration;
using FM53 = tavl.FM4Configuration.FM53;
using FM55 = tavl.FM4Configuration.FM55;
using ON1110 = tavl.FM4Configuration.ON1110;
using FM12 = tavl.FM4Configuration.FM12;
using DevExpress.XtraGrid.Views.Grid;
using System.Threading.Tasks;

namespace tavl.UserControls
{
    public sealed partial class FrmObjects : XtraForm
    {
        #region IDs conversion

        /// <summary>
        /// Scans the binding source's current view, so the filter and sort apply, for the first
        /// DataRowView whose ObjectId equals objectId and returns its position. Items that are not
        /// DataRowView are skipped. Returns null when there is no binding source, no data source or
        /// no match.
        /// </summary>
        private int? IndexFromObjectId(int objectId)
        {
            if (_objectsBindingSource != null && _objectsBindingSource.DataSource != null)
            {
                var matchingItems = _objectsBindingSource.Cast<object>()
                    .Select(item => new
                    {
                        item,
                        rowView = item as DataRowView
                    })
                    .Where(a => (a.rowView != null)
                                && ((int)a.rowView["ObjectId"] == objectId))
                    .Select(a => a.item);

                // The query is lazy and the loop returns on its first item, so scanning stops at
                // the first match and any later rows with the same id are ignored.
                foreach (var matchingItem in matchingItems)
                {
                    return _objectsBindingSource.IndexOf(matchingItem);
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// The layout is written only when rows exist and the remember-layout setting is on. A grid
        /// with no rows leaves the stored layout untouched.
        /// </summary>
        private void SaveLayout()
        {
            if ((_objectsBindingSource != null) && (_objectsBindingSource.Count > 0))
            {
                if (AppConfig.Default.RememberWindowsLayout)
                {
                    objectsGridView.SaveLayoutToRegistry(MainLayoutRegistryKey);
                }
            }
        }

        #region Event passing

        public event EventHandler PaintObjectsOnMapCompleted;

        public event EventHandler LastObjectMessagesChanged;

        public event EventHandler SelectedObjectChanged;

        public event EventHandler ObjectsBindingSourceChanged;

        /// <summary>
        /// When the client changes, the reverse-geocoding menu is reset and the local groups are
        /// reloaded for the new client.
        /// </summary>
        private void MainFormInstance_SelectedClientChanged(object sender, EventArgs e)
        {
            SetRevGeoDataSourceMenuItem(true, null);
            GetUserLocalGroupsByClient();
        }

        private void Instance_AsyncOperationCancelled(object sender, EventArgs e)
        {
            OnRefreshRepaintOperationEnded();
        }

        /// <summary>
        /// Groups are fetched for TrackData.ClientId. The menu and the main form each get their own
        /// Copy() of the LOCALGROUP table, so neither shares a DataTable instance with the other or
        /// with _localGroupingDataSet.
        /// </summary>
        private void GetUserLocalGroupsByClient()
        {
            _localGroupingDataSet = SessionData.Service.GetUserLocalGroupsByClient(TrackData.ClientId);
            AddItemsToLocalGroupingSubItem(_localGroupingDataSet.Tables["LOCALGROUP"].Copy());
            MainForm.Instance.RefreshLocalGroupBindingSource(_localGroupingDataSet.Tables["LOCALGROUP"].Copy());
        }

        /// <summary>
        /// In auto-refresh mode the refresh interval is set again after every finished map paint,
        /// using the configured number of seconds. The progress indicator is reset to zero in every
        /// case.
        /// </summary>
        private void FrmObjects_PaintObjectsOnMapCompleted(object sender, EventArgs e)
        {
            if (_autoRefreshMode)
            {
                UpdateAutoRefreshInterval(TimeSpan.FromSeconds(AppConfig.Default.AutoRefreshInterval));
            }
            
            MainForm.Instance.SetProgressToZero();
        }

        /// <summary>
        /// A selection on the map updates pushpin icons for every object currently in the binding
        /// source. UpdateObjectPushpins reports its own exceptions, so none escape this async void
        /// handler.
        /// </summary>
        private async void Default_ObjectSelectedEvent(object sender, ObjectSelectedEventArgs e)
        {
            await UpdateObjectPushpins(GetObjectIds());
        }

        /// <summary>
        /// The map is repainted first, and SelectedObjectChanged is raised only after that. Here it
        /// is raised with null arguments, while OnSelectedObjectChanged passes EventArgs.Empty.
        /// </summary>
        private async void objectsGridView_RowClick(object sender, RowClickEventArgs e)
        {
            await RepaintObjectsOnMap();
            if (null != SelectedObjectChanged)
            {
                SelectedObjectChanged(this, null);
            }
        }

        /// <summary>
        /// When called off the UI thread, the method queues itself with BeginInvoke and returns at
        /// once. Handlers then run later on the UI thread, not before this call returns.
        /// </summary>
        private void OnLastObjectMessagesChanged()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(OnLastObjectMessagesChanged));
                return;
            }

            if (null != LastObjectMessagesChanged)
            {
                LastObjectMessagesChanged(this, EventArgs.Empty);
            }
        }

        private void OnSelectedObjectChanged()
        {
            if (null != SelectedObjectChanged)
            {
                SelectedObjectChanged(this, EventArgs.Empty);
            }
        }

        private void OnObjectsBindingSourceChanged()
        {
            if (ObjectsBindingSourceChanged != null)
            {
                ObjectsBindingSourceChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The rendering operation and the refresh/repaint operation are ended before listeners are
        /// notified, so handlers see the operation as already finished.
        /// </summary>
        private void OnPaintObjectsOnMapCompleted()
        {
            Operations.RenderingObject.Stop();
            OnRefreshRepaintOperationEnded();
            if (null != PaintObjectsOnMapCompleted)
            {
                PaintObjectsOnMapCompleted(this, EventArgs.Empty);
            }
        }

        private async void PlacemarksService_GetPlacemarksCompleted(object sender, tavl.Placemarks.GetPlacemarksCompletedEventArgs e)
        {
            await RepaintObjectsOnMap();
        }

        /// <summary>
        /// The whole object table is replaced by the service result. Listeners are told about the
        /// new messages only after the repaint finishes.
        /// </summary>
        private async void ws_GetClientLastMsgCompleted(object sender, GetClientLastMsgCompletedEventArgs e)
        {
            _objectsTable = e.Result.Tables["Object"];
            ((UserState)e.UserState).Dispose();
            await RepaintObjectsOnMap();

            OnLastObjectMessagesChanged();
            Operations.ReceivingObjectData.Stop();
            MainForm.Instance.SetDefaultStatus();
        }

        /// <summary>
        /// Merges a partial update into _objectsTable instead of replacing it. Rows flagged Removed
        /// are deleted from the table and from the placemarks. The remaining rows overwrite the
        /// matching table rows.
        /// </summary>
        private async void ws_GetClientLastMsgDiffCompleted(object sender, GetClientLastMsgDiffCompletedEventArgs e)
        {
            DataTable diffTable = e.Result.Tables["Object"];

            ((UserState)e.UserState).Dispose();

            if (null != diffTable && diffTable.Columns.Contains("Removed"))
            {
                // Iterating backwards lets rows be removed from diffTable without shifting the
                // indexes still to be visited.
                for (int index = diffTable.Rows.Count - 1; index >= 0; index--)
                {
                    var row = diffTable.Rows[index];
                    if ((int)row["Removed"] == 1)
                    {
                        DataRow orginalDataRow = _objectsTable.Rows.Cast<DataRow>().FirstOrDefault(x => (int)x["ObjectId"] == (int)row["ObjectId"]);
                        if (null != orginalDataRow)
                        {
                            _objectsTable.Rows.Remove(orginalDataRow);
                        }

                        // A placemark is removed only when one exists for the object id. -1 from
                        // the lookup means there is no placemark.
                        int removedElementIndex = MainForm.Instance.Placemarks.GetPlacemarksIndexByObjectId((int)row["ObjectId"]);
                        if (-1 != removedElementIndex)
                        {
                            MainForm.Instance.Placemarks.RemoveAt(removedElementIndex);
                        }
                    }

                    // A row flagged as removed is dropped from the diff here. Only changed rows
                    // stay in diffTable after this loop.
                    if ((int)row["Removed"] == 1)
                    {
                        diffTable.Rows.Remove(row);
                    }
                }
                // The Removed column is dropped so that the whole ItemArray of each diff row can
                // be copied into an _objectsTable row below, which needs matching columns.
                diffTable.Columns.Remove("Removed");
            }

            if (null != diffTable)
            {
                // The search resumes from the last match, so diff rows are expected in the same
                // order as table rows. For example, with table ids [5, 7, 9] and diff ids [9, 7],
                // id 9 matches at index 2 and sets pos to 2. The search for 7 then starts at index
                // 2, finds nothing, and row 7 is left unchanged.
                int pos = 0;
                foreach (DataRow item in diffTable.Rows)
                {
                    for (int i = pos; i < _objectsTable.Rows.Count; i++)
                    {
                        if ((int)_objectsTable.Rows[i]["ObjectId"] == (int)item["ObjectId"])
                        {
                            pos = i;
                            // The Activity value already held in the table is copied into the
                            // incoming row before the overwrite, so it survives the merge unless
                            // it is DBNull.
                            if (!(_objectsTable.Rows[i]["Activity"] is DBNull))
                                item["Activity"] = Convert.ToInt32(_objectsTable.Rows[i]["Activity"]);
                            _objectsTable.Rows[i].ItemArray = item.ItemArray;
                            break;
                        }
                    }
                }
            }

            await RepaintObjectsOnMap();
            OnLastObjectMessagesChanged();
            Operations.ReceivingObjectData.Stop();
            MainForm.Instance.SetDefaultStatus();
        }

        /// <summary>
        /// After a filtered load, the map is repainted and the grid filter is set to the selected
        /// object only when the grid has rows. Otherwise the status is just reset. The finally
        /// block always restores refresh state, even on failure.
        /// </summary>
        private async void ws_GetClientLastMsgByFilterCompleted(object sender, GetClientLastMsgByFilterCompletedEventArgs e)
        {
            try
            {
                _objectsTable = e.Result.Tables["Object"];
                ((UserState)e.UserState).Dispose();

                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.ReceivedObj);

                if (objectsGridView.RowCount > 0)
                {
                    await RepaintObjectsOnMap();
                    // The id list holds the selected ObjectId, or -1 when nothing is selected.
                    // Passing false skips row selection, zooming and the repaint inside
                    // SetFilterByKey, since the map was just repainted.
                    await SetFilterByKey(new List<int>() { SelectedObject == null ? -1 : (int)SelectedObject["ObjectId"] },
                        false);
                    OnLastObjectMessagesChanged();
                    MainForm.Instance.SetDefaultStatus();
                    OnSelectedObjectChanged();
                }
                else
                {
                    MainForm.Instance.ResetStatus();
                }
            }
            catch (Exception exception)
            {
                MainForm.Instance.UnhandledException(exception);
            }
            finally
            {
                Operations.ReceivingObjectData.Stop();
                EnableRefresh(true);
                _refreshing = false;
            }
        }

        /// <summary>
        /// Replaces the table with objects found by last record in a period, then repaints. The
        /// finally block stops the receive operation and re-enables refresh whether or not this
        /// succeeded.
        /// </summary>
        private async void ws_GetObjectsByLastRecordInPeriodOfTimeCompleted(object sender, GetObjectsByLastRecordInPeriodOfTimeCompletedEventArgs e)
        {
            try
            {
                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.ReceivedObj);
                
                _objectsTable = e.Result.Tables["Object"];

                ((UserState)e.UserState).Dispose();
                await RepaintObjectsOnMap();
                MainForm.Instance.SetDefaultStatus();
            }
            catch (Exception exception)
            {
                MainForm.Instance.UnhandledException(exception);
            }
            finally
            {
                Operations.ReceivingObjectData.Stop();
                EnableRefresh(true);
                _refreshing = false;
            }
        }

        /// <summary>
        /// Same replace-and-repaint sequence for the result of the low-message-count query. Refresh
        /// is re-enabled in finally.
        /// </summary>
        private async void ws_GetObjectsFilterLessDataCompleted(object sender, GetObjectsFilterLessDataCompletedEventArgs e)
        {
            try
            {
                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.ReceivedObj);
                _objectsTable = e.Result.Tables["Object"];
                ((UserState)e.UserState).Dispose();
                await RepaintObjectsOnMap();
                MainForm.Instance.SetDefaultStatus();
            }
            catch (Exception exception)
            {
                MainForm.Instance.UnhandledException(exception);
            }
            finally
            {
                Operations.ReceivingObjectData.Stop();
                EnableRefresh(true);
                _refreshing = false;
            }
        }

        /// <summary>
        /// Same replace-and-repaint sequence for the result of the no-SMS query. Refresh is
        /// re-enabled in finally.
        /// </summary>
        private async void ws_GetObjectsFilterNoSmsCompleted(object sender, GetObjectsFilterNoSmsCompletedEventArgs e)
        {
            try
            {
                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.ReceivedObj);
                _objectsTable = e.Result.Tables["Object"];
                ((UserState)e.UserState).Dispose();
                await RepaintObjectsOnMap();
                MainForm.Instance.SetDefaultStatus();
            }
            catch (Exception exception)
            {
                MainForm.Instance.UnhandledException(exception);
            }
            finally
            {
                Operations.ReceivingObjectData.Stop();
                EnableRefresh(true);
                _refreshing = false;
            }
        }

        /// <summary>
        /// Returns at once when no map provider exists. Otherwise it runs inside a cancellable
        /// operation and adds pushpins for the filtered rows, then placemarks, then geozones, and
        /// finally updates the map bounds. Only a run that finishes raises
        /// PaintObjectsOnMapCompleted and updates addresses.
        /// </summary>
        public async Task RepaintObjectsOnMap()
        {
            if (MainForm.Instance.MapProvider == null)
                return;

            try
            {
                OperationsExtensions.Start(Operations.RenderingObject);

                await RunCancellableOperationAsync(new InvokeFunctionFactoryAsync(async (progress, cancellationToken) =>
                {
                    // Shared counter across all per-row callbacks. Each row drawn with transitions
                    // gets the next number, starting at 0.
                    int graphCount = 0;
                    ITripsService tripsService = tavl.TripsService.Instance;

                    // Per-row callback used by AddPushpinsAsync. It returns false once
                    // cancellation is requested, otherwise it adds the row's text marker and, when
                    // transitions are shown, its trip calculation.
                    async Task<bool> RepaintObjectAsync(DataRow row, int index, CancellationToken token)
                    {
                        if (token.IsCancellationRequested)
                        {
                            return false;
                        }

                        await MainForm.Instance.MapProvider.AddTextMarkerAsync(row, index);

                        Tuple<double, double> position = new Tuple<double, double>(
                            (double)row["X"],
                            (double)row["Y"]
                            );

                        if (true == MainForm.Instance.ToolVisualOptions.ShowTransitions)
                        {
                            // Throwing here turns a cancellation between the marker and the trip
                            // calculation into OperationCanceledException, which the outer catch
                            // ignores.
                            token.ThrowIfCancellationRequested();

                            await tripsService.DoTripsAndMapCalculation(row, position, graphCount, -3);
                            graphCount++;
                        }

                        return true;
                    }

                    // The row index is ignored. Only the token state decides cancellation.
                    Func<int, bool> isCancellationRequested = i => cancellationToken.IsCancellationRequested;

                    // Rows come from the binding source, so only rows passing the current Filter
                    // are drawn.
                    var rows = _objectsBindingSource.Cast<DataRowView>().Select(x => x.Row);

                    // Placemarks are fetched from the service when one is configured, or an empty
                    // array is used, and the main form gets them before any pushpins are added.
                    tavl.Placemarks.Placemark[] placemarks = SessionData.PlacemarksService != null ? SessionData.PlacemarksService.GetPlacemarks() : new tavl.Placemarks.Placemark[0];
                    MainForm.Instance.UpdatePlacemarks(placemarks);

                    await MainForm.Instance.MapProvider.AddPushpinsAsync(rows, isCancellationRequested, RepaintObjectAsync);

                    await MainForm.Instance.MapProvider.AppendPlacemarkPushpinsAsync(placemarks,
                        isCancellationRequested);

                    MainForm.Instance.UpdateGeozones();

                   // Geozones are reloaded on every repaint but drawn, with cursor clipping, only
                   // when the geozone option is on.
                   if (true == MainForm.Instance.ToolVisualOptions.ShowGeozones)
                    {
                        MainForm.Instance.GeofencingService.DrawGeozonesOnMap();

                        MainForm.Instance.GeofencingService.ClipCursorIfNeed(cancellationToken);
                    }

                    MainForm.Instance.MapProvider.UpdateMapBounding();
                }));

                // Skipped when the operation is cancelled, because OperationCanceledException
                // jumps to the empty catch. Other errors go to the main form's unhandled exception
                // handling.
                OnPaintObjectsOnMapCompleted();
                MainForm.Instance.UpdateAddresses();
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception exception)
            {
                MainForm.Instance.UnhandledException(exception);
            }
        }

        private async Task UpdateObjectPushpins(IEnumerable<int> objectIds)
        {
            try
            {
                await MainForm.Instance.MapProvider.UpdatePushpinIconsAsync(objectIds);
            }
            catch (Exception e)
            {
                MainForm.Instance.UnhandledException(e);
            }
        }

        /// <summary>
        /// Returns a lazy sequence, so the ids reflect the binding source's contents when it is
        /// enumerated, not when it is created. Missing binding source or data source gives an empty
        /// sequence.
        /// </summary>
        private IEnumerable<int> GetObjectIds()
        {
            BindingSource bs = _objectsBindingSource;
            return bs == null || bs.DataSource == null
                ? Enumerable.Empty<int>()
                : bs.Cast<DataRowView>().Select(x => x.Row.Field<int>("ObjectId"));
        }
        #endregion

        /// <summary>
        /// Selection is cleared first, so null ids leave the grid with nothing selected. Each id is
        /// mapped to a list index and then to a grid row handle before selecting.
        /// </summary>
        private void SelectObjectRows(IEnumerable<int> selectedIds)
        {
            objectsGridView.ClearSelection();

            if (null == selectedIds)
            {
                return;
            }

            var rowHandles = GetObjectIndexes(selectedIds).Select(x => objectsGridView.GetRowHandle(x));
            foreach (int v in rowHandles)
            {
                objectsGridView.SelectRow(v);
            }
        }

        private void ZoomObjects(IEnumerable<int> objectIds, ObjectsZoomMode mode)
        {
            switch (mode)
            {
                case ObjectsZoomMode.SelectedObject:
                    ZoomSelected(objectIds);
                    break;
                case ObjectsZoomMode.AllObjects:
                    ZoomToAllObjects();
                    break;
            }
        }

        /// <summary>
        /// Null ids do nothing. When no selected object yields usable coordinates, the bounds are
        /// null and the view falls back to all objects.
        /// </summary>
        private void ZoomSelected(IEnumerable<int> selectedIds)
        {
            if (null == selectedIds)
            {
                return;
            }

            IGpsBounds bounds = GetObjectBounds(selectedIds);

            if (null == bounds)
            {
                // If no selected object => zoom to all objects.
                ZoomToAllObjects();
                return;
            }

            if (bounds.IsEmpty)
            {
                // If single object selected => move to object location.
                MapsManager.Default.CenterAt(bounds.NorthWest, -1);
                return;
            }

            MapsManager.Default.ZoomTo(bounds.NorthWest, bounds.SouthEast);
        }

        /// <summary>
        /// objectIds is materialised once, unless it is already a list, so the count check and the
        /// join don't enumerate it twice. Returns null for an empty list.
        /// </summary>
        private IGpsBounds GetObjectBounds(IEnumerable<int> objectIds)
        {
            var ids = objectIds as IList<int> ?? objectIds.ToList();
            if (0 == ids.Count)
            {
                return null;
            }

            // The join keeps only table rows whose ObjectId is in ids. Missing X or Y becomes 0
            // before the IsValid filter is applied.
            IGpsBounds bounds = _objectsTable.AsEnumerable()
                .Join(ids, x => x.Field<int>("ObjectId"), x => x, (x, _) => x)
                .Select(x => new
                {
                    Latitude = x.Field<double?>("Y") ?? 0,
                    Longitude = x.Field<double?>("X") ?? 0
                })
                .Select(x => new GpsLocation(x.Latitude, x.Longitude))
                .Where(x => x.IsValid()).GetBounds();

            return bounds;
        }

        /// <summary>
        /// Null coordinates become 0. NaN points and the exact (0, 0) point are dropped before the
        /// bounds are computed. The map zooms only when the bounds are non-null and not empty, so a
        /// single plotted object causes no zoom here. Errors are only logged.
        /// </summary>
        private void ZoomToAllObjects()
        {
            try
            {
                IGpsBounds bounds = _objectsTable.AsEnumerable().Select(x => new
                {
                    Latitude = x.Field<double?>("Y") ?? 0,
                    Longitude = x.Field<double?>("X") ?? 0
                })
                    .Where(x => x.Latitude.IsNotNaN() && x.Longitude.IsNotNaN()
                                && !(x.Latitude.Equals(0) && x.Longitude.Equals(0)))
                    .Select(x => new GpsLocation(x.Latitude, x.Longitude))
                    .Cast<IGpsLocation>().GetBounds();
                if ((null != bounds) && (false == bounds.IsEmpty))
                {
                    MapsManager.Default.ZoomTo(bounds.NorthWest, bounds.SouthEast);
                }
            }
            catch (Exception ex)
            {
                Log.Error(String.Empty, ex);
            }
        }

        private void RegisterMapEvents()
        {
            // The flag keeps the map selection handler from being subscribed more than once.
            if (false == _mapEventsRegistered)
            {
                MapsManager.Default.ObjectSelectedEvent += Default_ObjectSelectedEvent;
                _mapEventsRegistered = true;
            }
        }

        /// <summary>
        /// Filters the binding source to the given object ids. For example, [12, 40] gives the
        /// filter "&lt;ObjectId column&gt; IN (12, 40)", and null or an empty list removes the
        /// filter. With refreshObjectsList true, the method also selects the rows and zooms by the
        /// configured mode. In all cases it updates the trip path, dashboard and transitions for
        /// the focused row.
        /// </summary>
        public async Task SetFilterByKey(IList<int> keyIds, bool refreshObjectsList)
        {
            try
            {
                if (_objectsBindingSource.DataSource is DataTable)
                {
                    _objectsBindingSource.Filter = (keyIds == null) || (keyIds.Count == 0)
                        ? null
                        : DBNames.TableObject.ObjectId + " IN (" + string.Join(", ", keyIds) + ")";
                }
                else
                {
                    _objectsBindingSource.Filter = (keyIds == null) || (keyIds.Count == 0)
                        ? null
                        : DBNames.TableObject.ObjectId + " IN (" + string.Join(", ", keyIds) + ")";
                    // Only the branch for a data source that is not a DataTable starts the
                    // refresh/repaint operation.
                    if (refreshObjectsList)
                    {
                        OnRefreshRepaintOperationStarted();
                    }
                }
                // The repaint runs only when refreshObjectsList is true and the filter ends up
                // null or empty. A non-empty filter leaves the map as it is here.
                if (((_objectsBindingSource.Filter == null) || (_objectsBindingSource.Filter.Length <= 0)
                     && (MainForm.Instance.MapProvider != null)) && refreshObjectsList)
                {
                    await RepaintObjectsOnMap();
                }

                if (refreshObjectsList)
                {
                    SelectObjectRows(keyIds);
                    OperationsExtensions.Start(Operations.ZoomingMap);
                    ZoomObjects(keyIds, MainForm.Instance.ToolVisualOptions.ObjectsZoomMode);
                }

                int focusedRowHandle = objectsGridView.FocusedRowHandle;

                // A negative handle means no data row is focused, so the trip, dashboard and
                // transition updates are skipped.
                if (focusedRowHandle >= 0)
                {
                    DataRow focusedRow = objectsGridView.GetDataRow(focusedRowHandle);

                    if (focusedRow != null && MainForm.Instance.MapProvider != null)
                    {
                        await tavl.TripsService.Instance.DetailedTripSelectedPathChanged(focusedRow);
                        MainForm.Instance.DashboardContainerControl.UpdateValues(focusedRow,
                            MainForm.Instance.NotAvailableString);
                        if (true == MainForm.Instance.ToolVisualOptions.ShowTransitions)
                        {
                            MainForm.Instance.MapProvider.AddTransitionsOnTheMap(focusedRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MainForm.Instance.UnhandledException(e);
            }
        }

        /// <summary>
        /// Ignored while refresh is disabled, and nothing is requested if the user declines the
        /// corrected interval. Refresh stays disabled until
        /// ws_GetObjectsByLastRecordInPeriodOfTimeCompleted runs. The registered UserState is
        /// disposed in that handler.
        /// </summary>
        public void ShowObjectsWithoutData(int clientId, DateTime dateFrom, DateTime to, DataChannel dataChannel)
        {
            if (!_refreshEnabled)
            {
                return;
            }

            bool okPressed = ValidateTimeInterval(ref dateFrom, to);
            if (okPressed)
            {
                Operations.ReceivingObjectData.Start();
                MainForm.Instance.SetOnlineStatus(true);
                EnableRefresh(false);
                _refreshing = true;

                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.UpdateObjList, Color.Blue);

                var userState = new UserState();

                SessionData.Service.GetObjectsByLastRecordInPeriodOfTimeAsync(clientId, dateFrom, to, dataChannel,
                    TrackData.SelectedObjectGroupId, userState);
                MainForm.Instance.AddAsyncOperation(userState);
            }
        }

        /// <summary>
        /// The interval always ends at the current local time. The result arrives in
        /// ws_GetObjectsFilterNoSmsCompleted.
        /// </summary>
        public void ShowObjectsWithoutSms(int clientId, DateTime dateFrom, SmsType smsType, bool smsSentToObject)
        {
            if (!_refreshEnabled)
            {
                return;
            }

            bool okPressed = ValidateTimeInterval(ref dateFrom, DateTime.Now);
            if (okPressed)
            {
                Operations.ReceivingObjectData.Start();
                MainForm.Instance.SetOnlineStatus(true);
                EnableRefresh(false);
                _refreshing = true;

                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.UpdateObjList, Color.Blue);

                var userState = new UserState();

                SessionData.Service.GetObjectsFilterNoSmsAsync(clientId, dateFrom, smsType, smsSentToObject,
                    TrackData.SelectedObjectGroupId, userState);

                MainForm.Instance.AddAsyncOperation(userState);
            }
        }

        /// <summary>
        /// The request passes the message count to the service. The result arrives in
        /// ws_GetObjectsFilterLessDataCompleted, which re-enables refresh.
        /// </summary>
        public void ShowObjectsWithLessData(int clientId, DateTime dateFrom, DateTime dateTo, int messageCount)
        {
            if (!_refreshEnabled)
            {
                return;
            }

            bool okPressed = ValidateTimeInterval(ref dateFrom, dateTo);
            if (okPressed)
            {
                Operations.ReceivingObjectData.Start();
                MainForm.Instance.SetOnlineStatus(true);
                EnableRefresh(false);
                _refreshing = true;

                MainForm.Instance.SetInfoStatusStrip(Properties.Resources.UpdateObjList, Color.Blue);

                var userState = new UserState();

                SessionData.Service.GetObjectsFilterLessDataAsync(clientId, dateFrom, dateTo, messageCount,
                    TrackData.SelectedObjectGroupId, userState);
                MainForm.Instance.AddAsyncOperation(userState);
            }
        }

        /// <summary>
        /// The service returns a possibly corrected start time. When that is later than dateFrom,
        /// the user must confirm it. OK replaces dateFrom through the ref parameter and also
        /// MainForm.DateFrom, while any other answer returns false. A correction equal to or
        /// earlier than dateFrom returns true and leaves both unchanged.
        /// </summary>
        private static bool ValidateTimeInterval(ref DateTime dateFrom, DateTime dateTo)
        {
            DateTime correctedTime = SessionData.Service.CheckTimeInterval(dateFrom, dateTo);

            if (correctedTime > dateFrom)
            {
                string message = MessageBuilder.Create()
                    .Write(Properties.Resources.TimeIntervalCorrectionQuestion)
                    .Write(" ")
                    .Write(DateTime.SpecifyKind(correctedTime, DateTimeKind.Local))
                    .ToString();

                if (DialogResult.OK != XtraMessageBox.Show(
                    message,
                    Properties.Resources.TimeIntervalCorrectionQuestionCaption,
                    MessageBoxButtons.OKCancel))
                {
                    return false;
                }

                dateFrom = correctedTime;
                MainForm.Instance.DateFrom = correctedTime;
            }

            return true;
        }

        private void OpenObjectConfiguration(int objectId, string objectNumber)
        {
            // Users without configuration rights get no form and no message.
            if (false == UserRights.GetInstance().CanUseConfiguration())
            {
                return;
            }

            // The using block disposes the modal form after ShowDialog returns. A null result
            // means the module type has no form, and an error box is shown instead.
            using (Form configForm = CreateObjectConfigForm(objectId, objectNumber))
            {
                if (null == configForm)
                {
                    RtlAwareMessageBox.Show(this, Properties.Resources.ObjectSModuleTypeIsNotSupported,
                        Properties.Resources.ModuleTypeNotSupported,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                configForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the module id and modification for the object and returns the configuration form
        /// for that module type, or null when the type is not listed.
        /// </summary>
        private Form CreateObjectConfigForm(int objectId, string objectNumber)
        {
            ObjectData.Instance.GetObjectModuleInformation(objectId, out int moduleId, out int modification);

            switch ((ModuleType)moduleId)
            {
                case ModuleType.FM_ONE:
                    return new FrmConfiguration(objectId, objectNumber);
                case ModuleType.GH:
                    return new GHConfigurationForm(objectId, objectNumber);
                case ModuleType.FM_TWO:
                    // FM_TWO and FM_TWO_PLUS_NEW always pass modification 0, while FM_TWO_PLUS
                    // passes the stored modification.
                    return new FM4.ConfigurationForm(objectId, objectNumber, ModuleType.FM_TWO, (Fm42Modification) 0);
                case ModuleType.FM_AT1000:
                    return new AT1000.ConfigurationForm(objectId, objectNumber);
                case ModuleType.FM_10:
                    return new FM10.ConfigurationForm(objectId, objectNumber, (Fm10Modification)modification);       
                case ModuleType.FM_11:
                    return new FM11.ConfigurationForm(objectId, objectNumber, (Fm11Modification)modification);
                case ModuleType.FM_12:
                    return new FM12.ConfigurationForm(objectId, objectNumber);
                case ModuleType.FM_33:
                    return new FM33.ConfigurationForm(objectId, objectNumber, (Fm33Modification)modification);
                case ModuleType.FM_34:
                    return new FM34.ConfigurationForm(objectId, objectNumber);
                case ModuleType.FM_TWO_TRUCK:
                    return new FM2.ConfigurationForm(objectId, objectNumber);
                case ModuleType.FM_TWO_PLUS:
                    return new FM4.ConfigurationForm(objectId, objectNumber, ModuleType.FM_TWO_PLUS, (Fm42Modification)modification);
                case ModuleType.FM_TWO_PLUS_NEW:
                    return new FM4.ConfigurationForm(objectId, objectNumber, ModuleType.FM_TWO_PLUS_NEW, (Fm42Modification)0);
                case ModuleType.FM_53:
                    return new FM53.ConfigurationForm(objectId, objectNumber, (Fm53Modification)modification);
                case ModuleType.FM_55:
                    // FM_55 passes its modification as an Fm53Modification value.
                    return new FM55.ConfigurationForm(objectId, objectNumber, (Fm53Modification)modification);
                case ModuleType.ON1110:
                    return new ON1110.ConfigurationForm(objectId, objectNumber, (On1110Modification)modification);
                default:
                    return null;
            }
        }
    }
}
