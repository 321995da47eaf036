/*
 * Shows a report's result as a read-only grid of journeys, with the report's query panel (when it
 * has one) above an OK button. OK takes the query from the panel, asks the report for its data and
 * shows the trip-and-stop table. The same display step also runs when the report announces new
 * data, so a synchronous load and a background load both reach the grid. Integer classification
 * codes are painted as localized names, and closing the form detaches it from the report.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Reporting;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// The driver logbook: the logbook report's query panel over a list of the driver's journeys.
    /// Each journey's classification (private, job related, journey) is shown by name.
    /// </summary>
    public class FrmDriverLogbook : XtraForm
    {
        /// <summary>
        /// Data column whose integer codes OnCellFormatting turns into text; it is matched against
        /// each grid column's DataPropertyName.
        /// </summary>
        private const string ClassificationColumn = "Classification";

        private readonly Report _report;
        private QueryPanelBase _queryPanel;
        private Button _showButton;
        private DataGridView _logbookDataGridView;

        public FrmDriverLogbook(Report report)
        {
            _report = report;
            InitializeComponent();
            Text = report.ReportDescription.Name;

            if (report.HasQuery)
            {
                _queryPanel = report.CreateQueryPanel();
                _queryPanel.Dock = DockStyle.Top;
                Controls.Add(_queryPanel);
                // Docked under the OK button, before the list fills the rest (in front it lay over the list's top rows).
                Controls.SetChildIndex(_queryPanel, 1);
            }
            // Subscribed for the life of the form and removed again in OnFormClosed.
            _report.ReportDataChanged += OnReportDataChanged;
        }

        private void OnShowButtonClick(object sender, EventArgs e)
        {
            // Without a query panel the report still gets a DataSet, an empty one named Query.
            DataSet query = _queryPanel != null ? _queryPanel.GetQuery() : new DataSet("Query");
            Cursor = Cursors.WaitCursor;
            try
            {
                _report.GetReportData(query);
                // The report raises ReportDataChanged for its asynchronous load only.
                OnReportDataChanged(this, EventArgs.Empty);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void OnReportDataChanged(object sender, EventArgs e)
        {
            // The journeys are the trips and stops (the first table sums them up by object).
            DataTable logbook = _report.ReportData == null ? null : _report.ReportData.Tables["TripStop"] ?? _report.ReportData.Tables.Cast<DataTable>().FirstOrDefault();
            // logbook is null when ReportData is null or holds no tables, and a null source
            // empties the grid.
            _logbookDataGridView.DataSource = logbook;
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (_logbookDataGridView.Columns[e.ColumnIndex].DataPropertyName != ClassificationColumn || e.Value == null || e.Value == DBNull.Value)
                return;

            // Codes 0, 1 and 2 get their names. Any other number keeps its raw value, yet
            // FormattingApplied is still set, so the grid shows that value unchanged.
            switch (Convert.ToInt32(e.Value))
            {
                case 0:
                    e.Value = Resources.DriverLogbook_ClassificationPrivateText;
                    break;
                case 1:
                    e.Value = Resources.DriverLogbook_ClassificationJobRelatedText;
                    break;
                case 2:
                    e.Value = Resources.DriverLogbook_ClassificationJourneyText;
                    break;
            }
            e.FormattingApplied = true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _report.ReportDataChanged -= OnReportDataChanged;
            // Unsubscribed first, so a background load that finishes during shutdown no longer
            // reaches the grid.
            _report.CancelAsyncOperations();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            _showButton = new Button { Text = "OK", Dock = DockStyle.Top };
            _showButton.Click += OnShowButtonClick;
            _logbookDataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            _logbookDataGridView.CellFormatting += OnCellFormatting;

            SuspendLayout();
            Controls.Add(_logbookDataGridView);
            Controls.Add(_showButton);
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
