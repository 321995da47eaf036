/*
 * Handles the main form's shutdown, the object-group and local-group lookups, the ribbon's object
 * key filters, direct creation of circular geofence zones, camera image previews and pop-up
 * alerts. On close, the user must confirm unless Windows is shutting down. State is then saved in
 * a set order: docking layout, temporary files, map position, parameters (saved before the login
 * session ends), toolbar, filter keys and configuration. The group lookups are built from the
 * client's "GROUP" data with extra rows for "all objects" (-1) and "none" (-2). A local-group
 * choice flows into TrackData and then into SetObjectFilter and ObjectsForm's binding-source
 * filter. Filter-key selections are read from the BarEditItems in the filter ribbon group, stored
 * in AppConfig on close as [tag, value] pairs, and looked up again by key description id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Jalterex.Chromium;
using Jalterex.DevExpressExtensions;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Utils;
using Jalterex.Windows.Forms;
using tavl.Camera;
using tavl.Mapping;
using tavl.Properties;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.Reporting;
using telleza;

namespace tavl
{
	/// <summary>
	///	Main form
	/// </summary>
	partial class MainForm : RibbonForm
	{
		#region MainForm

		#region MainForm FormClosing Event Handling

		/// <summary>
		/// Cancelling the close returns before anything is saved. Once the close is confirmed,
		/// temporary file deletion runs outside the main try block. Inside that block, any
		/// exception skips every later save and is logged as fatal, so the form still closes.
		/// </summary>
		void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			Log.Info("Closing Application...");

			if (e.CloseReason != CloseReason.WindowsShutDown)
			{
				// Allow user to cancel form closing
				DockPanelExtensions.SetTopMost(_newEventsDockPanel, false);
				// The default button is Button2 (No), so pressing Enter keeps the application
				// open.
				DialogResult result = XtraMessageBox.Show(this, string.Format(Resources.ApplicationExitPrompt, BrandResources.Application), BrandResources.Application, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (result != DialogResult.Yes)
				{
					e.Cancel = true;
					// Top-most is restored from the configured setting rather than from whatever
					// the panel had before the prompt.
					DockPanelExtensions.SetTopMost(_newEventsDockPanel, AppConfig.Default.TraceEventsWindowOnTop);
					return;
				}

				e.Cancel = false;
			}

			// Save the current DockingLayout
			SaveDockingLayout();

			// Delete all temporary files
			if (Log.IsDebugEnabled)
				Log.Debug("Deleting temporary files ...");

			// Each deletion is independent: files that no longer exist are skipped, and a failed
			// delete is logged without stopping the loop.
			foreach (string file in _tempFileList)
			{
				if (System.IO.File.Exists(file))
				{
					try
					{
						System.IO.File.Delete(file);
					}
					catch (System.Exception ex)
					{
						Log.Error(string.Format(CultureInfo.InvariantCulture, "While deleting file {0}", file), ex);
					}
				}
			}

			// Save program's configuration, clean up and free resources
			try
			{
				// Stopping the timer first keeps TimerMailTick from starting a new mailbox fetch
				// while resources are being released.
				timerMail.Stop();

				// Save maps state (the last location and its zoom level)
				IInterMap map = MapsManager.Default.GetActiveMap();
				if (map != null)
				{
					// Without an active map, the last saved location and zoom are left unchanged
					// and saved again as they were.
					ParametersData.LastMapLocation = map.GetCenter();
					ParametersData.LastMapZoomLevel = map.GetZoomLevel();
				}

				// Saved before the session ends below: started asynchronously next to
				// EndLoginSessionAsync, the save could reach the server after the session ended.
				// A failed save is only logged, so the settings below are still saved.
				try
				{
					ParametersData.Instance.Save();
				}
				catch (Exception ex)
				{
					Log.Error("Saving parameters failed.", ex);
				}

				mainRibbonControl.Toolbar.SaveLayoutToRegistry("Jalterex\\QuickAccessToolbar\\MainLayout");

				// end current login session
				SessionData.Service.EndLoginSessionAsync();

				// save the settings of the product here
				MapsManager.Default.Close();
				Graph.GraphsForm.Instance.SaveConfiguration();
				// This writes into AppConfig.Default, so it must run before AppConfig.Default.Save
				// below or the selections are lost.
				SaveObjectFilterKeys();
				Properties.Settings.Default.Save();

				//Save Application Configuration
				AppConfig.Default.Save();

			}
			catch (Exception ex)
			{
				try
				{
					// Logging is guarded too, so a failing logger cannot throw out of the closing
					// handler.
					Log.Fatal("Error while closing application.", ex);
				}
				catch { /*Intentionally ignore*/ }
			}

			return;
		}

		void MainFormFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Log.Info("Application successfuly closed.");
		}

		#endregion

		void MainFormSelectedClientChanged(object sender, System.EventArgs e)
		{
		    exportViewButtonItem.Enabled = true;
			this.exportObjectsBarButtonItem.Enabled = true;
			// A ClientId of -1 means no client is selected; both GPRS buttons need a selected
			// client and the send-GPRS right.
			this.gprsMailBoxBarButtonItem.Enabled = gprsCommandsBarButtonItem.Enabled = (TrackData.ClientId != -1) && _userRights.CanSendGprsCommands();
		}

		void TimerMailTick(object sender, System.EventArgs e)
		{
			MailBoxForm.GetNewMessagesAsync();
		}

		void ColapseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			mainRibbonControl.Minimized = true;
		}

		void ExpandBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			mainRibbonControl.Minimized = false;
		}

		void mainRibbonControl_MinimizedChanged(object sender, EventArgs e)
		{
			// Only one of the two ribbon buttons is shown at a time: the one that would change the
			// current state.
			if (mainRibbonControl.Minimized == true)
			{
				this.ColapseBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				this.ExpandBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				this.ColapseBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				this.ExpandBarButtonItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}

		void OnSessionEnding(object sender, EventArgs e)
		{
			ControlExtensions.Invoke(this, () => {
				automaticObjectsRefreshBarCheckItem.Down = false;
			});
		}

		private void OnClientListLookUpEditValueChanged(object sender, EventArgs e)
		{
			ClientContextGenericChanged(sender, e);
		}



		/// <summary>
		/// Both lookups are read through EditValue. The local group id is recorded before the
		/// await, so a repeated event with the same value does nothing while the filter is still
		/// being applied.
		/// </summary>
		private async void SelectLocalGroupLookupBarItemEditValueChanged(object sender, System.EventArgs e)
		{
			// The lookup's value is the chosen group; the binding source's Current does not follow it.
			int localGroupId = Convert.ToInt32(selectLocalGroupLookupBarItem.EditValue, NumberFormatInfo.InvariantInfo);

			if (_selectedLocalGroupId != localGroupId)
			{
				// The group lookup's value likewise (its binding source's Current stays on the first group).
				TrackData.SelectedObjectGroupId = Convert.ToInt32(selectGroupLookupBarItem.EditValue, NumberFormatInfo.InvariantInfo);
				_selectedLocalGroupId = localGroupId;

				// The key filter is awaited first because it replaces the objects list's filter,
				// and the local-group filter must be applied on top of it.
				await SetObjectFilter(true);
				// The key filter replaces the list's filter: the local group's is applied after it.
				ObjectsForm.SetObjectsBindingSourceFilter();
			}
		}

		void FrmObjLastObjectMessagesChanged(object sender, EventArgs e)
		{
			this.CreateObjectsFilters(true);
		}

		private void MapsManagerOperationProgressEvent(object sender, OperationProgressEventArgs e)
		{
			SetProgressBarProgress(e.PercentDone);
		}


		#region Notify - helpers

		/// <summary>
		/// Runs a synchronous server check for the current client. Only a SoapException is caught:
		/// it leaves the status at Allowed, so no dialog appears, while any other exception
		/// propagates to the caller.
		/// </summary>
		public void NotifySmsSendingStatus()
		{
			var smsSendingStatus = SmsSendingStatus.Allowed;
			WebRef.SmsSendingStatus smsSendingStatusEnum;
			var message = string.Empty;
			try
			{
				SessionData.Service.CheckIfSmsSendingAllowed(TrackData.ClientId, out smsSendingStatusEnum);
				// The service enum is cast straight to the local SmsSendingStatus by numeric
				// value.
				smsSendingStatus = (SmsSendingStatus)smsSendingStatusEnum;

				switch (smsSendingStatus)
				{
					case SmsSendingStatus.NotEnabled: message = Resources.SmsSendingDisabled; break;
					case SmsSendingStatus.LimitReached: message = Resources.SmsLimitReached; break;
					case SmsSendingStatus.Expired: message = Resources.SmsSendingExpired; break;
					case SmsSendingStatus.ExpiredOutOfSms: message = Resources.SendingExpiredOutOfSms; break;
				}
			}
			catch (SoapException ex)
			{
				Log.ErrorFormat("NotifySmsSendingStatus() {0}", ex);
			}

			if (smsSendingStatus != SmsSendingStatus.Allowed)
			{
				// Marshalled through the form's Invoke before the message box is shown.
				this.Invoke(() => RtlAwareMessageBox.Show(this, message, Resources.NotificationDialogCaption,
						MessageBoxButtons.OK, MessageBoxIcon.Information));
			}
		}

		/// <summary>
		/// With grouping disabled the lookup is emptied and hidden. Otherwise it is rebuilt and the
		/// selection reset to "all objects" (-1), and TrackData follows that reset.
		/// </summary>
		private void ShowObjectsGroupLookUp()
		{
			if (!_userRights.GroupingEnabled())
			{
				_objectGroupBindingSource.Sort = null;
				_objectGroupBindingSource.DataSource = null;

				selectGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				return;
			}

			this.RefreshGroupBindingSource();

			// I did not add this condition after BarItemVisibility.Never because:
			// 1. If XML contains group id and visible will be changed, we must change that group as well
			// 2. We should not left to be BarItemVisibility.Never
			if (this.selectGroupLookupBarItem.Visibility == DevExpress.XtraBars.BarItemVisibility.Always || this.selectGroupLookupBarItem.Visibility == DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime)
			{
				// RefreshGroupBindingSource may have hidden the lookup (no groups), so the edit
				// value is reset only when the lookup is still shown.
				this.selectGroupLookupBarItem.EditValue = -1;
			}

			TrackData.SelectedObjectGroupId = -1;
		}

		/// <summary>
		/// Works on a Clone (schema only) of the client's GROUP table, so the synthetic rows never
		/// reach the client data. Deleted and detached rows are skipped. Sorting by GroupId puts
		/// the synthetic rows first: for groups 5 and 9, an admin sees -2, -1, 5, 9 and other users
		/// see -1, 5, 9.
		/// </summary>
		public void RefreshGroupBindingSource()
		{
			if (!ClientContext.Default.Generic.Tables.Contains("GROUP")
				|| ClientContext.Default.Generic.Tables["GROUP"].Rows.Count == 0)
			{
				_objectGroupBindingSource.Sort = null;
				_objectGroupBindingSource.DataSource = null;

				selectGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				return;
			}

			// Add current existing groups from mounted client

			DataTable table = ClientContext.Default.Generic.Tables["GROUP"].Clone();
			foreach (DataRow dataRow in ClientContext.Default.Generic.Tables["GROUP"].Rows)
			{
				if (dataRow.RowState != DataRowState.Detached && dataRow.RowState != DataRowState.Deleted)
				{
					table.ImportRow(dataRow);
				}
			}
			// add group for objects that are without groups (groupid = -2)
			// Add for admins and power users only
			DataRow row = table.NewRow();
			row["GroupId"] = -1;
			row["Name"] = Resources.ObjectGroupToolStrip_AllObjectsMenuItem;
			row["ClientId"] = TrackData.ClientId;
			table.Rows.Add(row);

			if (UserRoles.IsAdminOrPowerUser(SessionData.ClientContext.User))
			{
				row = table.NewRow();
				row["GroupId"] = -2;
				row["Name"] = Resources.ObjectGroupToolStrip_NoneMenuItem;
				row["ClientId"] = TrackData.ClientId;
				table.Rows.Add(row);
			}

			_objectGroupBindingSource.DataSource = table;
			_objectGroupBindingSource.Sort = "GroupId";

			selectGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;
		}

		/// <summary>
		/// Unlike RefreshGroupBindingSource, this inserts "all objects" (-1) at index 0 and "none"
		/// (-2) at index 1 directly into the caller's table. The earlier selection is kept if its
		/// id is still present; otherwise it falls back to -1. For example, if 7 was selected and
		/// the new table has no 7, the lookup shows -1.
		/// </summary>
		public void RefreshLocalGroupBindingSource(DataTable localGroup)
		{
			int selectedId = -1;
			if (_objectLocalGroupBindingSource.Count > 0)
			{
				// The cast requires EditValue to hold a boxed int, which holds once the binding
				// source has been filled by an earlier call.
				selectedId = (int)this.selectLocalGroupLookupBarItem.EditValue;
			}

			DataRow row = localGroup.NewRow();
			row["LocalGroupId"] = -1;
			row["Name"] = Resources.ObjectGroupToolStrip_AllObjectsMenuItem;
			row["ClientId"] = TrackData.ClientId;
			localGroup.Rows.InsertAt(row, 0);

			row = localGroup.NewRow();
			row["LocalGroupId"] = -2;
			row["Name"] = Resources.ObjectGroupToolStrip_NoneMenuItem;
			row["ClientId"] = TrackData.ClientId;
			localGroup.Rows.InsertAt(row, 1);

			_objectLocalGroupBindingSource.DataSource = localGroup;

			selectLocalGroupLookupBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

			bool selectionRestored = false;

			for (int i = 0; i < localGroup.Rows.Count; i++)
			{
				if (selectedId == (int)localGroup.Rows[i]["LocalGroupId"])
				{
					selectionRestored = true;
					// The handler is detached while the value is set, so restoring a selection
					// does not re-run the object filter.
					selectLocalGroupLookupBarItem.EditValueChanged -= SelectLocalGroupLookupBarItemEditValueChanged;
					selectLocalGroupLookupBarItem.EditValue = selectedId;
					selectLocalGroupLookupBarItem.EditValueChanged += SelectLocalGroupLookupBarItemEditValueChanged;
				}
			}

			if (!selectionRestored)
			{
				selectedId = -1;

				selectLocalGroupLookupBarItem.EditValueChanged -= SelectLocalGroupLookupBarItemEditValueChanged;
				selectLocalGroupLookupBarItem.EditValue = selectedId;
				selectLocalGroupLookupBarItem.EditValueChanged += SelectLocalGroupLookupBarItemEditValueChanged;

				selectLocalGroupLookupBarItem.Refresh();
			}

			// Keeping this field equal to the shown value lets the change handler detect the next
			// real user choice.
			_selectedLocalGroupId = selectedId;

		}

		public void CreateObjectsFilters(bool loadSavedSelections)
		{
			SetKeyDropDowns(null, loadSavedSelections);
		}

		/// <summary>
		/// Removes from keyTable every key whose KeyId does not appear in the last object messages'
		/// ObjectKey table. If no such data exists, the table is left untouched. For keys 1, 2, 3
		/// where only 2 appears, rows 1 and 3 are removed.
		/// </summary>
		private void FilterKeyTable(DataTable keyTable)
		{
			var reportDataSet = ObjectsForm.LastObjectMessages;
			if (reportDataSet == null || !reportDataSet.Tables.Contains("ObjectKey")
				|| reportDataSet.Tables["ObjectKey"].Rows.Count == 0)
			{
				return;
			}

			var objectKeyTable = reportDataSet.Tables["ObjectKey"];

			for (var r = 0; r < keyTable.Rows.Count; r++)
			{
				var rows = objectKeyTable.Select(
					string.Format(CultureInfo.InvariantCulture, "KeyId = {0}",
					keyTable.Rows[r]["KeyId"]));
				if (rows.Length == 0)
				{
					keyTable.Rows.RemoveAt(r);
					// Removal shifts the later rows down by one, so the index is stepped back to
					// re-check the row that moved into position r.
					r--;
				}
			}

			// Commits the removals so the table carries no pending changes.
			keyTable.AcceptChanges();
		}

		private Task SetObjectFilter(bool refreshObjectsList)
		{
			// Each BarEditItem's value counts only if it is a non-null int other than -1. For
			// example, values 3, null and -1 produce the key array [3].
			var objectFilterKeys = objectsFilterRibbonPageGroup.ItemLinks.Select(x => x.Item).OfType<BarEditItem>().Select(x => x.EditValue as int? ?? -1).Where(x => x != -1).ToArray();
			return ObjectsForm.FilterSettingsUpdated(objectFilterKeys, refreshObjectsList);
		}

		private void SaveObjectFilterKeys()
		{
			// Keys are each editor's Tag converted to int, and the tags must be distinct because
			// ToDictionary throws on a repeated key. Unselected editors are stored as -1.
			AppConfig.Default.ObjectsFilterKeys = objectsFilterRibbonPageGroup.ItemLinks.Select(x => x.Item).OfType<BarEditItem>()
				.ToDictionary(x => Convert.ToInt32(x.Edit.Tag), x => x.EditValue as int? ?? -1).Select(x => new[] { x.Key, x.Value }).ToList();
		}

		private int FindSavedObjectFilterKey(int keyDescriptionId)
		{
			var savedObjectsFilters = AppConfig.Default.ObjectsFilterKeys;
			if (savedObjectsFilters == null)
			{
				return -1;
			}

			// Entries that are not exactly two long are ignored, and the first match wins. For
			// example, with [4,12] and [4,15] stored, key 4 returns 12; an unknown key returns -1.
			return savedObjectsFilters.Where(x => x.Length == 2 && x[0] == keyDescriptionId).Select(x => x[1]).DefaultIfEmpty(-1).First();
		}

		public string CurrentClientObjectsDefaultFileName()
		{
			// ToShortDateString follows the current culture despite the invariant format.
			// Separators such as '/' are then replaced by '$' because they are invalid in file
			// names.
			return StringUtils.ReplaceInvalidFileNameChars(string.Format(
				CultureInfo.InvariantCulture, "{0}_{1}",
				TrackData.ClientName, DateTime.Now.ToShortDateString()), '$');
		}

		public string CurrentObjectTrackDefaultFileName(string extension)
		{
			// Dates use a fixed yyyy-MM-dd format, so the name does not depend on the user's
			// culture.
			return StringUtils.ReplaceInvalidFileNameChars(string.Format(
				CultureInfo.InvariantCulture, "{0}_{1}_{2}.{3}",
				TrackData.SelectedObject, DateFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
				DateTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), extension), '$');
		}

		public static void TryOpenKmlFile(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				return;

			try
			{
				// Opens the file through the shell association. A Win32Exception is the only one
				// caught; other exceptions reach the caller.
				Process.Start(fileName);
			}
			catch (Win32Exception)
			{
				// There is no application associated with given file type
				RtlAwareMessageBox.Show(Instance, Resources.KMLFileNotAssociated, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void ReadWarningConfiguration()
		{
			if (Log.IsDebugEnabled)
			{
				Log.Debug("ReadWarningConfiguration()");
			}

			var userState = new UserState(true);
			// The request is asynchronous. Its UserState is registered through AddAsyncOperation
			// so the pending call is tracked on the form.
			SessionData.Service.GetWarningConfigurationAsync(TrackData.ClientId, userState);
			AddAsyncOperation(userState);
		}

		private Telleza.Reporting.InitialQueryData BuildInitialQueryData()
		{
			var queryData = new Telleza.Reporting.InitialQueryData();
			var currentObject = ObjectsForm.SelectedObject;
			if (currentObject != null)
			{
				// With no selected object, SelectedObject keeps the default value of
				// InitialQueryData.
				queryData.SelectedObject = (int)ObjectsForm.SelectedObject["ObjectId"];
			}

			queryData.UserName = SessionData.ClientContext.User.Name;

			return queryData;
		}
		#endregion

		public DataRow GetClientRow(int clientId)
		{
			if (Instance.ClientDataTable != null)
			{
				// Rows.Find looks the id up by primary key, so ClientDataTable needs one. Both a
				// missing table and an unknown id give null.
				return Instance.ClientDataTable.Rows.Find(clientId);
			}

			return null;
		}
		/// <summary>
		/// Gets the name of the client.
		/// </summary>
		/// <param name="clientId">The client id.</param>
		public string GetClientName(int clientId)
		{
			var clientRow = GetClientRow(clientId);
			if (clientRow != null)
			{
				return clientRow["Name"].ToString();
			}

			return null;
		}

		#endregion

		void MapsManagerGeoFencingZoneDirectCreateEvent(object sender, GeoFenceZoneDirectCreateEventArgs e)
		{
			// Only circular zones are handled; other zone types are ignored. Missing client or
			// template tables abort with ArgumentException before anything is sent.
			if (e.GeoFenceZoneType == GeoFenceZoneType.Circle)
			{
				if (TrackData.ClientId < 1)
				{
					throw new ArgumentException("Client not selected. Zone creating terminated.");
				}

				// Zone id 0 is fetched only as a schema template; every table is emptied and
				// committed before the new rows are added.
				using (var dataSet = SessionData.Service.GetGeofencingZone(0))
				{
					if (dataSet == null)
					{
						throw new ArgumentException("Base DataSet not supplied. Zone creating terminated.");
					}

					var groupName = string.Empty;
					foreach (DataTable table in dataSet.Tables)
					{
						if (table.Rows.Count > 0)
						{
							table.Rows.Clear();
						}
					}
					dataSet.AcceptChanges();

					if (!dataSet.Tables.Contains("ZONE"))
					{
						throw new ArgumentException("Table ZONE not found. Zone creating terminated.");
					}

					if (!dataSet.Tables.Contains("CIRCLEZONE"))
					{
						throw new ArgumentException("Table CIRCLEZONE not found. Zone creating terminated.");
					}

					var row = dataSet.Tables["ZONE"].NewRow();
					row["ZoneId"] = 1; // Doesn't matter
					row["ClientId"] = TrackData.ClientId;

					// Names are cut to their first 200 characters; the success message still shows
					// the full name.
					row["Name"] = e.ZoneName.Length > 200 ? e.ZoneName.Substring(0, 200) : e.ZoneName;
					row["Margin"] = 0.001;
					row["Type"] = 1;
					row["Enabled"] = true;

				    // Users who cannot access ungrouped objects get the zone assigned to the first
				    // real group (GroupId > 0). With the lookup sorted by GroupId and groups 5 and
				    // 9, group 5 is chosen. The RowFilter is set on the view behind the group
				    // binding source itself and stays in place after this call.
				    if (!_userRights.CanAccessObjectsWithOutGroups())
				    {
                        var groupBindingSource = Instance.ObjectGroupBindingSource;
                        if (groupBindingSource != null && groupBindingSource.Current != null)
                        {
                            var selectedRow = (DataRowView)groupBindingSource.Current;
                            selectedRow.DataView.RowFilter = "GroupId > 0";

                            if (selectedRow.DataView.ToTable().Rows.Count > 0)
                            {
                                // Assign first group that is not "None" group as a group for this zone
                                groupName = (string)selectedRow.DataView[0]["Name"];
                                row["GroupId"] = selectedRow.DataView[0]["GroupId"];
                            }
                        }
				    }

					dataSet.Tables["ZONE"].Rows.Add(row);

					row = dataSet.Tables["CIRCLEZONE"].NewRow();
					row["ZoneId"] = 1; // Doesn't matter
					// X holds the longitude and Y the latitude.
					row["CentreX"] = e.CircleCenter.Long;
					row["CentreY"] = e.CircleCenter.Lat;
					row["Radius"] = e.CircleRadius;

					dataSet.Tables["CIRCLEZONE"].Rows.Add(row);

					// Committed before sending, so every row reaches CreateGeofencingZone in the
					// Unchanged state.
					dataSet.AcceptChanges();

					SessionData.Service.CreateGeofencingZone(dataSet);

					System.Windows.Forms.MessageBox.Show(string.Format(Resources.MessagetZoneDirecCreatedSuccess, Environment.NewLine, e.ZoneName, Environment.NewLine, e.CircleRadius, Environment.NewLine, groupName));

				}
			}
		}

		private void DisableEnableDriverAccess()
		{
			var hasPermission = _userRights.CanManageDrivers();
			if (hasPermission)
			{
				// Driver management needs the right plus either a selected client or a selected
				// real group (id above 0).
				hasPermission = TrackData.ClientId > 0 || TrackData.SelectedObjectGroupId > 0;
				driversBarButtonItem.Enabled = hasPermission;
			}
			else
			{
				driversBarButtonItem.Enabled = false;
			}
		}

		public Task UpdateEventsMessageList()
		{
			return MessageListFilterChanged(this, EventArgs.Empty);
		}

		#region Open geo location in Google maps

		private static void OpenInGoogleMaps(IGpsLocation location)
		{
			try
			{
				// The invariant culture gives coordinates a '.' decimal point inside the query.
				// Any failure to start the browser shows the URL in a message instead.
				Process.Start(string.Format(CultureInfo.InvariantCulture, "http://maps.google.com/?q={0}+{1}", location.Lat, location.Long));
			}
			catch
			{
				XtraMessageBox.Show(Instance, string.Format(Resources.CantOpenSite, string.Format(CultureInfo.InvariantCulture, "http://maps.google.com/?q={0}+{1}", location.Lat, location.Long)), "", MessageBoxButtons.OK);
			}
		}
		#endregion

		private BarItemLink GetQATLink(BarItemLinkCollection collection)
		{
			// The link is matched by the localized "minimize ribbon" caption, so it is found in
			// any language the localizer supplies.
			return collection.Cast<BarItemLink>().FirstOrDefault(x => x.Caption == BarLocalizer.Active.GetLocalizedString(BarString.MinimizeRibbon));
		}

		private void mainRibbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
		{
			// Visibility set on earlier openings would carry over, so the first four links are
			// reset each time; the menu must have at least four.
			e.CustomizationMenu.ItemLinks[0].Reset();
			e.CustomizationMenu.ItemLinks[1].Reset();
			e.CustomizationMenu.ItemLinks[2].Reset();
			e.CustomizationMenu.ItemLinks[3].Reset();

			if (mainRibbonControl.SelectedPage == filterRibbonPage)
			{
				e.CustomizationMenu.ItemLinks[0].Visible = false;
				e.CustomizationMenu.ItemLinks[1].Visible = false;
			}

			if (mainRibbonControl.SelectedPage == reportsRibbonPage)
			{
				var minimizeRibbonLink = this.GetQATLink(e.CustomizationMenu.ItemLinks);
				if (minimizeRibbonLink != null)
				{
					// On the reports page the minimize link appears only when the right-click
					// lands in a page group that has items, but not on an item.
					minimizeRibbonLink.Visible = e.HitInfo.InPageGroup && !e.HitInfo.InPageItem && !(e.HitInfo.PageGroup.ItemLinks.Count < 1);
				}
			}
		}

		private void OnBrowserMessagePumpTimerTick(object sender, EventArgs e)
		{
			// Each timer tick lets the embedded Chromium runtime process its pending events.
			ChromiumRuntime.ProcessEvents();

		}

		private void ChangeCameraImageLayout(bool show)
		{
			imageThumbnailFlyoutPanel.HidePopup(true);
			// Places the flyout at the owner's bottom-right corner, 12 px from the right and 30 px
			// from the bottom. For an 800×600 owner and a 200×150 preview, the location is (588,
			// 420).
			var point = new Point(
				imageThumbnailFlyoutPanel.OwnerControl.Size.Width - previewImageUserControl.Size.Width - 12,
				imageThumbnailFlyoutPanel.OwnerControl.Size.Height - previewImageUserControl.Size.Height - 30);
			imageThumbnailFlyoutPanel.Options.Location = point;
			imageThumbnailFlyoutPanel.Size = previewImageUserControl.Size;

			// The popup is always hidden and repositioned first; it is shown again only when
			// requested.
			if (show)
			{
				imageThumbnailFlyoutPanel.ShowPopup();
			}
		}

		public void ShowCameraImage(CameraImageMetadata metadata, Image previewImage)
		{
			previewImageUserControl.Set(metadata, previewImage);
			ChangeCameraImageLayout(true);
		}

		public void ShowCameraError(CameraImageMetadata metadata)
		{
			imageThumbnailFlyoutPanel.HidePopup(true);
			FrmMsgBox.Show(CameraImageTextService.GetErrorText(metadata), 700);
		}

		public void ShowCameraImagePending(CameraImageMetadata metadata)
		{
			imageThumbnailFlyoutPanel.HidePopup(true);
			// Uses the same error text and call as ShowCameraError.
			FrmMsgBox.Show(CameraImageTextService.GetErrorText(metadata), 700);
		}

		public void HideCameraImage()
		{
			imageThumbnailFlyoutPanel.HidePopup(true);
			previewImageUserControl.Clear();
		}

		public void ShowAlert(string caption, string message, Image image = null, int autoFormDelay = 5000)
		{
			// A new AlertControl is created for every call, with its own auto-close delay.
			var alert = new AlertControl
			{
				AutoFormDelay = autoFormDelay
			};

			// The leading newline pushes the message below the caption. The info icon is used when
			// no image is passed.
			var alertInfo = new AlertInfo(caption, Environment.NewLine + message)
			{
				Image = image ?? largeImages.Images["Get Info Blue Button.ico"]
			};

			alert.Show(this, alertInfo);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
