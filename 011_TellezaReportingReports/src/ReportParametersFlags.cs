using System;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// The optional parameter rows a parameters form shows.
    /// </summary>
    [Flags]
    public enum ReportParametersFlags
    {
        None = 0,
        UseDriverIdentificationSource = 1,
        Din = 2,
        MinStopTime = 4
    }
}
