/*
 * Shows a list of destinations whose zone-name column is filled by asking the web service for each
 * row's geofencing zone, one request at a time, and lets the user overwrite the selected
 * destination with the zone id and comment passed to the constructor. Loading the form subscribes
 * to the completion event and starts the chain. Each completion stores one name and requests the
 * next. After the last name, the overwrite button is enabled and the grid is bound. The pending
 * request's user state is kept so Cancel can abort it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using tavl;

namespace telleza
{
	public partial class FrmDestinationListFull : DevExpress.XtraEditors.XtraForm
	{
		private readonly DataView _destinationsView;
		/// <summary>
		/// Stays -1 when the parameterless constructor is used, and buttonOverwrite_Click sends it
		/// unchanged.
		/// </summary>
		private readonly int _zoneId = -1;
		private readonly string _comment;
		private UserState _pendingOperationUserState;
		/// <summary>
		/// Its Count is the view index of the next row to look up, so names line up with rows by
		/// position.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _geoZones = new System.Collections.Generic.List<string>();
		private readonly System.Collections.Generic.Dictionary<DataRow, string> _geoZonesByRow = new System.Collections.Generic.Dictionary<DataRow, string>();

		public FrmDestinationListFull()
		{
			InitializeComponent();
			destinationsGridView.AutoGenerateColumns = false;
		}

		public FrmDestinationListFull(DataView destinationsView, int zoneId, string comment)
		{
			InitializeComponent();

			destinationsGridView.AutoGenerateColumns = false;
			_destinationsView = destinationsView;
			_zoneId = zoneId;
			_comment = comment;
		}

		private void destinationsGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex == destinationsGridView.Columns["GeoZone"].Index)
			{
				// _geoZonesByRow holds one name per data row, so sorting the view keeps names with
				// their rows. The grid is bound only after the lookup is complete.
				var drv = (DataRowView)destinationsGridView.Rows[e.RowIndex].DataBoundItem;
				e.Value = _geoZonesByRow[drv.Row];
				e.FormattingApplied = true;
			}
		}

		private void FrmDestinationListFull_Load(object sender, EventArgs e)
		{
			SessionData.Service.GetGeofencingZoneCompleted += Service_GetGeofencingZoneCompleted;

			SetBusyStatus(true);
			GetZoneNames();
		}

		private void FrmDestinationListFull_FormClosed(object sender, FormClosedEventArgs e)
		{
			SessionData.Service.GetGeofencingZoneCompleted -= Service_GetGeofencingZoneCompleted;
		}

		private void Service_GetGeofencingZoneCompleted(object sender, tavl.WebRef.GetGeofencingZoneCompletedEventArgs e)
		{
			// The tracked state is cleared only when this completion is the tracked request.
			if (_pendingOperationUserState == e.UserState)
			{
				_pendingOperationUserState = null;
			}

			MainForm.Instance.RemoveAsyncOperation(e.UserState);

			if (e.Error != null)
			{
				throw e.Error;
			}

			if (e.Cancelled)
			{
				if (MainForm.Log.IsDebugEnabled)
				{
					MainForm.Log.Debug("Webservice request cancelled by user.");
				}

				return;
			}
			// An empty name is stored when there is no ZONE table or it has no rows, so the row
			// still gets an entry and the chain goes on.
			string s = "";
			if (e.Result.Tables.Contains("ZONE") && e.Result.Tables["ZONE"].Rows.Count > 0)
				s = e.Result.Tables["ZONE"].Rows[0]["Name"].ToString();
			// Count is read before Add: with two names already stored, this result belongs to view
			// row 2.
			_geoZonesByRow[_destinationsView[_geoZones.Count].Row] = s;
			_geoZones.Add(s);
			GetZoneNames();
		}

		private void GetZoneNames()
		{
			// If the view is empty, no request is sent and the grid is bound at once.
			if (_destinationsView.Count > _geoZones.Count)
			{
				var userState = new UserState();
				SessionData.Service.GetGeofencingZoneAsync((int)_destinationsView[_geoZones.Count]["ZoneId"], userState);
				MainForm.Instance.AddAsyncOperation(userState);

				_pendingOperationUserState = userState;
			}
			else
			{
				SetBusyStatus(false);
				destinationsGridView.DataSource = _destinationsView;
			}
		}

		private void SetBusyStatus(bool busy)
		{
			buttonOverwrite.Enabled = !busy;
			Cursor = busy ? Cursors.AppStarting : Cursors.Default;
		}

		private void buttonOverwrite_Click(object sender, EventArgs e)
		{
			// Reads the first selected row; the button is enabled only after the grid is bound.
			var drv = (DataRowView)destinationsGridView.SelectedRows[0].DataBoundItem;
			SessionData.Service.UpdateGarminDestination((int)drv["DestinationId"], _zoneId, _comment);
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			if (_pendingOperationUserState != null)
			{
				SessionData.Service.CancelAsync(_pendingOperationUserState);
				MainForm.Instance.RemoveAsyncOperation(_pendingOperationUserState);
				_pendingOperationUserState = null;
			}
			Close();
		}
	}
}
