namespace tavl
{
    /// <summary>
    /// Reports the configuration parameter picked in <see cref="FrmSelectConfigurationParameter"/>.
    /// </summary>
    public delegate void ConfigurationParameterSelectedEventHandler(int parameterId, string name, string regexp, short id, string comment);
}
