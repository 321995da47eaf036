/*
 * Draws stop pushpins and the selected track location on the map, keeps the message grid, the
 * binding source and the graph panel on the same message, and reloads the track and graph data.
 * ShowStopPushpin and ShowLocation both rebuild the list of stop pushpin ids and the shared
 * _stopPushpins entries, and both pause map redrawing while they do it. GenerateReport blocks a
 * second run while RefreshData is in progress by checking and setting _isGeneratingReport.
 */
using System;
using System.Collections.Generic;
using Jalterex.Mapping;
using tavl.Mapping;
using tavl.Graph;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalterex.Logging;
using DevExpress.XtraEditors;
using tavl.Controls;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Columns;

using System.Threading.Tasks;

namespace tavl.UserControls
{
    /// <summary>
    /// A c#<see cref="XtraForm"/> representing a list of a <see cref="BaseObject"/> object's
    /// messages of a specified period of time - analogous to a track.
    /// </summary>
    /// <remarks>
    /// Includes this functionality:
    /// <list type="number">
    /// <item><description>Show a track of messages on a map.</description></item>
    /// <item><description>Show a corresponding message path on a graph.</description></item>
    /// <item><description>Show one selected message on a map.</description></item>
    /// </list>
    /// </remarks>
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns the map id of the new pushpin, or -1 when intermediate stops are turned off and
        /// nothing is drawn. The copy keeps the location and details but uses the Stop symbol and
        /// an empty title, so its title comes from the row's Number below.
        /// </summary>
        private async Task<int> ShowStopPushpin(Pushpin pushpinToCopy)
        {
            if (AppConfig.Default.ShowIntermediateStops)
            {
                // Stores the previous suppression flag so it can be restored once all pushpin
                // changes are made.
                var suppressMapRedrawingPrev = MapsManager.Default.SuppressMapRedrawing;
                MapsManager.Default.SuppressMapRedrawing = true;
                Pushpin pushpinToShow = new Pushpin(
                    pushpinToCopy.Location,
                    string.Empty,
                    pushpinToCopy.Details,
                    Symbol.Stop);
                // FirstRow is the grid row of this stop's first message. That row's MessageId is
                // what the graph selects.
                int trackIndex = _stopPushpins[pushpinToCopy].FirstRow;
                long messageId = (long)((DataRowView)TrackBindingSource[trackIndex])["MessageId"];
                // The handler is detached while the row and position change, so this move does not
                // run OnTrackBindingSourceCurrentChanged. It is attached again right after.
                _trackBindingSource.CurrentChanged -= OnTrackBindingSourceCurrentChanged;
                SelectDataGridViewRowAsyncSafe(trackIndex, true);
                TrackBindingSource.Position = trackIndex;
                EnsureSelectedRowVisible();
                TrackBindingSource.CurrentChanged += OnTrackBindingSourceCurrentChanged;
                // The graph is only synced when its dock panel is visible.
                if (MainForm.Instance.GraphsDockPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
                    await GraphsForm.Instance.SelectMessage(messageId);
                if (string.IsNullOrEmpty(pushpinToShow.Title))
                {
                    // Current is already the stop's row here because Position was set to
                    // trackIndex above. Moving the title lookup before that assignment would take
                    // the Number from the wrong row.
                    pushpinToShow.Title = ((DataRowView)TrackBindingSource.Current)["Number"].ToString();
                }
                pushpinToShow.BalloonState = BalloonState.Visible;
                pushpinToShow.Size = (SymbolSize)AppConfig.Default.MapSymbolSize;
                pushpinToShow.ShowAddress = AppConfig.Default.ShowAddressOnMap && AppConfig.Default.ShowAddressOnMapForStops;

                // remove previous pushpins if any
                List<int> stopPushpinIdArray = _stopPushpinIdArray;
                // Clears the stop pushpins and adds them all again with collapsed balloons. After
                // that, only the selected pushpin added below shows an open balloon. The id list
                // is emptied and then filled with the new ids.
                if (AppConfig.Default.ShowInfoForAllStops &&
                    stopPushpinIdArray != null)
                {
                    await MapsManager.Default.ClearPushpins(_stopPushpinIdArray);

                    MainForm.Instance.SetProgressBarProgress(0);
                    stopPushpinIdArray.Clear();

                    foreach (Pushpin pushpin in _stopPushpins.Keys)
                    {
                        // remove balloon
                        pushpin.BalloonState = BalloonState.Collapsed;
                    }

                    // add all stop pushpins on map
                    Dictionary<Pushpin, int> pushpinIdDictionary = await MapsManager.Default.AddPushpinsAsync(
                        new List<Pushpin>(_stopPushpins.Keys),
                        false);

                    stopPushpinIdArray.AddRange(pushpinIdDictionary.Values);
                }
                // Clears any track point info so it does not stay next to the stop balloon.
                await MapsManager.Default.ClearTrackPointInfo();

                // add selected stop pushpin
                int pushpinId = await MapsManager.Default.AddPushpinAsync(pushpinToShow, true);

                // Restores redrawing only after the last pushpin is added, so the map updates
                // once.
                MapsManager.Default.SuppressMapRedrawing = suppressMapRedrawingPrev;
                return pushpinId;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Loads the track first, then the graph, then resets the progress bar.
        /// </summary>
        private async Task RefreshData()
        {
            await ShowTrack();
            await ShowGraph();
            MainForm.Instance.SetProgressBarProgress(0);
        }

        /// <summary>
        /// If a report is already being generated, shows a wait message and returns. The flag is
        /// cleared in finally, so a failed refresh does not block later reports.
        /// </summary>
        private async Task GenerateReport()
        {
            if (_isGeneratingReport)
            {
                XtraMessageBox.Show(Properties.Resources.PlsWaitReportGen, Properties.Resources.PleaseWait);
                return;
            }
            _isGeneratingReport = true;
            try
            {
                await RefreshData();
            }
            finally
            {
                _isGeneratingReport = false;
            }
        }

        private async Task ShowGraph()
        {
            try
            {
                // Skips the graph update when the graphs panel is hidden.
                if (MainForm.Instance.GraphsDockPanel.Visibility == DevExpress.XtraBars.Docking.DockVisibility.Visible)
                {
                    GraphsForm.Instance.SetDate(DateFrom, DateTo);
                    await GraphsForm.Instance.SetData(_objectMessagesDataSet);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only when debug logging is on and are not rethrown, so
                // RefreshData continues to the progress reset.
                if (Log.IsDebugEnabled)
                    Log.Debug("Error generating report:", ex);
            }
            finally
            {
                _isGeneratingReport = false;
            }
        }

        /// <summary>
        /// Does nothing on an empty track. Otherwise removes every pushpin except the stops and
        /// shows the row at the current position.
        /// </summary>
        private async Task ShowSelectedLocation()
        {
            if (!IsTrackSourceEmpty)
            {
                int rowNumber = TrackBindingSource.Position;
                await MapsManager.Default.ClearPushpinsExcept(_stopPushpinIdArray);
                await ShowLocation(rowNumber);
            }
        }

        private async Task ShowLocation(int messageIndex)
        {
            // A value of -1 means no nearest pushpin is on the map.
            if (_nearestPushpinId != -1)
                await DeleteStopPushpin(_nearestPushpinId);

            var suppressMapRedrawingPrev = MapsManager.Default.SuppressMapRedrawing;
            MapsManager.Default.SuppressMapRedrawing = true;

            // reset balloons of all stop pushpins
            List<int> stopPushpinIdArray = _stopPushpinIdArray;
            // Draws the stop pushpins again with collapsed balloons, so no stop balloon stays open
            // over the selected location.
            if (AppConfig.Default.ShowInfoForAllStops &&
                stopPushpinIdArray != null)
            {
                await MapsManager.Default.ClearPushpins(stopPushpinIdArray);

                MainForm.Instance.SetProgressBarProgress(0);
                stopPushpinIdArray.Clear();

                foreach (Pushpin pushpin in _stopPushpins.Keys)
                {
                    pushpin.BalloonState = BalloonState.Collapsed;
                }

                Dictionary<Pushpin, int> pushpinIdDictionary = await MapsManager.Default.AddPushpinsAsync(
                    new List<Pushpin>(_stopPushpins.Keys),
                    false);

                stopPushpinIdArray.AddRange(pushpinIdDictionary.Values);
            }

            MapsManager.Default.SuppressMapRedrawing = suppressMapRedrawingPrev;
            // The overload taking a second argument is called only after redrawing has been
            // restored.
            await ShowLocation(messageIndex, true);
        }
    }
}
