/*
 * Declares the handler signatures for object-selected and track-point-selected events.
 */
namespace tavl.Mapping
{
    public delegate void ObjectSelectedHandler(object sender, ObjectSelectedEventArgs e);

    public delegate void TrackPointSelectedHandler(object sender, TrackPointSelectedEventArgs e);
}
