/*
 * Builds the graphs window: fixed altitude, speed and work-time tabs from the designer, plus one
 * tab per row of a DATASOURCE table, each drawn with ZedGraph, and a DevExpress compare chart with
 * a range control. The form is a single lazily created instance hosted in the main window's graphs
 * dock panel. Init must be called with a date range before use, because every static graph's title
 * and X-axis limits are built from the stored dates. Zoom, scroll and range events of the compare
 * chart are throttled and handed back to the UI thread. Per-graph line and symbol settings are
 * written back to AppConfig by SaveConfiguration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using NetTopologySuite.Geometries;
using Telleza.Common;
using Telleza.Common.Track;
using System.Drawing;
using tavl.Properties;
using System.Collections.Immutable;
using ZedGraph;
using Jalterex.Logging;

namespace tavl.Graph
{
    internal partial class GraphsForm : XtraForm
    {
        /// <summary>
        /// Setting names for a per-graph configuration entry; each entry is keyed by the graph
        /// pane's Tag string.
        /// </summary>
        private const string GraphicConfigurationShowLine = "ShowLine";
        private const string GraphicConfigurationFillLine = "FillLine";
        private const string GraphicConfigurationSymbolSize = "SymbolSize";
        private const string GraphicConfigurationSymbolType = "SymbolType";
        private const string GraphicConfigurationStepType = "StepType";
        private const string GraphicConfigurationShowActivitySpans = "ShowActivitySpans";
        private const float GraphicMaxSymbolSize = 15f;
        /// <summary>
        /// Negative ids give the built-in GPS and work-time sources their own keys; the GPS
        /// distance source below is registered under the altitudes id.
        /// </summary>
        private const int AltitudesSourceNameId = -2;
        private const int SpeedSourceNameId = -1;
        private const int WorkTimeSourceNameId = -3;
        /// <summary>
        /// ZedGraph grace is a fraction of the data range added below and above the Y data, so
        /// values from 0 to 100 get an axis of roughly -5 to 105.
        /// </summary>
        private const double Grace = 0.05;
        private static GraphsForm _instance;
        private int _currentColor;
        private DateTime _fromDate;
        private DateTime _toDate;
        private DataSet _graphicsData;
        private int _workTimeMinSpeed;
        private int _workTimeMinTime;
        private readonly List<CurveItem> _markers;
        private XDate _markerPosition;
        private readonly List<TabPage> _staticTabPages;
        private int _selectedTabPageIndex;
        private bool _ctrlKey;
        private DateTime _ctrlKeyTimeStamp = DateTime.MinValue;
        private readonly Color[] _curveColors = new[] { Color.DarkGreen };
        private readonly DataSource _speedDataSource;
        private readonly DataSource _gpsDistanceDataSource;
        private IDictionary<int, DataSource> _dataSources;
        private IDictionary<int, ClientDataSource> _clientDataSources;
        private IDictionary<long, Message> _messages;
        private SortedDictionary<DateTime, Message> _messagesByDateTime;
        private DataSource[] _dataSourcesByType;
        private readonly InputType[] _excludedInputTypes = new[] { InputType.DriverName };
        private bool _onGraphClick;

        /// <summary>
        /// SelectMessageEnabled is set before InitializeComponent, so it is already true while
        /// designer-created controls are being set up.
        /// </summary>
        public GraphsForm()
        {
            SelectMessageEnabled = true;
            InitializeComponent();

            KeyUp += GraphsForm_KeyUp;
            KeyDown += GraphsForm_KeyDown;
            
            _markers = new List<CurveItem>();
            _staticTabPages = new List<TabPage>();
            // Designer tabs are recorded as static pages, and each ZedGraph control on them gets
            // the same event handlers that dynamically created graphs receive later.
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                _staticTabPages.Add(tabPage);
                foreach (ZedGraphControl graphControl in tabPage.Controls.OfType<ZedGraphControl>())
                {
                    RegisterGraphControlEvents(graphControl);
                }
            }

            // Built-in speed source: values are limited to 0..255 and converted into the current
            // display speed units.
            _speedDataSource = new DataSource
                {
                    DataSourceId = SpeedSourceNameId,
                    Name = Resources.DataSourceGpsSpeedName,
                    Units = AppConfig.CurrentDisplayUnitsConverter.SpeedUnits,
                    HasData = true,
                    Min = 0,
                    Max = 255,
                    Format = "0.00",
                    ClientDataSource = new ClientDataSource {Type = InputType.Gps}
                };
            // Built-in distance source with no upper bound, shown in the current display distance
            // units.
            _gpsDistanceDataSource = new DataSource
                {
                    DataSourceId = AltitudesSourceNameId,
                    Name = Resources.DataSourceGpsDistanceName,
                    Units = AppConfig.CurrentDisplayUnitsConverter.DistanceUnits,
                    HasData = true,
                    Min = 0,
                    Max = double.MaxValue,
                    Format = "0.00",
                    ClientDataSource = new ClientDataSource {Type = InputType.Gps}
                };

            compareGraphChartControl.Cursor = Cursors.Hand;
            compareGraphChartControl.SeriesTemplate.ArgumentScaleType = ScaleType.DateTime;
        }
        /// <summary>
        /// Reads the unit-specific REPORT.WORKTIME parameters. An empty table falls back to the
        /// AppConfig defaults. Otherwise both named rows must be present and hold integer text, or
        /// Select(...)[0] or int.Parse throws.
        /// </summary>
        private void SetWorkTimeParameters()
        {
            DataSet paramsDataSet = SessionData.Service.GetParameters(TrackData.ClientId,
                                                                      (int)ParameterSourceType.UnitSpecific,
                                                                      "REPORT.WORKTIME");

            if (paramsDataSet.Tables[0].Rows.Count == 0)
            {
                _workTimeMinSpeed = (int)AppConfig.Default.WorktimeGraphicMinSpeed;
                _workTimeMinTime = (int)AppConfig.Default.WorkTimeGraphicMinTime;
            }
            else
            {
                _workTimeMinSpeed = int.Parse(paramsDataSet.Tables[0].Select("Name = 'RP_WORKTIME_MINSPEED'")[0]["ParamValue"].ToString());
                _workTimeMinTime = int.Parse(paramsDataSet.Tables[0].Select("Name = 'RP_WORKTIME_MINTIME'")[0]["ParamValue"].ToString());
            }
        }

        public bool UpdateTrackChecked
        {
            get { return updateTrackCheckEdit.Checked; }
            set { updateTrackCheckEdit.Checked = value; }
        }

        /// <summary>
        /// Subscriptions are made here rather than in the constructor so that the dock panel exists
        /// and SynchronizationContext.Current is the UI context.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            MainForm.Instance.GraphsDockPanel.ClosedPanel += OnPanelClosed;
            MainForm.Instance.GraphsDockPanel.FloatSize = new Size(700, 500);

            // Zoom and scroll are merged into one stream. Throttle emits only the last event after
            // one second without new ones, so a drag of many scroll steps triggers one update.
            // Throttle fires on a timer thread, so ObserveOn brings the call back to the UI thread
            // before controls are touched.
            Observable.Merge(Observable.FromEventPattern<ChartZoomEventArgs>(compareGraphChartControl, "Zoom").Select(x => x.Sender),
                            Observable.FromEventPattern<ChartScrollEventArgs>(compareGraphChartControl, "Scroll").Select(x => x.Sender))
                      .Throttle(TimeSpan.FromSeconds(1))
                      .ObserveOn(SynchronizationContext.Current)
                      .Subscribe(OnCompareGraphChanged);

            // The range control follows the same pattern: only the last range change after a
            // one-second pause reaches OnCompareGraphRangeChanged on the UI thread.
            Observable.FromEventPattern<RangeControlRangeEventArgs>(compareGraphRangeControl, "RangeChanged").Select(x => x.Sender)
                      .Throttle(TimeSpan.FromSeconds(1))
                      .ObserveOn(SynchronizationContext.Current)
                      .Subscribe(OnCompareGraphRangeChanged);
            rangeControlLayoutControlGroup.Text = " ";

            MainForm.Instance.SelectedClientChanged += OnClientChanged;
        }

        /// <summary>
        /// Task.Yield posts the rest of the handler back to the UI context, so it runs after the
        /// panel's close processing has finished.
        /// </summary>
        private async void OnPanelClosed(object sender, DockPanelEventArgs e)
        {
            await Task.Yield();
            // When the setting is already true, there is nothing more to do.
            if (tavl.Properties.Settings.Default.CloseGraphicsWindowOnLastCloseButtonClick)
            {
                return;
            }
            // The setting is copied from the objects form's flag, which is known to be true here,
            // before that form is closed.
            if (MainForm.Instance.ObjectsForm != null && MainForm.Instance.ObjectsForm.isLastCLoseButtonClick)
            {
                tavl.Properties.Settings.Default.CloseGraphicsWindowOnLastCloseButtonClick = MainForm.Instance.ObjectsForm.isLastCLoseButtonClick;
                MainForm.Instance.ObjectsForm.Close();
            }
        }

        /// <summary>
        /// A change of selected client hides graphs that belong to the previous client by closing
        /// the panel, if it is showing.
        /// </summary>
        private void OnClientChanged(object sender, EventArgs e)
        {
            var panel = MainForm.Instance.GraphsDockPanel;
            if (panel.Visible)
            {
                panel.Close();
            }
        }

        /// <summary>
        /// Lazy single instance: the first access creates the form as an MDI child of the main form
        /// and places it in the graphs dock panel. Later accesses return the same object.
        /// </summary>
        public static GraphsForm Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new GraphsForm {MdiParent = MainForm.Instance};
                    MainForm.Instance.GraphsDockPanel.Controls.Add(_instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// The dates must be stored before InitStaticTabs runs, because the titles and X-axis
        /// limits are read from these fields.
        /// </summary>
        public void Init(DateTime fromDate, DateTime toDate)
        {
            _fromDate = fromDate;
            _toDate = toDate;

            InitStaticTabs();
        }
        /// <summary>
        /// Only stores the range. The static graphs keep their current titles and axis limits until
        /// Init runs again.
        /// </summary>
        public void SetDate(DateTime fromDate, DateTime toDate)
        {
            _fromDate = fromDate;
            _toDate = toDate;

        }

        /// <summary>
        /// Runs SetData again on the last DataSet kept in _graphicsData.
        /// </summary>
        public Task ReSetData()
        {
            return SetData(_graphicsData);
        }



        /// <summary>
        /// Uses the track grid's current row. With no current DataRowView, -1 is passed as the
        /// message id.
        /// </summary>
        public Task SelectMessage()
        {
            var messageRow = MainForm.Instance.TrackForm.TrackBindingSource.Current as DataRowView;
            return messageRow != null ? SelectMessage((long)((messageRow)["MessageID"])) : SelectMessage(-1L);
        }

        /// <summary>
        /// Passes true as the extra flag of the two-argument overload.
        /// </summary>
        public Task SelectMessage(long messageId)
        {
            return SelectMessage(messageId, true);
        }


        /// <summary>
        /// Only panes with a Tag are saved, since the Tag string is the configuration key.
        /// </summary>
        public void SaveConfiguration()
        {
            IEnumerable<GraphPane> graphPanes = GetAllGraphPanes();

            foreach (GraphPane graphPane in graphPanes.Where(x => x.Tag != null))
            {
                List<LineItem> lineItems = GetAllLineItems(graphPane);
                // The last line item's line and symbol settings stand for the whole pane. A pane
                // without line items keeps its old entry.
                if (lineItems.Count > 0)
                {
                    var newConfiguration = new GraphicConfiguration
                    {
                        Source = graphPane.Tag.ToString(),
                        ShowLine = lineItems[lineItems.Count - 1].Line.IsVisible,
                        StepType = lineItems[lineItems.Count - 1].Line.StepType,
                        FillLine = lineItems[lineItems.Count - 1].Line.Fill.IsVisible,
                        SymbolType = (int)lineItems[lineItems.Count - 1].Symbol.Type,
                        SymbolSize = lineItems[lineItems.Count - 1].Symbol.Size,
                        ShowActivitySpans = GetConfigurationBoolValue(graphPane.Tag.ToString(), GraphicConfigurationShowActivitySpans)
                    };

                    if (AppConfig.Default.GraphicConfiguration == null)
                    {
                        AppConfig.Default.GraphicConfiguration = new List<GraphicConfiguration>();
                    }

                    // Any entry this call removes for the same source is replaced by the Add below
                    // rather than duplicated.
                    RemoveFromGraphicConfigurationList(newConfiguration);
                    AppConfig.Default.GraphicConfiguration.Add(newConfiguration);
                }
            }
        }

        public bool SelectMessageEnabled { get; set; }

        private void InitStaticTabs()
        {
            InitAltitudesGraph();
            InitSpeedGraph();
            InitWorkTimeGraph();
        }

        private void InitAltitudesGraph()
        {
            string graphTitle = string.Format(CultureInfo.CurrentCulture, Resources.AltitudesDateFromTo, _fromDate, _toDate);
            InitGraph(altitudesGraph.GraphPane, graphTitle, AxisType.Date, Resources.Altitude);
        }

        private void InitSpeedGraph()
        {
            string graphTitle = string.Format(CultureInfo.CurrentCulture, Resources.SpeedDateFromTo, _fromDate, _toDate);
            InitGraph(speedGraph.GraphPane, graphTitle, AxisType.Date, Resources.Speed);
            // The speed X axis has a major step of 1 (of its date unit).
            speedGraph.GraphPane.XAxis.Scale.MajorStep = 1;
        }
        private void InitWorkTimeGraph()
        {
            // The title's text also numbers the pages of a print ("page {2}/{3}"): the graph is one
            // page of one (given the dates only, the format threw FormatException).
            string graphTitle = string.Format(CultureInfo.CurrentCulture, Resources.DriverWorkTimeDateFromTo, _fromDate, _toDate, 1, 1);
            InitGraph(workTimeGraph.GraphPane, graphTitle, AxisType.Date, Resources.WorkTime);
            // Must follow InitGraph, which first sets both graces to 0.05. The work-time graph
            // gets wider padding of 0.1.
            workTimeGraph.GraphPane.YAxis.Scale.MaxGrace = 0.1;
            workTimeGraph.GraphPane.YAxis.Scale.MinGrace = 0.1;
        }

        /// <summary>
        /// The X-axis limits come from _fromDate and _toDate, converted to XDate values.
        /// </summary>
        private void InitGraph(GraphPane graphPane, string graphTitle, AxisType xAxisType, string yAxisTitle)
        {
            graphPane.Title.Text = graphTitle;
            SetGraphPaneProperties(graphPane);

            graphPane.XAxis.Title.Text = Resources.Time;
            graphPane.XAxis.Type = xAxisType;
            graphPane.XAxis.Scale.FontSpec.Size = AppConfig.Default.FontSizeInGraphic;
            graphPane.XAxis.Scale.Min = new XDate(_fromDate);
            graphPane.XAxis.Scale.Max = new XDate(_toDate);

            graphPane.YAxis.Title.Text = yAxisTitle;
            graphPane.YAxis.Scale.MaxGrace = Grace;
            graphPane.YAxis.Scale.MinGrace = Grace;
            graphPane.YAxis.Scale.FontSpec.Size = AppConfig.Default.FontSizeInGraphic;
        }

        private void SetAllDataSourcesData(DataSet graphicData, int objectId)
        {
            // A TabPage is created for every row, but it is only added to the tab control when
            // SetDataSourceData returns a pane. Otherwise it is left unused.
            foreach (DataRow row in graphicData.Tables["DATASOURCE"].Rows)
            {
                string name = row["Name"].ToString();
                var tabPage = new TabPage(name);

                GraphPane graphPane = SetDataSourceData(graphicData, objectId, (int)row["DataSourceId"]);

                if (graphPane != null)
                {
                    tabControl.TabPages.Add(tabPage);

                    var zedGraphControl = new ZedGraphControl { Dock = DockStyle.Fill, IsShowPointValues = true };
                    RegisterGraphControlEvents(zedGraphControl);
                    zedGraphControl.GraphPane = graphPane;

                    tabPage.Controls.Add(zedGraphControl);
                    // Scale limits are reset to automatic, then AxisChange recomputes them with
                    // the control's graphics so labels are measured before the Y step is changed
                    // below.
                    ResetAutoScale(zedGraphControl, true, true, true);
                    graphPane.AxisChange(zedGraphControl.CreateGraphics());
                    try
                    {
                        // A null Min or Max becomes NaN, which never matches the 0..1 test. If a
                        // column is not typed double, Field throws, and the catch below only logs
                        // a warning.
                        double min = row.Field<double?>("Min") ?? double.NaN;
                        double max = row.Field<double?>("Max") ?? double.NaN;
                        // For a source declared with Min 0 and Max 1, the Y axis shows whole steps
                        // only and gets a full unit of headroom above 1. The zoom handler is
                        // attached only in this case.
                        if (min.Equals(0) && max.Equals(1))
                        {
                            graphPane.YAxis.Scale.MajorStep = 1;
                            graphPane.YAxis.Scale.MaxGrace = 1;
                            zedGraphControl.ZoomEvent += OnGraphControlZoomEvent;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (Log.IsWarnEnabled)
                        {
                            Log.Warn("Error setting all data sources data: ", ex);
                        }
                    }

                    // Invalidate runs whether or not the 0..1 adjustment succeeded, so the graph
                    // is still redrawn.
                    zedGraphControl.Invalidate();
                }
            }
        }

        /// <summary>
        /// After any zoom, the fixed step of 1 set for 0..1 graphs is dropped in favour of
        /// automatic major and minor steps on both axes, and all grid lines are hidden.
        /// </summary>
        private void OnGraphControlZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            sender.GraphPane.YAxis.Scale.MajorStepAuto = true;
            sender.GraphPane.XAxis.Scale.MajorStepAuto = true;

            sender.GraphPane.YAxis.Scale.MinorStepAuto = true;
            sender.GraphPane.XAxis.Scale.MinorStepAuto = true;

            sender.GraphPane.XAxis.MajorGrid.IsVisible = false;
            sender.GraphPane.XAxis.MinorGrid.IsVisible = false;

            sender.GraphPane.YAxis.MajorGrid.IsVisible = false;
            sender.GraphPane.YAxis.MinorGrid.IsVisible = false;
        }

        /// <summary>
        /// Smooths VectorSpeed with a three-point median. Rows whose speed is 255 are left out of
        /// the windows and are never changed. Each window rewrites only its middle row, so the
        /// first and last rows of the sequence keep their values. For speeds 10, 80, 12, the 80
        /// becomes 12. BeginInit and EndInit bracket the edits.
        /// </summary>
        private void ApplyMedianFilter(DataTable dataTable)
        {
            dataTable.BeginInit();
            dataTable.AsEnumerable()
                .Select(x => new { Row = x, Speed = x.Field<int>("VectorSpeed") })
                .Where(r => r.Speed != 255)
                .SlidingWindow(3)
                .ForEach(w =>
                             {
                                 int median = CalculateMediandValue(w[0].Speed, w[1].Speed, w[2].Speed);
                                 // The median is stored as invariant-culture text, so the column's
                                 // conversion does not depend on the user's locale.
                                 w[1].Row["VectorSpeed"] = median.ToString(CultureInfo.InvariantCulture);
                             });
            dataTable.EndInit();
        }

        /// <summary>
        /// Sorts a copy of the three values and takes the middle one: 7, 3, 5 becomes 3, 5, 7 and
        /// returns 5. Equal values are handled the same way, so 4, 4, 9 returns 4.
        /// </summary>
        private int CalculateMediandValue(int firstArg, int secondArg, int thirdArg)
        {
            var valuesList = new List<int>(new[] { firstArg, secondArg, thirdArg });
            valuesList.Sort();
            return valuesList[1];
        }
    }
}
