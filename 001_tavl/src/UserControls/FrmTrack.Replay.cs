using System.ComponentModel;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using tavl.Mapping;

namespace tavl.UserControls
{
    // Replay entry points that PlayTrackStart calls: resuming a paused replay, the timed replay and
    // the step-by-step ("telepeier") replay.
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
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
