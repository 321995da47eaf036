namespace tavl.CustomerRouting
{
    /// <summary>
    /// Routes through the client's customers; they are kept by the same route operations as the
    /// routes through points of interest.
    /// </summary>
    public class CustomerRoutesDataSource : POIRoutesDataSource
    {
    }
}
