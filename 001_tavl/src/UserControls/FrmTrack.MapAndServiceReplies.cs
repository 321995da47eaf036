/*
 * Handles map clicks, track-point picks and the completed replies of the track service calls for
 * the track form. Each reply handler re-enables refresh, refreshes the playback buttons and drops
 * its UserState from the main form's pending operations. On success it sets TrackType and passes
 * the data to Bind; otherwise it turns map redrawing back on. The gzipped reply is unpacked into a
 * DataSet through TrackDataSetBinder, which limits the types that may be created. Map clicks share
 * _stopPushpins with the stop pushpin code, and BuildTrackWithHighlightedInterval redraws the
 * track with one coloured interval and selects it in the grid.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using tavl.Filtering;
using tavl.Graph;
using tavl.Mapping;
using tavl.WebRef;
using Microsoft;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Globalization;
using Jalterex.Mapping;
using DevExpress.XtraTreeList;
using Jalterex.Gps;
using System.Collections.Concurrent;
using Jalterex.IO.Zones;
using Telleza.Reporting;
using Jalterex.Avl;
using tavl.Properties;
using System.Windows.Controls;

namespace tavl.UserControls
{
	public partial class FrmTrack : XtraForm, INotifyPropertyChanged
	{
		#region Private Methods
		private async void mapsmanager_MapClick(object sender, MapClickEventArgs e)
		{
			// Acts only on a Ctrl-click without Shift, and only when intermediate stops are
			// enabled in the settings.
			if (!e.ShiftHold && e.ControlHold && AppConfig.Default.ShowIntermediateStops)
			{
				// remove pushpin if nearest pushpin is shown
				if (_nearestPushpinId != -1)
				{
					// Only one nearest-stop pushpin is kept on the map, so the previous one is
					// removed by its map id before a new one is added.
					await DeleteStopPushpin(_nearestPushpinId);
				}

				var longitude = e.Longitude;
				var latitude = e.Latitude;
				var minDistance = double.MaxValue;
				// find nearest stop pushpin
				foreach (var pushpin in _stopPushpins.Keys)
				{
					// Linear scan over every stop pushpin; only a strictly smaller distance
					// replaces the candidate, so on ties the first one found stays, and with no
					// pushpins _nearestPushpin keeps its previous value.
					var dist = GpsUtil.Distance(longitude, latitude, pushpin.Location.Long, pushpin.Location.Lat);
					if (dist < minDistance)
					{
						minDistance = dist;
						_nearestPushpin = pushpin;
					}
				}


				// show nearest pushpin
				this._nearestPushpinId = await CreateAndShowStopPushpin(_nearestPushpin);
				this._isNearestStopShown = !this._isNearestStopShown;
			}
		}

		private async void mapsmanager_TrackPointSelected(object sender, TrackPointSelectedEventArgs e)
        {
			if (TrackBindingSource != null)
			{
				// When distance is requested, the current grid position is captured before moving,
				// so the interval between the old and the new message can be measured.
				if (e.CalcDistance)
				{
					var messageIndex = FindNearestMessage(e.Latitude, e.Longitude);
					var prevMessageIndex = TrackBindingSource.Position;
					await ShowLocation(messageIndex, false); // set suppress "OnCurrentChanged" == false, cause we need distance calculation here
					// The interval calculation runs as a queued work item under the current UI
					// culture, so its text follows the UI language without blocking this handler.
					Utilities.QueueWorkItem(CultureInfo.CurrentUICulture, () => CalculateAndShowTrackIntervalInfo(prevMessageIndex, messageIndex));
				}
				else
				{
					// Without distance, any multi-row grid selection is cleared before jumping to
					// the nearest message.
					trackView.ClearSelection();
					await ShowLocation(FindNearestMessage(e.Latitude, e.Longitude));
				}
			}
        }

        private async void deviceTrackService_GetObjectMessagesCompleted(object sender, GetObjectMessagesCompletedEventArgs e)
        {
            // Every reply handler follows the same order. Refresh and the playback controls are
            // restored and the request's UserState is removed before the result is examined, so
            // the form is unlocked even when the call failed.
            EnableRefresh(true);

			CheckPlayEnabled();

			MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
				MapsManager.Default.SuppressMapRedrawing = false;
                // Redrawing is turned back on before rethrowing; an exception thrown from an async
                // void handler goes to the UI synchronization context, not to the code that
                // started the request.
                throw e.Error;
            }

            if (e.Cancelled)
            {
				MapsManager.Default.SuppressMapRedrawing = false;

                if (Log.IsDebugEnabled)
                    Log.Debug("Webservice request cancelled by user.");
            }
            else
            {
                TrackType = "Basic";
                await Bind(e.Result);
            }
        }

        private async void deviceTrackService_GetObjectTrackDataSetBinGZipCompleted(object sender, GetObjectTrackDataSetBinGZipCompletedEventArgs e)
        {
            EnableRefresh(true);

            CheckPlayEnabled();

            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                MapsManager.Default.SuppressMapRedrawing = false;
                throw e.Error;
            }

            if (e.Cancelled)
            {
                MapsManager.Default.SuppressMapRedrawing = false;

                if (Log.IsDebugEnabled)
                    Log.Debug("Webservice request cancelled by user.");
            }
            else
            {
                // The reply is a gzip-compressed byte array holding a binary-serialized DataSet;
                // because the await sits inside the using blocks, the streams are disposed only
                // after Bind completes.
                using (var memoryStream = new MemoryStream(e.Result))
                using (var zipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                {
                    // The binder is consulted for every type named in the stream, so any type
                    // outside its list stops deserialization with a SerializationException.
                    var bf = new BinaryFormatter { Binder = new TrackDataSetBinder() };
                    var result = (DataSet)bf.Deserialize(zipStream);
                    TrackType = "Advanced";
                    await Bind(result);
                }
            }
        }

        private async void deviceTrackService_GetObjectMessagesOnlyWihoutDistCompleted(object sender, GetObjectMessagesOnlyWihoutDistCompletedEventArgs e)
        {
            EnableRefresh(true);

			CheckPlayEnabled();

			MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                MapsManager.Default.SuppressMapRedrawing = false;
                throw e.Error;
            }

            if (e.Cancelled)
            {
                MapsManager.Default.SuppressMapRedrawing = false;

                if (Log.IsDebugEnabled)
                    Log.Debug("Webservice request cancelled by user.");
            }
            else
            {
                TrackType = "Basic";
                await Bind(e.Result);
            }
        }

        private async void deviceTrackService_GetObjectBasicTrackCompleted(object sender, GetObjectBasicTrackCompletedEventArgs e)
        {
            EnableRefresh(true);

			CheckPlayEnabled();

			MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null)
            {
                MapsManager.Default.SuppressMapRedrawing = false;
                throw e.Error;
            }

            if (e.Cancelled)
            {
                MapsManager.Default.SuppressMapRedrawing = false;

                if (Log.IsDebugEnabled)
                    Log.Debug("Webservice request cancelled by user.");
            }
            else
            {
                TrackType = "Basic";
                await Bind(e.Result);
            }
        }

		private async Task BuildTrackWithHighlightedInterval(Graph.Message messageFrom, Graph.Message messageTo, Color color)
		{
			// Find returns -1 when no row has that MessageId, and the grid selection below is
			// skipped in that case.
			var indexFrom = TrackBindingSource.Find("MessageId", messageFrom.MessageId);
			var indexTo = TrackBindingSource.Find("MessageId", messageTo.MessageId);

			// build normal & highlighted track
			var defaultColor = AppConfig.Default.MapLineColor;
			// The track is redrawn only for a real highlight colour; Color.Empty or the configured
			// line colour leaves the map as it is, and only the grid selection changes.
			if (color != default(Color) && color != defaultColor)
			{
				// These are three consecutive time ranges: before the interval, the interval in
				// the highlight colour, and after it. The outer bounds use default(DateTime), and
				// the two outer ranges take no colour.
				var range1 = new tavl.Filtering.TrackHighlightColoringMapping.Range(new DateTime(), messageFrom.DateTime);
				var range2 = new tavl.Filtering.TrackHighlightColoringMapping.Range(messageFrom.DateTime, messageTo.DateTime, color);
				var range3 = new tavl.Filtering.TrackHighlightColoringMapping.Range(messageTo.DateTime, new DateTime());
				tavl.Filtering.TrackHighlightColoringMapping.Range[] ranges = { range1, range2, range3 };
				await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearAll, true);
				MapsManager.Default.CreateTrackInGPSLayer(true, false, ranges);

				// move in map to current message, cause we need OnCurrentChanged to be called for map to be moved
				if (TrackBindingSourceCurrentChanged)
				{
					// The second argument suppresses the OnCurrentChanged reaction, as in the
					// distance path of the track-point handler.
					await ShowLocation(TrackBindingSource.Position, true);
				}
			}

			// select message interval in the grid
			if (!TrackBindingSourceCurrentChanged)
			{
				// All rows between the two handles are selected inside one
				// BeginSelection/EndSelection pair, so the grid repaints once, and the first row
				// is scrolled into view.
				if (indexFrom >= 0 && indexTo >= 0)
				{
					var rowHandleFrom = trackView.GetRowHandle(indexFrom);
					var rowHandleTo = trackView.GetRowHandle(indexTo);
					trackView.BeginSelection();
					trackView.ClearSelection();
					trackView.SelectRows(rowHandleFrom, rowHandleTo);
					trackView.EndSelection();
					trackView.MakeRowVisible(rowHandleFrom);
				}
			}
			else
			{
				// When the change came from the binding source, the selection is left alone and
				// the flag is reset, so the next call selects rows again.
				TrackBindingSourceCurrentChanged = false;
			}
		}

		/// <summary>
		/// Limits the types BinaryFormatter may create while reading track data.
		/// </summary>
		private sealed class TrackDataSetBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// Resolution does not throw for unknown names; a null type fails the check below
				// instead.
				var type = Type.GetType(typeName + ", " + assemblyName, false);
				var element = type;
				// Arrays are unwrapped to their innermost element type, so int[][] is checked as
				// int.
				while (element != null && element.IsArray)
					element = element.GetElementType();
				// The types allowed are anything from the System.Data assembly, primitives and a
				// fixed set of common base-library types; everything else throws.
				if (element == null || !(element.Assembly == typeof(DataSet).Assembly || element.IsPrimitive
					|| element == typeof(string) || element == typeof(object) || element == typeof(decimal)
					|| element == typeof(DateTime) || element == typeof(TimeSpan) || element == typeof(Guid)
					|| element == typeof(System.Version) || element == typeof(System.Collections.Hashtable)
					|| element == typeof(System.Collections.ArrayList) || element == typeof(System.Collections.BitArray)))
					throw new SerializationException("Unexpected type in track data: " + typeName);
				return type;
			}
		}
		#endregion private Methods
	}
}
