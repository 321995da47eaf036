using System;

namespace tavl.ExtraTracking
{
    /// <summary>
    /// Repeats a command to one object at an interval for a period.
    /// </summary>
    internal interface IExtraTracker
    {
        int ObjectId { get; set; }
        TimeSpan Period { get; set; }
        TimeSpan Interval { get; set; }
        ExtraTrackingStatus Status { get; }
        void Start();
        void Stop();
    }
}
