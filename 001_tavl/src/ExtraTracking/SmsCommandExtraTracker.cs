/*
 * Drives one repeated SMS command with a System.Threading.Timer. Start resets the counters, fixes
 * the finish time and starts the timer. Each callback either ends the run once the finish time has
 * passed or sends one command and counts it. Stop and the finish path both go through
 * Stop(status), which disposes the timer once and reports the new status.
 */
using System;
using System.Threading;
using Jalterex.Logging;

namespace tavl.ExtraTracking {
    /// <summary>
    /// Sends one SMS command to an object at every Interval until Period has passed since Start,
    /// counting the commands sent and those the server accepted.
    /// </summary>
    internal class SmsCommandExtraTracker : ExctraTrackerBase {
        private static readonly ILog Log = LogManager.GetLogger(typeof(SmsCommandExtraTracker));

        private readonly int commandId;
        private int successufuleCommands;
        private DateTime finishTime;
        private Timer timer;

        public SmsCommandExtraTracker(int clientId, int objectId, int commandId, TimeSpan period, TimeSpan interval) {
            this.clientId = clientId;
            this.objectId = objectId;
            this.commandId = commandId;
            this.period = period;
            this.interval = interval;
        }

        /// <summary>
        /// Commands the server accepted (result code 0).
        /// </summary>
        public int SuccessufuleCommands { get { return successufuleCommands; } }

        /// <summary>
        /// The first command is sent at once, the next ones at each Interval.
        /// </summary>
        public override void Start() {
            // Disposes any timer left from an earlier run before the new one is created, and
            // reports Running.
            Stop(ExtraTrackingStatus.Running);
            commandsPerformed = 0;
            successufuleCommands = 0;
            finishTime = DateTime.Now + period;
            // Callbacks run on thread-pool threads while Stop may be called from the UI thread,
            // which is why the counters and the timer swap use Interlocked.
            timer = new Timer(OnTimer, null, TimeSpan.Zero, interval);
        }

        public override void Stop() {
            Stop(ExtraTrackingStatus.Stopped);
        }

        private void Stop(ExtraTrackingStatus newStatus) {
            // Exchange lets the UI thread and a timer callback both call Stop without disposing
            // the same timer twice.
            Timer t = Interlocked.Exchange(ref timer, null);
            if (t != null) {
                t.Dispose();
            }
            SetStatus(newStatus);
        }

        private void SetStatus(ExtraTrackingStatus newStatus) {
            if (status != newStatus) {
                status = newStatus;
                OnStatusChanged();
            }
        }

        private void OnTimer(object state) {
            // For example, with a period of 60 and an interval of 5 minutes, a command goes out
            // about every 5 minutes, and the first callback later than 60 minutes after Start ends
            // the run instead of sending.
            if (DateTime.Now > finishTime) {
                Stop(ExtraTrackingStatus.Finished);
                OnFinished();
                return;
            }

            try {
                byte result = SessionData.Service.SendSMSCommand(objectId, commandId, string.Empty, clientId);
                if (result == 0) {
                    Interlocked.Increment(ref successufuleCommands);
                } else {
                    Log.ErrorFormat("Error {0} while sending SMS command ID={1} to object ID={2}", result, commandId, objectId);
                }
            } catch (Exception ex) {
                Log.Error("While sending extra tracking SMS command", ex);
            }
            // Counted whether the send succeeded, returned an error code, or threw.
            Interlocked.Increment(ref commandsPerformed);
            OnCommandPerformed();
        }
    }
}
