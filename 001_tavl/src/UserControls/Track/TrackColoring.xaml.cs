/*
 * Code-behind for a track-coloring window that keeps itself at the bottom-right corner of the last
 * active map form's parent control on the main form. The constructor subscribes to the map form's
 * Resize and the main form's Move events, throttled, and posts each repositioning to the window's
 * dispatcher. The close button only raises TrackColoringColosing for the owner to handle.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using tavl;
using tavl.Mapping;

namespace tavl.UserControls.Track
{
    public partial class TrackColoring
    {
        /// <summary>
        /// The value is in seconds, so a burst of events repositions the window once, after 20 ms
        /// pass without a new event.
        /// </summary>
        private const double ThrottleSpan = 0.02;
        private string _currentMapName = "GoogleMaps";

        public event EventHandler TrackColoringColosing;

        public TrackColoring(string currentMapName)
        {
            _currentMapName = currentMapName;

            InitializeComponent();

            // Throttle emits on a timer thread, which is why the layout call is posted through
            // Dispatcher.BeginInvoke instead of being run directly.
            Observable.FromEventPattern<EventArgs>(MapsManager.Default.LastActiveMapForm, "Resize")
                             .Throttle(TimeSpan.FromSeconds(ThrottleSpan))
                             .Subscribe(_ => Dispatcher.BeginInvoke(DispatcherPriority.Normal, (ThreadStart) (() => SetTrackColoringWindowLayout())));

            Observable.FromEventPattern<EventArgs>(MainForm.Instance, "Move")
                    .Throttle(TimeSpan.FromSeconds(ThrottleSpan))
                    .Subscribe(_ => Dispatcher.BeginInvoke(DispatcherPriority.Normal, (ThreadStart) (() => SetTrackColoringWindowLayout())));
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            if (TrackColoringColosing != null)
                TrackColoringColosing(this, new EventArgs());
        }

        private void SetTrackColoringWindowLayout()
        {
            SetTrackColoringWindowLayout(null);
        }

        public void SetTrackColoringWindowLayout(MapEventArgs e)
        {
            var normalizeForMaximizedMainForm = MainForm.Instance.WindowState == System.Windows.Forms.FormWindowState.Maximized
                                                    ? 4
                                                    : 0;

            var bottomBorderOffset = 0;

            // A map-change event updates the remembered map name; the parameterless overload
            // reuses the last one.
            if (e != null)
                _currentMapName = e.CurrentMap.Name;

            switch (_currentMapName)
            {
                case "Geomatic":
                case "OpenStreetMap":
                    bottomBorderOffset = 2;
                    break;
                case "OpenStreetMap3":
                    bottomBorderOffset = 8;
                    break;
            }

            var parent = MapsManager.Default.LastActiveMapForm.Parent;
            if (parent == null)
                return;

            var mainForm = MainForm.Instance;

            // The window's right edge is aligned to the parent's right edge in screen terms. For
            // example, main form Left 100, parent Left 10, parent Width 800 and window Width 200
            // give Left 710, or 714 when the main form is maximized.
            Left = mainForm.Left + parent.Left + parent.Width - Width + normalizeForMaximizedMainForm;
            Top = mainForm.Top + parent.Top + parent.Height - Height - bottomBorderOffset;
            Activate();
        }
    }
}
