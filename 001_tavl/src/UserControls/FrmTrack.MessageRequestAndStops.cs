/*
 * Loads, shapes and shows a vehicle track for the selected object over the chosen date range, and
 * derives stop markers, a KML export and toolbar state from it. ShowTrack stores the client,
 * applies the saved grid layout and clears old data before GetObjectMessagesByDate sends the
 * service requests. When geo-zone entries are enabled they are requested first and the track
 * follows in their completion handler; otherwise the basic or full track is requested together
 * with a distance-and-fuel total. Replies are matched through the guids in _lastDistanceRequest
 * and _lastDistanceAndFuelRequest. FillPushpinDictionary turns runs of idle rows in
 * TrackBindingSource into entries of _stopPushpins, which CreateStopPushpins then copies onto the
 * map.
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
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Camera;
using tavl.Extensions;
using tavl.KML;
using tavl.Mapping;
using tavl.Properties;
using tavl.UserControls.Track;
using Jalterex.DevExpressExtensions.Controls;
using Jalterex.DevExpressExtensions.ControlExtensions;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Extensions;
using Jalterex.Globalization;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Utils;

namespace tavl.UserControls
{
	/// <summary>
	/// Track user control.
	/// </summary>
	public partial class FrmTrack : XtraForm, INotifyPropertyChanged
	{
        #region Public methods.

        /// <summary>
        /// Builds "object_from_to.extension" with both dates as year-month-day in the invariant
        /// culture, then replaces any character not allowed in a file name with '$'.
        /// </summary>
        public string CurrentObjectTrackDefaultFileName(string extension)
        {
            string dateFrom = DateFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string dateTo = DateTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            return StringUtils.ReplaceInvalidFileNameChars(string.Format(CultureInfo.InvariantCulture, "{0}_{1}_{2}.{3}", TrackData.SelectedObject, dateFrom, dateTo, extension), '$');
        }

        public bool CurrentObjectTrackToKml(string outputFilePath, bool registerAsTemporaryFile)
        {
            // Nothing is written and false is returned when there are no rows or no selected
            // object; true means the file was written.
            if (TrackBindingSource == null || TrackBindingSource.Count == 0)
            {
                return false;
            }

            string selectedObject = TrackData.SelectedObject;
            if(string.IsNullOrEmpty(selectedObject))
            {
                return false;
            }

            // The binding source is expected to wrap a DataTable; its rows are filtered and
            // converted to object info before being handed to the writer.
            DataTable dataTable = (DataTable)TrackBindingSource.DataSource;
            IList<ObjectInfo> objInfoCollection = dataTable.FilterForData().ToObjectInfoCollection();
			if (registerAsTemporaryFile)
			{
				// The path is registered before writing, so a file left half written by a failure
				// is still tracked as temporary.
				MainForm.Instance.RegisterTempFile(outputFilePath);
			}
                
            KMLTrackWriter trackWriter = new KMLTrackWriter(selectedObject, DateFrom, DateTo);
            trackWriter.AddObjectInfo(objInfoCollection);                
            trackWriter.WriteToFile(outputFilePath);
            return true;
        }

        /// <summary>
        /// Shows track.
        /// </summary>
		public async Task ShowTrack()
		{
            // The client id is stored first because SetTrackViewLayout builds its layout key from
            // _lastClientId.
            _lastClientId = TrackData.ClientId;
            SetTrackViewLayout();
		    // Clearing is awaited so that old map and grid data are gone before new requests are
		    // sent.
		    await PerformClearing(false);
		    GetObjectMessagesByDate();
		}

		public async Task UpdateMessageList()
        {
			// The caption starts as the object name followed by the message count of the first
			// table, for example "Car1 (120)".
			string info = TrackData.SelectedObject + " (" + _objectMessagesDataSet.Tables[0].Rows.Count + ")";

			// The span ends at DateTo or now, whichever is earlier, and is added only when it is
			// longer than one hour. For example, 2 h 30 min gives " - 2 Hours, 30 Minutes", and
			// more than a day adds a line break before the days.
			DateTime endTime = DateTo < DateTime.Now ? DateTo : DateTime.Now;
            if (DateFrom.AddHours(1) < endTime)
            {
                info += " - ";
                
                TimeSpan trackSpan = endTime - DateFrom;
                if (trackSpan.Days > 0)
                {
                    info += System.Environment.NewLine;
                }

                if (trackSpan.Days > 0)
                {
                    info += String.Format("{0} {1}, ", trackSpan.Days, Resources.Days);
                } 
                if (trackSpan.Hours > 0)
                {
                    info += String.Format("{0} {1}, ", trackSpan.Hours, Resources.Hours);
                }
                if (trackSpan.Minutes > 0)
                {
                    info += String.Format("{0} {1}", trackSpan.Minutes, Resources.Minutes);
                }
            }

            // A span with no minutes leaves a trailing ", ", for example " - 3 Hours, ", which is
            // cut here.
            if (info.EndsWith(", "))
			{
				info = info.Substring(0, info.Length - 2);
			}
			SetInfoText(info);

			// The grid table is rebuilt only after the caption is set.
			await SetTrackDataTable();
        }

        #endregion

        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
        }


        private Task SetTrackDataTable()
        {
            // The delegate formats the raw message dataset into the grid table, in either the
            // basic or the advanced shape.
            return SetTrackDataTable(() => TrackDataFormatter.Format(_objectMessagesDataSet, IsAdvancedTrack), true);
        }

        
        /// <summary>
        /// This method removes redundant data from filter.
        /// </summary>
        private static DataTable FilterTrackData(DataTable dataTable)
        {          
            // Walks the rows from last to first and moves positions in place. A row that is not
            // moving takes the coordinates of the row after it in time, so parked noise collapses
            // onto one point. While the ignition is off, the first row met becomes an anchor. Rows
            // within the jump distance of the anchor keep their own coordinates in
            // replacedTraceRows. A row farther away counts as a real jump: the saved coordinates
            // are written back and that row is left as it is.
            int stopSpeed = AppConfig.Default.StopSpeed;
            double minJumpDistance = AppConfig.Default.SkipCasualJumpDistanceWhenIgnitionOff;            
            // Load mode is held for the whole loop and ended at EndLoadData, so the many field
            // writes are applied as one batch.
            dataTable.BeginLoadData();
            DataColumn statusColumn = dataTable.Columns["Status"];
            DataColumn ignitionColumn = dataTable.Columns["EngineOn"];
            DataColumn speedColumn = Telleza.Common.Track.TrackFilter.GetSpeedColumn(dataTable.Columns);            
            // Both the short X/Y names and the long Latitude/Longitude names are accepted.
            DataColumn latColumn = dataTable.Columns["Y"] ?? dataTable.Columns["Latitude"];
            DataColumn lonColumn = dataTable.Columns["X"] ?? dataTable.Columns["Longitude"];
            DataRow currentRow = null;
            IDictionary<DataRow, KeyValuePair<double, double>> replacedTraceRows = new Dictionary<DataRow, KeyValuePair<double, double>>();
            DataRow prevRow = null;
            foreach (DataRow dataRow in dataTable.AsEnumerable().Reverse())
            {                
                bool ignition = GetIgnition(dataRow, ignitionColumn);
                int status = dataRow.Field<int>(statusColumn);
                int speed = GetSpeed(dataRow, speedColumn);
                // A speed of 255 (no reading) and a lost signal never count as movement, whatever
                // the stop speed.
                bool movement = stopSpeed < speed && speed != byte.MaxValue && status != (int)ObjectState.SignalLost;                

                if (!ignition)
                {
                    // The anchor is set by the first ignition-off row met, and only an ignition-on
                    // row clears it again.
                    if (currentRow == null)
                    {
                        currentRow = dataRow;
                    }

                    double traceDistance = currentRow.GetDistanceBetweenMessages(dataRow);

                    if (traceDistance < minJumpDistance)
                    {                        
                        double? prevLat = dataRow.Field<double?>(latColumn);
                        double? prevLon = dataRow.Field<double?>(lonColumn);
                        
                        if (prevLat.HasValue && prevLon.HasValue)
                        {
                            replacedTraceRows.Add(dataRow, new KeyValuePair<double, double>(prevLat.Value, prevLon.Value)); 
                        }                        
                        movement = false;                        
                    }
                    else
                    {
                        foreach (KeyValuePair<DataRow, KeyValuePair<double, double>> pair in replacedTraceRows)
                        {                            
                            pair.Key[latColumn] = pair.Value.Key;
                            pair.Key[lonColumn] = pair.Value.Value;
                        }
                        replacedTraceRows.Clear();
                        prevRow = dataRow;                        
                        continue;
                    }
                }
                else
                {
                    // Ignition on ends the parked run; saved coordinates are dropped without being
                    // restored, and this row follows the normal movement rule.
                    currentRow = null;
                    replacedTraceRows.Clear();
                }

                if (prevRow != null)
                {
                    if (!movement)
                    {
                        dataRow.SetField(latColumn, prevRow.Field<double?>(latColumn));
                        dataRow.SetField(lonColumn, prevRow.Field<double?>(lonColumn));
                    }
                }

                prevRow = dataRow;
            }
            dataTable.EndLoadData();

            return dataTable;
        }

        private static bool GetIgnition(DataRow dataRow, DataColumn ignitionDataColumn)
        {
            // A missing ignition column or a null value counts as ignition on, so such rows never
            // enter the parked-run logic.
            bool? ignition = ignitionDataColumn == null ? default(bool?) : dataRow.Field<bool?>(ignitionDataColumn);
            return ignition ?? true;
        }

        private static int GetSpeed(DataRow dataRow, DataColumn speedDataColumn)
        {
            // A missing speed column or a null value becomes 255, the same value the movement
            // check treats as unknown.
            int? refSpeed = speedDataColumn == null ? default(int?) : dataRow.Field<int?>(speedDataColumn);
            return refSpeed ?? byte.MaxValue;
        }

		/// <summary>
		/// Sets track view layout.
		/// </summary>
		private void SetTrackViewLayout()
		{
            // The layout is keyed by client and by basic or advanced track type. Without a saved
            // layout the grid is left exactly as it is.
            TrackLayoutKey trackKey = new TrackLayoutKey(_lastClientId, IsAdvancedTrack ? tavl.UserControls.Track.TrackType.Advanced : tavl.UserControls.Track.TrackType.Basic);
            BandedGridViewLayout trackViewLayout = _layoutReader.LoadLayout(trackKey);
            if(trackViewLayout == null)
			{
				return;
			}

            // Everything is hidden first so that only the columns and bands named by the layout
            // end up visible.
            trackView.HideAllColumns();
            trackView.HideAllBands();

			trackView.ApplyLayout(trackViewLayout);
			trackView.HideViewCaptionShowBands();
			
			// The trailer band is shown only for advanced tracks with trailers enabled, and its
			// columns are then forced visible.
			if (AppConfig.Default.ShowTrailers && IsAdvancedTrack)
			{
				trailerGridColumn.OwnerBand.Visible = true;
                trackView.ForceBandColumnsVisibility(trailerGridColumn.OwnerBand);
			}
			else
			{
				trailerGridColumn.OwnerBand.Visible = false;
			}
		}

        /// <summary>
        /// Clears data.
        /// </summary>
        public void Clear()
        {
            // Grid updates are suspended while the source is detached; the finally block resumes
            // them even if clearing throws.
            trackView.BeginDataUpdate();
            try
            {
                TrackBindingSource = null;
                TrackDataView.ClearView(trackView);
            }
            finally
            {
                trackView.EndDataUpdate();
            }
        }


        private void CalcAndShowTrackIntervalInfo(double[] distanceAndFuel)
        {
			// Runs when an interval reply arrives, before that handler sets
			// _lastDistanceAndFuelRequest to null, whose elements 1 and 2 hold the interval's from
			// and to dates. Element 0 of the result is the distance in km and element 1 is the
			// fuel. The "{0}" argument stays in the text so FormatDistanceUnits can insert the
			// unit name.
			string label = string.Format(Resources.VehicleParams, TrackData.SelectedObject);
            DisplayUnitsConverter converter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
            string details = converter.FormatDistanceUnits(string.Format(Resources.TimeAndDistanceParamsWithUnits,
                            _lastDistanceAndFuelRequest[1],
                            _lastDistanceAndFuelRequest[2],
                            Environment.NewLine, 
                            converter.DisplayUnitsFromKm(Math.Round(distanceAndFuel[0], 1, MidpointRounding.AwayFromZero)).ToString("0.0"), "{0}")
                                               );
            
            // Fuel lines appear only for positive fuel. The rate is per 100 distance units: 4 fuel
            // over 50 km gives 8.0.
            if (distanceAndFuel[1] > 0)
            {
                double fuelPerDistance = Math.Round(((distanceAndFuel[1]/distanceAndFuel[0])*100), 1);
                details += string.Format(Resources.TimeAndDistanceparams2WithUnits, 
                            Environment.NewLine, 
                            converter.DisplayUnitsFromL(distanceAndFuel[1]), 
                            converter.DisplayUnitsFromLp100Km(fuelPerDistance),
                            converter.VolumeUnits,
                            converter.FuelEfficiencyUnits
                            );
            }

            MainForm.Instance.SetProgressToZero();
            MainForm.Instance.ShowMessage(details, label);
        }


        private void RegisterMapsEvents()
		{
			// The flag stops the handler from being attached twice, and from being detached when
			// it was never attached.
			if (!_mapsEventsRegistered)
			{
				MapsManager.Default.TrackPointSelectedEvent += mapsmanager_TrackPointSelected;
				_mapsEventsRegistered = true;
			}
		}

        private void UnRegisterMapsEvents()
		{
			if (_mapsEventsRegistered)
			{
				MapsManager.Default.TrackPointSelectedEvent -= mapsmanager_TrackPointSelected;
				_mapsEventsRegistered = false;
			}
		}

		/// <summary>
		/// Linear scan for the row closest to the given point. GpsUtil.Distance takes longitude
		/// first and is matched with X then Y. An empty source returns 0, and on a tie the earlier
		/// row wins.
		/// </summary>
		private int FindNearestMessage(double latitude, double longitude)
		{
			int neaterMessageIndex = 0;
			double minDistance = Double.MaxValue;

			foreach (DataRowView bindingSourceItem in TrackBindingSource)
			{
				double distance = GpsUtil.Distance(longitude, latitude, (double)bindingSourceItem["X"], (double)bindingSourceItem["Y"]);
				if (distance < minDistance)
				{
					minDistance = distance;
					neaterMessageIndex = TrackBindingSource.IndexOf(bindingSourceItem);
				}
			}
			return neaterMessageIndex;
		}


        
        private async Task CreateStopPushpins()
        {
            // The scan runs off the UI thread. Its keys are copied with ToList because
            // CreateAndShowStopPushpin adds new keys to _stopPushpins, and changing a dictionary
            // while enumerating it throws.
            await Task.Run(() => FillPushpinDictionary());
            foreach (Pushpin pushpin in _stopPushpins.Keys.ToList())
            {
                await CreateAndShowStopPushpin(pushpin);
            }
        }

		private void FillPushpinDictionary()
		{
			bool stopStarted = false;

			// A stop begins at the first Idle row after a non-Idle row, or at row 0. Its pushpin
			// is placed at that row with an open interval, LastRow -1. The next non-Idle row
			// closes it by setting LastRow to its own index. Example: Driving, Idle, Idle, Driving
			// gives the interval (1, 3).
			_stopPushpins.Clear();
			for (int index = 0; index < TrackBindingSource.Count; index++)
			{
			    MainForm.Instance.SetProgressBarProgress((int) (index*100f/TrackBindingSource.Count));
                DataRowView row = (DataRowView)TrackBindingSource[index];
			    ObjectState state = (ObjectState) row["Status"];
				if (state == ObjectState.SignalLost)
				{
				    // A lost signal is treated as driving, so it ends a stop instead of extending
				    // it.
				    state = ObjectState.Driving;
				}

			    if (state == ObjectState.Idle && !stopStarted)
				{
					DataRow bindingSourceItem = ((DataRowView)TrackBindingSource[index]).Row;
					double x = Convert.ToDouble(bindingSourceItem["X"], CultureInfo.InvariantCulture);
					double y = Convert.ToDouble(bindingSourceItem["Y"], CultureInfo.InvariantCulture);
					_stopPushpin = new Pushpin(new GpsLocation(y, x), bindingSourceItem["Number"].ToString(), string.Empty, Symbol.StopPushpin)
					{
                        Size = (SymbolSize)AppConfig.Default.MapSymbolSize,
                        BalloonState = AppConfig.Default.ShowInfoForAllStops ? BalloonState.Open : BalloonState.Closed,
						ShowAddress = AppConfig.Default.ShowAddressOnMap && AppConfig.Default.ShowAddressOnMapForStops
					};

                    _stopPushpins.Add(_stopPushpin, new RowInterval(index, -1));
				}

				if (state != ObjectState.Idle)
				{
					if (stopStarted)
					{
					    _stopPushpins[_stopPushpin].LastRow = index;
					}
				}

                stopStarted = state == ObjectState.Idle;
			}
		    MainForm.Instance.SetProgressBarProgress(0);
		    // A stop still open at the last row is closed at that row.
		    if (stopStarted)
			{
				_stopPushpins[_stopPushpin].LastRow = TrackBindingSource.Count - 1;
			}
		}

		private DateTime GetDateTimeFromBindingSource(int index)
		{
			DataRowView row = ((DataRowView)TrackBindingSource[index]);			
				return (DateTime)row["DateTime"];			
		}

		private DateTime GetCombinedDateTimeFromBindingSource(int index)
		{
			// The first row reports the start of the requested range and the last row reports the
			// end, clipped to now; every other row reports its own time. A single row counts as
			// the first row.
			if (index == 0)
			{
				return DateFrom;
			}

			if (index == TrackBindingSource.Count - 1)
			{
				DateTime now = DateTime.Now;
				return DateTo < now ? DateTo : now;
			}
            
            return GetDateTimeFromBindingSource(index); 
		}

        private string GetStopPushpinDetails(RowInterval interval)
        {
            int firstRow = interval.FirstRow;
            int lastRow = interval.LastRow;

            DateTime firstMessageDateTime = GetCombinedDateTimeFromBindingSource(firstRow);
            DateTime lastMessageDateTime = GetCombinedDateTimeFromBindingSource(lastRow);            
            TimeSpan stopTimeSpan = lastMessageDateTime - firstMessageDateTime;
            // Rounds to the nearest minute, for example 5 min 40 s becomes 6 min; under 30 seconds
            // the seconds are simply not shown.
            if (stopTimeSpan.Seconds >= 30)
            {
                stopTimeSpan += new TimeSpan(0, 1, -stopTimeSpan.Seconds);
            }
            string duration = (stopTimeSpan.Days > 0 ? stopTimeSpan.Days + " " + Resources.Days + " " : string.Empty)
                              + (stopTimeSpan.Hours > 0 ? stopTimeSpan.Hours + " " + Resources.Hours + " " : string.Empty)
                              + (stopTimeSpan.Minutes > 0 ? stopTimeSpan.Minutes + " " + Resources.Minutes : string.Empty);

            // Stops shorter than a minute show "0 minutes" instead of an empty duration.
            if (duration.Length == 0)
            {
                duration = "0 " + Resources.Minutes;
            }

            return string.Format(CultureInfo.InvariantCulture,
                Resources.StopPointLabelFormat, "\n", firstMessageDateTime.ToShortDateString(), DateTime.MinValue.Add(firstMessageDateTime.TimeOfDay).ToString("HH:mm:ss"), duration);
        }

        private async Task<int> CreateAndShowStopPushpin(Pushpin pushpinToCopy)
		{
            Debug.Assert(pushpinToCopy.Symbol == Symbol.StopPushpin);

            // create separate copy because we clone pushpin to add to map and remove clone from dictionary later
            RowInterval interval = _stopPushpins[pushpinToCopy].Clone();
		    Pushpin pushpin = pushpinToCopy.Clone();

			pushpin.Details = GetStopPushpinDetails(interval);

		    // The map returns an id for the added copy, and that id is passed back to the caller.
		    int pushpinId = await MapsManager.Default.AddPushpinAsync(pushpin, false);

            // used for stop messages export
            _stopPushpins.Add(pushpin, interval);

            return pushpinId;
		}

        private static Task<bool> DeleteStopPushpin(int pushpinId)
        {
			return MapsManager.Default.ClearPushpin(pushpinId);
        }

        private static bool IsPullAllowed(ref DateTime dateFrom, DateTime dateTo)
        {
            // The service returns the earliest start date it allows for this range. A start date
            // within one hour of that limit, or later than it, is accepted unchanged.
            DateTime maxDateFrom = SessionData.Service.CheckTimeInterval(dateFrom, dateTo);
            if (dateFrom.AddHours(1) >= maxDateFrom)
            {
                return true;
            }
            // The limit is converted to local time, corrected by the difference in UTC offset
            // between the limit and dateTo, so a daylight-saving change does not shift the
            // suggested time.
            TimeSpan rawDifference = TimeZone.CurrentTimeZone.GetUtcOffset(maxDateFrom.ToLocalTime()) -
                TimeZone.CurrentTimeZone.GetUtcOffset(dateTo.ToLocalTime());
            maxDateFrom = maxDateFrom.ToLocalTime() - rawDifference;
            // A limit ending in :59 seconds is moved up to the next full minute before it is shown
            // to the user.
            if (maxDateFrom.Second == 59)
            {
                maxDateFrom = maxDateFrom.AddSeconds(1);
            }
            string dialogMessage = string.Format("{0} {1}", Resources.TimeIntervalCorrectionQuestion, maxDateFrom);
            if (XtraMessageBox.Show(dialogMessage, Resources.TimeIntervalCorrectionQuestionCaption,
                   MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // On OK the caller's UTC start and the main form's local start both move to the
                // suggested time; cancel returns false and nothing changes.
                dateFrom = maxDateFrom.ToUniversalTime();
                MainForm.Instance.DateFrom = maxDateFrom;
                return true;
            }
            return false;
        }

        #region Server communication.

        private void GetObjectMessagesByDate()
        {
			// Refresh stays disabled until a reply handler or a failure turns it back on, so a
			// second click cannot start an overlapping request.
			if (IsRefreshEnabled)
			{
                // enable toolbar, toggle online status
                OperationsExtensions.Start(Operations.ReceivingTrackData);
			    MainForm.Instance.SetOnlineStatus(true);
			    EnableRefresh(false);

			    try
			    {
			        UserState userState = new UserState();

			        DateTime dateFrom = DateFrom.ToUniversalTime();
			        DateTime dateTo = DateTo.ToUniversalTime();
			        // dateFrom is passed by reference and may be moved forward, so every request
			        // below uses the possibly corrected start.
			        bool isPullAllowed = IsPullAllowed(ref dateFrom, dateTo);
					int selectedObjectId = MainForm.Instance.ObjectsForm.SelectedObjectId;

			        // The service expects the minimum skip distance in kilometres.
			        double minSkipDistance = Utilities.ToKilometers(MinSkipDistance);
                    if (Log.IsDebugEnabled)
                    {
                        Log.DebugFormat("Getting object {0} messages by date {1} to {2}", selectedObjectId, dateFrom, dateTo);
                    }
                    if (isPullAllowed)
                    {
                        _zoneStateDataSet = null;
                        CameraImageService.Instance.Load(selectedObjectId, dateFrom, dateTo);
                        // With geo-zone entries enabled, only the zone request is sent here; the
                        // track is requested from its completion handler.
                        if (AppConfig.Default.ShowTrackGeoZoneEntires)
                        {

							SessionData.Service.GetGeoZoneEntriesAsync(selectedObjectId, dateFrom, dateTo, userState);
                        }
                        else if (IsBasicTrack)
                        {
                            // MinValue is a negative distance, which the distance text shows as a
                            // "calculating" placeholder until the total arrives.
                            SetDistanceText(new[] { double.MinValue, double.MinValue });

							SessionData.Service.GetObjectBasicTrackAsync(selectedObjectId, dateFrom, dateTo, minSkipDistance, userState);

                            UserState distanceAndFuelUserState = new UserState();
                            // The guid is kept so the completion handler can tell the
                            // total-distance reply apart from interval replies.
                            _lastDistanceRequest = distanceAndFuelUserState.Guid;
                            SessionData.Service.GetTrackLengthAndFuelAsync(TrackData.ClientId, selectedObjectId, dateFrom, dateTo, distanceAndFuelUserState);
                        }
                        else
                        {
                            SetDistanceText(new[] { double.MinValue, double.MinValue });
							SessionData.Service.GetObjectTrackDataSetBinGZipAsync(selectedObjectId, dateFrom, dateTo, minSkipDistance, userState);
							       
                            UserState distanceAndFuelUserState = new UserState();
                            _lastDistanceRequest = distanceAndFuelUserState.Guid;
                            SessionData.Service.GetTrackLengthAndFuelAsync(TrackData.ClientId, selectedObjectId, dateFrom, dateTo, distanceAndFuelUserState);
                        }

                        MainForm.Instance.AddAsyncOperation(userState);
                        // The camera handler is attached once per form, however many times the
                        // track is reloaded.
                        if (!_cameraImageLoadEventAdded)
                        {
                            CameraImageService.Instance.ImagesLoaded += CameraInstance_ImagesLoaded;
	                        _cameraImageLoadEventAdded = true;
                        }
                    }
                    else
                    {
                        // A refused range resets the online status and the operation and
                        // re-enables refresh, since no reply will come to do it.
                        MainForm.Instance.SetOnlineStatus(false);
                        OperationsExtensions.Stop(Operations.ReceivingTrackData);
                        EnableRefresh(true);
                    }
			    }
			    catch (Exception exception)
			    {
			        if (Log.IsDebugEnabled)
			        {
			            Log.Debug("Error GetObjectMessagesByDate()", exception);
			        }
                    // Refresh is turned back on before rethrowing so the toolbar is not left
                    // disabled.
                    EnableRefresh(true);
			        throw;
			    }
			}
			else
			{
			    XtraMessageBox.Show(Resources.CurrentlyTrackDataUpdateOperationIsDisabled, tavl.Properties.BrandResources.Application,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
            CheckPlayEnabled();
        }

        #endregion Server communication.

		/// <summary>
		/// Resets the progress bar and ends the receiving operation.
		/// </summary>
		private static void StatusResponse()
		{
			MainForm.Instance.SetProgressBarProgress(0);
			OperationsExtensions.Stop(Operations.ReceivingTrackData);
		}




        /// <summary>
        /// Shows location of selected track point on map.
        /// </summary>
		public async Task ShowLocation()
		{
			if (trackView.GetFocusedDataRow() == null)
			{
				return;
			}

			// The focused grid handle is converted to a data source index, which can differ from
			// the handle when the grid is sorted or grouped.
			int messageIndex = trackView.GetDataSourceRowIndex(trackView.FocusedRowHandle);
            await ShowLocation(messageIndex);
		}



        private void SetInfoText(string text)
        {
            // The update is posted to the UI thread, so this can be called from any thread; the
            // tooltip stays empty when the caption is empty.
            ControlExtensions.InvokeAsync(this, new Action(() =>
                {
                    dateTimeGridColumn.OwnerBand.Caption = text;
                    dateTimeGridColumn.OwnerBand.ToolTip = string.IsNullOrEmpty(dateTimeGridColumn.OwnerBand.Caption)
                        ? string.Empty
                        : string.Format("{0} - {1}", text, Resources.TrackInfoLabelTooltip);
                }));
        }
        
        private void EnableRefresh(bool enable)
        {
            // The flag and the main form's track toggle are always set together.
            IsRefreshEnabled = enable;
            MainForm.Instance.EnableTrack(enable);
        }

        private bool CanUserTrackPlay()
        {
            // Rights are queried once and cached for the life of the form.
            if (!_canUseTrackPlay.HasValue)
            {
                _canUseTrackPlay = Telleza.Common.UserRights.GetInstance().CanUseTrackPlay();
            }
            return _canUseTrackPlay.Value;
        }

        private void CheckPlayEnabled()
        {
            // Runs on the UI thread and picks one of four toolbar states: no rights hides the bar,
            // no replay shows play, paused shows play with stop, and playing shows pause with stop
            // while reverse is hidden.
            ControlExtensions.BeginInvoke(this, new Action(() =>
                {
                    if (!CanUserTrackPlay())
                    {
                        playTrackBar.Visible = false;
                        return;
                    }
                    if (!_inTrackReplayMode)
                    {
                        // Play
                        playPauseBarButtonItem.LargeImageIndex = 0;
                        playPauseBarButtonItem.ImageIndex = 0;

                        // Stop is not visible
                        stopBarButtonItem.Visibility = BarItemVisibility.Never;
                        // Reverse is visible
                        reverseBarCheckItem.Visibility = BarItemVisibility.OnlyInRuntime;
                        return;
                    }
                    if (_isPlayingTrackPaused)
                    {
                        // Play
                        playPauseBarButtonItem.LargeImageIndex = 0;
                        playPauseBarButtonItem.ImageIndex = 0;

                        // Stop is visible
                        stopBarButtonItem.Visibility = BarItemVisibility.OnlyInRuntime;
                        // Reverse is visible
                        reverseBarCheckItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    }
                    else
                    {
                        // Pause
                        playPauseBarButtonItem.LargeImageIndex = 1;
                        playPauseBarButtonItem.ImageIndex = 1;

                        // Stop is visible
                        stopBarButtonItem.Visibility = BarItemVisibility.OnlyInRuntime;
                        // Reverse is not visible
                        reverseBarCheckItem.Visibility = BarItemVisibility.Never;
                    }
                }));
        }

        #region Nested Classes

        /// <summary>
        /// Holds a stop's span as indexes into TrackBindingSource; LastRow is -1 until the stop is
        /// closed. Clone gives an independent copy so the original and the map copy do not share
        /// one interval.
        /// </summary>
        private class RowInterval
        {
            /// <summary>
            /// INCLUSIVE
            /// </summary>
            public int FirstRow { get; set; }
            /// <summary>
            /// INCLUSIVE
            /// </summary>
            public int LastRow { get; set; }

            public RowInterval(int firstRow, int lastRow)
            {
                FirstRow = firstRow;
                LastRow = lastRow;
            }

            public RowInterval Clone()
            {
                return new RowInterval(FirstRow, LastRow);
            }
        }

        #endregion
    }
}
