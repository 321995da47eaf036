/*
 * Carries the DataSet produced by an asynchronous report-data fetch, together with the error,
 * cancellation flag and caller state kept by AsyncCompletedEventArgs.
 */
using System.ComponentModel;
using System.Data;

namespace Telleza.Reporting
{
    public class GetReportDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private DataSet reportData;

        public GetReportDataCompletedEventArgs( DataSet reportData, System.Exception exception, bool cancelled,
                                                object userState )
            : base( exception, cancelled, userState )
        {
            this.reportData = reportData;
        }

        public DataSet ReportData
        {
            get
            {
                // Throws if the operation was cancelled or recorded an error, so callers cannot
                // read a result from a failed fetch.
                this.RaiseExceptionIfNecessary();

                return reportData;
            }
        }
    }
}
