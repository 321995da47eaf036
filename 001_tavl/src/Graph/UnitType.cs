namespace tavl.Graph
{
    /// <summary>
    /// Kind of quantity a graph data source measures, taken from its units; graphs are ordered by
    /// it.
    /// </summary>
    public enum UnitType
    {
        Distance,
        Speed,
        Volume,
        Percentage,
        Unknown
    }
}
