/*
 * Connects report code to a remote reporting web service. ServiceFactory builds a configured
 * service client with credentials, proxy settings and an optional session header.
 * TavlReportDataSource stores that client and a client id, then forwards synchronous and
 * asynchronous data and parameter requests to it. A SetWebService method has to run before
 * anything else. The synchronous calls check a flag and throw otherwise, and asynchronous
 * completions are passed on through one of two events, depending on which setup method was used.
 */
using System;
using System.Data;
using System.Net;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Builds service clients; holds no state of its own.
    /// </summary>
    public class ServiceFactory
    {
        /// <summary>
        /// Convenience overload with no custom proxy: it passes false, empty strings and port 0, so
        /// the system default proxy is used.
        /// </summary>
        public static WebService.Service CreateService(string webServiceUrl, string userName, string password, string sessionId)
        {
            return CreateService(webServiceUrl, userName, password, sessionId, false,
                string.Empty, 0, false, string.Empty, string.Empty);
        }

        /// <summary>
        /// The proxy settings are only read when useCustomProxy is true; proxyUserName and
        /// proxyPassword are only used when proxyReqAuth is also true.
        /// </summary>
        public static WebService.Service CreateService(string webServiceUrl, string userName, string password, string sessionId,
            bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword)
        {
            LongRunningService service = new LongRunningService();
            // Lets the client accept compressed responses; Url and the SOAP auth header carry the
            // endpoint and the user's name and password on every call.
            service.EnableDecompression = true;
            service.Url = webServiceUrl;
            service.AuthHeaderValue = new WebService.AuthHeader();
            service.AuthHeaderValue.UserName = userName;
            service.AuthHeaderValue.Password = password;
            // Windows credentials of the current process are attached in addition to the SOAP auth
            // header.
            service.Credentials = CredentialCache.DefaultCredentials;

            if (useCustomProxy)
            {
                // For example, address "proxy" with port 8080 routes all calls through that host
                // and port, instead of the system proxy.
                service.Proxy = new WebProxy(proxyAddress, proxyPort);

                if (proxyReqAuth)
                {
                    service.Proxy.Credentials = new NetworkCredential(proxyUserName, proxyPassword);
                }
            }
            else
            {
                // The system default proxy can be null, hence the check before its credentials are
                // set.
                service.Proxy = WebRequest.DefaultWebProxy;

                if (service.Proxy != null)
                {
                    service.Proxy.Credentials = CredentialCache.DefaultCredentials;
                }
            }

            // A session header is attached only for a non-empty id; with null or "" the client is
            // sent without one.
            if (!string.IsNullOrEmpty(sessionId))
            {
                WebService.SessionHeader header = new WebService.SessionHeader();
                header.SessionID = sessionId;
                service.SessionHeaderValue = header;
            }

            return service;
        }
    }

    /// <summary>
    /// Report data source backed by one web service client at a time; each SetWebService call
    /// replaces the client and the client id.
    /// </summary>
    public sealed class TavlReportDataSource : IReportDataSource
    {
        #region Fields

        private WebService.Service _service;
        /// <summary>
        /// Set by either SetWebService method; the synchronous members check it and throw
        /// ApplicationException while it is false.
        /// </summary>
        private bool _webServiceSet;
        /// <summary>
        /// Client id passed as the first argument on every service call.
        /// </summary>
        private int _clientId;

        #endregion

        public DataSet GetQueryData(string reportId)
        {
            if (_webServiceSet)
            {
                return _service.GetReportQueryData(_clientId, reportId);
            }
            throw new ApplicationException(Resources.WebServiceNotSetExceptionMessage);

        }

        public DataSet GetReportData(string reportId, DataSet query)
        {
            if (_webServiceSet)
            {
                return _service.GetReportData(_clientId, reportId, query);
            }
            throw new ApplicationException(Resources.WebServiceNotSetExceptionMessage);
        }

        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId)
        {
            SetWebService(webServiceUrl, clientId, userName, password, sessionId, false,
                string.Empty, 0, false, string.Empty, string.Empty);
        }

        /// <summary>
        /// The handler is attached to the newly created client, so completions of
        /// GetReportDataAsync and GetReportDataForExportAsync both raise GetReportDataCompleted
        /// after this setup.
        /// </summary>
        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId,
            bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword)
        {
            this._service = ServiceFactory.CreateService(webServiceUrl, userName, password, sessionId, useCustomProxy,
                proxyAddress, proxyPort, proxyReqAuth, proxyUserName, proxyPassword);
            this._service.GetReportDataCompleted += new WebService.GetReportDataCompletedEventHandler(service_GetReportDataCompleted);
            this._clientId = clientId;
            this._webServiceSet = true;
        }

        /// <summary>
        /// Same as SetWebService, except completions are routed to GetReportDataForExportCompleted;
        /// which event fires depends on the setup method used, not on which async method started
        /// the call.
        /// </summary>
        public void SetWebServiceForExport(string webServiceUrl, int clientId, string userName, string password, string sessionId,
            bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword)
        {
            this._service = ServiceFactory.CreateService(webServiceUrl, userName, password, sessionId, useCustomProxy,
                proxyAddress, proxyPort, proxyReqAuth, proxyUserName, proxyPassword);
            this._service.GetReportDataCompleted += new WebService.GetReportDataCompletedEventHandler(service_GetReportDataForExportCompleted);
            this._clientId = clientId;
            this._webServiceSet = true;
        }

        /// <summary>
        /// Uses _service directly, so one of the SetWebService methods must have run first;
        /// userState is handed back in the completion event and can be passed to
        /// CancelAsyncOperation.
        /// </summary>
        public void GetReportDataAsync(string reportId, DataSet query, object userState)
        {
            this._service.GetReportDataAsync(_clientId, reportId, query, userState);
        }

        /// <summary>
        /// Starts the same service call as GetReportDataAsync; the event raised when it completes
        /// is decided by the handler attached at setup.
        /// </summary>
        public void GetReportDataForExportAsync(string reportId, DataSet query, object userState)
        {
            this._service.GetReportDataAsync(_clientId, reportId, query, userState);
        }

        /// <summary>
        /// Starts with an empty delegate, so it can be raised without a null check even when no one
        /// has subscribed.
        /// </summary>
        public event GetReportDataCompletedEventHandler GetReportDataCompleted = delegate { };

        private void OnGetReportDataCompleted(DataSet reportData, Exception exception, bool cancelled, object userState)
        {
            GetReportDataCompleted(this, new GetReportDataCompletedEventArgs(reportData, exception, cancelled, userState));
        }

        /// <summary>
        /// For an error or a cancellation, null data is passed on, so e.Result is read only when
        /// the call succeeded.
        /// </summary>
        private void service_GetReportDataCompleted(object sender, WebService.GetReportDataCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.OnGetReportDataCompleted(null, e.Error, e.Cancelled, e.UserState);
            }
            else if (e.Cancelled)
            {
                this.OnGetReportDataCompleted(null, e.Error, e.Cancelled, e.UserState);
            }
            else
            {
                this.OnGetReportDataCompleted(e.Result, e.Error, e.Cancelled, e.UserState);
            }
        }

        public event GetReportDataCompletedEventHandler GetReportDataForExportCompleted = delegate { };

        private void OnGetReportDataForExportCompleted(DataSet reportData, Exception exception, bool cancelled, object userState)
        {
            GetReportDataForExportCompleted(this, new GetReportDataCompletedEventArgs(reportData, exception, cancelled, userState));
        }

        /// <summary>
        /// Mirror of service_GetReportDataCompleted that raises the export event instead.
        /// </summary>
        private void service_GetReportDataForExportCompleted(object sender, WebService.GetReportDataCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.OnGetReportDataForExportCompleted(null, e.Error, e.Cancelled, e.UserState);
            }
            else if (e.Cancelled)
            {
                this.OnGetReportDataForExportCompleted(null, e.Error, e.Cancelled, e.UserState);
            }
            else
            {
                this.OnGetReportDataForExportCompleted(e.Result, e.Error, e.Cancelled, e.UserState);
            }
        }

        /// <summary>
        /// reportId must not be null, since Equals is called on it.
        /// </summary>
        public DataSet GetReportParameters(string reportId)
        {
            if (_webServiceSet)
            {
                // Some reports reuse another report's parameter set: a monthly railway work-time
                // request asks for the daily one's parameters, and a daily trip-driving request
                // asks for the daily trip-stop one's. Matching ignores case.
                if (reportId.Equals("REPORT.RAILWAYWORKTIMEMONTHLY", StringComparison.InvariantCultureIgnoreCase))
                    reportId = "REPORT.RAILWAYWORKTIMEDAILY";
                if (reportId.Equals("REPORT.TRIPDRIVINGDAILY", StringComparison.InvariantCultureIgnoreCase))
                    reportId = "REPORT.TRIPSTOPDAILY";

                DataSet reportParameters = _service.GetParameters(_clientId, 1, reportId);
                // Zone-based reports also need the client's geofencing zone groups. For example,
                // "report.zonevisitor" matches here, so those tables are merged in, and any table
                // or column missing from the parameter set is added along with its key
                // information.
                if (reportId.Equals("REPORT.LOADUNLOAD", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.ZONEVISITOR", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.ZONEVISITORDETAILED", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.SPREADERDETAILED", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.SPREADERDAILY", StringComparison.InvariantCultureIgnoreCase))
                {
                    DataSet dsZoneGroups = _service.GetClientGeofencingZoneGroups(_clientId);
                    reportParameters.Merge(dsZoneGroups, false, MissingSchemaAction.AddWithKey);
                }
                else if (reportId.Equals("REPORT.TRADEPOINT", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.TRADEPOINTDAILY", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.TRADEROUTE", StringComparison.InvariantCultureIgnoreCase) ||
                    reportId.Equals("REPORT.TRADEROUTENOZONE", StringComparison.InvariantCultureIgnoreCase))
                {
                    DataSet dsGroupList = _service.GetClientGroupList(_clientId);
                    reportParameters.Merge(dsGroupList, false, MissingSchemaAction.AddWithKey);
                }
                
                return reportParameters;
            }
            throw new ApplicationException(Resources.WebServiceNotSetExceptionMessage);
        }

        public int SaveReportParameters(DataSet parameters)
        {
            if (_webServiceSet)
            {
                return _service.SaveParameters(_clientId, parameters);
            }
            throw new ApplicationException(Resources.WebServiceNotSetExceptionMessage);
        }

        /// <summary>
        /// Cancels the pending asynchronous call started with this userState; its completion then
        /// arrives with null data through the event chosen at setup.
        /// </summary>
        public void CancelAsyncOperation(object userState)
        {
            if (_webServiceSet)
            {
                _service.CancelAsync(userState);
            }
            else throw new ApplicationException(Resources.WebServiceNotSetExceptionMessage);
        }

        /// <summary>
        /// Stored in the application's ReportConfig settings and saved on every assignment, so the
        /// value carries over to later sessions.
        /// </summary>
        public Jalterex.Globalization.MeasurementSystem MeasurementSystem
        {
            get
            {
                return ReportConfig.Default.MeasurementSystem;
            }
            set
            {
                ReportConfig.Default.MeasurementSystem = value;
                ReportConfig.Default.Save();
            }
        }

        /// <summary>
        /// These three values are only held in memory by this instance; unlike MeasurementSystem,
        /// nothing here saves them.
        /// </summary>
        public bool RememberLastReportPeriod { get; set; }

        public DateTime LastDateFrom { get; set; }

        public DateTime LastDateTo { get; set; }
    }
}
