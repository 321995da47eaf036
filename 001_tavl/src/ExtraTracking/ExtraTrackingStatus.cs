/*
 * States that an extra tracker reports: idle, sending, stopped by the user, or period over.
 */
namespace tavl.ExtraTracking
{
    public enum ExtraTrackingStatus
    {
        None,
        Running,
        Stopped,
        Finished
    }
}
