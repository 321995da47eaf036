/*
 * Feeds a report from a DataSet the test builds, by naming GivenReportDataSource as the report's
 * data source. One test fills the report from an empty TANKFILLING table and checks the
 * placeholder row and the added logo. The other runs an export twice inside a temporary current
 * directory and checks the written sheet and the kept old copy. Test data reaches the source
 * through its static Data field, which each test sets before building its report.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Jalterex.Globalization;
using Jalterex.ScopedStorage;
using Telleza.Reporting;
using Xunit;

namespace Tests.Reporting
{
    /// <summary>A report data source that answers with the DataSet it is given.</summary>
    public class GivenReportDataSource : IReportDataSource
    {
        /// <summary>
        /// Static, so it is shared by every instance of this class; each test sets it before
        /// building a report, and xUnit runs the tests of one class one after another.
        /// </summary>
        public static DataSet Data;

        public MeasurementSystem MeasurementSystem { get; set; }

        public event GetReportDataCompletedEventHandler GetReportDataCompleted = delegate { };

        public event GetReportDataCompletedEventHandler GetReportDataForExportCompleted = delegate { };

        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId) { }

        public void SetWebService(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword) { }

        public void SetWebServiceForExport(string webServiceUrl, int clientId, string userName, string password, string sessionId, bool useCustomProxy, string proxyAddress, int proxyPort, bool proxyReqAuth, string proxyUserName, string proxyPassword) { }

        public DataSet GetQueryData(string reportId) { return new DataSet(); }

        /// <summary>
        /// Returns a copy, so rows or tables the report adds to its result never reach Data.
        /// </summary>
        public DataSet GetReportData(string reportId, DataSet query) { return Data.Copy(); }

        // Answers as a data source set up for export does: through GetReportDataForExportCompleted.
        public void GetReportDataAsync(string reportId, DataSet query, object userState)
        {
            // Raised on the calling thread before the method returns, so the handler runs
            // synchronously with the request and gets a fresh copy of Data and the caller's
            // userState.
            GetReportDataForExportCompleted(this, new GetReportDataCompletedEventArgs(Data.Copy(), null, false, userState));
        }

        public void GetReportDataForExportAsync(string reportId, DataSet query, object userState) { }

        public DataSet GetReportParameters(string reportId) { return new DataSet(); }

        public int SaveReportParameters(DataSet parameters) { return 0; }

        public void CancelAsyncOperation(object userState) { }
    }

    public class ReportTests
    {
        /// <summary>
        /// Every report here uses the same file name and data source; only the report ID differs,
        /// and it selects which processing the test checks.
        /// </summary>
        private static Report NewReport(string reportId)
        {
            return new Report(new ReportDescription
            {
                ReportId = reportId,
                ReportFile = "Report.rpt",
                ReportDataSource = typeof(GivenReportDataSource).AssemblyQualifiedName
            });
        }

        [Fact]
        public void ReportIsFilledFromTheDataSetWithLogoAndPlaceholderRow()
        {
            var data = new DataSet();
            DataTable tankFilling = data.Tables.Add("TANKFILLING");
            tankFilling.Columns.Add("DateTime", typeof(DateTime));
            tankFilling.Columns.Add("Filling", typeof(double));
            tankFilling.Columns.Add("Pouring", typeof(double));
            GivenReportDataSource.Data = data;
            Report report = NewReport("REPORT.TANKFILLING");

            report.GetReportData(new DataSet("Query"));

            // An empty TANKFILLING table gets one zero row so the layout still renders.
            DataRow placeholder = report.ReportData.Tables["TANKFILLING"].Rows.Cast<DataRow>().Single();
            Assert.Equal(0d, placeholder["Filling"]);
            // Resources is not in the given data, so the logo bytes found there were added by the
            // report.
            Assert.NotEmpty((byte[])report.ReportData.Tables["Resources"].Rows[0]["Logo"]);
        }

        [Fact]
        public void ExportForExcelIsWrittenAndTheOldOneKept()
        {
            var data = new DataSet();
            DataTable dictionary = data.Tables.Add("Dictionary");
            dictionary.Columns.Add("Key", typeof(string));
            dictionary.Columns.Add("Value", typeof(string));
            // ClientName "Acme" is the value that reappears in the expected export file name.
            dictionary.Rows.Add("ClientName", "Acme");
            DataTable distance = data.Tables.Add("DAILYDISTANCE");
            distance.Columns.Add("Number", typeof(string));
            distance.Columns.Add("Distance", typeof(double));
            distance.Rows.Add("AB-123", 12.5);
            GivenReportDataSource.Data = data;
            Report report = NewReport("REPORT.DISTANCEFOREXPORT");
            // The client context lives in the scoped storage the program sets up at start.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();

            // A fresh folder per run means the _Old file can only come from the two exports made
            // here.
            string folder = Path.Combine(Path.GetTempPath(), "tavl-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            try
            {
                // The export is written relative to the current directory, which is process-wide,
                // so it points at the temp folder only for the two calls and is restored in
                // finally.
                Environment.CurrentDirectory = folder;
                report.GetReportDataForExportAsync(new DataSet("Query"));
                // The second export finds the file from the first and keeps it under the _Old
                // name.
                report.GetReportDataForExportAsync(new DataSet("Query"));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }

            string file = Path.Combine(folder, "Data directory", "Driven_Distance_Acme.xls");
            Assert.True(File.Exists(file.Replace(".xls", "_Old.xls")));
            var sheet = new XmlDocument();
            sheet.Load(file);
            // InnerText joins every text node, so the cell values are found whatever markup the
            // sheet uses; loading it as XML also requires well-formed XML.
            string text = sheet.DocumentElement.InnerText;
            Assert.Contains("AB-123", text);
            Assert.Contains("12.5", text);
            Directory.Delete(folder, true);
        }
    }
}
