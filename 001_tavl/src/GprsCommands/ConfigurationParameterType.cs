namespace tavl.GprsCommands
{
    /// <summary>
    /// Kind of value a <see cref="ConfigurationParameter"/> holds.
    /// </summary>
    public enum ConfigurationParameterType
    {
        Integer,
        Float,
        String,
        Enum,
        WeekTime,
        Operators
    }
}
