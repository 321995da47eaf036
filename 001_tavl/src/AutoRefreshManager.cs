/*
 * Drives periodic refreshes with a System.Threading.Timer whose period comes from AppConfig and
 * follows later config changes. Each tick calls the supplied async callback and then raises
 * IntervalElapsed. A RefCounter shared by Suspend, Resume and in-flight refreshes sets
 * IsSuspended. Every PropertyChanged feeds an Rx pipeline that either restarts or stops the timer.
 * A single process-wide instance is registered once through Initialize and read through Instance.
 */
using System;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;

namespace tavl
{
    public class AutoRefreshManager : INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
    {
        private static AutoRefreshManager _instance;

        private readonly Func<Task> _refreshCallback;
        private readonly RefCounter _counter;
        private readonly Timer _timer;

        private TimeSpan _interval;
        private bool _isEnabled;
        private bool _isSuspended;

        public static AutoRefreshManager Instance
        {
            get
            {
                var instance = _instance;
                if (instance == null)
                {
                    throw new InvalidOperationException("The auto refresh manager has not yet been initialized.");
                }

                return instance;
            }
        }

        /// <summary>
        /// CompareExchange stores the manager only if none is stored yet. A second call throws and
        /// keeps the first manager.
        /// </summary>
        public static void Initialize(AutoRefreshManager manager)
        {
            var instance = Interlocked.CompareExchange(ref _instance, manager, null);
            if (instance != null)
            {
                throw new InvalidOperationException("The auto refresh manager has already been initialized.");
            }
        }

        public event EventHandler IntervalElapsed;

        public AutoRefreshManager(Func<Task> refreshCallback)
            : this(AppConfig.Default, refreshCallback)
        {
        }

        /// <summary>
        /// Interval values from AppConfig are in seconds.
        /// </summary>
        public AutoRefreshManager(AppConfig config, Func<Task> refreshCallback)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }

            if (refreshCallback == null)
            {
                throw new ArgumentNullException("refreshCallback");
            }

            _refreshCallback = refreshCallback;
            var counter = new RefCounter("AutoRefresh");
            // The counter's Acquired and Released events set IsSuspended, which in turn drives the
            // timer through the Rx pipeline.
            counter.Acquired += (o, e) => IsSuspended = true;
            counter.Released += (o, e) => IsSuspended = false;
            _counter = counter;

            _isEnabled = config.AutoRefreshEnabled;
            _interval = TimeSpan.FromSeconds(config.AutoRefreshInterval);

            // This starting period is applied without the 10–999 second range check. For example,
            // an enabled interval of 5 seconds fires every 5 s until the first PropertyChanged
            // pushes null through the pipeline and stops the timer.
            var time = _isEnabled
                ? config.AutoRefreshInterval * 1000
                : Timeout.Infinite;
            _timer = new Timer(OnIntervalElapsed, null, time, time);

            config.PropertyChanged += OnPropertyChanged;

            // Snapshots the raw fields on every PropertyChanged of this object and maps them to
            // the interval when the manager is not suspended, is enabled, and the interval lies
            // between 10 and 999 seconds inclusive. Otherwise it maps them to null.
            // DistinctUntilChanged drops repeats, so an unchanged 60 s interval does not restart
            // the countdown.
            Observable.FromEventPattern<PropertyChangedEventArgs>(this, "PropertyChanged")
                .Select(x => new { IsSuspended = _isSuspended, IsEnabled = _isEnabled, Interval = _interval })
                .Select(x => !x.IsSuspended && x.IsEnabled && 10 <= x.Interval.TotalSeconds && x.Interval.TotalSeconds <= 999
                    ? (TimeSpan?)x.Interval
                    : null)
                .DistinctUntilChanged()
                .Subscribe(OnIntervalChanged);
        }

        /// <summary>
        /// Null stops the timer. A value becomes both the due time and the period, so the next tick
        /// comes one full interval after the change.
        /// </summary>
        private void OnIntervalChanged(TimeSpan? interval)
        {
            if (interval == null)
            {
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                return;
            }

            _timer.Change(interval.Value, interval.Value);
        }

        /// <summary>
        /// Runs on a thread-pool thread when the timer fires.
        /// </summary>
        private void OnIntervalElapsed(object state)
        {
            if (IsSuspended)
            {
                return;
            }

            // OnRefresh does not wait for the callback, so IntervalElapsed is raised while the
            // refresh may still be running.
            OnRefresh();

            var handler = IntervalElapsed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Holding the counter for the whole await keeps IsSuspended true, so ticks that arrive
        /// mid-refresh return early. The finally block releases the counter even when the callback
        /// throws.
        /// </summary>
        private async void OnRefresh()
        {
            _counter.Acquire();
            try
            {
                await _refreshCallback();
            }
            finally
            {
                _counter.Release();
            }
        }

        /// <summary>
        /// Suspend and Resume use the same counter as refreshes, so each Suspend needs a matching
        /// Resume before ticks run again.
        /// </summary>
        public void Suspend()
        {
            _counter.Acquire();
        }

        public void Resume()
        {
            _counter.Release();
        }

        /// <summary>
        /// Reports zero while suspended, but the setter writes and compares the stored interval.
        /// </summary>
        public TimeSpan Interval
        {
            get
            {
                return _isSuspended ? TimeSpan.Zero : _interval;
            }

            set
            {
                RaiseAndSetIfChanged(ref _interval, value);
            }
        }

        public bool IsEnabled
        {
            get
            {
                return !_isSuspended && _isEnabled;
            }

            set
            {
                RaiseAndSetIfChanged(ref _isEnabled, value);
            }
        }

        public bool IsSuspended
        {
            get
            {
                return _isSuspended;
            }

            set
            {
                // Interval and IsEnabled read _isSuspended in their getters, so their change
                // notifications are raised too.
                if (RaiseAndSetIfChanged(ref _isSuspended, value))
                {
                    RaisePropertyChanged(
                        "Interval",
                        "IsEnabled");
                }
            }
        }

        /// <summary>
        /// Mirrors AppConfig changes into Interval, converted from seconds, and IsEnabled, and
        /// ignores any sender that is not an AppConfig.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var config = sender as AppConfig;
            if (config == null)
            {
                return;
            }

            switch (e.PropertyName)
            {
                case "AutoRefreshInterval":
                    Interval = TimeSpan.FromSeconds(config.AutoRefreshInterval);
                    break;
                case "AutoRefreshEnabled":
                    IsEnabled = config.AutoRefreshEnabled;
                    break;
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging before the write and PropertyChanged after it, using the
        /// caller's property name. Returns false without raising either event when object.Equals
        /// finds the value unchanged.
        /// </summary>
        private bool RaiseAndSetIfChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(field, value))
            {
                return false;
            }

            OnPropertyChanging(propertyName);
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        private void RaisePropertyChanged(params string[] properties)
        {
            var handler = PropertyChanged;
            if (handler == null)
            {
                return;
            }

            foreach (var property in properties)
            {
                handler(this, new PropertyChangedEventArgs(property));
            }
        }

        private void OnPropertyChanging(string propertyName)
        {
            var handler = PropertyChanging;
            if (handler != null)
            {
                handler(this, new PropertyChangingEventArgs(propertyName));
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void Dispose()
        {
        }
    }
}
