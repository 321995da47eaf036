/*
 * Tests ReportForm: its toolbar, and the display of a report once its data arrives. The
 * constructor runs before each test and sets up scoped storage, a User-role account with empty
 * feature lists, and UserRights built from that context. Report data comes from
 * ViewingReportDataSource. It answers GetReportDataAsync within the call by raising
 * GetReportDataCompleted with a copy of GivenReportDataSource.Data. Tests set Data to an empty
 * DataSet first.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Jalterex.ScopedStorage;
using Telleza.Common;
using Telleza.Reporting;
using Xunit;

namespace Tests.TellezaReporting
{
    /// <summary>The first commit's report window, run on the DevExpress stand-in's bars.</summary>
    public class ReportFormBarTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test.
        /// </summary>
        public ReportFormBarTests()
        {
            // The report window reads the user's rights, as after the program's login.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var context = ClientContext.Default;
            context.User = new User(1, "user", UserRoles.User, 7);
            context.Features = new int[0];
            context.ExtraFeatures = new int[0];
            // The instance is not kept; only what its constructor does with the context matters
            // here.
            new UserRights(context);
        }

        [Fact]
        public void ReportWindowShowsItsToolbarAtTheTopWithOnlyTheButtonsMeantToShow()
        {

            using (var form = new ReportForm())
            {
                form.Show();
                // Lets pending window messages run, so visibility and sizes are settled before the
                // checks.
                Application.DoEvents();

                // The toolbar is the only ToolStrip whose parent is a BarDockControl; Single fails
                // if there are none or several.
                var bar = Descendants(form).OfType<ToolStrip>().Single(s => s.Parent is BarDockControl);
                Assert.True(bar.Visible && bar.Parent.Dock == DockStyle.Top && bar.Height > 0);
                // Parameters and Cancel show; the export menu (never) and the progress bar
                // (customizing only) do not.
                Assert.Equal(2, bar.Items.Cast<ToolStripItem>().Count(i => i.Available));
            }
        }

        /// <summary>Answers a fetch through GetReportDataCompleted, as a data source set up for viewing does.</summary>
        public class ViewingReportDataSource : Tests.Reporting.GivenReportDataSource, IReportDataSource
        {
            /// <summary>
            /// Starts with an empty handler, so raising the event with no subscribers does not
            /// throw.
            /// </summary>
            public new event GetReportDataCompletedEventHandler GetReportDataCompleted = delegate { };

            public new void GetReportDataAsync(string reportId, DataSet query, object userState)
            {
                // Raised before the method returns, with no error and not cancelled, passing
                // userState back.
                GetReportDataCompleted(this, new GetReportDataCompletedEventArgs(Data.Copy(), null, false, userState));
            }
        }

        [Fact]
        public void ReportWithoutQueryPanelIsShownWhenItsDataArrives()
        {
            Tests.Reporting.GivenReportDataSource.Data = new DataSet();
            var report = new Report(new ReportDescription { ReportId = "REPORT.DRIVENDISTANCE", ReportFile = "Report.rpt",
                ReportDataSource = typeof(ViewingReportDataSource).AssemblyQualifiedName });

            using (var form = new ReportForm(report, "Acme"))
            {
                form.Show();
                Application.DoEvents();

                // Because the answer arrives within the fetch, ReportSource is already set when
                // RefreshReport returns.
                form.ReportViewer.RefreshReport();
                Assert.Same(report.ReportDocument, form.ReportViewer.ReportSource);
                // In this setup the viewer keeps its own Refresh button shown.
                Assert.True(form.ReportViewer.ShowRefreshButton);
                form.Close();
            }
        }

        [Fact]
        public void ReportGivenWithRefreshIsShownWhenItsDataArrives()
        {
            Tests.Reporting.GivenReportDataSource.Data = new DataSet();
            var report = new Report(new ReportDescription { ReportId = "REPORT.DRIVENDISTANCE", ReportFile = "Report.rpt",
                ReportDataSource = typeof(ViewingReportDataSource).AssemblyQualifiedName });

            // Built with a third argument of false; the test also checks that the Report and
            // ClientName properties hold what was passed in.
            using (var form = new ReportForm(report, "Acme", false))
            {
                form.Show();
                Application.DoEvents();

                Assert.Same(report, form.Report);
                Assert.Equal("Acme", form.ClientName);
                form.ReportViewer.RefreshReport();
                Assert.Same(report.ReportDocument, form.ReportViewer.ReportSource);
                form.Close();
            }
        }

        /// <summary>
        /// Depth first, each child before its own children.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
