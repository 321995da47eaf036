namespace tavl.Mapping
{
    /// <summary>
    /// Source name ids of the data sources that the map details treat apart (DATASOURCE.SourceNameId).
    /// </summary>
    public enum DataSources
    {
        /// <summary>The iButton (driver key) reading, IO id 78.</summary>
        IButton = 78
    }
}
