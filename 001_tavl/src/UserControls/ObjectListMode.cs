namespace tavl.UserControls
{
    /// <summary>
    /// Which objects the object list shows: all objects of the client, the client's objects
    /// through a filter, or filtered objects of every client.
    /// </summary>
    public enum ObjectListMode
    {
        AllClientObjects,
        FilteredClientObjects,
        FilteredObjects
    }
}
