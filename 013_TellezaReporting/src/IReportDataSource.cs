/*
 * Declares what a report data provider must offer. It takes web service connection settings, with
 * an optional proxy, and returns query definitions, report data and parameters as DataSets. It can
 * also save parameters. Two asynchronous report data calls return nothing directly; their results
 * arrive through the matching completion events.
 */
using System.Data;

using Jalterex.Globalization;

namespace Telleza.Reporting
{
    /// <summary>
    /// Both completion events, GetReportDataCompleted and GetReportDataForExportCompleted, use this
    /// signature.
    /// </summary>
    public delegate void GetReportDataCompletedEventHandler(object sender, GetReportDataCompletedEventArgs e);
    public interface IReportDataSource
    {
        #region ::WebService Methods::
        void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId);
        void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword);
        void SetWebServiceForExport(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword);

        MeasurementSystem MeasurementSystem { get; set; }
        #endregion ::WebService Methods::

        #region ::Get Methods::
        DataSet GetQueryData(string reportId);
        DataSet GetReportData(string reportId, DataSet query);
        /// <summary>
        /// The asynchronous form of GetReportData: its result is raised through
        /// GetReportDataCompleted rather than returned, and userState is the same object type that
        /// CancelAsyncOperation accepts.
        /// </summary>
        void GetReportDataAsync(string reportId, DataSet query, object userState);
        /// <summary>
        /// Its result is raised through GetReportDataForExportCompleted.
        /// </summary>
        void GetReportDataForExportAsync(string reportId, DataSet query, object userState);
        #endregion ::Get Methods::

        #region ::Get Methods::
        DataSet GetReportParameters(string reportId);
        int SaveReportParameters(DataSet parameters);
        void CancelAsyncOperation(object userState);
        #endregion ::Get Methods::

        #region ::Events::
        event GetReportDataCompletedEventHandler GetReportDataCompleted;
        event GetReportDataCompletedEventHandler GetReportDataForExportCompleted;
        #endregion ::Events::
    }
}
