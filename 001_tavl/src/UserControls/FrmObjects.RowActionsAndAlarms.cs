/*
 * Handles the object grid's row actions and the alarm refresh cycle of the objects form. A double
 * click on a grid cell is routed by the clicked column's field name to a detail form, a device
 * diagnostic read, or a geofence editor, and the geofence editor is itself chosen by the object's
 * module type. Alarms come from an event-based service call. RefreshAlarms starts it,
 * ws_ReadLastAlarmsCompleted receives the result, and AddAlarms filters the rows and raises them
 * before the grid is redrawn. The _refreshing flag is set by DoRefresh and by the alarm path;
 * while it is set, RefreshAlarms, ConfirmAlarm and SendAlarmHelp return early.
 * Default_PropertyChanged records option changes as flags, and UpdateGridIfOptionsChanged applies
 * them later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common;
using Telleza.Common.Conventions;
using Telleza.Common.Track;
using Jalterex.Collections;
using Jalterex.Gps;
using Jalterex.Logging;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using tavl.Placemarks;
using tavl.Mapping;
using tavl.Properties;
using tavl.WebRef;
using Timer = System.Windows.Forms.Timer;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace tavl.UserControls
{
	public sealed partial class FrmObjects : XtraForm
	{
		/// <summary>
		/// Opens the geofence editor that matches the object's module type, which ObjectData looks
		/// up by object id. It does nothing when the user lacks the geofencing right. Each branch
		/// shows the wait cursor only around building and showing the form, and the finally
		/// restores it even if the form throws. The FrmGeofencing branch is owned by MainForm;
		/// every other editor is owned by this form. AddAlarms also hands this method to each
		/// AlarmTableItem as a delegate.
		/// </summary>
		private void OpenObjectGeofencing(int objectId, string objectNumber)
		{
			if (!UserRights.GetInstance().CanUseGeofencing())
			{
				return;
			}

			// The module type selects the editor. The modification value is used only when the
			// module type is 8.
			int moduleTypeId; int modification;
            ObjectData.Instance.GetObjectModuleInformation(objectId, out moduleTypeId, out modification);

		    switch (moduleTypeId)
		    {
                case 1:
		            // FrmGeofencing.Instance can return null. In that case nothing is shown and
		            // the cursor is never changed.
		            var form1 = FrmGeofencing.Instance(objectId, objectNumber);
		            if (form1 == null)
		            {
		                return;
		            }
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                form1.Show(MainForm.Instance);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
                // Case 2 has no body, so it falls through to case 6, and both open the same FM4
                // editor.
                case 2: //FM4

		        case 6:
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form2 = new FM4Configuration.GeoFenceForm(objectId, objectNumber);
		                form2.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
                case 9: //FM42
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form9 = new FM4Configuration.FM42_101.GeoFenceForm(objectId, objectNumber);
		                form9.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
                case 5:
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form5 = new FM4Configuration.AT1000.GeoFenceForm(objectId, objectNumber);
		                form5.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 3:
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form3 = new FM4Configuration.FM2.GeoFenceForm(objectId, objectNumber);
		                form3.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 14: //FM10
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form10 = new FM4Configuration.FM10.GeoFenceForm(objectId, objectNumber);
		                form10.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
                case 12: //FM33
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                FM4Configuration.FM33.GeoFenceForm form12 = new FM4Configuration.FM33.GeoFenceForm(objectId, objectNumber);
		                form12.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 7: //FM11
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                FM4Configuration.FM11.GeoFenceForm form7 = new FM4Configuration.FM11.GeoFenceForm(objectId, objectNumber);
		                form7.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
                // Module types 13 and 16 share one editor.
                case 13:
		        case 16:
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                var form16 = new FM4Configuration.ON1110.GeoFenceForm(objectId, objectNumber);
		                form16.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 11: //FM12
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                FM4Configuration.FM12.GeoFenceForm form11 = new FM4Configuration.FM12.GeoFenceForm(objectId, objectNumber);
		                form11.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 8:
		            try
		            {
		                Cursor = Cursors.WaitCursor;
		                // Type 8 casts the stored modification to Fm53Modification. Type 10 below
		                // uses the same form class but always passes FM53_B.
		                var form14 = new FM4Configuration.FM53.GeoFenceForm(objectId, objectNumber, (Fm53Modification)modification);
		                form14.Show(this);
		            }
		            finally
		            {
		                Cursor = Cursors.Default;
		            }
		            break;
		        case 10:
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        var form14 = new FM4Configuration.FM53.GeoFenceForm(objectId, objectNumber, Fm53Modification.FM53_B);
                        form14.Show(this);
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
		            break;
                // Any type that is not listed, including unknown ids, shows an error box instead
                // of an editor.
                default:
	                RtlAwareMessageBox.Show(this, Resources.ObjectSModuleTypeIsNotSupported, Resources.ModuleTypeNotSupported, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
		}

        /// <summary>
        /// Returns null when either coordinate is NaN, so callers must skip null results. The icon
        /// URI is parsed with new Uri, which throws when the string is not a valid absolute URI.
        /// The balloon is opened and kept open, and address display follows the ShowAddressOnMap
        /// setting at the moment of creation.
        /// </summary>
        private static Pushpin CreatePushpinFromPlacemark(Placemark p)
        {
            if ((double.IsNaN(p.Lat)) || (double.IsNaN(p.Lon)))
            {
                return null;
            }
            var pushpin = new Pushpin(new GpsLocation(p.Lat, p.Lon), p.Title, p.Description)
            {
                CustomSymbolUri = new Uri(p.IconUri),
                BalloonState = BalloonState.KeepOpened,
                ShowAddress = AppConfig.Default.ShowAddressOnMap,
            };
            return pushpin;
        }

        /// <summary>
        /// Returns the row to plot for the current selection, or null when nothing is selected or
        /// the location is not usable. A row with unknown speed is rejected if last known locations
        /// are hidden, or if X or Y is null or within Epsilon of zero. A row with a known speed
        /// always passes that check. When the last messages hold a MessageGoodGps row for the
        /// selected MessageId, a new detached row is returned instead of the grid row.
        /// </summary>
        public DataRow SelectedObjectLastKnownLocationRow
        {
            get
            {
                if (!(_objectsBindingSource.Current is DataRowView selectedRow))
                    return null;

                // A null Speed is treated as UnknownSpeed, so it falls under the stricter
                // coordinate check below.
                var objSpeed = selectedRow.Row.Field<int?>("Speed") ?? ObjectMessages.UnknownSpeed;
                // The unboxing cast requires MessageId to hold a long.
                long objMsgId = (long)selectedRow["MessageId"];

                // Example: Speed null with X = 0 and Y = 12.5 returns null. Speed 40 with the same
                // coordinates passes on.
                if (objSpeed == ObjectMessages.UnknownSpeed && (!AppConfig.Default.ShowLastKnownLocation ||
                                        Math.Abs(selectedRow.Row.Field<double?>("X") ?? 0) <= Epsilon ||
                                        Math.Abs(selectedRow.Row.Field<double?>("Y") ?? 0) <= Epsilon))
                {
                    return null;
                }

                var row = selectedRow.Row;

                // Rows.Find needs MessageGoodGps to have a primary key on the message id. The
                // first Find only guards; the second fetches the row.
                if ((_lastObjectMessages.Tables.IndexOf("MessageGoodGps") > -1)
                     && (_lastObjectMessages.Tables["MessageGoodGps"].Rows.Find(objMsgId) != null))
                {
                    var msgGoodGPSRow = _lastObjectMessages.Tables["MessageGoodGps"].Rows.Find(objMsgId);
                    // NewRow creates a row with the bound table's schema but never adds it to the
                    // table, so the grid is untouched. Every column is first copied from the
                    // selection. The position fields are then overwritten from the good-GPS
                    // message: VectorSpeed goes to Speed, GpsTime to DateTime and VectorAngle to
                    // Angle.
                    var newRow = ((DataTable)_objectsBindingSource.DataSource).NewRow();
                    foreach (DataColumn c in ((DataTable)_objectsBindingSource.DataSource).Columns)
                    {
                        newRow[c.ColumnName] = selectedRow[c.ColumnName];
                    }
                    newRow["Speed"] = msgGoodGPSRow["VectorSpeed"];
                    newRow["Altitude"] = msgGoodGPSRow["Altitude"];
                    newRow["DateTime"] = msgGoodGPSRow["GpsTime"];
                    newRow["X"] = msgGoodGPSRow["X"];
                    newRow["Y"] = msgGoodGPSRow["Y"];
                    newRow["Angle"] = msgGoodGPSRow["VectorAngle"];
                    row = newRow;
                }

                return row;
            }
        }

        public AutoRefreshManager AutoRefreshManager
		{
            get
            {
                return this._autoRefreshManager;
            }
		}

        /// <summary>
        /// Returns the binding-source index of the row closest to the given point, measured with
        /// GpsUtil.Distance. Rows with X or Y at zero (within Epsilon) are skipped. Rows with
        /// unknown speed are also skipped unless last known locations are shown. When no row
        /// qualifies, the result is 0, the same value as for the first row.
        /// </summary>
        private int FindNearestObject(double latitude, double longitude)
        {
            var nearestObjectIndex = 0;
            var nearestDistance = double.MaxValue;
            foreach (DataRowView row in _objectsBindingSource)
            {
                // X and Y are unboxed as double, so these columns must hold non-null doubles in
                // every row.
                if (Math.Abs(((double)row["X"]) - 0) <= Epsilon ||
                    Math.Abs(((double)row["Y"]) - 0) <= Epsilon)
                        continue;
                if (!AppConfig.Default.ShowLastKnownLocation && Convert.ToInt32(row["Speed"]) == ObjectMessages.UnknownSpeed)
                    continue;
                // The query point is passed longitude first, in the same argument slots as the
                // row's X and then Y.
                var dist = GpsUtil.Distance(longitude, latitude, (double)row["X"], (double)row["Y"]);
                // Strict less-than keeps the first of several equally near rows.
                if (dist < nearestDistance)
                {
                    nearestDistance = dist;
                    nearestObjectIndex = _objectsBindingSource.IndexOf(row);
                }
            }
            return nearestObjectIndex;
        }

        /// <summary>
        /// Exports the grid view to CSV and returns false for an empty grid or when the export
        /// throws. A null GetRow(0) is the emptiness test.
        /// </summary>
        public bool WriteObjectsCsv(string filename)
        {
            if (objectsGridView.GetRow(0) == null)
            {
                return false;
            }
            try
            {
                // Hiding column 0 keeps it out of the file. It is shown again right after a
                // successful export.
                objectsGridView.Columns[0].Visible = false;
                objectsGridView.ExportToCsv(filename);
                objectsGridView.Columns[0].Visible = true;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing when the view is null or no row is selected. Otherwise it re-selects the
        /// first selected row when the grid reports that row as hidden.
        /// </summary>
        public void EnsureSelectedObjectVisible()
        {
            if ((objectsGridView != null) &&
                (objectsGridView.SelectedRowsCount > 0) &&
                (objectsGridView.IsRowVisible(objectsGridView.GetSelectedRows()[0]) == RowVisibleState.Hidden))
                objectsGridView.SelectRow(objectsGridView.GetSelectedRows()[0]);
        }

		/// <summary>
		/// Replaces the cached latest message ids with an empty array rather than null, so the
		/// cache holds no ids after the call.
		/// </summary>
		public void ClearLastMsgCache()
		{
			_objLatestMessageIds = new long[0];
		}

        /// <summary>
        /// This is an async void event handler. The mouse position is converted to grid-control
        /// coordinates so CalcHitInfo can find the clicked cell.
        /// </summary>
        private async void objectsGridView_DoubleClick(object sender, EventArgs e)
        {
            if (!(sender is GridView gridView))
                return;

            var pt = gridView.GridControl.PointToClient(Control.MousePosition);
            await DoObjectGridViewRowDoubleClick(pt);
        }

        /// <summary>
        /// Routes a double click by the FieldName of the clicked column. Clicks outside a data row
        /// or a column are ignored. The object itself is taken from the binding source's Current
        /// row, not from the hit row handle. Only objects whose MessageId exists in the MESSAGE
        /// table get an action; all others show a no-data box. The chosen object is stored in
        /// _selectedObjectId, which ConfirmAlarm and SendAlarmHelp later read.
        /// </summary>
        private async System.Threading.Tasks.Task DoObjectGridViewRowDoubleClick(Point pt)
        {
            GridHitInfo hInfo = objectsGridView.CalcHitInfo(pt);
			// Negative handles are DevExpress non-data rows such as group rows. Handles at or
			// beyond Count are rejected as well.
			if (hInfo.RowHandle < 0 || hInfo.RowHandle >= _objectsBindingSource.Count || hInfo.Column == null)
            {
                return;
            }
			var view = (BindingSource)objectsGridView.DataSource;
			if (view.Current is DataRowView)
			{
				var row = ((DataRowView)view.Current).Row;
				DataTable msgTbl = _lastObjectMessages.Tables["MESSAGE"];
				// Rows.Find requires MESSAGE to have a primary key that matches the MessageId
				// values.
				if (msgTbl.Rows.Find(row["MessageId"]) != null)
				{
					var objId = (int)row["ObjectId"];
					_selectedObjectId = objId;
					var objectNumber = (string)row["Number"];
					MainForm.Instance.Console.SelectObject(objId);
					var column = hInfo.Column.FieldName;

                    // When the configuration panel's current column is one of the icon fields, the
                    // click is treated as a click on Account. No branch matches Account, so it
                    // reaches the final else.
                    if (ObjectConfigurationPanel.Instance != null && ObjectConfigurationPanel.Instance.CurrentGridViewColumnElement != null)
					{
						var fieldName = ObjectConfigurationPanel.Instance.CurrentGridViewColumnElement.Column.FieldName;
						if (fieldName == "IconColor" || fieldName == "IconUri" || fieldName == "Icon")
						{
							column = "Account";
						}
					}

					// Field names are compared ordinally, so the case must match exactly.
					if (String.Compare(column, "IMEI", StringComparison.Ordinal) == 0)
					{
						MainForm.Instance.OpenForm(typeof(FrmObjectPacket), new FormVars { ObjectId = objId, ObjectName = objectNumber });
					}
					else if (String.Compare(column, "VIN", StringComparison.Ordinal) == 0)
					{
						// Without a Data column, only the packet form opens. With one, an empty
						// Data string becomes null before the VIN is handled. The grid is reloaded
						// only when HandleVin returns a VIN that differs from the row's VIN.
						if (msgTbl.Columns.Contains("Data"))
						{
							var msgRow = msgTbl.Rows.Find(row["MessageId"]);
							var data = msgRow["Data"].ToString() == ""
								? null
								: (ByteArray)msgRow["Data"];
							var newVin = VinHandlerHelper.HandleVin(
								objId,
								(string)row["VIN"],
								(string)row["Manufacturer"],
								(string)row["Number"],
								(byte?)msgRow["Proto"],
								(DateTime?)msgRow["DateTime"],
								data,
								(bool)row["RemoveLastDigitWhenParsing"]);
							// When SwapToDriverId is set, the packet form also opens after the VIN
							// has been handled.
							if ((bool)row["SwapToDriverId"])
							{
								MainForm.Instance.OpenForm(typeof(FrmObjectPacket), new FormVars { ObjectId = objId, ObjectName = objectNumber });
							}
							if (newVin != (string)row["VIN"])
							{
								RefreshObjects(false);
							}
						}
						else
						{
							MainForm.Instance.OpenForm(typeof(FrmObjectPacket), new FormVars { ObjectId = objId, ObjectName = objectNumber });
						}
					}
					else if (String.Compare(column, "DeviceStatus", StringComparison.Ordinal) == 0)
					{
						// Does nothing while another Communicator call is running. The Operations
						// marker is started before the diagnostic read and stopped in finally,
						// even if the read or the popup update throws. The busy indicator covers
						// only the read itself.
						if (Communicator.CallInProgress())
						{
							return;
						}
						try
						{
							Operations.WritingObjectStatus.Start();

							Union2 state;
							using (MainForm.Instance.Console.BusyAction(Resources.WritingObjectStatus))
							{
								state = await Communicator.Instance.ReadDiagGroupAsync(objId, "DeviceSer");
							}

							// A missing N1 result is replaced by an empty DevSer, so the popup
							// still opens.
							var objectStatus = state.N1 ?? new DevSer();
							await MainForm.Instance.AddObjectStatusPopupWindow().UpdateDataAsync(objectStatus, objId, (string)row["Number"], _objectsBindingSource, this, objectsGridView);
						}
						finally
						{
							Operations.WritingObjectStatus.Stop();
						}
					}
					else if (String.Compare(column, "OutputOnOff", StringComparison.Ordinal) == 0 || String.Compare(column, "OutputOnOffColor", StringComparison.Ordinal) == 0 || String.Compare(column, "DoutValuesColor", StringComparison.Ordinal) == 0 || String.Compare(column, "DoutValues", StringComparison.Ordinal) == 0
						|| column.StartsWith("IoDataColor"))
					{
						// Each window title in these branches is the same X_TripsOfObjectY
						// resource filled with the object number and the IMEI.
						var windowTitle = String.Format(
							Resources.X_TripsOfObjectY, (string)row["Number"], row["IMEI"]);
						MainForm.Instance.OpenForm(typeof(FrmOutputs), new FormVars { ObjectId = objId, OutputState = null, WindowTitle = windowTitle });
					}
					else if (String.Compare(column, "Temp", StringComparison.Ordinal) == 0 || column.StartsWith("FuelConsumption", StringComparison.Ordinal))
					{
						var windowTitle = String.Format(
							Resources.X_TripsOfObjectY, (string)row["Number"], row["IMEI"]);

						ObjectCustomDataForm temperaturesForm;
						// If the custom-data form is already the active form, it is reused and
						// only moved to this object and time. Otherwise a new form is opened and
						// given this binding source and OpenTemperaturesForm before the graph is
						// shown.
						if (Form.ActiveForm is ObjectCustomDataForm)
						{
							temperaturesForm = (ObjectCustomDataForm)Form.ActiveForm;
							// The object id is passed as an invariant-culture string.
							// Field<DateTime> requires the row's DateTime to be non-null.
							temperaturesForm.FindObjectAndShowGraph(objId.ToString(CultureInfo.InvariantCulture), row.Field<DateTime>("DateTime"));
						}
						else
						{
							temperaturesForm = (ObjectCustomDataForm)MainForm.Instance.OpenForm(typeof(ObjectCustomDataForm), new FormVars { ObjectId = objId, OutputState = null, WindowTitle = windowTitle });
							temperaturesForm.DataSource = _objectsBindingSource;
							temperaturesForm.OpenObjectForm = OpenTemperaturesForm;
							temperaturesForm.FindObjectAndShowGraph(objId.ToString(CultureInfo.InvariantCulture), row.Field<DateTime>("DateTime"));
						}
					}
					else if (String.Compare(column, "Inputs", StringComparison.Ordinal) == 0)
					{
						var windowTitle = String.Format(
							Resources.X_TripsOfObjectY, (string)row["Number"], row["IMEI"]);
						MainForm.Instance.OpenForm(typeof(FrmInputs), new FormVars { ObjectId = objId, OutputState = 0, WindowTitle = windowTitle });
					}
					else if (String.Compare(column, "Odometer", StringComparison.Ordinal) == 0 ||
                             String.Compare(column, "Odometer2", StringComparison.Ordinal) == 0)
					{
					    // Uses the same guard and Operations pairing as the DeviceStatus branch.
					    // Without diagnostic data, the odometer form opens with only its id, its
					    // number and the choice of which odometer to preselect.
					    if (Communicator.CallInProgress())
					    {
					        return;
					    }

					    try
					    {
					        Operations.WritingObjectStatus.Start();

					        Union2 state;
					        using (MainForm.Instance.Console.BusyAction(Resources.WritingObjectStatus))
					        {
					            state = await Communicator.Instance.ReadDiagGroupAsync(objId, "DeviceSer");
					        }
					        // SelectFirstOdometerValue is true for the Odometer column and false
					        // for Odometer2.
					        var odometerForm = new OdometerForm
					        {
					            MainForm = MainForm.Instance,
					            ObjectId = objId,
					            Number = (string) row["Number"],
                                SelectFirstOdometerValue = column == "Odometer"
					        };
					        if (state.N1 != null)
					        {
					            odometerForm.Mileage = state.N1.Mileage;
					            odometerForm.Mileage2 = state.N1.Mileage2;
					            odometerForm.GBMileage = (long) state.N1.GBMileage;
                                odometerForm.WheelCircumference = state.N1.WheelRoll;
				                odometerForm.NrOfPulses = state.N1.NrOfPulses;
					            odometerForm.LastUpdate = state.N1.LastUpdate;
					        }
					        odometerForm.Show(MainForm.Instance);
					    }
					    finally
					    {
					        Operations.WritingObjectStatus.Stop();
					    }
					}
				    else if (String.Compare(column, "Geofencing", StringComparison.Ordinal) == 0 || (AppConfig.Default.GeofencingAlwaysShow && String.Compare(column, "Angle", StringComparison.Ordinal) == 0))
				    {
				        // When GeofencingAlwaysShow is set, the Angle column also reaches this
				        // branch.
				        OpenObjectGeofencing(objId, objectNumber);
				    }
				    else if (String.Compare(column, "TRF_VEH_REAL_TIME", StringComparison.Ordinal) == 0)
					{
						// The binding source advances to the next row before the real-time form
						// opens. objId was read earlier, so the form still receives the clicked
						// object.
						_objectsBindingSource.MoveNext();

						MainForm.Instance.OpenForm(typeof(RealTimeObjectDataForm), new FormVars { ObjectId = objId, ObjectName = objectNumber });
					}
                    else if (String.Compare(column, "SatInUse", StringComparison.Ordinal) == 0)
                    {
                        MainForm.Instance.OpenForm(typeof(GpsSatsForm), new FormVars { ObjectId = objId, ObjectName = objectNumber });
                    }
                    else if (String.Compare(column, "ObdDtcFaultCodes", StringComparison.Ordinal) == 0)
                    {
                        MainForm.Instance.OpenForm(typeof(FrmObdDtcFaultCodes), new FormVars { ObjectId = objId });
                    }
                    else
					{
                        // Any other column: if the history data has a last info-log message with a
                        // positive Factor, a balloon shows it with its short time and date.
                        // Otherwise the object data form opens.
                        ObjectHistoryData.LastInfoLogMessage lastMessage = ObjectHistoryData.Instance.GetLastInfoLogMessage(objectNumber);

                        if (lastMessage != null && lastMessage.Factor > 0)
                        {
                            AppDelegate.ShowBalloon(objectsGridView, String.Format(Resources.LastUpdate, lastMessage.Message, Toolbox.DateTimeAsString(lastMessage.DateTime, "(Short Time)"), Toolbox.DateTimeAsString(lastMessage.DateTime, "(Short Date)")), AppDelegate.BalloonIconType.Info);
                        }
                        else
                        {
                            MainForm.Instance.OpenForm(typeof(ObjectDataForm), new FormVars { ObjectId = objId, ObjectName = objectNumber });
                        }
					}
				}
				else
				{
					XtraMessageBox.Show(this, Resources.NoObjectMessages, Resources.NoData,
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

        /// <summary>
        /// For placemarks of the one provider handled here, the status column's display text is
        /// replaced by a localized resource. The resource is named by the prefix plus the absolute
        /// status value. Rows outside the BindingListView's range are left alone. The provider id
        /// is uppercased with invariant rules, so the match ignores case.
        /// </summary>
        private void placemarksGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex < 0)
            {
                return;
            }
            var src = placemarksGridView.DataSource as BindingListView<Placemark>;
            if ((src == null) || (e.ListSourceRowIndex >= src.Count))
            {
                return;
            }
            var p = src[e.ListSourceRowIndex];
            switch (p.ProviderID.ToUpperInvariant())
            {
                case "KONICA-MINOLTA":
                    if (e.Column.Name == "placemarkStatusColumn")
                    {
                        // Example: values -3 and 3 both look up the suffix 3. When the resource is
                        // missing, GetString returns null and the raw value text is shown.
                        var status = Math.Abs(Convert.ToInt32(e.Value));
                        e.DisplayText = Resources.ResourceManager.GetString("Placemark_KonicaMinolta_Status_" + status) ??
                                        e.Value.ToString();
                    }
                    break;
            }
        }

		/// <summary>
		/// Unsubscribes from map selection events, then clears the object pushpins while leaving
		/// placemarks on the GPS layer. The returned task is the clear operation.
		/// </summary>
		public Task HideObjects()
		{
			UnRegisterMapEvents();

			return MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearObjectsLeavePlacemarks, false);
		}

	    /// <summary>
	    /// The flag makes unsubscribing happen only once; a second call does nothing.
	    /// </summary>
	    private void UnRegisterMapEvents()
		{
			if (_mapEventsRegistered)
			{
				MapsManager.Default.ObjectSelectedEvent -= Default_ObjectSelectedEvent;
				_mapEventsRegistered = false;
			}
	    }

		/// <summary>
		/// Only shows the interval on the status strip; no timer is changed here. Example: 30
		/// seconds is shown as TotalSeconds 30, formatted in the current culture.
		/// </summary>
		internal void UpdateAutoRefreshInterval(TimeSpan timeSpan)
		{
            var message = String.Format(CultureInfo.CurrentCulture, Resources.RefreshInterval, timeSpan.TotalSeconds);
			MainForm.Instance.SetInfoStatusStrip(message, Color.Black);
		}

        /// <summary>
        /// Requires the auto-refresh right; without it nothing changes. Enabling turns
        /// AutoRefreshEnabled off and AlwaysOnlineEnabled on in the settings. Disabling leaves both
        /// settings as they are. EnableRefresh receives the inverse of the mode, and the status
        /// strip shows either the configured interval or zero.
        /// </summary>
        internal void SetAllwaysOnlineStatus(bool enabled)
		{
			if (UserRights.GetInstance().CanUseObjectsAutoRefresh())
			{
				if (enabled)
				{
					AppConfig.Default.AutoRefreshEnabled = false;
					AppConfig.Default.AlwaysOnlineEnabled = true;
				}

				_autoRefreshMode = enabled;
				EnableRefresh(!this._autoRefreshMode);
				if (this._autoRefreshMode)
				{
					Log.InfoFormat("Starting AutoRefreshTimer: period = {0} seconds.", AppConfig.Default.AutoRefreshInterval);
					UpdateAutoRefreshInterval(TimeSpan.FromSeconds(AppConfig.Default.AutoRefreshInterval));
				}
				else
				{
					Log.Info("Stopping AutoRefreshTimer.");
					UpdateAutoRefreshInterval(TimeSpan.Zero);
				}
			}
		}

        /// <summary>
        /// Reloads the objects table and rebuilds the grid. If no client or group is set, it falls
        /// back to RefreshObjects(false) and skips the load. Any failure while loading marks the
        /// main form offline. The finally runs even after the early return. It applies pending
        /// option changes, stops the Operations marker, re-enables refresh according to the auto
        /// mode and clears _refreshing.
        /// </summary>
        private async Task DoRefresh()
        {
			_refreshing = true;
			this.Cursor = Cursors.WaitCursor;
			Operations.ReceivingObjectData.Start();
			try
			{
                var clientAndGroup = await AppDelegate.ClientAndGroupIsSetAsync();
                var clientIsSet = clientAndGroup.clientIsSet;
                var groupIsSet = clientAndGroup.groupIsSet;

			    if (!clientIsSet || !groupIsSet)
			    {
			        RefreshObjects(false);
			        return;
			    }

                using (MainForm.Instance.Console.BusyAction(string.Empty))
                {
                    if (MainForm.Instance.ShowAllClientsData && _objectListMode == ObjectListMode.FilteredObjects)
                    {
                        // The all-clients query sends client id -1. The group id is the selected
                        // group when one is selected, and -3 otherwise.
                        _objectsTable = await SessionData.GetObjectsTableForSuperAdminAsync(-1, MainForm.Instance.IsObjectGroupSelected() ? TrackData.SelectedObjectGroupId : -3);
                    }
                    else
                    {
                        // A selected group id of -1 is sent as -3, the same mapping
                        // GetObjectColumnProviderDataAsync uses.
                        _objectsTable = await SessionData.GetObjectsTableAsync(
                            TrackData.ClientId,
                            TrackData.SelectedObjectGroupId == -1 ? -3 : TrackData.SelectedObjectGroupId
                        );
                    }
                    // Returns control to the message loop once before the grid rebuild.
                    await Task.Yield();
                    await UpdateGridByDataTable(false, true);
				    MainForm.Instance.SetOnlineStatus(true);
				}
			}
			catch
			{
				MainForm.Instance.SetOnlineStatus(false);
			}
			finally
			{
			    try
			    {
			        // This has its own try so that a failed option update cannot skip the cleanup
			        // steps after it.
			        await UpdateGridIfOptionsChanged();
			    }
			    catch (Exception ex)
			    {
			        Log.Error("Failed to try update grid if options have changed.", ex);
			    }
				Operations.ReceivingObjectData.Stop();
				EnableRefresh(!_autoRefreshMode);
				_refreshing = false;
				this.Cursor = Cursors.Default;
			}
		}

	    /// <summary>
	    /// Catches and logs every error, so none escapes this async void handler.
	    /// </summary>
	    private async void FrmOptions_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	    {
		    try
		    {
		        await UpdateGridIfOptionsChanged();
		    }
		    catch (Exception ex)
		    {
		        Log.Error("Failed to try and update grid if options have changed.", ex);
		    }
		}

	    /// <summary>
	    /// Applies at most one pending option change per call, checked in this order: geofencing,
	    /// symbol size, zone names. The matching flag is cleared, and the grid is rebuilt only if a
	    /// table is loaded. Any other pending flag waits for a later call, such as the one in
	    /// DoRefresh's finally.
	    /// </summary>
	    private async Task UpdateGridIfOptionsChanged()
	    {
	        if (_geofencingAlwaysShow)
			{
                _geofencingAlwaysShow = false;
				if (_objectsTable != null)
				{
                    await UpdateGridByDataTable(true, true);
				}
			}
            else if (_mapSymbolSizeChaged)
            {
                _mapSymbolSizeChaged = false;
                if (_objectsTable != null)
                {
                    await UpdateGridByDataTable(true, true);
                }
            }
			else if (_showZoneNamesChanged)
			{
				_showZoneNamesChanged = false;
				if (_objectsTable != null)
				{
                    await UpdateGridByDataTable(true, true);
				}
			}
	    }

	    /// <summary>
	    /// Row numbering takes effect immediately. The other three properties only set flags for
	    /// UpdateGridIfOptionsChanged. Unlisted properties are ignored.
	    /// </summary>
	    private void Default_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "ShowObjectListNumbering":
					SetRowIndicator(AppConfig.Default.ShowObjectListNumbering);
					break;
				case "ShowZoneNames":
					_showZoneNamesChanged = true;
					break;
				case "GeofencingAlwaysShow":
					_geofencingAlwaysShow = true;
					break;
                case "MapSymbolSize":
                    _mapSymbolSizeChaged = true;
                    break;
			}
		}

		/// <summary>
		/// The indicator width is 15 plus 6 per digit of the row count; for example, 250 rows have
		/// 3 digits and give 33. The width is set only when showing the indicator and a binding
		/// source exists.
		/// </summary>
		private void SetRowIndicator(bool show)
		{
			if (show && _objectsBindingSource != null)
			{
				int digitCount = _objectsBindingSource.Count.ToString(CultureInfo.InvariantCulture).Length;
				objectsGridView.IndicatorWidth = 15 + 6 * digitCount;
			}

			objectsGridView.OptionsView.ShowIndicator = show;
		}

		/// <summary>
		/// After a saved layout is upgraded, every column in _initiallyHiddenColumns is hidden
		/// again.
		/// </summary>
		private void OnLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
		{
			foreach (var col in _initiallyHiddenColumns)
			{
				col.Visible = false;
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			SaveLayout();
		}

        /// <summary>
        /// Uses client -1 only in all-clients filtered mode, as DoRefresh does, and maps group -1
        /// to -3.
        /// </summary>
        private Task GetObjectColumnProviderDataAsync(IObjectColumnsProvider columnsProvider)
        {
		    var clientId = (MainForm.Instance.ShowAllClientsData && _objectListMode == ObjectListMode.FilteredObjects) ? -1 : TrackData.ClientId;
            var objectGroupId = TrackData.SelectedObjectGroupId == -1 ? -3 : TrackData.SelectedObjectGroupId;
            return columnsProvider.GetDataAsync(clientId, objectGroupId);
		}

		/// <summary>
		/// Fills a truck's row from its trailer's row for the columns that carry the
		/// ClientDataSourceType extended property. Only DBNull truck cells are filled, and only
		/// from non-null trailer cells, so existing truck values are kept. A trailer with no object
		/// is skipped, as is any pair whose truck or trailer row is not in the table.
		/// </summary>
		private static void UpdateTruckByTrailer(DataTable objectsTable)
		{
			var dataColumns = objectsTable.Columns.Cast<DataColumn>().Where(c => c.ExtendedProperties.Contains("ClientDataSourceType")).ToArray();
			if (!dataColumns.Any())
			{
				return;
			}

			// A lookup returns an empty sequence for a missing id, so FirstOrDefault gives null
			// instead of throwing. If an ObjectId appears more than once, only its first row is
			// used.
			var rowsByObjectId = objectsTable.AsEnumerable().ToLookup(r => r.Field<int>("ObjectId"));
			TrailersService.GetTrailers().ForEach(trailerId =>
			{
				var objectId = TrailersService.GetObject(trailerId);
				if (objectId == null)
				{
					return;
				}

				var truckRow = rowsByObjectId[objectId.Value].FirstOrDefault();
				var trailerRow = rowsByObjectId[trailerId].FirstOrDefault();
				if (truckRow == null || trailerRow == null)
				{
					return;
				}

				foreach (DataColumn dataColumn in dataColumns)
				{
					if (truckRow[dataColumn.ColumnName] == DBNull.Value && trailerRow[dataColumn.ColumnName] != DBNull.Value)
						truckRow[dataColumn.ColumnName] = trailerRow[dataColumn.ColumnName];
				}
			});
		}

	    /// <summary>
	    /// When alarm refresh is disabled, the timer stops and objects are refreshed once.
	    /// Otherwise alarms are fetched at once and the timer restarts with the new period.
	    /// Milliseconds are truncated to int; for example, 1.5 s becomes 1500. The timer rejects an
	    /// Interval below 1, so the span must be at least one millisecond.
	    /// </summary>
	    internal void UpdateAlarmEventRefreshInterval(TimeSpan timeSpan)
		{
			if (AppConfig.Default.AlarmEventRefreshEnabled == false)
			{
				TimerRefreshAlarms.Stop();
				RefreshObjects(false);
			}
			else
			{
				RefreshAlarms();
				int interval = (int)(timeSpan.TotalMilliseconds);

				TimerRefreshAlarms.Stop();
				TimerRefreshAlarms.Interval = interval;
				TimerRefreshAlarms.Start();
			}
		}

		/// <summary>
		/// Each tick asks for a fetch. RefreshAlarms itself drops the tick while a refresh is
		/// running or no objects are loaded.
		/// </summary>
		private void TimerRefreshAlarms_Tick(object sender, EventArgs e)
		{
			RefreshAlarms();
		}

		/// <summary>
		/// Handles completion of ReadLastAlarmsAsync. On error it shows the message, marks the form
		/// offline and tags the user state Failed with that message. Otherwise, including a
		/// cancelled call, the state is tagged Succeeded. Only a successful result goes to
		/// AddAlarms, which stops the Operations marker itself. For a cancel or an error the marker
		/// is stopped here, which pairs with the Start in RefreshAlarms.
		/// </summary>
		private async void ws_ReadLastAlarmsCompleted(object sender, ReadLastAlarmsCompletedEventArgs e)
		{
            bool hasFailedAlarm = false;

            // Only a completed call that is not cancelled can report an error here. A cancelled
            // or failed call adds no alarms.
            if (e.Cancelled == false)
			{
			    if (e.Error != null)
			    {

                    RtlAwareMessageBox.Show(this, e.Error.Message, Resources.ErrorInformation,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
			        MainForm.Instance.SetOnlineStatus(false);
                    hasFailedAlarm = true;
                }
			}

		    // The cast expects the UserState that RefreshAlarms passed to the service call.
		    var userState = ((UserState) e.UserState);
            userState.Data.Tag = hasFailedAlarm ? Operations.Failed : Operations.Succeeded;
            if (hasFailedAlarm)
            {
                userState.Data.ErrorMessage = e.Error != null ? e.Error.Message : string.Empty;
            }
            MainForm.Instance.SetInfoStatusStrip(most_recent_alarm_message, Color.Blue);
            // The request has ended, whatever its outcome: a pending one shows a marquee.
            MainForm.Instance.RemoveAsyncOperation(userState);

		    // _refreshing stays true during alarm processing, so RefreshAlarms and the alarm menu
		    // actions return early until it is cleared.
		    _refreshing = true;
			if (!e.Cancelled && e.Error == null)
				await AddAlarms(e.Result);
			else
				Operations.ReceivingObjectData.Stop();
			await Task.Yield();
			// RefreshObjectsAfterRefreshAlarms and the setting must both be true for the follow-up
			// object refresh.
			if (RefreshObjectsAfterRefreshAlarms && AppConfig.Default.AlarmEventRefreshEnabled)
			{
				RefreshObjects(false);
			}

			// Cleared first: EnableRefresh runs inline on this thread and enables nothing while refreshing.
			_refreshing = false;
			EnableRefresh(!_autoRefreshMode);
		}

		/// <summary>
		/// Starts an alarm fetch unless alarm refresh is off, a refresh is running, or no objects
		/// are loaded. The call returns at once, and its result arrives in
		/// ws_ReadLastAlarmsCompleted with the same UserState. That UserState is registered as a
		/// pending operation on the main form. Refresh stays disabled until the handler re-enables
		/// it.
		/// </summary>
		public void RefreshAlarms()
		{
			if ((!AppConfig.Default.AlarmEventRefreshEnabled) || _refreshing ||
			(_objectsTable == null || _objectsTable.Rows.Count == 0))
			{
				return;
			}
            Operations.ReceivingObjectData.Start();
			MainForm.Instance.SetOnlineStatus(true);
			EnableRefresh(false);
			MainForm.Instance.SetInfoStatusStrip(Resources.LookingForAlarms, Color.Blue);
			var userState = new UserState();
			SessionData.Service.ReadLastAlarmsAsync(TrackData.ClientId, TrackData.InterprettedGroupId, userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}

		/// <summary>
		/// Reloads the last object messages, removes alarms for objects whose module is not GH, and
		/// raises the remaining rows through MainForm.AddAlarm. The taskbar alarm icon changes only
		/// when every AddAlarm call returned false: it is enabled if any alarm was added and
		/// disabled otherwise. An exception marks the main form offline, and the Operations marker
		/// is stopped in every case.
		/// </summary>
		private async Task AddAlarms(DataSet dataSet)
		{
			bool alarmParsingErrors = false;
			bool alarmIconSet = false;
			try
			{
				_lastObjectMessages = await MsgService.GetLastObjectMessagesAsync();
				FilterOutInvalidAlarms(dataSet);

				if (dataSet.Tables[0].Rows.Count != 0)
				{
					// Select(null, "DateTime") returns all rows sorted ascending by DateTime, so
					// alarms are added oldest first.
					foreach (DataRow row in dataSet.Tables[0].Select(null, "DateTime"))
					{
					    var newAlarm = new AlarmTableItem()
					    {
					        ObjectId = (int) row["ObjectId"],
					        MessageId = (long) row["MessageId"],
					        MainForm = MainForm.Instance,
					        ObjectsBindingSource = _objectsBindingSource,
					        OpenObjectGeofencing = OpenObjectGeofencing,
                            AlarmBarSubItem = _alarmBarSubItem
					    };
						alarmParsingErrors |= MainForm.Instance.AddAlarm(newAlarm);
						alarmIconSet = true;
					}
					// The rows are cleared after processing, so the same data set produces no
					// alarms if it is reused.
					dataSet.Tables[0].Rows.Clear();
				}
				// The grid is updated from alarms even when no rows arrived.
				await UpdateGridByAlarms();
                if (!alarmParsingErrors)
                {
                    if (!alarmIconSet)
                    {
                        MainForm.Instance.colorSwitcher.DisableTaskbarIconByAlarm();
                    }
                    else
                    {
                        MainForm.Instance.colorSwitcher.EnableTaskbarIconByAlarm();
                    }
                }
			}
			catch
			{
				MainForm.Instance.SetOnlineStatus(false);
			}
			finally
			{
				Operations.ReceivingObjectData.Stop();
			}
		}

		/// <summary>
		/// Removes each alarm whose ObjectId matches a MODULE row with a type other than GH. Alarms
		/// remain for GH modules and for objects with no MODULE row. ToList materializes the join
		/// before any removal, so rows are not removed from the table while the join is still
		/// enumerating it. AcceptChanges then clears pending row states across the data set.
		/// </summary>
		private void FilterOutInvalidAlarms(DataSet dataSet)
		{
			if (dataSet.Tables[0].Rows.Count == 0)
				return;
			dataSet.Tables[0].AsEnumerable().Join(
				_lastObjectMessages.Tables["MODULE"].AsEnumerable().Where(x => x.Field<int>("ModuleTypeId") != (int)ModuleType.GH),
				a => a.Field<int>("ObjectId"), m => m.Field<int>("ObjectId"),
				(a, m) => a).ToList().ForEach(x => dataSet.Tables[0].Rows.Remove(x));
			dataSet.AcceptChanges();
		}


		/// <summary>
		/// Rebuilds the alarm submenu from scratch. The menu is cleared first and gets one item
		/// only when a single object is selected and its status is neither NoAlarm nor
		/// InactiveAlarm. A table without an AlarmStatus column counts as NoAlarm. AlarmAccepted
		/// produces a confirm item wired to ConfirmAlarm, and AlarmHelpConfirming produces a
		/// send-help item wired to SendAlarmHelp.
		/// </summary>
		private void OnGetAlarmSubMenuItems(object sender, EventArgs e)
		{
			var menu = _alarmBarSubItem;
			if (menu == null)
			{
				return;
			}
			menu.ItemLinks.Clear();
			if (!IsSingleObjectSelected())
			{
				return;
			}

			var selectedRow = ((DataRowView)_objectsBindingSource.Current).Row;
			var alarmStatus = _objectsTable.Columns.Contains("AlarmStatus")
				? (AlarmStatus)selectedRow["AlarmStatus"]
				: AlarmStatus.NoAlarm;
			if (alarmStatus == AlarmStatus.NoAlarm ||
                alarmStatus == AlarmStatus.InactiveAlarm
            )
			{
				return;
			}

            DevExpress.XtraBars.BarButtonItem menuItem = new DevExpress.XtraBars.BarButtonItem
            {
                Caption = alarmStatus == AlarmStatus.AlarmAccepted ? Resources.ConfirmAlarm : Resources.SendAlarmHelp,
                Description = alarmStatus == AlarmStatus.AlarmAccepted ? Resources.ConfirmAlarmDescription : Resources.SendAlarmHelpDescription
            };

            switch (alarmStatus)
			{
				case AlarmStatus.AlarmAccepted:
					menuItem.ItemClick += ConfirmAlarm;
					break;
				case AlarmStatus.AlarmHelpConfirming:
					menuItem.ItemClick += SendAlarmHelp;
					break;
			}
			menu.AddItem(menuItem);
		}

		/// <summary>
		/// Sends a help-sent confirmation for the alarm of _selectedObjectId, which a grid double
		/// click sets. It applies the same guards as RefreshAlarms and also needs an AlarmInfo
		/// table with a row for that object; the EventLogId of the first matching row is used. Like
		/// RefreshAlarms, it disables refresh and registers its UserState as a pending operation.
		/// </summary>
		private void SendAlarmHelp(object sender, ItemClickEventArgs e)
		{
			if ((!AppConfig.Default.AlarmEventRefreshEnabled) || _refreshing ||
				(_objectsTable == null || _objectsTable.Rows.Count == 0))
			{
				return;
			}

			if (!_lastObjectMessages.Tables.Contains("AlarmInfo"))
			{
				return;
			}

			var table = _lastObjectMessages.Tables["AlarmInfo"].AsEnumerable();
			var selectedRow = table.FirstOrDefault(x => x.Field<int>("ObjectId") == _selectedObjectId);
			if (selectedRow == null)
			{
				return;
			}

			// EventLogId is unboxed as long, so it must hold a non-null value.
			long eventLogId = (long)selectedRow["EventLogId"];
            Operations.ReceivingObjectData.Start();
			MainForm.Instance.SetOnlineStatus(true);
			EnableRefresh(false);
			MainForm.Instance.SetInfoStatusStrip(Resources.ConfirmingAlarmHelpSent, Color.Blue);
			var userState = new UserState();
			SessionData.Service.ConfirmHelpSentAsync(eventLogId, userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}

		/// <summary>
		/// Follows the same flow and guards as SendAlarmHelp, but calls ConfirmAlarmEventLogAsync
		/// with the event log id of the first AlarmInfo row for _selectedObjectId and shows the
		/// confirming text.
		/// </summary>
		public void ConfirmAlarm(object sender, ItemClickEventArgs e)
		{
			if ((!AppConfig.Default.AlarmEventRefreshEnabled) || _refreshing ||
				(_objectsTable == null || _objectsTable.Rows.Count == 0))
			{
				return;
			}

			if (!_lastObjectMessages.Tables.Contains("AlarmInfo"))
			{
				return;
			}

			var table = _lastObjectMessages.Tables["AlarmInfo"].AsEnumerable();
			var selectedRow = table.FirstOrDefault(x => x.Field<int>("ObjectId") == _selectedObjectId);
			if (selectedRow == null)
			{
				return;
			}

			long eventLogId = (long)selectedRow["EventLogId"];
            Operations.ReceivingObjectData.Start();
			MainForm.Instance.SetOnlineStatus(true);
			EnableRefresh(false);
			MainForm.Instance.SetInfoStatusStrip(Resources.ConfirmingAlarm, Color.Blue);
			var userState = new UserState();
			SessionData.Service.ConfirmAlarmEventLogAsync(eventLogId, userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}
	}
}
