namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// The reports web service proxy with a timeout long enough for the server to build large
    /// reports.
    /// </summary>
    public class LongRunningService : WebService.Service
    {
        public LongRunningService()
        {
            Timeout = 30 * 60 * 1000;
        }
    }
}
