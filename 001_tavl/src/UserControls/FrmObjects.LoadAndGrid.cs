/*
 * Rebuilds the objects grid while keeping its selection, focus and scroll position, and ties the
 * grid's current row and placemark clicks to the map. On load, the form collects the selected ids,
 * loads local groups once and rebuilds the grid through UpdateGrid. It then restores the saved
 * layout, reselects the object that was selected before the rebuild, repaints or ends the refresh,
 * and starts or runs the alarm refresh. A change of current row updates _selectedObjectId and then
 * SelectObject, which shows the object's last known location or clears the pushpin.
 */
#region Using Directives

using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Telleza.Common;

using tavl.Formatting;
using tavl.Formatting.Objects;
using tavl.Mapping;
using tavl.Placemarks;
using tavl.Properties;

using Jalterex.Collections;
using Jalterex.DevExpressExtensions;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using telleza;

using ZoomMode = tavl.Mapping.ObjectsZoomMode;

#endregion

#region Using Aliases

using DataColumn = System.Data.DataColumn;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using Task = System.Threading.Tasks.Task;

#endregion

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(FrmObjects));

		#region Public Methods

		/// <summary>
		/// Maps the clicked row to its list index and shows that placemark as a permanently open
		/// balloon, or clears the map selection when no pushpin can be built.
		/// </summary>
		private async void placemarksGridView_RowClick(object sender, RowCellClickEventArgs e)
		{
			var rowIndex = placemarksGridView.GetDataSourceRowIndex(e.RowHandle);

			// Negative indices and indices past the end are dropped, e.g. index 5 in a 5-item
			// list.
			if (rowIndex >= 0 &&
				(placemarksGridView.DataSource is BindingListView<Placemark> placemarks) &&
				rowIndex < placemarks.Count)
			{
				var placemark = placemarks[rowIndex];
				var pushpin = CreatePushpinFromPlacemark(placemark);

				if (pushpin != null)
				{
					pushpin.BalloonState = BalloonState.ShownPermanently;
					pushpin.ShowAddress = AppConfig.Default.ShowAddressOnMap;
					await MapsManager.Default.SelectPushpin(pushpin);
				}
				else
				{
					await MapsManager.Default.ClearSelectedPushpin();
				}
			}
		}

		private async Task FrmObjects_Load(object sender, EventArgs e)
		{
			_allSelectedIds = GetSelectedIds().ToArray();
			// Captured before the grid is rebuilt, because CurrentChanged raised during the
			// rebuild can replace _selectedObjectId.
			var selectedObjectId = _selectedObjectId;

			// Local groups are fetched on the UI thread only while none are loaded.
			if (_localGroupingDataSet == null) await Tasks.OnUiThread(this, GetUserLocalGroupsByClient);

			SaveLayout();

			await UpdateGrid();

			if (AppConfig.Default.RememberWindowsLayout)
			{
				// The handler is detached so that restoring the layout cannot trigger selection
				// and map updates, and it is reattached right after.
				_objectsBindingSource.CurrentChanged -= objectsBindingSource_CurrentChanged;
				objectsGridView.RestoreLayoutFromRegistry(MainLayoutRegistryKey);
				_objectsBindingSource.CurrentChanged += objectsBindingSource_CurrentChanged;
			}

			if (AppConfig.Default.ObjectsZoomMode != ZoomMode.None) await SelectObjectById(selectedObjectId, false);

			// Repaints only when this form is the active operation and the flag allows it; the
			// flag is then set so later loads repaint.
			if (MainForm.Instance.ActiveOperationForm == this && _repaintObjectsOnMap)
			{
				await RepaintObjectsOnMap();
			}
			else OnRefreshRepaintOperationEnded();

			_repaintObjectsOnMap = true;

			Operations.ReceivingObjectData.Stop();

			if(AppConfig.Default.AlarmEventRefreshEnabled)
			{
				// A stopped timer is started with the configured interval in seconds; a running
				// one gets an immediate refresh instead.
				if(TimerRefreshAlarms.Enabled == false)
				{
					UpdateAlarmEventRefreshInterval(TimeSpan.FromSeconds(AppConfig.Default.AlarmEventRefreshInterval));
				}
				else RefreshAlarms();
			}
		}

		private async Task UpdateGrid()
		{
			objectsGridView.BeginUpdate();

			// Selection is kept as ObjectIds rather than row handles, because handles change when
			// the table is replaced.
			var selectedObjectIds = objectsGridView.GetSelectedRows().Select(x => objectsGridView.GetRow(x)).Cast<DataRowView>().Select(x => x.Row.Field<int>("ObjectId")).ToHashSet();


			var topRowIndex = objectsGridView.TopRowIndex;
			var focusedRowHandle = objectsGridView.FocusedRowHandle;

			_refreshing = true;

			// Only visible columns' field names are passed on to build the table.
			var selectedFields = objectsGridView.VisibleColumns.Cast<GridColumn>().Select(c => c.FieldName).ToArray();

			try
			{
				var table = await ObjectsDataSource.Create(_lastObjectMessages, _objectColumnsProviders, selectedFields);

				foreach (var provider in _objectColumnsProviders)
					await GetObjectColumnProviderDataAsync(provider);

				// A null MessageId becomes -1 and is filtered out with the zeros, e.g. {12, 12,
				// null, 0} gives {12}.
				_objLatestMessageIds = table.AsEnumerable().Select(r => r.Field<long?>("MessageId") ?? -1).Where(x => x > 0).Distinct().ToArray();

				if (AppConfig.Default.ShowTrailers && TrailersService.HasTrailers())
					UpdateTruckByTrailer(table);

				DataSourceTable.SetDataSourceView(objectsGridView, table);
				_objectsTable = table;
				SetBindingSource();

				if ((MainForm.Instance.TrackForm.TrackBindingSource != null) &&
				(MainForm.Instance.TrackForm.TrackBindingSource.Count == 0))
					MainForm.Instance.TrackForm.Clear();

				// Each bound row is paired with the grid handle at its list index, keeping those
				// whose ObjectId was selected before.
				var selectedRows = _objectsBindingSource
					.Cast<DataRowView>()
					.Select((x, i) => new { ObjectId = x.Row.Field<int>("ObjectId"), RowHandle = objectsGridView.GetRowHandle(i) })
					.Where(x => selectedObjectIds.Contains(x.ObjectId))
					.Select(x => x.RowHandle)
					.ToArray();

				// The selection is replaced only when some earlier object is still present.
				if (selectedRows.Any())
				{
					objectsGridView.BeginSelection();
					objectsGridView.ClearSelection();
					foreach (var handle in selectedRows)
						objectsGridView.SelectRow(handle);
					objectsGridView.EndSelection();
				}

				// Focus and scroll are restored by handle and index, so they land on whichever
				// rows now hold those positions.
				objectsGridView.FocusedRowHandle = focusedRowHandle;
				objectsGridView.TopRowIndex = topRowIndex;
			}
			finally
			{
				// Runs even when building the table throws, so the flag is cleared and EndUpdate
				// balances BeginUpdate.
				_refreshing = false;
				objectsGridView.EndUpdate();
				objectsGridView.RefreshData();
			}
		}

		public async void objectsBindingSource_CurrentChanged(object sender, EventArgs e)
		{
			// Each refresh binds a new source over the same rows, the earlier ones still joined here: under
			// Mono an earlier one raises this while the current one's position still stands past the end
			// of the newly filtered list, where there is no row to read yet (its own raise follows).
			if (_objectsBindingSource.Position >= _objectsBindingSource.Count)
				return;

			// The current object is the selected one (Info and the other readers of SelectedObjectId
			// act on it), as ShowCurrentObjectOnMap keeps it.
			if (_objectsBindingSource.Current is DataRowView current && _selectedObjectId != (int)current["ObjectId"])
			{
				_selectedObjectId = (int)current["ObjectId"];
				Telleza.Common.Track.TrackData.SelectedObject = current["Number"].ToString();
				OnSelectedObjectChanged();
			}
			// Runs on every change of current row, even when the selected id stays the same.
			await SelectObject();
			_currentChanged = true;
		}

		public async Task SelectObject()
		{
			// With no last known location, a not-available message is shown and the selected
			// pushpin is cleared.
			var row = SelectedObjectLastKnownLocationRow;
			if (row != null)
			{
				await MapsManager.Default.ShowObject(row);
			}
			else
			{
				FrmMsgBox.ShowLocationNa();
				await MapsManager.Default.ClearSelectedPushpin();
			}
		}
		#endregion
	}
}
