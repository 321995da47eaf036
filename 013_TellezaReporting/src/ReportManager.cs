/*
 * Builds the catalogue of available reports and hands out report and viewer objects for them. On
 * construction it recursively scans a Reports folder under the application startup directory for
 * description files, deserializes each one, drops those the current user's rights disable,
 * localizes names and images from resources, and keys the rest by ReportId; report groups are then
 * built from that same dictionary. CreateReport turns a description into a Report and stores it as
 * the current report for its id, so ShowReport and CreateHiddenReport work only after CreateReport
 * has run for that id. The overloads that take service settings also configure the new report's
 * data source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Jalterex.Globalization;
using Jalterex.Logging;
using Telleza.Common;

namespace Telleza.Reporting
{
    public sealed class ReportManager
    {
        /// <summary>
        /// Static, so one logger serves every instance and the static scanning helpers.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof (ReportManager));
        public const string ReportSubDir = "Reports";
        public const string ReportFileExtention = "rpt";
        public const string ReportDescriptionFileExtention = "rpt.xml";
        /// <summary>
        /// LastDateFrom, LastDateTo and RememberLastReportPeriod are static and shared by every
        /// ReportManager; the dates start at DateTime.MinValue.
        /// </summary>
        public static DateTime LastDateFrom = DateTime.MinValue;
        public static DateTime LastDateTo = DateTime.MinValue;
        public static bool RememberLastReportPeriod = false;
        /// <summary>
        /// Filled once by the constructor and keyed by ReportId; disabled reports never enter it.
        /// </summary>
        private readonly Dictionary<string, ReportDescription> _reportDescriptions;
        /// <summary>
        /// Holds the most recently created Report for each id; a later CreateReport for the same id
        /// replaces the entry.
        /// </summary>
        private readonly Dictionary<string, Report> _reports = new Dictionary<string, Report>();
        private readonly ReportGroups _reportGroups;
        private string _timeMaxInterval = "1";
        private static ReportManager _instance;

        public string TimeMaxInterval
        {
            get { return _timeMaxInterval; }
            set { _timeMaxInterval = value; }
        }

        public IDictionary<string, ReportDescription> ReportDescriptions
        {
            get { return _reportDescriptions; }
        }

        /// <summary>
        /// Any exception from the probe, such as the Crystal Reports assembly failing to load, is
        /// reported as not installed rather than thrown.
        /// </summary>
        public bool IsCrystalReportsInstalled
        {
            get
            {
                try
                {
                    return ProbeReportDocument();
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Kept out of line so the ReportDocument reference is resolved only when this method is
        /// compiled, inside the caller's try, instead of when the property getter itself is
        /// compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ProbeReportDocument()
        {
            var dummy = new ReportDocument();
            dummy.Dispose();
            return true;
        }

        public bool AdvancedExportMenu { get; set; }

        public static ReportManager Instance
        {
            // Created lazily on first access; the constructor is public, so further instances are
            // possible and each one rescans the disk.
            get { return _instance ?? (_instance = new ReportManager()); }
        }

        public ReportGroups ReportGroups { get { return _reportGroups; } }

        public ReportManager()
        {
            // Descriptions must be loaded before the groups are built, because the groups are
            // built from this dictionary.
            _reportDescriptions = ScanForReports();
            _reportGroups = new ReportGroups(_reportDescriptions);
        }

        public Report CreateReport(string reportId)
        {
            // The dictionary indexer throws KeyNotFoundException for an id that was never scanned
            // or was filtered out by user rights.
            Report report = new Report(_reportDescriptions[reportId]);
            if (_reports.ContainsKey(reportId))
                _reports.Remove(reportId);
            _reports.Add(reportId, report);
            return report;
        }

        [Obsolete("This Method is obsolette, and will be removed. Please use CreateReport with more parameters.", false)]
        public Report CreateReport(string reportId, string webServiceUrl, int clientId, string userName, string password, string sessionId)
        {
            // Forwards with no custom proxy (empty address, port 0, no proxy authentication),
            // metric units, and remembering of the last period switched off.
            return CreateReport(reportId, webServiceUrl, clientId, userName, password, sessionId, false, String.Empty, 0,
                false, String.Empty, String.Empty, MeasurementSystem.Metric, false);
        }

        public Report CreateReport(string reportId, string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword, MeasurementSystem measurementSystem, bool rememberLastReportPeriod = false)
        {
            Report report = CreateReport(reportId);
            // With no data source the report is still returned, but no service is configured and
            // RememberLastReportPeriod keeps its previous value.
            if (report.IReportDataSource != null)
            {
                report.IReportDataSource.MeasurementSystem = measurementSystem;
                report.IReportDataSource.SetWebService(webServiceUrl, clientId, userName, password, sessionId, useCustomProxy, proxyAddress, proxyPort, proxyReqAuth, proxyUserName, proxyPassword);
                // Sets the shared static flag, so the last call affects every report, not just
                // this one.
                RememberLastReportPeriod = rememberLastReportPeriod;
            }
            return report;
        }

        public Report CreateReportForExport(string reportId, string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword, MeasurementSystem measurementSystem)
        {
            // Same flow as the interactive overload, but it uses the export variant of the service
            // setup and leaves RememberLastReportPeriod untouched.
            Report report = CreateReport(reportId);
            if (report.IReportDataSource != null)
            {
                report.IReportDataSource.MeasurementSystem = measurementSystem;
                report.IReportDataSource.SetWebServiceForExport(webServiceUrl, clientId, userName, password, sessionId, useCustomProxy, proxyAddress, proxyPort, proxyReqAuth, proxyUserName, proxyPassword);
            }
            return report;
        }

        public Form ShowReport(string reportId, string clientName)
        {
            ReportForm reportForm = null;
            // Returns null when CreateReport has not been called for this id.
            if (_reports.ContainsKey(reportId))
            {
                reportForm = new ReportForm(_reports[reportId], clientName);
                // Only the driven-distance report hides CSV export; the id is matched exactly and
                // is case-sensitive.
                if (reportId == "REPORT.DRIVENDISTANCE")
                    reportForm.HideExportCSV();
                reportForm.Show();
            }
            return reportForm;
        }

        public Form CreateHiddenReport(string reportId, string clientName)
        {
            ReportForm reportForm = null;
            if (_reports.ContainsKey(reportId))
            {
                // Same construction as ShowReport, but the form is not shown; the caller decides
                // when to display it.
                reportForm = new ReportForm(_reports[reportId], clientName);
                if (reportId == "REPORT.DRIVENDISTANCE")
                    reportForm.HideExportCSV();
            }
            return reportForm;
        }

        /// <summary>
        /// Files are read in the order Directory.GetFiles returns them. Only
        /// DirectoryNotFoundException is caught, so an unreadable file or invalid XML raises an
        /// exception that escapes the constructor.
        /// </summary>
        private static Dictionary<string, ReportDescription> ScanForReports()
        {
            Dictionary<String, ReportDescription> reportDescriptions = new Dictionary<string, ReportDescription>();

            try
            {
                // The search includes subdirectories, so description files in nested folders under
                // Reports are also loaded.
                string[] files = Directory.GetFiles(Path.Combine(System.Windows.Forms.Application.StartupPath, ReportSubDir), "*." + ReportDescriptionFileExtention, SearchOption.AllDirectories);

                foreach (string file in files)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof (ReportDescription));
                    ReportDescription reportDescription;
                    using (StreamReader sr = new StreamReader(file))
                    {
                        reportDescription = (ReportDescription) serializer.Deserialize(sr);
                    }


                    // The rights check runs before localization, so resources are never loaded for
                    // a report the user may not see.
                    if (reportDescription != null && IsReportEnabled(reportDescription))
                    {
                        try
                        {
                            // If localization fails, the error is logged and the description is
                            // still added with the values from its XML.
                            ApplyResources(ref reportDescription, System.Threading.Thread.CurrentThread.CurrentUICulture);
                        }
                        catch (Exception ex)
                        {
                            Log.Error("applyResources on ReportDescription failed!", ex);
                        }

                        // A later description file with an already seen ReportId is logged and
                        // skipped.
                        if (reportDescriptions.ContainsKey(reportDescription.ReportId))
                            Log.Error("Duplicate report id " + reportDescription.ReportId + " in " + file, null);
                        else
                            reportDescriptions.Add(reportDescription.ReportId, reportDescription);
                    }
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                // A missing Reports folder leaves the catalogue empty instead of failing
                // construction.
                Log.Error("While scaning reports", ex);
            }

            return reportDescriptions;
        }

        /// <summary>
        /// Does nothing when ResourceBaseName is empty. Otherwise each localized value replaces the
        /// XML value only if it is non-empty or found. For example, a resource with ReportName but
        /// no ShortName renames the report and keeps the XML short name.
        /// </summary>
        private static void ApplyResources(ref ReportDescription reportDescription, System.Globalization.CultureInfo culture)
        {
            string resourceBaseName = reportDescription.ResourceBaseName;
            if (!String.IsNullOrEmpty(resourceBaseName))
            {
                // Creates a report source only to find the assembly that defines its type; the
                // resources are looked up in that assembly.
                var assembly = System.Reflection.Assembly.GetAssembly(Report.CreateReportSource(reportDescription).GetType());
                var rm = new System.Resources.ResourceManager(resourceBaseName, assembly);

                string reportName = rm.GetString("ReportName", culture);
                if (!String.IsNullOrEmpty(reportName))
                    reportDescription.Name = reportName;
                string shortName = rm.GetString("ShortName", culture);
                if (!String.IsNullOrEmpty(shortName))
                    reportDescription.ShortName = shortName;
                string description = rm.GetString("Description", culture);
                if (!String.IsNullOrEmpty(description))
                    reportDescription.Description = description;                


                // Images are loaded only when the named stream resource exists for the culture or
                // its fallbacks.
                UnmanagedMemoryStream stream = rm.GetStream("LargeImage", culture);
                if (stream != null)
                    reportDescription.LargeImage = Image.FromStream(stream);

                stream = rm.GetStream("SmallImage", culture);
                if (stream != null)
                    reportDescription.SmallImage = Image.FromStream(stream);
            }

        }

        /// <summary>
        /// Maps each known ReportId to the user-rights check that controls it. Ids are matched
        /// exactly and case-sensitively; any id not listed falls to the default and is enabled.
        /// Several ids share one right, for example all the TRIPSTOP variants.
        /// </summary>
        private static bool IsReportEnabled(ReportDescription reportDescription)
        {

            switch (reportDescription.ReportId)
            {
                case "REPORT.TRIPSTOPWORKTIME":
                    return UserRights.GetInstance().CanUseTripStopWorkTimeReport();
                case "REPORT.TRIPDRIVINGDAILY":
                case "REPORT.TRIPSTOP":
                case "REPORT.TRIPSTOPDRIVERS":
                case "REPORT.TRIPSTOPDAILY":
                case "REPORT.TRIPSTOPDAILYNOGEO":
                case "REPORT.TRIPSTOPDAILYDETAILED":
                case "REPORT.TRIPSTOPBYSOURCENAME":
                    return UserRights.GetInstance().CanUseExtraTripStopReport();
                case "REPORT.OBJECTDETAILSDAILY":
                    return UserRights.GetInstance().CanUseExtraObjectDetailsDailyReport();
                case "REPORT.FUELTANKCAR":
                    return UserRights.GetInstance().CanUseExtraFuelTankCarReport();
                case "REPORT.GEOFENCING":
                    return UserRights.GetInstance().CanUseExtraGeofencingReport();
                case "REPORT.GEOFENCEEXTENDED":
                    return UserRights.GetInstance().CanUseExtendedGeofenceReport();
                case "REPORT.OBJECTACTIVITYDAILY":
                case "REPORT.ACTIVITYBYGEOZONE":
                    return UserRights.GetInstance().CanUseObjectActivityReports();

                case "REPORT.GROUP":
                    return UserRights.GetInstance().CanUseGroupReport();
                case "REPORT.TEMPERATURE":
                case "REPORT.PERIODICTEMPERATURE":
                    return UserRights.GetInstance().CanUseExtraTemperatureReport();
                case "REPORT.SPECIALUNIT":
                    return UserRights.GetInstance().CanUseSpecialUnitReport();
                case "REPORT.LOADUNLOAD":
                    return UserRights.GetInstance().CanUseLoadUnloadReport();
                case "REPORT.FUELGROUP":
                    return UserRights.GetInstance().CanUseFuelGroupReport();
                case "REPORT.DATASOURCEDAILY":
                    return UserRights.GetInstance().CanUseDataSourceDailyReport();

                case "REPORT.ZONEVISITOR":
                case "REPORT.ZONEVISITORDETAILED":
                    return UserRights.GetInstance().CanUseVisitedZonesWorkReports();

                case "REPORT.TRIPJOURNAL":
                    return UserRights.GetInstance().CanUseTripJournal();

                case "REPORT.GENERALWORKTIMEDAILY":
                    return UserRights.GetInstance().CanUseGeneralWorkTimeDailyReport(); // Enable GeneralWorkTimeDaily Report

                case "REPORT.TRIPS":
                case "REPORT.DRIVINGQUALITY":
                case "REPORT.VEHICLELOGBOOK":
                    return UserRights.GetInstance().CanUseTripsReport();
                case "REPORT.STOPS":
                    return UserRights.GetInstance().CanUseStopsReport();
                case "REPORT.TRADEPOINT":
                    return UserRights.GetInstance().CanUseTradePointReports();

                case "REPORT.TRADEPOINTDAILY":
                    return UserRights.GetInstance().CanUseTradePointReports();

                case "REPORT.TRADEROUTE":
                    return UserRights.GetInstance().CanUseTradeRouteReports();

                case "REPORT.TRADEROUTENOZONE":
                    return UserRights.GetInstance().CanUseTradeRouteReports();

                case "REPORT.RAILROADWORKINGTIMES":
                    return UserRights.GetInstance().CanUseRailroadWorkingTimesDialyReports();

                case "REPORT.RAILROADWORKTIME":
                    return UserRights.GetInstance().CanUseRailroadWorkTimeReports();

                case "REPORT.ESWS":
                case "REPORT.ESOG":
                case "REPORT.ESIG":
                case "REPORT.SPEED":
                case "REPORT.PROBLEMS":
                case "REPORT.ROUTE":
                    return UserRights.GetInstance().CanUseStopDuration();

                case "REPORT.DIN2WORKTIMEDAILY":
                case "REPORT.DIN2WORKTIMEGEO":
                    return UserRights.GetInstance().CanUseDIN2Reports();

                case "REPORT.RAILWAYWORKTIMEDAILY":
                case "REPORT.RAILWAYWORKTIMEMONTHLY":
                    return UserRights.GetInstance().CanUseRailwayWorktimeReports();

                case "REPORT.IDLETIME":
                    return UserRights.GetInstance().CanUseIdleTimeReport();

                case "REPORT.WORKTIMESPEED":
                    return UserRights.GetInstance().CanUseWorkTimeBySpeedReport();

                case "REPORT.TACHOVIOLATION":
                case "REPORT.TACHOACTIVITY":
                case "REPORT.TACHOWORKTIMESUMMARY":
                    return UserRights.GetInstance().CanUseTachographReports();


                case "REPORT.DISTANCE":
                    return UserRights.GetInstance().CanUseDistanceReport();
              
                case "REPORT.DISTANCEFOREXPORT":
                    return UserRights.GetInstance().CanUseAutoSaveDrivenDistance();

                case "REPORT.DISTANCEDAILY":
                    return UserRights.GetInstance().CanUseDrivenDistanceDailyReport();

                case "REPORT.TANKFILLING":
                case "REPORT.TANKFILLINGMULTIOBJECT":
                    return UserRights.GetInstance().CanUseTankFillingReport();

                case "REPORT.MOTOHOURSDAILY":
                    return UserRights.GetInstance().CanUseMotoHoursDailyReport();

                case "REPORT.DRIVERLOGBOOK":
                    return UserRights.GetInstance().CanUseDriverLogbookReport();

                case "REPORT.DRIVERLOGBOOKDAILY":
                case "REPORT.DRIVERLOGBOOKDAILYDETAILED":
                case "REPORT.VEHICLELOGBOOKDAILY":
                    return UserRights.GetInstance().CanUseDriverLogbookDailyReports();

                case "REPORT.ECODRIVING":
                    return UserRights.GetInstance().CanUseEcoDrivingReport();
                case "REPORT.MULTISENSORTEMPERATURE":
                    return UserRights.GetInstance().CanUseMultiSensorTemperatureReport();
                case "REPORT.GeofencingGlobal":
                    return UserRights.GetInstance().CanUseGlobalGeofencingReport();
                case "REPORT.NoDataNoFix":
                    return UserRights.GetInstance().CanUseNoDataNoFixReport();
                case "REPORT.DRIVINGQUALITYBYOBJECT":
                case "REPORT.DRIVINGQUALITYBYOBJECTADV":
                     return UserRights.GetInstance().CanUseDrivingQualityByObjectReports();

                default:
                    // Unlisted report ids need no special right.
                    return true;
            }
        }
    }
}
