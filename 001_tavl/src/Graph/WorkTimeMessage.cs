/*
 * Holds one timestamped reading with optional ignition and speed; the time is fixed at
 * construction, while ignition and speed stay settable.
 */
using System;

namespace tavl.Graph
{
    public class WorkTimeMessage
    {
        readonly DateTime _dateTime;
        public WorkTimeMessage(DateTime dateTime, bool? ignition, int? speed = null)
        {
            _dateTime = dateTime;
            Ignition = ignition;
            Speed = speed;
        }

        public DateTime DateTime { get { return _dateTime; } }
        public bool? Ignition{ get; set; }
        public int? Speed { get; set; }
    }
}
