using System;
using Telleza.Common;
using Telleza.Common.Track;
using Telleza.Reporting;

namespace tavl
{
    public static class ReportManagerExtensions
    {
        /// <summary>
        /// Session ID is passed as null when no session header is set; credentials and proxy
        /// settings come from the current session and app config; the last report period is
        /// remembered as the setting says unless the caller says otherwise.
        /// </summary>
        public static Report CreateReportExt(this ReportManager reportManager, String reportId, bool? rememberLastReportPeriod = null)
        {
            return reportManager.CreateReport(reportId,
                                            SessionData.Service.Url,
                                            TrackData.ClientId,
                                            SessionData.Service.AuthHeaderValue.UserName,
                                            SessionData.Service.AuthHeaderValue.Password,
                                            SessionData.Service.SessionHeaderValue != null ? SessionData.Service.SessionHeaderValue.SessionID : null,
                                            AppConfig.Default.UseCustomProxyServer,
                                            AppConfig.Default.CustomProxyServerAddress,
                                            AppConfig.Default.CustomProxyServerPort,
                                            AppConfig.Default.CustomProxyServerReqAuth,
                                            AppConfig.Default.CustomProxyServerUserName,
                                            AppConfig.Default.CustomProxyServerPassword,
                                            AppConfig.Default.MeasurementSystem,
                                            rememberLastReportPeriod ?? AppConfig.Default.RememberLastReportPeriod);
        }
    }
}
