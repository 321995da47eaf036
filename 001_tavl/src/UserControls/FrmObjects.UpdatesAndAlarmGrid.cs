/*
 * Refreshes the objects grid and its alarm columns from the tracking web service. UpdateObjects
 * requests each object's last messages for the client. It asks for all of them, or only those
 * listed in the configured showed objects, and hands the DataSet to GetObjectsX.
 * UpdateObjectsOnMap receives a finished alarm request and passes its result to AddAlarms. The
 * _refreshing flag and the disabled refresh control mark a fetch in progress and are reset here on
 * error or cancellation. UpdateGridByAlarms rebuilds the grid table from _lastObjectMessages while
 * keeping selection, focus and scroll position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using BalloonWindow;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using global::tavl.Formatting;
using global::tavl.Formatting.Objects;
using tavl.Mapping;
using tavl.Warnings;
using tavl.WebRef;
using tavl;
using Telleza.Common;
using Telleza.Common.Track;
using System.Reactive.Linq;
using Jalterex.Localization;
using tavl.Properties;
using GeometryCollection = NetTopologySuite.Geometries.GeometryCollection;
using System.Reactive.Disposables;
using JetBrains.Annotations;

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
		private async Task UpdateObjects(object sender, [NotNull] EventArgs e)
		{
			// Nothing is fetched without a positive client id or while objects are being painted
			// on the map, so a refresh does not start during painting.
			if (TrackData.ClientId > 0 && !_paintingObjectsOnMap)
			{
				_refreshing = true;
				CultureService.SetThreadCulture();
				Operations.ReceivingObjectData.Start(null, null);
				EnableRefresh(false);
				MainForm.Instance.SetInfoStatusStrip(Resources.UpdateObjList, Color.Blue);

				try
				{
					// A null or empty ShowedObjects list means no filter, so every object of the
					// client in the selected group is requested. Otherwise only the listed ones
					// are requested, and _objectListMode records which query filled the grid.
					if (AppConfig.Default.ShowedObjects == null || AppConfig.Default.ShowedObjects.Length == 0)
					{
						Log.DebugFormat("GetClientLastMsg({0})", TrackData.ClientId);
						DataSet clientMessages = SessionData.Service.GetClientLastMsg(TrackData.ClientId, TrackData.SelectedObjectGroupId, false, false);
						_objectListMode = ObjectListMode.AllClientObjects;
						await GetObjectsX(clientMessages);
					}
					else
					{
						Log.DebugFormat("GetClientLastMsgByFilter({0}, Length = {1}, {2})",
							TrackData.ClientId, AppConfig.Default.ShowedObjects.Length, true);
						DataSet filteredMessages = SessionData.Service.GetClientLastMsgByFilter(TrackData.ClientId,
							TrackData.SelectedObjectGroupId, AppConfig.Default.ShowedObjects, true, null);

						_objectListMode = ObjectListMode.FilteredClientObjects;
						await GetObjectsX(filteredMessages);
					}
				}
				catch (Exception err)
				{
					// On failure the busy state set above is undone, so refresh is enabled again
					// and the receiving-data operation is stopped before the error is logged and
					// shown.
					_refreshing = false;
					EnableRefresh(true);
					Operations.ReceivingObjectData.Stop();
					Program.LogAndShowExeption(err);
				}
			}
		}
        private async void OnOptionsChanged(object sender, EventArgs e)
		{
			await UpdateGridIfOptionsChanged();
			// Zones are cleared and reread on the UI thread through Invoke when zone-name or
			// geofencing display changed; a failure here is only logged as a warning.
			if (_showZoneNamesChanged || _geofencingAlwaysShow)
			{
				try
				{
					this.Invoke(() =>
					{
						MapsManager.Default.ClearAllZones();
						ZoneDataSource.Instance.ReadDataByClientAsync(TrackData.ClientId);
                    });
				}
				catch
				{
					// kartais gaunam klaida, nepulkim dabar nuibot
					Log.Warn("\"ShowZoneNames\" warning, service object was not created");
				}

			}
			if (_mapSymbolSizeChaged)
			{
				await RepaintObjectsOnMap();
			}

			// The change flags are cleared only after every step above has used them.
			_showZoneNamesChanged = false;
			_geofencingAlwaysShow = false;
			_mapSymbolSizeChaged = false;
		}

		private async void UpdateObjectsOnMap(object sender, WebRef.ReadLastAlarmsCompletedEventArgs e)
		{
			// The pending async operation is removed first, whatever the outcome. An error resets
			// the busy state and is then rethrown, while a cancellation resets it and returns
			// without adding alarms.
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
				if (Log.IsDebugEnabled)
				{
					Log.Debug("Webservice ReadLastAlarmsAsync request cancelled by user.");
				}
				return;
			}
			await AddAlarms(e.Result);
		}

        /// <summary>
		/// Updates the grid by alarms.
		/// </summary>
		private async Task UpdateGridByAlarms()
		{
			objectsGridView.BeginUpdate();
			int[] selection = objectsGridView.GetSelectedRows();
			// Selection is kept by object id, not row handle, because handles can change when the
			// table is rebuilt. For example, if object 42 was at handle 3 and is now at list index
			// 1, the row at GetRowHandle(1) is selected again.
			HashSet<int> selectedObjectIds = selection.Select(x => objectsGridView.GetRow(x))
				.Cast<DataRowView>()
				.Select(x => x.Get<int>(ServerColumns.ObjectId))
				.ToHashSet();

			int topRowIndex = objectsGridView.TopRowIndex;
			int rowHandle = objectsGridView.FocusedRowHandle;
			var colCaptions = objectsGridView.VisibleColumns.Cast<GridColumn>()
				.Select(x => x.Caption)
				.ToArray();

			try
			{
				var newObjectsTable = await ObjectsDataSource.Create(
					_lastObjectMessages,
					_objectColumnsProviders,
					colCaptions);

				// A rebuilt table without an AlarmInfo column is dropped and the current table
				// stays; the finally block still ends the update begun above.
				if (!newObjectsTable.Columns.Contains("AlarmInfo"))
					return;

				DataSourceTable.SetDataSourceView(objectsGridView, newObjectsTable);
				_objectsTable = newObjectsTable;
				SetBindingSource();

				int[] selectedRows = _objectsBindingSource.Cast<DataRowView>()
					.Select((x, i) => new
					{
						ObjectId = x.Get<int>(ServerColumns.ObjectId),
						Handle = objectsGridView.GetRowHandle(i)
					})
					.Where(x => selectedObjectIds.Contains(x.ObjectId))
					.Select(x => x.Handle)
					.ToArray();
				if (selectedRows.Any())
				{
					objectsGridView.BeginSelection();
					objectsGridView.ClearSelection();
					foreach (int row in selectedRows)
					{
						objectsGridView.SelectRow(row);
					}
					objectsGridView.EndSelection();
				}

				// Focus and scroll position are restored by their old handle and index, so they
				// follow position rather than object.
				objectsGridView.FocusedRowHandle = rowHandle;
				objectsGridView.TopRowIndex = topRowIndex;
			}
			finally
			{
				// EndUpdate pairs with BeginUpdate on every path, including the early return.
				objectsGridView.EndUpdate();
				objectsGridView.RefreshData();
			}
		}
	}
}
