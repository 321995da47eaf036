/*
 * Confirms event log entries through the session's web service and tells subscribers of Confirmed
 * about each successful confirmation. The singleton subscribes to the service's completion event
 * lazily, on the first Confirm call. A volatile flag and a lock make it subscribe at most once.
 * Confirm starts an asynchronous call with the id as user state; on completion, the handler
 * unpacks that id and raises Confirmed. Handler registration uses compare-and-swap loops instead
 * of a lock.
 */
using System;
using System.Threading;

using Jalterex.Logging;

namespace tavl
{
    public sealed class EventLogService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(EventLogService));

        public static EventLogService Instance = new EventLogService();

        private volatile bool _isInitialized;
        private EventHandler<EventsEventArgs> _confirmedHandler;

        private EventLogService()
        {
        }

        public event EventHandler<EventsEventArgs> Confirmed
        {
            // Retries until no other thread replaced the delegate between reading it and swapping
            // in the combined one, so concurrent subscriptions are not lost.
            add
            {
                EventHandler<EventsEventArgs> comparand;
                EventHandler<EventsEventArgs> current = _confirmedHandler;

                do
                {
                    comparand = current;
                    var updated = (EventHandler<EventsEventArgs>)Delegate.Combine(comparand, value);
                    current = Interlocked.CompareExchange(ref _confirmedHandler, updated, comparand);
                }
                while (current != comparand);
            }
            // Same retry loop as add, removing the handler instead.
            remove
            {
                EventHandler<EventsEventArgs> comparand;
                EventHandler<EventsEventArgs> current = _confirmedHandler;

                do
                {
                    comparand = current;
                    var updated = (EventHandler<EventsEventArgs>)Delegate.Remove(comparand, value);
                    current = Interlocked.CompareExchange(ref _confirmedHandler, updated, comparand);
                }
                while (current != comparand);
            }
        }        

        /// <summary>
        /// If SessionData.Service is not yet available, the NullReferenceException is logged and
        /// the flag stays false, so the next Confirm tries again.
        /// </summary>
        private void Initialize()
        {
            if (_isInitialized)
                return;

            lock (this)
            {
                if (!_isInitialized)
                {
                    try
                    {
                        SessionData.Service.ConfirmEventLogCompleted += OnConfirmEventLogCompleted;
                        _isInitialized = true;
                    }
                    catch (NullReferenceException exc)
                    {
                        if (Log.IsErrorEnabled)
                            Log.Error("Unable to initialize event log service: {0}", exc);
                    }
                }
            }
        }

        public void Confirm(long eventLogId)
        {
            Initialize();

            if (Log.IsDebugEnabled)
                 Log.DebugFormat("Confirm [EventLogId:{0}]", eventLogId);

            // The id is passed a second time as user state, which the completion handler reads
            // back to know which entry was confirmed.
            SessionData.Service.ConfirmEventLogAsync(eventLogId, eventLogId);
        }

        /// <summary>
        /// Rethrows a failed call's error on the thread that raises the completion; a false result
        /// or a user state that is not a long raises nothing.
        /// </summary>
        private void OnConfirmEventLogCompleted(object sender, WebRef.ConfirmEventLogCompletedEventArgs e)
        {
            if (e.Error != null) throw e.Error;
            if (e.Result && e.UserState is long)
            {
                var eventLogId = (long)e.UserState;
                OnConfirmed(eventLogId);
            }
        }

        private void OnConfirmed(long eventLogId)
        {
            if (Log.IsInfoEnabled)
                Log.InfoFormat("Confirmed [EventId:{0}]", eventLogId);

            // Copies the delegate first, so a concurrent remove cannot leave it null between the
            // check and the call.
            var handler = _confirmedHandler;
            if(handler != null)
                handler(this, new EventsEventArgs(eventLogId));
        }
    }
}
