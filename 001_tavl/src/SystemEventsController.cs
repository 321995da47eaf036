/*
 * Turns Windows session and power notifications into three application events, Starting, Pausing
 * and Stopping, and logs every other SystemEvents notification at debug level. One process-wide
 * instance is built on first access to Instance. Its constructor subscribes to all thirteen
 * SystemEvents events, and Dispose removes the same thirteen. Each Raise method swaps the new
 * state into one shared field and fires its event only when the state changes, so repeated locks
 * or resumes are reported once. IsStarted, IsPaused and IsStopped read that field.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using Jalterex.Logging;

namespace tavl
{
    public sealed class SystemEventsController : IDisposable
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SystemEventsController));

        /// <summary>
        /// Stored as numbers in _lastRaisedEventType; Starting is 0, the field's default value.
        /// </summary>
        private enum EventType
        {
            Starting,
            Pausing,
            Stopping
        }

        #region fields
        /// <summary>
        /// ExecutionAndPublication runs the constructor at most once even when threads race on
        /// Instance, so the handlers are subscribed only once.
        /// </summary>
        private static readonly Lazy<SystemEventsController> LazyInstance =
            new Lazy<SystemEventsController>(CreateDefaultInstance, LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// Holds the last raised EventType as an int so that Interlocked.Exchange can swap it. It
        /// starts at 0, which is Starting, so IsStarted is true before any notification, and a
        /// first logon, unlock or resume raises nothing.
        /// </summary>
        private volatile int _lastRaisedEventType;

        private bool _isDisposed;
        #endregion

        public event EventHandler Starting;
        public event EventHandler Pausing;
        public event EventHandler Stopping;

        private SystemEventsController()
        {
            SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
            SystemEvents.DisplaySettingsChanging += OnDisplaySettingsChanging;
            SystemEvents.EventsThreadShutdown += OnEventsThreadShutdown;
            SystemEvents.InstalledFontsChanged += OnInstalledFontsChanged;
            SystemEvents.PaletteChanged += OnPaletteChanged;
            SystemEvents.PowerModeChanged += OnPowerModeChanged;
            SystemEvents.SessionEnded += OnSessionEnded;
            SystemEvents.SessionEnding += OnSessionEnding;
            SystemEvents.SessionSwitch += OnSessionSwitch;
            SystemEvents.TimeChanged += OnTimeChanged;
            SystemEvents.TimerElapsed += OnTimerElapsed;
            SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
            SystemEvents.UserPreferenceChanging += OnUserPreferenceChanging;
        }

        /// <summary>
        /// Runs Dispose(false), which removes the same subscriptions as Dispose().
        /// </summary>
        ~SystemEventsController()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// _isDisposed makes a second call do nothing. After disposal, Instance still returns this
        /// same object, now with no subscriptions.
        /// </summary>
        private void Dispose(bool isDisposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;

                if (isDisposing)
                {
                    // Explicit disposal has already removed the subscriptions, so finalization is
                    // no longer needed.
                    GC.SuppressFinalize(this);
                }

                SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
                SystemEvents.DisplaySettingsChanging -= OnDisplaySettingsChanging;
                SystemEvents.EventsThreadShutdown -= OnEventsThreadShutdown;
                SystemEvents.InstalledFontsChanged -= OnInstalledFontsChanged;
                SystemEvents.PaletteChanged -= OnPaletteChanged;
                SystemEvents.PowerModeChanged -= OnPowerModeChanged;
                SystemEvents.SessionEnded -= OnSessionEnded;
                SystemEvents.SessionEnding -= OnSessionEnding;
                SystemEvents.SessionSwitch -= OnSessionSwitch;
                SystemEvents.TimeChanged -= OnTimeChanged;
                SystemEvents.TimerElapsed -= OnTimerElapsed;
                SystemEvents.UserPreferenceChanged -= OnUserPreferenceChanged;
                SystemEvents.UserPreferenceChanging -= OnUserPreferenceChanging;
            }
        }

        public static SystemEventsController Instance
        {
            get { return LazyInstance.Value; }
        }

        public bool IsStarted
        {
            get { return _lastRaisedEventType == (int)EventType.Starting; }
        }

        public bool IsPaused
        {
            get { return _lastRaisedEventType == (int)EventType.Pausing; }
        }

        public bool IsStopped
        {
            get { return _lastRaisedEventType == (int)EventType.Stopping; }
        }

        private static SystemEventsController CreateDefaultInstance()
        {
            return new SystemEventsController();
        }

        /// <summary>
        /// Has no body: listening began when Instance built the object, so calling Start changes
        /// nothing.
        /// </summary>
        public void Start()
        {
        }

        /// <summary>
        /// Atomically stores the new type and compares it with the one it replaced. Trace: in state
        /// Starting, a lock raises Pausing and stores 1; a second lock finds 1 already there and
        /// raises nothing; an unlock finds 1, stores 0 and raises Starting. If two threads raise
        /// the same type together, only one of them sees the change.
        /// </summary>
        private bool CanRaise(EventType eventType)
        {
            return Interlocked.Exchange(ref _lastRaisedEventType, (int)eventType) != (int)eventType;
        }

        private void RaiseStarting()
        {
            if (CanRaise(EventType.Starting))
            {
                // Copied to a local so that an unsubscribe between the null test and the call
                // cannot leave a null delegate to invoke.
                EventHandler starting = Starting;

                if (starting != null)
                {
                    starting(this, EventArgs.Empty);
                }
            }
        }

        private void RaisePausing()
        {
            if (CanRaise(EventType.Pausing))
            {
                EventHandler pausing = Pausing;

                if (pausing != null)
                {
                    pausing(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseStopping()
        {
            if (CanRaise(EventType.Stopping))
            {
                EventHandler stopping = Stopping;

                if (stopping != null)
                {
                    stopping(this, EventArgs.Empty);
                }
            }
        }

        #region System Events
        private void OnUserPreferenceChanging(object sender, UserPreferenceChangingEventArgs e)
        {
            // The IsDebugEnabled test skips building the message when debug output is off; every
            // handler below uses the same guard.
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnUserPreferenceChanging(Category: {0})", e.Category);
            }
        }

        private void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnUserPreferenceChanged(Category: {0})", e.Category);
            }
        }

        private void OnTimerElapsed(object sender, TimerElapsedEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnTimerElapsed(TimerId: {0})", e.TimerId);
            }
        }

        private void OnTimeChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnTimeChanged()");
            }
        }

        private void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnSessionSwitch(Reason: {0})", e.Reason);
            }

            // Logon and unlock map to Starting, lock to Pausing and logoff to Stopping. Console
            // and remote connection changes, and any reason not listed, change no state.
            switch (e.Reason)
            {
                case SessionSwitchReason.SessionLogon:
                    RaiseStarting();
                    break;
                case SessionSwitchReason.SessionLogoff:
                    RaiseStopping();
                    break;
                case SessionSwitchReason.SessionUnlock:
                    RaiseStarting();
                    break;
                case SessionSwitchReason.ConsoleConnect:
                case SessionSwitchReason.ConsoleDisconnect:
                case SessionSwitchReason.RemoteConnect:
                case SessionSwitchReason.RemoteDisconnect:
                case SessionSwitchReason.SessionRemoteControl:
                    break;
                case SessionSwitchReason.SessionLock:
                    RaisePausing();
                    break;
            }
        }

        private void OnSessionEnding(object sender, SessionEndingEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnSessionEnding(Reason: {0})", e.Reason);
            }

            // Only a system shutdown raises Stopping here; a logoff is left to the SessionLogoff
            // case in OnSessionSwitch.
            switch (e.Reason)
            {
                case SessionEndReasons.Logoff:
                    break;
                case SessionEndReasons.SystemShutdown:
                    RaiseStopping();
                    break;
            }
        }

        private void OnSessionEnded(object sender, SessionEndedEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnSessionEnding(Reason: {0})", e.Reason);
            }

            // Both reasons are logged and then ignored, so the end of a session changes no state.
            switch (e.Reason)
            {
                case SessionEndReasons.Logoff:
                    break;
                case SessionEndReasons.SystemShutdown:
                    break;
            }
        }

        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnPowerModeChanged(Mode: {0})", e.Mode);
            }

            // Suspend maps to Pausing and Resume to Starting. StatusChange, sent for power status
            // changes such as battery level, is only logged.
            switch (e.Mode)
            {
                case PowerModes.Resume:
                    RaiseStarting();
                    break;
                case PowerModes.Suspend:
                    RaisePausing();
                    break;
                case PowerModes.StatusChange:
                    break;
            }
        }

        private void OnPaletteChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnPaletteChanged()");
            }
        }

        private void OnInstalledFontsChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnInstalledFontsChanged()");
            }
        }

        private void OnEventsThreadShutdown(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnEventsThreadShutdown()");
            }
        }

        private void OnDisplaySettingsChanging(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnDisplaySettingsChanging()");
            }
        }

        private void OnDisplaySettingsChanged(object sender, EventArgs e)
        {
            if (Log.IsDebugEnabled)
            {
                Log.DebugFormat("OnDisplaySettingsChanged()");
            }
        }
        #endregion
    }
}
