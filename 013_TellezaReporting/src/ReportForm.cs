/*
 * Shows one report in a Crystal Reports viewer inside a window with a DevExpress toolbar for
 * parameters, cancel and progress, and an optional query panel above the viewer. The report
 * constructors set Report, which subscribes to the report's data and document events, and
 * InitReport, which creates the query panel. The viewer's refresh button leads to LoadReport: it
 * reads the query, starts the report's async load and runs a progress animation on a pool thread
 * until report_ReportDataChanged shows the data and restores the toolbar. The _updateProgress flag
 * is shared between the UI and that thread, and CancelToken is shared with the date checks in the
 * QueryPanel getter. Export writes the document to disk through the replaced viewer button or the
 * CSV bar item, and CSV files are rewritten as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Jalterex.Logging;
using Telleza.Common;
using Telleza.Reporting.Properties;

namespace Telleza.Reporting
{
    /// <summary>
    /// The parameterless constructor only builds the controls and reshapes the viewer toolbar; the
    /// other constructors chain to it and then attach the report that the handlers below use.
    /// </summary>
    public class ReportForm : XtraForm
    {
        /// <summary>
        /// The report being shown. It is set through the Report property, which also subscribes to
        /// its events, or directly by the no-refresh constructor, which subscribes to nothing.
        /// </summary>
        private Report _report;
        /// <summary>
        /// Placed in row 0 of the main table and null when the report has no query. Reading the
        /// public QueryPanel property runs the date checks, so code that only needs the reference
        /// uses this field.
        /// </summary>
        private QueryPanelBase _queryPanel;
        /// <summary>
        /// Set when a load starts and cleared when data arrives, when the form closes or when a UI
        /// call fails; volatile so the pool-thread progress loop sees the change without locking.
        /// </summary>
        private volatile bool _updateProgress;
        /// <summary>
        /// Becomes true only after Brand.dll loads; a missing file or a failed load leaves it
        /// false, so the next FormIcon read tries again.
        /// </summary>
        private bool _brandLoaded;
        /// <summary>
        /// Stays null unless the brand assembly loaded, and FormIcon then returns null.
        /// </summary>
        private ResourceManager _brandResourceManager;

        private IContainer components;
        private CrystalReportViewer crystalReportViewer;
        private BarManager barManager;
        private BarButtonItem parametersBarButtonItem;
        private BarButtonItem cancelBarButtonItem;
        private BarEditItem progressBarEditItem;
        private RepositoryItemProgressBar progressBarEditItemRepository;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarSubItem exportBarSubItem;
        private BarButtonItem exportCsvBarButtonItem;
        private Bar standardBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private TableLayoutPanel tableLayoutPanelMain;

        /// <summary>
        /// One logger keyed by this method's declaring type, used for viewer errors and failed CSV
        /// conversions.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Lets the progress loop marshal a value to SetProgress on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void SetProgressDelegate(int value);
        
        public ReportForm()
        {
            InitializeComponent();

            // The brand icon replaces the form icon only when the brand resources provide an Icon;
            // otherwise the designer icon stays.
            Icon formIcon = FormIcon;
            if (formIcon != null)
            {
                Icon = formIcon;
            }
            
            // With this right the CSV item is shown always; HideExportCSV can hide it again later.
            if(UserRights.GetInstance().CanUseStopDuration())
            {
                exportCsvBarButtonItem.Visibility = BarItemVisibility.Always;
            }
            
            SetProgressBarSize();

            // Bar visibility is re-evaluated on every resize as well.
            SizeChanged += new EventHandler(ReportForm_SizeChanged);

            // Hide Crystals logo
            crystalReportViewer.ShowLogo = false;
            // Drill-down is turned off, so clicks in the report do not open sub-views.
            crystalReportViewer.EnableDrillDown = false;

            // The viewer's toolbar is reached through its child controls. Each ToolStrip among
            // them gets the extra image, loses its buttons with image index 5, and has any button
            // with index 8 swapped for one built here.
            foreach (var control in crystalReportViewer.Controls)
            {
                var toolStrip = control as ToolStrip;
                if (toolStrip == null)
                    continue;

                // Appends the xls resource to the strip's image list so a button can refer to it
                // by index.
                toolStrip.ImageList.Images.Add(Resources.xls);

                for (int i = 0; i < toolStrip.Items.Count; i++)
                {
                    var toolStripButton = toolStrip.Items[i] as ToolStripButton;
                    if (toolStripButton == null)
                        continue;

                    if (toolStripButton.ImageIndex == 5)
                    {
                        // RemoveAt shifts the following items down one place, so i is stepped back
                        // to visit the item that now sits at i.
                        toolStrip.Items.RemoveAt(i--);

                        continue;
                    }

                    if (toolStripButton.ImageIndex == 8)
                    {
                        // The replacement copies size, padding, margin and texts from the original
                        // button but uses its own image index, and its click runs
                        // OnNewExportButtonClick.
                        ToolStripButton newOne = new ToolStripButton
                        {
                            Size = toolStripButton.Size,
                            Padding = toolStripButton.Padding,
                            Margin = toolStripButton.Margin,
                            TextImageRelation = TextImageRelation.ImageBeforeText,
                            Text = toolStripButton.Text,
                            ToolTipText = toolStripButton.ToolTipText,
                            ImageScaling = ToolStripItemImageScaling.None,
                            ImageAlign = ContentAlignment.MiddleCenter,
                            ImageIndex = 13,
                            // With its caption: the first commit lacks the Excel image (a blank
                            // one stands in), so an image alone could not be found.
                            DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                        };

                        // Removing the old button shifts later items down one place and Insert(0)
                        // shifts them back up, so each later item keeps its index and the loop's
                        // i++ still reaches the item after the replaced one.
                        toolStrip.Items.Remove(toolStripButton);
                        toolStrip.Items.Insert(0, newOne);

                        newOne.Click += OnNewExportButtonClick;

                    }
                }
            }
        }

        public ReportForm(Report report, string clientName)
            : this()
        {
            Text = report.ReportDescription.Name;

            // ClientName is set before InitReport because InitReport passes it on to the query
            // panel it creates.
            ClientName = clientName;

            // Report must be set before InitReport, which reads _report.HasQuery and creates the
            // panel from the report.
            Report = report;
            InitReport();
        }

        /// <summary>
        /// With loadWithoutRefresh the report is shown as it is. The Report setter and InitReport
        /// are skipped, so no query panel is created and no data events are subscribed. When the
        /// flag is false, the form is set up as by the two-argument constructor.
        /// </summary>
        public ReportForm(Report report, string clientName, bool loadWithoutRefresh)
            : this()
        {
            if (loadWithoutRefresh)
            {
                Text = report.ReportDescription.Name;

                // This mode never reaches LoadReport, so refresh is hidden and cancel and progress
                // stay hidden.
                crystalReportViewer.ShowRefreshButton = false;

                cancelBarButtonItem.Visibility = progressBarEditItem.Visibility = BarItemVisibility.Never;

                // necessary in order to refresh report plugins
                report.ReportDocument.Refresh();

                ClientName = clientName;

                // Assigned to the field and not to the Report property, so no event handlers are
                // attached and the parameters button keeps its designer visibility.
                _report = report;
                crystalReportViewer.ReportSource = report.ReportDocument;
                crystalReportViewer.Refresh();

            }
            else
            {
                Text = report.ReportDescription.Name;

                ClientName = clientName;

                Report = report;
                InitReport();
            }
        }

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public Report Report
        {
            get { return _report; }
            set
            {
                _report = value;


                // A data change swaps the viewer source and stops the progress loop; a document
                // change only swaps the source.
                _report.ReportDataChanged += report_ReportDataChanged;
                _report.ReportDocumentChanged += report_ReportDocumentChanged;

                // Show parameters button if report is parameterized
                parametersBarButtonItem.Visibility = (!UserRights.GetInstance().UseDefaultParameters() && _report.ReportDescription.Parameterized)
                    ? BarItemVisibility.Always
                    : BarItemVisibility.OnlyInCustomizing;
                // The parameters button's visibility may have changed just above, so the bar is
                // re-checked for visible links.
                ShowHideBar();
                SetProgressBarSize();
            }
        }

        public string ClientName { get; set; }

        public QueryPanelBase QueryPanel
        {
            get
            {
                // While date parameters are active, every read runs two checks that may show
                // dialogs and change the panel: From later than To, and a period longer than
                // TimeMaxInterval. Declining either one cancels the report's async work and sets
                // CancelToken, which also skips any further question in the same read.
                if (_queryPanel != null && _queryPanel.IsDateParametersOnAir())
                {

                    DataSet query = _queryPanel.GetQuery();
                    DataTable t = query.Tables["Query"];
                    // Query rows are Key/Value pairs; keys match ignoring case, and First() takes
                    // the first value of a repeated key and throws when DateFrom or DateTo is
                    // absent.
                    ILookup<string, string> lookup = t.AsEnumerable().ToLookup(x => x.Field<string>("Key"), x => x.Field<string>("Value"), StringComparer.InvariantCultureIgnoreCase);

                    DateTime from = Convert.ToDateTime(lookup["DateFrom"].First());
                    DateTime to = Convert.ToDateTime(lookup["DateTo"].First());

                    if (from > to && _report.CancelToken == false)
                    {
                        var resultQuestion = MessageBox.Show(String.Format(Resources.SwapDatesQuestion), Resources.SwapDates, MessageBoxButtons.OKCancel);

                        if (resultQuestion == DialogResult.OK)
                        {
                            _queryPanel.SetDateTimeRange(to, from);
                        }
                        else
                        {
                            _report.CancelAsyncOperations();
                            _report.CancelToken = true;
                        }
                    }

                    // The dates are passed as read, before any swap, and CheckRequestTimeSpan
                    // orders them itself. Example: From 1 Jan 00:00, To 20 Jan 00:00 and interval
                    // "7.00:00:00" give 13 Jan, which is later than From, so the user is asked to
                    // move From to 13 Jan.
                    var fromCorrected = CheckRequestTimeSpan(from, to,
                                              ReportManager.Instance.TimeMaxInterval);
                    
                    if (fromCorrected > from && _report.CancelToken == false)
                    {
                        var resultQuestion = XtraMessageBox.Show(string.Format("{0} {1}", Resources.TimeIntervalCorrectionQuestion, DateTime.SpecifyKind(fromCorrected, DateTimeKind.Local)),Resources.TimeIntervalCorrectionQuestionCaption, MessageBoxButtons.OKCancel);

                        if (resultQuestion == DialogResult.OK)
                        {
                            _queryPanel.SetDateTimeFrom(fromCorrected);
                        }
                        else
                        {
                            _report.CancelAsyncOperations();
                            _report.CancelToken = true;
                        }
                    }
                }

                return _queryPanel;
            }
            set
            {
                _queryPanel = value;

            

                // A panel goes into cell (0,0), above the viewer in row 1, and is anchored on all
                // sides to fill the cell; setting null only clears the field.
                if (_queryPanel != null)
                {
                    _queryPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
                    tableLayoutPanelMain.Controls.Add(_queryPanel, 0, 0);
                }
            }

        }

        public CrystalReportViewer ReportViewer
        {
            get { return crystalReportViewer; }
        }

        private void SetProgressBarSize()
        {
            // Sets no size; it only re-checks whether the bar has visible links.
            ShowHideBar();
        }

        private void InitReport()
        {
            // query panel
            if (_report.HasQuery == false)
            {
                // With the field null, LoadReport sends an empty DataSet, and data-change handling
                // falls back to ReportState.Ready.
                QueryPanel = null;
                return;
            }

            QueryPanel = _report.CreateQueryPanel();
            // These reads go through the QueryPanel getter, so with date parameters already active
            // they run the period checks too.
            QueryPanel.ClientName = ClientName;
            // The panel reports its state through this event, and EnableOperations turns that into
            // toolbar and cursor changes.
            QueryPanel.EnableOperationsHandler += QueryPanel_EnableOperationsHandler;
        }

        private void QueryPanel_EnableOperationsHandler(object sender, EnableOperationsEventArgs e)
        {
            EnableOperations(e.Value);
        }

        public void HideExportCSV()
        {
            // OnlyInCustomizing keeps the item out of the running bar and undoes the Always set in
            // the constructor for users with the right.
            exportCsvBarButtonItem.Visibility = BarItemVisibility.OnlyInCustomizing;
        }

        private void LoadReport()
        {
            // Shows cancel and progress, sets the wait cursor and hides the viewer's refresh
            // button before any date question can appear.
            EnableOperations(ReportState.Executing);

            // Reset first: the QueryPanel getter asks its date questions only while CancelToken is
            // false and sets it when the user declines.
            _report.CancelToken = false;
            // Empty query with invariant culture, sent when the report has no query panel.
            var query = new DataSet("Query") { Locale = CultureInfo.InvariantCulture };

            // The field is tested here: each read of the QueryPanel getter runs the period check,
            // and the check (against DateTo clamped to now, which moves on while its question is
            // open) asked again on a second read; the one read below runs it once a load.
            if (_queryPanel != null)
            {
                query = QueryPanel.GetQuery();
            }

            if (_report.IReportDataSource != null)
            {
                // Starts the data load; the result arrives later through ReportDataChanged, whose
                // handler clears _updateProgress.
                _report.GetReportDataAsync(query);

                _updateProgress = true;

                // The animation runs on a pool thread, changes the bar only through Invoke and
                // loops until _updateProgress is cleared.
                ThreadPool.QueueUserWorkItem(delegate(object state)
                                                 {
                                                     double p = 0.05;
                                                     int increment = 0;

                                                     while (_updateProgress)
                                                     {
                                                         // The first pass shows 1 through 99: the test sees
                                                         // 0..98, and the post-increment makes each shown
                                                         // value one higher; when the test fails, increment
                                                         // is 100.
                                                         while (_updateProgress && increment++ < 99)
                                                         {
                                                             try
                                                             {
                                                                 // Invoke waits for the UI thread to set the value;
                                                                 // if it throws, for example once the form's handle
                                                                 // is gone, the loop stops.
                                                                 Invoke(new SetProgressDelegate(SetProgress), increment);
                                                             }
                                                             catch
                                                             {
                                                                 _updateProgress = false;
                                                                 break;
                                                             }

                                                             p += 0.25;

                                                             // The delay grows with p. At value 1, p=0.30 gives
                                                             // trunc(e^1.03)=2, so 200 ms; at value 4, p=1.05
                                                             // gives 3, so 300 ms; at value 99, p=24.80 gives
                                                             // trunc(e^3.48)=32, so 3.2 s.
                                                             int sleepTime = (int)(Math.Truncate(Math.Exp((p / 10) + 1)) * 100);

                                                             Thread.Sleep(sleepTime);
                                                         }

                                                         // After a full pass the bar restarts at 51 with
                                                         // p=12.55, so later passes cycle through 51..99,
                                                         // starting with a delay of trunc(e^2.28)=9, that is
                                                         // 900 ms.
                                                         increment = 50;

                                                         p = 0.05 + (increment * 0.25);
                                                     }
                                                 });              
            }
            
            // Re-checks the bar now that cancel and progress are visible.
            SetProgressBarSize();

            // Set when a date question above was declined; the load queued above started after
            // that decline, so it is cancelled here.
            if (_report.CancelToken)
            {
                _report.CancelAsyncOperations();
            }
        }
        
        private void SetProgress(int value)
        {
            // Runs on the UI thread, called by the progress loop through Invoke.
            progressBarEditItem.EditValue = value;
        }

        private void EnableOperations(ReportState reportState)
        {
            // Refresh is offered only in Ready, so no new load can be started while one runs or
            // while the panel is unprepared.
            crystalReportViewer.ShowRefreshButton = reportState == ReportState.Ready;

            // Any other state leaves cancel, progress and cursor as they were.
            switch (reportState)
            {
                case ReportState.Ready:
                case ReportState.Unprepared:
                    cancelBarButtonItem.Visibility = progressBarEditItem.Visibility = BarItemVisibility.OnlyInCustomizing;
                    Cursor = Cursors.Default;
                    break;

                case ReportState.Executing:
                    cancelBarButtonItem.Visibility = progressBarEditItem.Visibility = BarItemVisibility.Always;
                    Cursor = Cursors.AppStarting;
                    break;
                    
            }

            ShowHideBar();
            
            // Each state change starts the bar again from zero.
            progressBarEditItem.EditValue = 0;

            SetProgressBarSize();
        }

        private void report_ReportDocumentChanged(object sender, EventArgs e)
        {
            // Keeps the viewer pointed at the report's current document whenever the report
            // replaces it.
            crystalReportViewer.ReportSource = _report.ReportDocument;
        }

        private void crystalReportViewer_Error(object source, CrystalDecisions.Windows.Forms.ExceptionEventArgs e)
        {
            Log.Error("Error in ReportForm", e.Exception);
        }

        private void crystalReportViewer_ReportRefresh(object source, ViewerEventArgs e)
        {
            LoadReport();
            // Marked handled so the viewer does not run its own refresh; LoadReport fetches the
            // data instead.
            e.Handled = true;
        }

        private void ReportForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the progress loop and any running load when the window closes.
            _updateProgress = false;
            _report.CancelAsyncOperations();
        }

        private void report_ReportDataChanged(object sender, EventArgs e)
        {
            // Ignored until the window handle exists. After that it stops the progress loop, shows
            // the document only if it is loaded, and restores the controls from the panel's state,
            // or from Ready when there is no panel.
            if (IsHandleCreated)
            {
                _updateProgress = false;
                if (_report.ReportDocument.IsLoaded)
                {
                    crystalReportViewer.ReportSource = _report.ReportDocument;
                }
                EnableOperations(_queryPanel != null ? _queryPanel.ReportState : ReportState.Ready);
            }
        }

        private void ShowParameters()
        {
            // Gets the parameters form for this report from the report source and shows it
            // modeless, owned by this window.
            var frmParamaters = _report.IReportSource.GetParametersForm(_report.ReportDescription.ReportId);
            frmParamaters.Report = _report;
            frmParamaters.Show(this);

            // For these two report ids the query panel is refreshed when the parameters form
            // closes.
            if (_report.ReportDescription.ReportId == "REPORT.TRADEPOINT" || _report.ReportDescription.ReportId == "REPORT.TRADEPOINTDAILY")
            {
                frmParamaters.FormClosed += frmParamaters_Closed;
            }
        }

        private void frmParamaters_Closed(object sender, FormClosedEventArgs e)
        {
            // Goes through the QueryPanel getter, so the date checks run here as well before the
            // refresh.
            QueryPanel.RefreshQueryPanel();
        }

        private void ReportForm_SizeChanged(object sender, EventArgs e)
        {
            SetProgressBarSize();
        }

        /// <summary>
        /// Returns the earliest start that keeps the range within interval. The dates are ordered
        /// first; if To − From exceeds the span the result is To − span, otherwise the earlier
        /// date. If interval does not parse, TryParse leaves TimeSpan.Zero, so any range longer
        /// than zero returns the later date.
        /// </summary>
        public DateTime CheckRequestTimeSpan(DateTime fromDateTime, DateTime toDateTime, string interval)
        {
            TimeSpan timeSpan;
            TimeSpan.TryParse(interval, out timeSpan);
            if (toDateTime < fromDateTime)
            {
                var tmp = toDateTime;
                toDateTime = fromDateTime;
                fromDateTime = tmp;
            }

            if (toDateTime - fromDateTime > timeSpan)
            {
                return toDateTime - timeSpan;
            }

            return fromDateTime;
        }

        /// <summary>
        /// Exports the current document to a file the user picks. FilterIndex is 1-based in filter
        /// order and selects the format; RPT and RTF can be chosen only when the advanced export
        /// menu adds their entries.
        /// </summary>
        private void OnNewExportButtonClick(object sender, EventArgs e)
        {
            // Export in all available formats
            var saveFileDialog = new SaveFileDialog
            {
                Filter =
                    (ReportManager.Instance.AdvancedExportMenu
                     ? "Microsoft Excel (97-2003)|*.xls|Character Seperated Values (CSV)|*.csv|Portable Document Format (PDF)|*.pdf|Crystal Reports|*.rpt|Rich Text Format (RTF)|*.rtf"
                     : "Microsoft Excel (97-2003)|*.xls|Character Seperated Values (CSV)|*.csv|Portable Document Format (PDF)|*.pdf"),
                FileName = ReplaceSpecialCharacters(_report.ReportDescription.Name) + '_' + DateTime.Now.ToString("yyyy-MM-dd")
            };

            DialogResult diagResult = saveFileDialog.ShowDialog(this);

            if (diagResult.Equals(DialogResult.OK))
            {
                // Destination and format options are filled per format below, and then a single
                // Export call writes the file.
                var destOption = new DiskFileDestinationOptions();
                var exfOption = _report.ReportDocument.ExportOptions;
                exfOption.ExportDestinationType = ExportDestinationType.DiskFile;

                switch (saveFileDialog.FilterIndex)
                {
                    #region Export XLS

                    case 1:
                        // The format's extension is appended when the chosen name lacks it,
                        // compared case-insensitively: "Report" becomes "Report.xls", while
                        // "REPORT.XLS" is kept.
                        if (saveFileDialog.FileName.ToLower().EndsWith(".xls"))
                        {
                            destOption.DiskFileName = saveFileDialog.FileName;
                        }
                        else
                        {
                            destOption.DiskFileName = saveFileDialog.FileName + ".xls";
                        }

                        exfOption.DestinationOptions = destOption;

                        var xlFormatoptions = new ExcelFormatOptions
                                                  {
                                                      ExcelUseConstantColumnWidth = true,
                                                      ShowGridLines = true
                                                  };

                        // I am switching off the ExcelUseConstantColumnWidth so that when you export a report where
                        // the columns where diffrent width the file will look exactly the same, if we leave ExcelUseConstantColumnWidth
                        // on then the export function will stretch all the columns to be of the same width the result will be the
                        // report will look diffrenet in excel vs how it would look in the actual viewer.
                        xlFormatoptions.ExcelUseConstantColumnWidth = false;
                        exfOption.ExportFormatType = ExportFormatType.Excel;
                        exfOption.ExportFormatOptions = xlFormatoptions;

                        break;

                    #endregion

                    #region Export CSV

                    case 2:
                        if (saveFileDialog.FileName.ToLower().EndsWith(".csv"))
                        {
                            destOption.DiskFileName = saveFileDialog.FileName;
                        }
                        else
                        {
                            destOption.DiskFileName = saveFileDialog.FileName + ".csv";
                        }

                        exfOption.DestinationOptions = destOption;

                        exfOption.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                        // Semicolon-separated, with report and group sections exported as isolated
                        // sections; these are the same settings ExportReportCSV uses.
                        var csvFormatOptions = new CharacterSeparatedValuesFormatOptions
                                                   {
                                                       ExportMode = CsvExportMode.Standard,
                                                       SeparatorText = ";",
                                                       ReportSectionsOption = CsvExportSectionsOption.ExportIsolated,
                                                       GroupSectionsOption = CsvExportSectionsOption.ExportIsolated
                                                   };

                        exfOption.ExportFormatOptions = csvFormatOptions;

                        break;

                    #endregion

                    #region Export PDF

                    case 3:
                        if (saveFileDialog.FileName.ToLower().EndsWith(".pdf"))
                        {
                            destOption.DiskFileName = saveFileDialog.FileName;
                        }
                        else
                        {
                            destOption.DiskFileName = saveFileDialog.FileName + ".pdf";
                        }

                        exfOption.DestinationOptions = destOption;

                        var pdfFormatOptions = new PdfFormatOptions();
                        exfOption.ExportFormatType = ExportFormatType.PortableDocFormat;
                        exfOption.FormatOptions = pdfFormatOptions;

                        break;

                    #endregion

                    #region Export RPT

                    case 4:
                        if (saveFileDialog.FileName.ToLower().EndsWith(".rpt"))
                        {
                            destOption.DiskFileName = saveFileDialog.FileName;
                        }
                        else
                        {
                            destOption.DiskFileName = saveFileDialog.FileName + ".rpt";
                        }

                        exfOption.DestinationOptions = destOption;

                        exfOption.ExportFormatType = ExportFormatType.CrystalReport;

                        break;

                    #endregion

                    #region Export RTF

                    case 5:
                        //Rich Text Format (RTF)
                        if (saveFileDialog.FileName.ToLower().EndsWith(".rtf"))
                        {
                            destOption.DiskFileName = saveFileDialog.FileName;
                        }
                        else
                        {
                            destOption.DiskFileName = saveFileDialog.FileName + ".rtf";
                        }

                        exfOption.DestinationOptions = destOption;

                        exfOption.ExportFormatType = ExportFormatType.RichText;

                        break;

                    #endregion
                }

                // export
                bool convertResult;
                try
                {
                    _report.ReportDocument.Export();

                    // Only CSV output is rewritten as UTF-8 afterwards; the other formats count as
                    // done once Export returns.
                    switch (saveFileDialog.FilterIndex)
                    {
                        case 2:
                            convertResult = ConvertToUtf8(destOption.DiskFileName);
                            break;
                        default:
                            convertResult = true;
                            break;
                    }
                }
                catch (Exception)
                {
                    // An exception from Export or from the conversion is reported as a failed
                    // export.
                    convertResult = false;
                }

                if (convertResult)
                {
                    DialogResult showResult =
                        XtraMessageBox.Show(
                            string.Format(Resources.ExportReportText, Environment.NewLine),
                            Resources.ExportReportCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                    if (showResult == DialogResult.Yes)
                    {
                        // If the user agrees, Explorer opens with the file selected through
                        // /Select,"path"; a missing file gets a message instead.
                        if (File.Exists(destOption.DiskFileName))
                        {
                            string argument = @"/Select,""" + destOption.DiskFileName + @"""";
                            Process.Start("explorer.exe ", argument);
                        }
                        else
                        {
                            XtraMessageBox.Show(string.Format(Resources.FileNotFound, destOption.DiskFileName), Resources.FileNotFoundCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show(Resources.ExportFailed, Resources.ExportReportCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ExportReportCSV()
        {
            // CSV-only export from the bar item. The suggested name already ends in .csv, the
            // options match the CSV case of OnNewExportButtonClick, and the written file is then
            // converted to UTF-8.
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "CSV|*.csv";
                saveFileDialog.FileName = ReplaceSpecialCharacters(_report.ReportDescription.Name) + '_' +
                                          DateTime.Now.ToString("yyyy-MM-dd") + ".csv";

                DialogResult result = saveFileDialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    var destinationOptions = new DiskFileDestinationOptions();
                    var exportOptions = _report.ReportDocument.ExportOptions;
                    exportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                    var csvFormatOptions = new CharacterSeparatedValuesFormatOptions
                    {
                        ExportMode = CsvExportMode.Standard,
                        SeparatorText = ";",
                        ReportSectionsOption = CsvExportSectionsOption.ExportIsolated,
                        GroupSectionsOption =
                            CsvExportSectionsOption.ExportIsolated
                    };

                    exportOptions.ExportFormatOptions = csvFormatOptions;
                    exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    destinationOptions.DiskFileName = saveFileDialog.FileName;
                    exportOptions.DestinationOptions = destinationOptions;
                    _report.ReportDocument.Export();

                    // converting exported file to UTF8
                    if (ConvertToUtf8(destinationOptions.DiskFileName))
                    {
                        XtraMessageBox.Show(Resources.ExportReportText, Resources.ExportReportCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                    }
                    else
                    {
                        XtraMessageBox.Show(Resources.ExportFailed, Resources.ExportReportCaption, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the whole file with StreamReader's default decoding and writes it back in place
        /// with Encoding.UTF8, which adds a byte-order mark. On an error it logs, deletes the file
        /// and returns false, so callers report a failed export and no partial file stays.
        /// </summary>
        private static bool ConvertToUtf8(string fileName)
        {
            try
            {
                string text;
                using (var sr = new StreamReader(fileName))
                {
                    text = sr.ReadToEnd();
                }

                using (var sw = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    sw.Write(text);
                    
                    return true;
                }

            }
            catch (Exception ex)
            {
                Log.Error("CSV Export()", ex);
                File.Delete(fileName);
                return false;
            }
        }

        /// <summary>
        /// Loads Brand.dll from the application base folder and builds a ResourceManager named
        /// "Brand" over it. A load error is swallowed and leaves the manager null; after one
        /// successful load, later calls return at once.
        /// </summary>
        private void LoadBrand()
        {
            if (_brandLoaded)
            {
                return;
            }

            string brandFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brand.dll"); // brendo failas turi toki varda

            if (File.Exists(brandFile))
            {
                Assembly brandAssembly = null;
                try
                {
                    brandAssembly = Assembly.LoadFile(brandFile);
                    _brandLoaded = true;
                }
                catch (Exception)
                {
                }
                if (brandAssembly != null)
                {
                    _brandResourceManager = new ResourceManager("Brand", brandAssembly); // pavadinimai sutampa su faile yra 
                }
            }
        }

        private Icon FormIcon
        {
            // Looks up an "Icon" object in the brand resources for Resources.Culture; a missing
            // brand, or an object that is not an Icon, yields null.
            get
            {
                if (!_brandLoaded)
                {
                    LoadBrand();
                }

                if (_brandResourceManager == null)
                {
                    return null;   
                }

                return _brandResourceManager.GetObject("Icon", Resources.Culture) as Icon;
            }
        }

        /// <summary>
        /// Replaces the space and each character Windows forbids in file names with '_', so a
        /// report name can seed a file name: "Sales: Q1/2" becomes "Sales__Q1_2".
        /// </summary>
        public static string ReplaceSpecialCharacters(string text)
        {
            char[] specialChar = new char[] { ' ', '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            foreach (char c in specialChar)
            {
                if (text.IndexOf(c) != -1)
                    text = text.Replace(c, '_');
            }
            return text;
        }

        private void OnParametersBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            ShowParameters();
        }

        private void OnCancelBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            // Only asks the report to cancel; it does not touch _updateProgress or the toolbar
            // itself.
            _report.CancelAsyncOperations();
        }

        private void OnExportCsvBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            ExportReportCSV();
        }

        private void ShowHideBar()
        {
            // Hides the whole bar when none of its links is visible, so an empty toolbar row takes
            // no space.
            standardBar.Visible = standardBar.VisibleLinks.Count != 0;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the bar manager and the other designer components, which are
            // disposed with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The viewer sits in row 1 of the main table, with row 0 kept
        /// for the query panel, and the bar manager docks the standard bar at the top. The progress
        /// item and the export submenu start hidden, and BeginInit/EndInit and Suspend/ResumeLayout
        /// batch the setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ReportForm));
            crystalReportViewer = new CrystalReportViewer();
            barManager = new BarManager(components);
            standardBar = new Bar();
            parametersBarButtonItem = new BarButtonItem();
            exportBarSubItem = new BarSubItem();
            exportCsvBarButtonItem = new BarButtonItem();
            cancelBarButtonItem = new BarButtonItem();
            progressBarEditItem = new BarEditItem();
            progressBarEditItemRepository = new RepositoryItemProgressBar();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            tableLayoutPanelMain = new TableLayoutPanel();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)progressBarEditItemRepository).BeginInit();
            ((ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            tableLayoutPanelMain.SuspendLayout();
            SuspendLayout();

            // crystalReportViewer
            crystalReportViewer.ActiveViewIndex = -1;
            crystalReportViewer.BorderStyle = BorderStyle.FixedSingle;
            crystalReportViewer.Cursor = Cursors.Default;
            resources.ApplyResources(crystalReportViewer, "crystalReportViewer");
            crystalReportViewer.Name = "crystalReportViewer";
            crystalReportViewer.ReportRefresh += crystalReportViewer_ReportRefresh;
            crystalReportViewer.Error += crystalReportViewer_Error;

            // barManager
            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.Bars.AddRange(new Bar[] { standardBar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { parametersBarButtonItem, cancelBarButtonItem, progressBarEditItem, exportBarSubItem, exportCsvBarButtonItem });
            barManager.MaxItemId = 8;
            barManager.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemTextEdit1, progressBarEditItemRepository });

            // standardBar
            standardBar.BarName = "Standard";
            standardBar.DockCol = 0;
            standardBar.DockRow = 0;
            standardBar.DockStyle = BarDockStyle.Top;
            standardBar.FloatLocation = new Point(1183, 506);
            standardBar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
                                                      {
                                                          new LinkPersistInfo(parametersBarButtonItem),
                                                          new LinkPersistInfo(exportBarSubItem),
                                                          new LinkPersistInfo(cancelBarButtonItem),
                                                          new LinkPersistInfo(progressBarEditItem)
                                                      });
            standardBar.OptionsBar.DisableClose = true;
            standardBar.OptionsBar.DisableCustomization = true;
            standardBar.OptionsBar.DrawDragBorder = false;
            standardBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(standardBar, "standardBar");

            // parametersBarButtonItem
            resources.ApplyResources(parametersBarButtonItem, "parametersBarButtonItem");
            parametersBarButtonItem.Glyph = Resources.OptionsHS;
            parametersBarButtonItem.Id = 0;
            parametersBarButtonItem.Name = "parametersBarButtonItem";
            parametersBarButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            parametersBarButtonItem.ItemClick += OnParametersBarButtonItemItemClick;

            // exportBarSubItem
            resources.ApplyResources(exportBarSubItem, "exportBarSubItem");
            exportBarSubItem.Id = 5;
            exportBarSubItem.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(exportCsvBarButtonItem) });
            exportBarSubItem.Name = "exportBarSubItem";
            exportBarSubItem.Visibility = BarItemVisibility.Never;

            // exportCsvBarButtonItem
            resources.ApplyResources(exportCsvBarButtonItem, "exportCsvBarButtonItem");
            exportCsvBarButtonItem.Id = 6;
            exportCsvBarButtonItem.Name = "exportCsvBarButtonItem";
            exportCsvBarButtonItem.ItemClick += OnExportCsvBarButtonItemItemClick;

            // cancelBarButtonItem
            resources.ApplyResources(cancelBarButtonItem, "cancelBarButtonItem");
            cancelBarButtonItem.Id = 1;
            cancelBarButtonItem.Name = "cancelBarButtonItem";
            cancelBarButtonItem.ItemClick += OnCancelBarButtonItemItemClick;

            // progressBarEditItem
            progressBarEditItem.AutoFillWidth = true;
            progressBarEditItem.Border = BorderStyles.NoBorder;
            resources.ApplyResources(progressBarEditItem, "progressBarEditItem");
            progressBarEditItem.Edit = progressBarEditItemRepository;
            progressBarEditItem.EditHeight = 18;
            progressBarEditItem.Id = 3;
            progressBarEditItem.Name = "progressBarEditItem";
            progressBarEditItem.Visibility = BarItemVisibility.OnlyInCustomizing;

            // progressBarEditItemRepository
            resources.ApplyResources(progressBarEditItemRepository, "progressBarEditItemRepository");
            progressBarEditItemRepository.Name = "progressBarEditItemRepository";

            // dock controls
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");

            // repositoryItemTextEdit1
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            // tableLayoutPanelMain
            resources.ApplyResources(tableLayoutPanelMain, "tableLayoutPanelMain");
            tableLayoutPanelMain.Controls.Add(crystalReportViewer, 0, 1);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";

            // ReportForm
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanelMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            KeyPreview = true;
            Name = "ReportForm";
            FormClosed += ReportForm_FormClosed;
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)progressBarEditItemRepository).EndInit();
            ((ISupportInitialize)repositoryItemTextEdit1).EndInit();
            tableLayoutPanelMain.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
