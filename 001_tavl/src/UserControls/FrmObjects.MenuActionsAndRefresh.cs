using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Jalterex.Logging;
using Telleza.Common;
using Telleza.Common.Track;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Jalterex.Mapping;
using tavl.DataExplorer;
using tavl.Warnings;
using Jalterex.Common;
using tavl.Mapping;
using tavl.Geofencing;

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
		#region Popup Menu Events

		private void geofencingBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_objectsBindingSource == null ||
				_objectsBindingSource.Count <= 0)
				return;

			DataRowView row = (DataRowView)_objectsBindingSource.Current;

			string objectPhoneNumber = string.Empty;
			if (row != null)
				objectPhoneNumber = row["Number"].ToString();

			if (row != null) OpenObjectGeofencing((int)row["ObjectId"], objectPhoneNumber);
		}

		private void plannedActionsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_lastObjectMessages == null ||
				_objectsBindingSource == null ||
				_objectsBindingSource.Count <= 0)
				return;

			FrmPlannedActions form = new FrmPlannedActions(_lastObjectMessages.Tables["Object"]
				.Rows.Find(((DataRowView)_objectsBindingSource.Current)["ObjectId"]));
			form.ShowDialog();
		}

		private void OnGetTrailerSubMenuData(object sender, EventArgs e)
		{
			BarSubItem subMenu = _trailerBarSubItem;
			if (subMenu == null)
				return;

			subMenu.ItemLinks.Clear();

			if (!IsSingleObjectSelected())
				return;

			int objectId = SelectedObjectId;

			// A trailer cannot have a trailer attached to it, so it gets no submenu.
			if (TrailersService.IsTrailer(objectId))
				// Is trailer - no trailer submenu
				return;

			int? trailerId = TrailersService.GetTrailer(objectId);
			if (trailerId != null)
			{
				// The trailer row is looked up to label the detach item; "?" or Unknown is shown
				// when the trailer is not in the loaded table.
				var attachedTrailer = LastObjectMessages.GetTable("Object").Where(o => o["ObjectId"].Equals(trailerId)).Select(o => new
				{
					Number = o.Field<string>("Number"),
					Comment = o.Field<string>("Comment")
				}).FirstOrDefault();
				var detachItem = new BarButtonItem { 
					Caption = string.Format("{0} ({1})", Properties.Resources.Detach, attachedTrailer != null ? attachedTrailer.Number : "?"),
					Description = string.Format("{0} {1} ({2})", Properties.Resources.Detach, attachedTrailer != null ? attachedTrailer.Number : Properties.Resources.Unknown, attachedTrailer != null ? (attachedTrailer.Comment ?? Properties.Resources.Unknown) : Properties.Resources.Unknown)
				};
				// The detach item uses the same click handler as the attach items.
				detachItem.ItemClick += OnAttachTrailerMenuItemClick;
				subMenu.AddItem(detachItem);
			}

			ISet<int> trailers = TrailersService.GetTrailers();
			if (trailers.Count == 0) return;

			// Get a collection of all accessible objects with their ObjectId and name
			var objects = LastObjectMessages.GetTable("Object").Select(x =>
				new
				{
					ObjectId = x.Field<int>("ObjectId"),
					Number = x.Field<string>("Number").Trim(),
					Comment = x.Field<string>("Comment"),
					AttachedTo = TrailersService.GetObject(x.Field<int>("ObjectId"))
				}).ToArray();

			// Trailer items, unattached ones first, then by number
			BarBaseButtonItem[] trailerItems = objects.Where(x => trailers.Contains(x.ObjectId)).OrderBy(x => x.AttachedTo.HasValue).ThenBy(x => x.Number).Select(
				trailer =>
				{
					var caption = FormatTrailerSubmenuCaption(trailer.ObjectId, trailer.AttachedTo);
					var attachItem = new BarButtonItem
					{
						Caption = caption,
						Description = caption
					};
					// Each attach item attaches its trailer (the handler finds it by the caption).
					attachItem.ItemClick += OnAttachTrailerMenuItemClick;
					return attachItem;
				}).Cast<BarBaseButtonItem>().ToArray();

			// The attach items are grouped after the detach item. Ordering by HasValue puts
			// unattached trailers first, because false sorts before true.
			BarItemLink buttonGroupLink = subMenu.AddItem(new BarButtonGroup(MainForm.Instance.Ribbon.Manager, trailerItems));
			buttonGroupLink.BeginGroup = true;
		}

		private string FormatTrailerSubmenuCaption(int trailerId, int? attachedToObjectId)
		{
			string trailerName = ObjectData.Instance.GetObjectName(trailerId, false);

			if (!attachedToObjectId.HasValue)
				return string.Format(Properties.Resources.Trailer_Attach, trailerName);

			var objectName = ObjectData.Instance.GetObjectName(attachedToObjectId.Value, false);
			return string.Format(Properties.Resources.Trailer_Attach_Attached, trailerName, objectName);
		}

		private void sendCommandToSingleObjectBarSubItem_GetItemData(object sender, EventArgs e)
		{
			if (_objectsBindingSource.Position == -1 ||
				_objectsBindingSource.Current == null)
				return;

			int objectId = Convert.ToInt32(((DataRowView)_objectsBindingSource.Current)["ObjectId"], NumberFormatInfo.InvariantInfo);
			try
			{
				Cursor = Cursors.WaitCursor;
				DataRowView row = _objectsBindingSource.Current as DataRowView;
				// The object's command list is fetched again each time the submenu opens, and the
				// cache entry is overwritten.
				DataSet tempDataSet = SessionData.Service.GetObjectCommands((int)row["ObjectId"]);
				// The key on CommandId lets the click handler find the chosen command with
				// Rows.Find.
				tempDataSet.Tables["SmsCommand"].PrimaryKey = new DataColumn[] { tempDataSet.Tables["SmsCommand"].Columns["CommandId"] };
				_smsCommands[objectId] = tempDataSet.Tables["SmsCommand"];
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			BarSubItem barSubItem = sender as BarSubItem;
			if (barSubItem == null)
				return;

			barSubItem.ItemLinks.Clear();

			if (!_smsCommands.ContainsKey(objectId))
				return;

			DataView view = new DataView(_smsCommands[objectId]);
			// With no commands the submenu is disabled rather than shown empty (the object menu enables it again).
			if (view.Count == 0)
			{
				barSubItem.Enabled = false;
				return;
			}
			else
			{
				barSubItem.Enabled = true;
			}

			view.Sort = "Description ASC";
			foreach (BarButtonItem bbi in from row in view.Cast<DataRowView>()
										  select new BarButtonItem
										  {
											  Caption = row["Description"].ToString(),
											  Tag = row["CommandId"]
										  })
			{
				bbi.ItemClick += new ItemClickEventHandler(objectSmsCommandBarButtonItem_ItemClick);
				barSubItem.ItemLinks.Add(bbi);
			}
		}

		private void objectSmsCommandBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_objectsBindingSource.Position == -1 ||
				_objectsBindingSource.Current == null)
				return;

			BarButtonItem bbi = e.Item as BarButtonItem;
			if (bbi == null || bbi.Tag == null)
				return;

			int objectId = Convert.ToInt32(((DataRowView)_objectsBindingSource.Current)["ObjectId"], NumberFormatInfo.InvariantInfo);
			if (!_smsCommands.ContainsKey(objectId))
				return;

			DataRow commandRow = _smsCommands[objectId].Rows.Find((int)bbi.Tag);
			if (commandRow == null)
				return;

			DialogResult result = Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, string.Format(CultureInfo.InvariantCulture, Properties.Resources.DoYouWantToSendCommand0To1SelectedObjectS, commandRow["Description"], 1), Properties.Resources.SendCommandDialogCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

			if (result == DialogResult.OK)
			{
				int clientId = Convert.ToInt32(((DataRowView)_objectsBindingSource.Current)["ClientId"], NumberFormatInfo.InvariantInfo);
				try
				{
					byte returnResult = SessionData.Service.SendSMSCommand(objectId, (int)bbi.Tag, string.Empty, clientId);
					// A return code of 0 means success. Any other code is logged together with the
					// command and the object.
					if (returnResult == 0)
					{
						Log.InfoFormat(CultureInfo.InvariantCulture, "Successufuly sent Command \"{0}\" to Object {1}", commandRow["Description"], objectId);
						Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, Properties.Resources.AllCommandsWasSentSuccessufuly, Properties.Resources.SuccessDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
						Log.ErrorFormat(CultureInfo.InvariantCulture, "Error code {0} while sending Command \"{1}\" to Object {2}", returnResult, commandRow["Description"], objectId);
						Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, Properties.Resources.CommandToSomeOrAllObjectsWasNotSent, Properties.Resources.FailureDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				catch (SoapException ex)
				{
					Telleza.SoapUtilities.SoapErrorInfo errorInfo = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(ex);
					// Only an "SmsLimit" SOAP fault is handled here, by notifying the SMS sending
					// status. Every other fault is rethrown.
					if (errorInfo.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
					{
						Log.ErrorFormat(CultureInfo.InvariantCulture, "Sms sending restriction, sms Command \"{0}\" was not sent to Object {1}" + Environment.NewLine + "{2}", commandRow["Description"], objectId, ex);
						MainForm.Instance.NotifySmsSendingStatus();
					}
					else throw;
				}
			}
		}

		private void localGroupingBarSubItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			HashSet<int> checkedObjectIds = GetSelectedIds().ToHashSet();

			DataTable localGroupObjectTable = _localGroupingDataSet.Tables["LOCALGROUPOBJECT"];
			// Id -1 is the "create new group" item and -2 is the "remove from group" item. Any
			// other Id is a real LocalGroupId.
			if (((BarItem)sender).Id == -1)
			{
				// Create new group.
				((BarCheckItem)sender).CheckedChanged -= new ItemClickEventHandler(localGroupingBarSubItem_ItemClick);
				((BarCheckItem)sender).Checked = false;
				((BarCheckItem)sender).CheckedChanged += new ItemClickEventHandler(localGroupingBarSubItem_ItemClick);

				FrmAddNewLocalGroup frmAddNewLocalGroup = new FrmAddNewLocalGroup() { StartPosition = FormStartPosition.CenterParent, LocalGrouping = _localGroupingDataSet };
				DialogResult dr = frmAddNewLocalGroup.ShowDialog();

				if (dr == DialogResult.OK)
				{
					int localGroupId;
					// An object is kept in at most one group, so its current membership is deleted
					// before the new group is created.
					foreach (int objectId in checkedObjectIds)
					{
						DataRow[] checkedObjectRows = localGroupObjectTable.Select(string.Format("ObjectId = '{0}'", objectId));
						if (checkedObjectRows.Length > 0)
						{
							localGroupId = (int)checkedObjectRows[0]["LocalGroupId"];
							SessionData.Service.DeleteUserLocalGroupObject(localGroupId, objectId);
						}
					}

					// Clone copies only the schema, so the dataset sent to the server holds just
					// the new group and its objects.
					DataSet ds = _localGroupingDataSet.Clone();

					// Get next inserted row Id and increment it
					int insertedLocalGroupId = DataSourceBase.GetNextId(ds.Tables["LOCALGROUP"], "LocalGroupId");

					DataRow dr1 = ds.Tables["LOCALGROUP"].NewRow();
					dr1["LoginId"] = SessionData.ClientContext.User.Id;
					dr1["ClientId"] = TrackData.ClientId;
					dr1["LocalGroupId"] = insertedLocalGroupId;
					dr1["Name"] = frmAddNewLocalGroup.GroupName;

					ds.Tables["LOCALGROUP"].Rows.Add(dr1);

					foreach (int objectId in checkedObjectIds)
					{
						DataRow dr2 = ds.Tables["LOCALGROUPOBJECT"].NewRow();
						dr2["LocalGroupId"] = insertedLocalGroupId;
						dr2["ObjectId"] = objectId;
						ds.Tables["LOCALGROUPOBJECT"].Rows.Add(dr2);
					}

					SessionData.Service.CreateUserLocalGroupsByClient(ds);

					GetUserLocalGroupsByClient();
				}
			}
			else if (((BarItem)sender).Id == -2)
			{
				int localGroupId;
				// Remove selected objects from group "--Nerodyti--".
				foreach (int objectId in checkedObjectIds)
				{
					DataRow[] checkedObjectRows = localGroupObjectTable.Select(string.Format("ObjectId = '{0}'", objectId));
					if (checkedObjectRows.Length > 0)
					{
						localGroupId = (int)checkedObjectRows[0]["LocalGroupId"];
						SessionData.Service.DeleteUserLocalGroupObject(localGroupId, objectId);
					}
				}

				GetUserLocalGroupsByClient();
			}
			else
			{
				// Send SOAP request to set selected local group.
				int selectedLocalGroupId = ((BarItem)sender).Id;
				// Checking deletes each object's membership of another group; unchecking deletes
				// only its membership of this group.
				string membership = ((BarCheckItem)sender).Checked ? "<>" : "=";

				int localGroupId;
				foreach (int objectId in checkedObjectIds)
				{
					DataRow[] checkedObjectRows = localGroupObjectTable.Select(string.Format("ObjectId = '{0}' AND LocalGroupId {2} '{1}'", objectId, selectedLocalGroupId, membership));
					if (checkedObjectRows.Length > 0)
					{
						localGroupId = (int)checkedObjectRows[0]["LocalGroupId"];
						SessionData.Service.DeleteUserLocalGroupObject(localGroupId, objectId);
					}
				}

				// Only objects not already in the clicked group are added, and only when it was
				// checked.
				var selected = from x in checkedObjectIds
							   let selectedObjectId = x
							   let rows = localGroupObjectTable.Select(string.Format("ObjectId = '{0}' AND LocalGroupId = '{1}'", selectedObjectId, selectedLocalGroupId))
							   where rows.Length == 0
							   select selectedObjectId;

				if (((BarCheckItem)sender).Checked)
					foreach (int objectId in selected)
						SessionData.Service.AddUserLocalGroupObject(selectedLocalGroupId, objectId);

				GetUserLocalGroupsByClient();
			}

			// Refreshes the list filter, because group membership can affect which objects are
			// shown.
			SetObjectsBindingSourceFilter();
		}

		#endregion

		#region Control Events

		private void sendCommandToMultipleObjectBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			FrmSendCommand form = new FrmSendCommand(GetSelectedIds(), true, true);
			form.ShowDialog();
		}

		private void sendGprsCommandBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
		{
			DataRowView boundObject = (DataRowView)_objectsBindingSource.Current;
			if (boundObject == null)
				return;

			using (var dialog = new GprsCommands.FrmGprsConfiguration(ModuleType.Profiles, GetSelectedIds().ToArray(), false))
			{
				dialog.ShowDialog();
			}
		}
		#endregion

		#region Private Methods

		private void revGeoDataSourceRepositoryItemRadioGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A ClientId of -1 means no client is set, and no provider data is cleared or saved.
			if (TrackData.ClientId == -1)
				return;

			ClearProviderData();

			RadioGroup radioGroup = sender as RadioGroup;
			if (radioGroup == null)
				return;

			// The selected item's Value holds the reverse-geocoding source id.
			int id = (int)radioGroup.Properties.Items[radioGroup.SelectedIndex].Value;

			MapsManager.Default.RevGeoSourceChanged(id);

			// Save selection to database.
			DataSet ds = SessionData.Service.GetParameters(TrackData.ClientId, (int)ParameterType.ServerLevel, string.Empty);
			DataRow[] drs = ds.Tables[0].Select("Name='RevGeoDataSourceID'");
			// The existing parameter row is updated only when it belongs to this client and this
			// login. Otherwise a new per-login row is added, so a row for the client or for
			// another login is left unchanged.
			if (drs.Length > 0 &&
				drs[0]["ClientId"] != DBNull.Value &&
				(int)drs[0]["ClientId"] == TrackData.ClientId &&
				drs[0]["LoginId"] != DBNull.Value &&
				(int)drs[0]["LoginId"] == ClientContext.Default.User.Id)
			{
				drs[0]["ParamValue"] = id;
			}
			else
			{
				DataRow newRow = ds.Tables[0].NewRow();
				newRow["Name"] = "RevGeoDataSourceID";
				newRow["LoginId"] = SessionData.ClientContext.User.Id;
				newRow["Family"] = (int)ParameterType.ServerLevel;
				newRow["Subfamily"] = "";
				newRow["Type"] = "";
				newRow["Comment"] = "";
				ds.Tables[0].Rows.Add(newRow);
				newRow["ParamValue"] = id;
				newRow["ClientId"] = TrackData.ClientId;
			}
			SessionData.Service.SaveParameters(TrackData.ClientId, ds);
		}

		private void ClearProviderData()
		{
			foreach (IObjectColumnsProvider provider in _objectColumnsProviders)
				provider.Clear();
		}

		#endregion

		public void RefreshObjects(bool newSource)
		{
			if (TrackData.ClientId == -1)
				return;

			// When a refresh or map repaint is still running, _refreshEnabled is false, so no new
			// server request is sent; the geofencing zones below are still shown.
			if (_refreshEnabled)
			{
				Operations.ReceivingObjectData.Start();
				MainForm.Instance.SetOnlineStatus(true);

				// The flags are cleared in OnRefreshRepaintOperationEnded, after the asynchronous
				// reply has been painted.
				EnableRefresh(false);
				_refreshing = true;

				MainForm.Instance.SetInfoStatusStrip(Properties.Resources.UpdateObjList, Color.Blue);

				// If ShowedObjects array is empty, queury all objects
				if (AppConfig.Default.ShowedObjects == null ||
					AppConfig.Default.ShowedObjects.Length == 0)
				{
					UserState userState = new UserState();

					// The diff request sends the latest message ids already held. A new source, or
					// having no ids yet, forces a full reload, and the cached provider columns are
					// cleared first so stale values are not shown.
					if (!newSource && _objLatestMessageIds != null && _objLatestMessageIds.Length > 0)
					{
						// If objLatestMessageIds does exist just query for message difference
						SessionData.Service.GetClientLastMsgDiffAsync(TrackData.ClientId, TrackData.SelectedObjectGroupId, _objLatestMessageIds, false, false, userState);
					}
					else
					{
						ClearProviderData();

						SessionData.Service.GetClientLastMsgAsync(TrackData.ClientId, TrackData.SelectedObjectGroupId, false, false, userState);
					}
					MainForm.Instance.AddAsyncOperation(userState);
				}
				else
				{
					UserState userState = new UserState();
					// With an explicit ShowedObjects list, the filtered request is used and no
					// diff is attempted.
					SessionData.Service.GetClientLastMsgByFilterAsync(TrackData.ClientId, TrackData.SelectedObjectGroupId, AppConfig.Default.ShowedObjects, true, null, userState);
					MainForm.Instance.AddAsyncOperation(userState);
				}
			}

			if (AppConfig.Default.GeofencingAlwaysShow)
 				Utilities.Start(() => ZoneDataSource.Instance.ShowAllZones2());
		}


		private Task SelectObject(int index)
		{
			// The active path is fetched only when this form is the main form's active operation
			// form; the flag is passed on as showOnMap.
			bool fetchActivePath = MainForm.Instance.ActiveOperationForm.Equals(this);
			
			return SelectObject(index, fetchActivePath);
		}

		/// <summary>
		/// Selects the object.
		/// </summary>
		/// <remarks>
		/// Is not reentrant.
		/// </remarks>
		private Task SelectObject(string objectNumber, bool showOnMap)
		{
			// Same scan as SelectObjectById but matched on "Number". An unmatched number leaves
			// -1, which selects nothing.
			int index = -1;
			DataView dv = _objectsBindingSource.List as DataView;
			if (dv != null)
			{
				foreach (DataRowView rowView in dv)
				{
					index++;
					if ((string)rowView["Number"] == objectNumber)
						break;
				}
				if (index >= 0 && (string)dv[index]["Number"] != objectNumber)
					index = -1;
			}

			return SelectObject(index, showOnMap);
		}
		

		/// <summary>
		/// Selects the object by id.
		/// </summary>
		/// <remarks>
		/// Is not reentrant.
		/// </remarks>
		private async Task SelectObjectById(int objectId, bool showOnMap)
		{
			// Starts at -1 and is incremented before each comparison, so a match leaves the row's
			// index. If no row matches, the loop ends on the last index, which is set back to -1;
			// like an empty or non-DataView list, that selects nothing.
			int index = -1;
			DataView dv = _objectsBindingSource.List as DataView;
			if (dv != null)
			{
				foreach (DataRowView rowView in dv)
				{
					index++;
					if ((int)rowView["ObjectId"] == objectId)
						break;
				}
				if (index >= 0 && (int)dv[index]["ObjectId"] != objectId)
					index = -1;
			}

			await SelectObject(index, showOnMap);
		}

		public Task SelectPreviousObject()
		{
			// Start at currently set index.
			int index = _objectsBindingSource.Position;

			// If no item is selected, select last item.
			if (index == -1)
				index = _objectsBindingSource.Count - 1;

			// Scroll to previous index.
			else
			{
				index--;

				if (index < 0)
					index = _objectsBindingSource.Count - 1;
			}

			return SelectObject(index);
		}

		public async Task SelectNextObject()
		{
			// Start at currently set index.
			int index = _objectsBindingSource.Position;

			// If no item is selected, select first item.
			if (index == -1)
				index = 0;

			// Scroll to next index.
			else
			{
				index++;

				if (_objectsBindingSource.Count <= index)
					index = 0;
			}

			await SelectObject(index);
		}

		private void EnableRefresh(bool enable)
		{
			// The flag is written on the UI thread, because worker threads call this from the
			// async refresh path.
			this.InvokeAsync(() =>
			{
				if (enable)
				{
					// Refresh is only re-enabled once both the server fetch and the map repaint
					// have finished. The check runs inside the UI-thread callback, so it sees the
					// flags as they are when it executes.
					if (_paintingObjectsOnMap || _refreshing)
						return;
				}

				_refreshEnabled = enable;
			});
		}

		/// <remarks>
		/// Reentrant. It's safe to call this method from multiple threads.
		/// </remarks>
		private async Task GetObjectsX(DataSet lastObjectMsg)
		{
			// Run at once on the UI thread, posted from another (then ahead of the map refresh below,
			// which is posted too): posted from the UI thread, it ran after a refresh that had ended
			// already, and left the flags set and refresh disabled for good.
			this.InvokeAsync(() =>
			{
				// Pause auto refresh.
				UpdateAutoRefreshInterval(TimeSpan.FromMilliseconds(Timeout.Infinite));
				// Disable refresh.
				_refreshing = true;
				_paintingObjectsOnMap = true;
				EnableRefresh(false);
			});

			if (lastObjectMsg != null)
			{
				// The maps refresh merges the answer into the list held so far (a diff holds the
				// changed objects only) and stores the merged list; stored before, the merge ran on
				// the answer itself and emptied the list. It is not stored again after: an answer
				// that came meanwhile (two loads at the start) took this one's rows already, and
				// this one, stored over it, left the list without messages.
				await RefreshMapsByProviders(lastObjectMsg);

				// Set the Objects table primary key.
				// The primary key on ObjectId is what lets Rows.Find look up a row by id, for
				// example in the planned actions handler.
				if (_lastObjectMessages.Tables["Object"] != null)
					_lastObjectMessages.Tables["Object"].PrimaryKey =
						new DataColumn[] { _lastObjectMessages.Tables["Object"].Columns["ObjectId"] };
			}
		}

		private void SetStatusAfterObjectUpdated()
		{
			// This can be reached from a worker thread, so the call re-posts itself to the UI
			// thread before touching the main form.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(SetStatusAfterObjectUpdated));
				return;
			}

			MainForm.Instance.SetProgressBarProgress(0);
			MainForm.Instance.SetOnlineStatus(false);
			MainForm.Instance.statusDebugStaticItem.Caption = string.Format(Properties.Resources.ObjectUpdated, DateTime.Now.ToLongTimeString());
		}

		private void OnRefreshRepaintOperationEnded()
		{
			_refreshing = false;
			_paintingObjectsOnMap = false;
			EnableRefresh(true);

			// Auto refresh was paused with an infinite interval at the start of the refresh, and
			// is restored here only in auto mode.
			if (_autoRefreshMode)
				UpdateAutoRefreshInterval(TimeSpan.FromSeconds(AppConfig.Default.AutoRefreshInterval));
		}

		private IEnumerable<int> GetObjectIndexes(IEnumerable<int> objectIds)
		{
			var bindingSource = _objectsBindingSource;

			if (bindingSource == null || bindingSource.DataSource == null)
				return Enumerable.Empty<int>();

			// The index is the row's position in the binding source's current sorted and filtered
			// view, not in the underlying table.
			var objIndex = bindingSource.Cast<DataRowView>().Select((x, index) =>
				new
				{
					ObjectId = x.Row.Field<int>("ObjectId"),
					Index = index
				});

			// The join keeps the binding-source order. Distinct removes the repeat index that a
			// duplicate id in objectIds would cause.
			return objIndex.Join(objectIds,
				x => x.ObjectId,
				x => x,
				(x, _) => x.Index).Distinct();
		}
	}
}
