/*
 * Describes a span between two messages, the messages within it and whether it counts as working.
 */
using System;
using System.Collections.Generic;

namespace tavl.Graph
{
    public class WorkTimeState
    {
        public WorkTimeMessage From { get; set; }
        public WorkTimeMessage To { get; set; }
        public List<WorkTimeMessage> WorkTimeMessages { get; set; }

        public bool IsWorking { get; set; }

        public TimeSpan Duration
        {
            get
            {
                if (From != null && To != null)
                {
                    // No order is enforced, so this is negative when To is earlier than From.
                    return To.DateTime - From.DateTime;
                }
                return TimeSpan.Zero;
            }
        }
    }
}
