/*
 * Shared state and event plumbing for extra trackers: subclasses implement Start and Stop, write
 * the protected fields directly, and call the On methods to raise the matching events.
 */
using System;

namespace tavl.ExtraTracking {
    internal abstract class ExctraTrackerBase : IExtraTracker {
        protected int clientId;
        protected int objectId;

        protected TimeSpan period;
        protected TimeSpan interval;
        /// <summary>
        /// Callers can only read this through CommandsPerformed, so a subclass must update it
        /// itself; the base class never changes it.
        /// </summary>
        protected int commandsPerformed;

        /// <summary>
        /// A subclass assigns this and then calls OnStatusChanged, because setting the field alone
        /// notifies nobody.
        /// </summary>
        protected ExtraTrackingStatus status;

        public abstract void Start();
        public abstract void Stop();

        public virtual int ClientId {
            get { return clientId; }
            set { clientId = value; }
        }
        public virtual int ObjectId {
            get { return objectId; }
            set { objectId = value; }
        }

        /// <summary>
        /// The period when tracking should be performed
        /// </summary>
        public virtual TimeSpan Period {
            get { return period; }
            set { period = value; }
        }

        /// <summary>
        /// Interval on which commands should be sent
        /// </summary>
        public virtual TimeSpan Interval {
            get { return interval; }
            set { interval = value; }
        }

        public virtual int CommandsPerformed { get { return commandsPerformed; } }

        public virtual ExtraTrackingStatus Status { get { return status; } }

        public virtual event EventHandler CommandPerformed;

        public virtual event EventHandler Finished;

        public virtual event EventHandler StatusChanged;

        /// <summary>
        /// Each raiser checks for null first, so raising an event with no subscribers does nothing.
        /// </summary>
        protected virtual void OnCommandPerformed() {
            if (CommandPerformed != null) {
                CommandPerformed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Nothing in the base class calls this; a subclass decides when tracking has ended and
        /// raises it.
        /// </summary>
        protected virtual void OnFinished() {
            if (Finished != null) {
                Finished(this, EventArgs.Empty);
            }
        }

        protected virtual void OnStatusChanged() {
            if (StatusChanged != null) {
                StatusChanged(this, EventArgs.Empty);
            }
        }
    }
}
