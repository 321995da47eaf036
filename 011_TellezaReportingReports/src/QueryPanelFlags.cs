using System;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// The optional filters a query panel shows.
    /// </summary>
    [Flags]
    public enum QueryPanelFlags
    {
        None = 0,
        Objects = 1,
        Drivers = 2,
        MinSpeed = 4,
        MinTimeInMinutes = 8
    }
}
