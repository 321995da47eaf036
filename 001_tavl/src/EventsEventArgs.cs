/*
 * Carries one event-log entry's id as event data, fixed when the args are created.
 */
using System;

namespace tavl
{
    public class EventsEventArgs : EventArgs
    {
        private readonly long _eventLogId;

        public EventsEventArgs(long eventLogId)
        {
            _eventLogId = eventLogId;
        }

        public long EventLogId
        {
            get { return _eventLogId; }
        }
    }
}
