namespace tavl
{
    /// <summary>
    /// Kind of a device configuration (the Type column of a configuration row): a normal one, or
    /// an advanced one, which the global template list leaves out.
    /// </summary>
    public enum ConfigTypeId
    {
        Normal = 0,
        Advanced = 1
    }
}
