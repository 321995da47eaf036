/*
 * Handles the grid, map and web-service events that fill and refresh the form's cached table of
 * each object's last messages. A full or diff request completes in
 * MtsGetClientLastMsgCompletedAsync or MtsClientLastMsgDiffCompletedAsync. When a placemarks
 * service exists, the result and list mode are stashed in the _temp fields and placemarks are
 * fetched first; PlacemarksServiceGetPlacemarksCompletedAsync then loads the stashed set through
 * GetObjectsX. Filtered results go through LastObjectMessagesCompletedAsync, which replaces the
 * cached rows of the objects it received, keeps the rest, and publishes the set as
 * _lastObjectMessages. Grid focus, grid selection and map clicks all end in SelectObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Media;
using BalloonWindow;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using tavl.Mapping;
using tavl.Placemarks;
using Jalterex.Mapping;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Jalterex.Collections;
using tavl;
using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Avl;
using Placemark = tavl.Placemarks.Placemark;
using Pushpin = Jalterex.Mapping.Pushpin;
using Telleza.Reporting;

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
		#region Async, simple methods
		private async Task ObjectsGridView_FocusedRowChangedAsync(object sender, FocusedRowChangedEventArgs e)
		{
			// The focused data row is selected.
			if (objectsGridView.FocusedRowHandle >= 0)
			{
				// Converts the view's row handle to the data source index, so sorting or filtering
				// the grid does not change which object is selected.
				int rowNumber = objectsGridView.GetDataSourceRowIndex(objectsGridView.FocusedRowHandle);
				await SelectObject(rowNumber);
			}
		}
		
		private async Task ObjectsGridView_FocusedRowChangeKeyAsync(object sender, KeyEventArgs e)
		{
			// Selects the data source row one below the focused row. With RowCount 5 and focus on
			// handle 3, handle 4 is selected; with focus on handle 4, nothing happens.
			if (objectsGridView.FocusedRowHandle < objectsGridView.RowCount - 1)
			{
				int rowNumber = objectsGridView.GetDataSourceRowIndex(objectsGridView.FocusedRowHandle + 1);
				await SelectObject(rowNumber);
			}
		}
		#endregion

		private async void placemarkSelected(object sender, tavl.Mapping.ObjectSelectedEventArgs e)
		{
			if (MainForm.Instance.TrackDockPanel.Visibility == DockVisibility.Visible)
			{
				// A map click with no object number selects the object whose position is nearest
				// to the clicked coordinates.
				if (string.IsNullOrEmpty(e.ObjectNumber))
				{
					int nearestId = FindNearestObject(e.Latitude, e.Longitude);
					await SelectObject(nearestId, true);
				}
				else
					await SelectObject(e.ObjectNumber, true);
			}
		}

		/// <summary>Async method that loads last objects messages table to main data table and shows objects</summary>
		private async Task LastObjectMessagesCompletedAsync(DataSet lastObjectMsg)
		{
			// A null result leaves the cache, map and list as they were.
			if (lastObjectMsg != null)
			{
				AddClientDataSources(lastObjectMsg);

				// Rows are merged in only when a cache exists for the same client and object group
				// with all three tables. Otherwise the new result replaces the cache outright.
				if ((_lastObjectMessages != null) &&
				    (_currentClientId == TrackData.ClientId) &&
				    (_currentSelectedGroupId == TrackData.SelectedObjectGroupId) &&
				    _lastObjectMessages.Tables.Contains("Object") &&
				    _lastObjectMessages.Tables.Contains("Message") &&
				    _lastObjectMessages.Tables.Contains("Data"))
				{
					// The flag empties the cache and the GPS layer once, and is then reset so
					// later updates merge again.
					if (_clearObjectList)
					{
						_lastObjectMessages.Clear();
						await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearAll, false);
						_clearObjectList = false;
					}

					DataView objView = _lastObjectMessages.Tables["Object"].DefaultView;
					// Collects every received ObjectId, including objects not yet cached. The
					// filtered-request handler checks this list after the merge.
					_objectIdsToUpdate = new List<int>();
					for (int i = 0, l = lastObjectMsg.Tables["Object"].Rows.Count; i < l; i++)
					{
						// Restricts the default view to one object, so objView[0] is that object's
						// cached row when one exists.
						objView.RowFilter = string.Format("ObjectId = {0}", lastObjectMsg.Tables["Object"].Rows[i]["ObjectId"]);
						_objectIdsToUpdate.Add((int)(lastObjectMsg.Tables["Object"].Rows[i]["ObjectId"]));
						if (objView.Count > 0)
						{
							// Data rows are removed before their message, and messages, RGeoInfo
							// and ObjectKey rows before the object row. This leaves no child
							// behind a removed parent, and the merge brings back only the received
							// version.
							DataRow[] messages = objView[0].Row.GetChildRows("Object_Message");
							// Finds the Message-to-Data relation by table name, ignoring case.
							// First throws if no such relation exists.
							DataRelation msgDataRelation = _lastObjectMessages.Relations.Cast<DataRelation>().First(r => r.ParentTable.TableName.Equals("MESSAGE", StringComparison.InvariantCultureIgnoreCase) && r.ChildTable.TableName.Equals("DATA", StringComparison.InvariantCultureIgnoreCase));
							foreach (DataRow msg in messages)
							{
								DataRow[] childRows = msg.GetChildRows(msgDataRelation);
								foreach (DataRow chRow in childRows)
								{
									_lastObjectMessages.Tables["DATA"].Rows.Remove(chRow);
								}
								
								_lastObjectMessages.Tables["MESSAGE"].Rows.Remove(msg);
							}
							
							DataRow[] rGeoInfoRow = objView[0].Row.GetChildRows("Object_RGeoInfo");
							foreach (DataRow rGeoInfo in rGeoInfoRow)
							{
								_lastObjectMessages.Tables["RGeoInfo"].Rows.Remove(rGeoInfo);
							}
							foreach (DataRow objectKey in objView[0].Row.GetChildRows("Object_ObjectKey"))
							{
								_lastObjectMessages.Tables["ObjectKey"].Rows.Remove(objectKey);
							}
							_lastObjectMessages.Tables["OBJECT"].Rows.Remove(objView[0].Row);
						}
					}
					// Clears the filter so the default view shows every object again.
					objView.RowFilter = string.Empty;
					_lastObjectMessages.AcceptChanges();
					// The cache is merged into the new result, so cached objects absent from the
					// response are kept. For example, a cache holding objects 1, 2 and 3 and a
					// response holding 2 and 4 yields 1 and 3 from the cache plus the new 2 and 4.
					lastObjectMsg.Merge(_lastObjectMessages, false, MissingSchemaAction.AddWithKey);
					lastObjectMsg.AcceptChanges();
				}
				else
				{
					// Remembers which client and group the cache belongs to. A null id list marks
					// the load as a full replacement.
					_currentClientId = TrackData.ClientId;
					_currentSelectedGroupId = TrackData.SelectedObjectGroupId;
					_objectIdsToUpdate = null;
				}

				SessionData.ClientContext.MergeToGeneric(lastObjectMsg.Tables["DataSource"]);

				// Relations are added after the merge, then the set becomes the cache and is
				// handed to the maps manager and listeners before the list is redrawn.
				ObjectMessages.AddObjectRelations(lastObjectMsg);
				lastObjectMsg.AcceptChanges();
				_lastObjectMessages = lastObjectMsg;
				MapsManager.Default.LastObjectMessages = _lastObjectMessages;
				OnLastObjectMessagesChanged();

				await ShowObjectList();
				SetStatusAfterObjectUpdated();
			}
		}

		/// <summary>
		/// The values of last messages as the list reads them: the client's data sources and their
		/// interpretations (by which it names values, On/Off) and the corrected speeds.
		/// </summary>
		internal static void AddClientDataSources(DataSet lastObjectMsg)
		{
			// A table the session has but the result lacks is attached as a Copy, since a
			// DataTable can belong to only one DataSet. A table the result carries is merged into
			// the session instead.
			if (SessionData.ClientContext.Generic != null &&
			    SessionData.ClientContext.Generic.Tables.Contains("ClientDataSource") &&
			    !lastObjectMsg.Tables.Contains("ClientDataSource"))
				lastObjectMsg.Tables.Add(SessionData.ClientContext.Generic.Tables["ClientDataSource"].Copy());
			else if (SessionData.ClientContext.Generic != null && lastObjectMsg.Tables.Contains("ClientDataSource"))
				SessionData.ClientContext.MergeToGeneric(lastObjectMsg.Tables["ClientDataSource"]);

			if (SessionData.ClientContext.Generic != null &&
			    SessionData.ClientContext.Generic.Tables.Contains("DataSourceInterpretation") &&
			    !lastObjectMsg.Tables.Contains("DataSourceInterpretation"))
				lastObjectMsg.Tables.Add(SessionData.ClientContext.Generic.Tables["DataSourceInterpretation"].Copy());
			else if (lastObjectMsg.Tables.Contains("DataSourceInterpretation"))
				SessionData.ClientContext.MergeToGeneric(lastObjectMsg.Tables["DataSourceInterpretation"]);

			// Speeds are corrected before the list merges the messages, so rows kept from the
			// earlier result are not corrected a second time.
			tavl.Filtering.MessageSpeedCorrector.Correct(lastObjectMsg);
		}

		private async void ObjectsGridView_SelectionChangedAsync(object sender, EventArgs e)
		{
			// Equals requires exactly one modifier. Ctrl alone or Shift alone sets multi-select,
			// while Ctrl+Shift together clears it.
			if (ModifierKeys.Equals(Keys.Control) || ModifierKeys.Equals(Keys.Shift))
				_multiSelectActive = true;
			else
				_multiSelectActive = false;

			// _currentChanged suppresses only the next selection change, because it is reset right
			// after.
			if (!_currentChanged)
				await SelectObject();
			_currentChanged = false;
		}

		private async void PlacemarksServiceGetPlacemarksCompletedAsync(object sender, tavl.Placemarks.GetPlacemarksCompletedEventArgs e)
		{
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			// After a placemark error, the stashed object list is still loaded, just without
			// placemarks.
			if (e.Error != null)
			{
				Log.Error("PlacemarksService", e.Error);
				_objectListMode = _tempObjectListMode;
				await GetObjectsX(_tempObjectsListDataSet);

				return;
			}

			// A cancel re-enables refresh and loads no object list.
			if (e.Cancelled)
			{
				_refreshing = false;
				EnableRefresh(true);
				
				if (Log.IsDebugEnabled)
					Log.Debug("Webservice request cancelled by user.");
				return;
			}

			List<Pushpin> pushpins = new List<Pushpin>();
			BindingListView<Placemark> source = new BindingListView<Placemark>();

			foreach (Placemark plc in e.Result)
			{
				source.Add(plc);
				// Only placemarks that yield a pushpin are drawn, but every placemark is listed in
				// the grid.
				Pushpin pp = CreatePushpinFromPlacemark(plc);
				if (pp != null)
					pushpins.Add(pp);
			}

			MapsManager.Default.Placemarks = pushpins;
			mainSplitContainerControl.PanelVisibility = SplitPanelVisibility.Both;
			placemarkGridControl.DataSource = source;
			_objectListMode = _tempObjectListMode;
			await GetObjectsX(_tempObjectsListDataSet);
		}
		
		private async void MtsGetClientLastMsgCompletedAsync(object sender, tavl.WebRef.GetClientLastMsgCompletedEventArgs e)
		{
			// Refresh state and the pending operation are restored before the error is rethrown.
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
				if (Log.IsDebugEnabled)
					Log.Debug("Webservice request cancelled by user.");
				return;
			}

			// With a placemarks service, the result waits in the _temp fields until the placemark
			// reply arrives. The new operation is registered before this one is removed.
			if (SessionData.PlacemarksService != null)
			{
				_tempObjectsListDataSet = e.Result;
				_tempObjectListMode = ObjectListMode.AllClientObjects;
				UserState userState = new UserState();
				SessionData.PlacemarksService.GetPlacemarksAsync(userState);
				MainForm.Instance.AddAsyncOperation(userState);
				MainForm.Instance.RemoveAsyncOperation(e.UserState);
			}
			else
			{
				MainForm.Instance.RemoveAsyncOperation(e.UserState);
				_objectListMode = ObjectListMode.AllClientObjects;
				await GetObjectsX(e.Result);
			}
		}

		/// <summary>
		/// Follows the same path as the full last-message handler, applied to a diff result.
		/// </summary>
		private async void MtsClientLastMsgDiffCompletedAsync(object sender, tavl.WebRef.GetClientLastMsgDiffCompletedEventArgs e)
		{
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
				if (Log.IsDebugEnabled)
					Log.Debug("Webservice request cancelled by user.");
				return;
			}

			if (SessionData.PlacemarksService != null)
			{
				_tempObjectsListDataSet = e.Result;
				_tempObjectListMode = ObjectListMode.AllClientObjects;
				UserState userState = new UserState();
				SessionData.PlacemarksService.GetPlacemarksAsync(userState);
				MainForm.Instance.AddAsyncOperation(userState);
				MainForm.Instance.RemoveAsyncOperation(e.UserState);
			}
			else
			{
				MainForm.Instance.RemoveAsyncOperation(e.UserState);
				_objectListMode = ObjectListMode.AllClientObjects;
				await GetObjectsX(e.Result);
			}
		}

		private async void MtsGetClientLastMsgByFilterCompletedAsync(object sender, tavl.WebRef.GetClientLastMsgByFilterCompletedEventArgs e)
		{
			// Errors and cancels are only logged here, and refresh is not re-enabled.
			if (e.Error != null)
				Log.Error(e.Error.ToString());
			if (e.Cancelled)
				Log.WarnFormat("Async request was canceled by user");
			
			
			// The result is merged only when the client's MaxAge is AllObjects.
			if (e.Error == null && 
			    !e.Cancelled &&
			    SessionData.ClientContext.MaxAge == MaxAge.AllObjects)
			{
				await LastObjectMessagesCompletedAsync(e.Result);
				
				// Compares the number of Message rows for the received ids with the number of ids.
				// For ids 5 and 7 with one message each, 2 equals 2 and the timer is disposed. If
				// 7 has no message row, 1 does not equal 2, and a diff is requested when no timer
				// is running.
				if (_objectIdsToUpdate.Count > 0 && _objectIdsToUpdate.Count == _lastObjectMessages.Tables["Message"].Select("ObjectId IN (" + string.Join(",", _objectIdsToUpdate) + ")").Count())
				{
					if(_objectMessagesTimer != null)
					{
						_objectMessagesTimer.Dispose();
						_objectMessagesTimer = null;
					}
				}
				else if (_objectMessagesTimer == null)
				{
					await GetDiffAsync();
				}
			}
		}
	}
}
