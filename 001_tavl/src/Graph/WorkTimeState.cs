using System;
using System.Collections.Generic;

namespace tavl.Graph
{
    /// <summary>
    /// A span between two readings in which the vehicle is either working or not.
    /// </summary>
    public class WorkTimeState
    {
        public WorkTimeMessage From { get; set; }
        public WorkTimeMessage To { get; set; }
        public List<WorkTimeMessage> WorkTimeMessages { get; set; }

        public bool IsWorking { get; set; }

        /// <summary>
        /// Zero when either end is missing; negative if To is earlier than From.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                WorkTimeMessage message1 = From;
                WorkTimeMessage message2 = To;
                if (message1 != null && message2 != null)
                {
                    return message2.DateTime - message1.DateTime;
                }
                return TimeSpan.Zero;
            }
        }
    }
}
