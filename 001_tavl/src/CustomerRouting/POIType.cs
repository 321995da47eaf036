namespace tavl.CustomerRouting
{
    /// <summary>
    /// Kind of points an explorer works with: the client's customers or its own points of
    /// interest. Client and Custom are the names the routes explorer uses for them.
    /// </summary>
    public enum POIType
    {
        Customer,
        PointOfInterest,
        Client = Customer,
        Custom = PointOfInterest
    }
}
