using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using tavl.Graph;
using tavl.Mapping;

namespace tavl.UserControls
{
    // Members the other pieces of FrmTrack and the graphs window call and none of them holds: the
    // replay entry points that PlayTrackStart calls (resuming a paused replay, the timed replay and
    // the step-by-step "telepeier" replay), the UI-thread helpers of the binding source handler and
    // the selection of the graphs window's range in the track.
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
        private void InvokeIfRequired(Action action)
        {
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void InvokeIfRequired(Func<Task> action)
        {
            InvokeIfRequired(new Action(() => action()));
        }

        private void InvokeIfRequired<T1, T2>(Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            InvokeIfRequired(new Action(() => action(arg1, arg2)));
        }

        /// <summary>
        /// Selects the track rows of the messages the graphs window has selected between the two
        /// dates: the messages where one of the given data sources has a value. No data sources
        /// clears the selection.
        /// </summary>
        internal Task SelectAsync(DataSource[] dataSources, MessagesAroundSelection messagesAroundSelection, DateTime dateFrom, DateTime dateTo)
        {
            var messageIds = new HashSet<long>(dataSources.Length == 0
                ? Enumerable.Empty<long>()
                : messagesAroundSelection.Get(dateFrom, dateTo)
                                         .Where(x => x.DataSources.Intersect(dataSources).Any())
                                         .Select(x => x.MessageId));

            trackView.ClearSelection();
            if (TrackBindingSource != null)
            {
                for (int index = 0; index < TrackBindingSource.Count; index++)
                {
                    var row = TrackBindingSource[index] as DataRowView;
                    if (row != null && row.Row.Table.Columns.Contains("MessageId") && row["MessageId"] != DBNull.Value &&
                        messageIds.Contains(Convert.ToInt64(row["MessageId"])))
                    {
                        trackView.SelectRow(trackView.GetRowHandle(index));
                    }
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Selects the grid row at this binding source position and shows its point on the map
        /// (none during a replay), leaving the current row where it is: the replay's timer moves it on
        /// meanwhile.
        /// </summary>
        private void TrackBindingSourceSetPosition(int position, bool clearPrevious = true)
        {
            SelectDataGridViewRowAsyncSafe(position, clearPrevious);
            InvokeIfRequired(() => ShowLocation(position, false));
        }

        /// <summary>
        /// Continues a paused replay from the current row at the current speed.
        /// </summary>
        private async Task PlayTrackResume()
        {
            _isPlayingTrack = true;
            _isPlayingTrackPaused = false;
            SetPlayTrackEnabled(false);
            CheckPlayEnabled();
            await MapsManager.Default.ClearTrackPointInfo();
            _trackReplayTimer.Change(TrackPlaySpeed, TrackPlaySpeed);
        }

        /// <summary>
        /// The timed replay: walks the whole track in date order, one row per tick.
        /// </summary>
        private Task PlayFastTrackStart()
        {
            return TrackPlaySecondAsync();
        }

        /// <summary>
        /// The step-by-step replay: replay mode starts paused on the current row, whose point is
        /// shown; each play then continues from there.
        /// </summary>
        private async Task PlayTrackTelepeierStart()
        {
            EnableRefresh(false);
            _inTrackReplayMode = true;
            await MapsManager.Default.ClearTrackPointInfo();
            if (TrackBindingSource != null && TrackBindingSource.Count > 0)
            {
                PlayTrackShowPoint(TrackBindingSource.Position);
            }
            CheckPlayEnabled();
        }
    }
}
