// Spare copies of class members: another piece of the class gives each one again, and that
// version is the one built (the piece each copy came from is named above it). Kept out of the build.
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
    partial class GraphsForm
    {
        // from GraphsForm.cs
        private IContainer components;
        // from GraphsForm.cs
        private TabPage tabPage1;
        // from GraphsForm.cs
        private TabPage tabPage2;
        // from GraphsForm.cs
        private ZedGraphControl altitudesGraph;
        // from GraphsForm.cs
        private ZedGraphControl speedGraph;
        // from GraphsForm.cs
        private TabPage tabPage3;
        // from GraphsForm.cs
        private TabControl tabControl;
        // from GraphsForm.cs
        private ZedGraphControl workTimeGraph;
        // from GraphsForm.cs
        private TabPage compareGraphTabPage;
        // from GraphsForm.cs
        private LayoutControl layoutControl1;
        // from GraphsForm.cs
        private ChartControl compareGraphChartControl;
        // from GraphsForm.cs
        private SwiftPlotDiagram compareGraphDiagram;
        // from GraphsForm.cs
        private LayoutControlItem compareGraphChartControlItem;
        // from GraphsForm.cs
        private EmptySpaceItem chartLegedEmptySpaceItem;
        // from GraphsForm.cs
        private LayoutControlGroup legendControlGroup;
        // from GraphsForm.cs
        private LayoutControlItem layoutControlItem1;
        // from GraphsForm.cs
        private CheckEdit showInformationCheckEdit;
        // from GraphsForm.cs
        private CheckEdit updateTrackCheckEdit;
        // from GraphsForm.cs
        private LayoutControlItem layoutControlItem2;
        // from GraphsForm.cs
        private RangeControl compareGraphRangeControl;
        // from GraphsForm.cs
        private LayoutControlItem compareGraphRangeLayoutControlItem;
        // from GraphsForm.cs
        private LayoutControlGroup rangeControlLayoutControlGroup;
        // from GraphsForm.cs
        public Task SetData(DataSet graphicsData)
        {
            // Stored before Clear, which resets messages, markers, tabs and compare-graph items
            // but not _graphicsData. A null data set leaves the form cleared and returns a
            // finished task.
            _graphicsData = graphicsData;
            Clear();
            if (graphicsData == null)
            {
                return Task.FromResult(default(object));
            }

            // One ClientDataSource per CLIENTDATASOURCE row. The four optional Param columns
            // become P, L, K and H, with 0 for null, and DataSourceId and ServerParameterId
            // default to 0. ClientDataSourceId, UnitId and Type are read with Field<int>, which
            // throws on a DBNull cell. Rows whose Type is in _excludedInputTypes are dropped.
            ClientDataSource[] clientDataSources = graphicsData.Tables["CLIENTDATASOURCE"].Rows.Cast<DataRow>()
                .Select(x =>
                        new ClientDataSource
                        {
                            ClientDataSourceId = x.Field<int>("ClientDataSourceId"),
                            UnitId = x.Field<int>("UnitId"),
                            Source = x.Field<string>("Source"),
                            P = x.Field<double?>("Param1") ?? 0,
                            L = x.Field<double?>("Param2") ?? 0,
                            K = x.Field<double?>("Param3") ?? 0,
                            H = x.Field<double?>("Param4") ?? 0,
                            Type = (InputType)x.Field<int>("Type"),
                            Name = x.Field<string>("Name"),
                            Format = x.Field<string>("Format"),
                            Units = x.Field<string>("Units"),
                            Expr = x.Field<string>("Expr"),
                            UnitName = x.Field<string>("UnitName"),
                            ParamName = x.Field<string>("ParamName"),
                            DataSourceId = x.Field<int?>("DataSourceId") ?? 0,
                            ServerParameterId = x.Field<int?>("ServerParameterId") ?? 0,
                        })
                .Where(x => !_excludedInputTypes.Contains(x.Type))
                .ToArray();

            // ToDictionary throws on a repeated ClientDataSourceId, so the table must hold each id
            // once.
            _clientDataSources = clientDataSources.ToDictionary(x => x.ClientDataSourceId, x => x);
            IEnumerable<DataSource> allDataSources = MainForm.Instance.DataSources.Values;
            // _dataSourcesByType receives all of MainForm's data sources, unfiltered.
            _dataSourcesByType = allDataSources.ToArray();
            // Only client data sources of type None get a graph. For each one, the first global
            // data source that matches it and has no ParameterId is taken, and First throws when
            // none matches. Because First stops at that match, the adjusting lambda runs once per
            // client data source. GroupBy then keeps one data source per ClientDataSource.
            DataSource[] dataSources = clientDataSources
                .Where(x => x.Type == InputType.None)
                .Select(x => allDataSources.Where(ds => ds.ClientDataSource == x && ds.ParameterId == null)
                .Select(y =>
                        {
                            DataSource dds = y;
                            // A matched entry whose ClientDataSource still has id 0 takes the id,
                            // type, limits, format, expression, name, source and unit from the
                            // row-built one.
                            if (dds.ClientDataSource.ClientDataSourceId == 0)
                            {
                                dds.ClientDataSource.ClientDataSourceId = x.ClientDataSourceId;
                                dds.ClientDataSource.Type = x.Type;
                                dds.ClientDataSource.Min = x.Min;
                                dds.ClientDataSource.Max = x.Max;
                                dds.ClientDataSource.Format = x.Format;
                                dds.ClientDataSource.Expr = x.Expr;
                                dds.ClientDataSource.Name = x.Name;
                                dds.ClientDataSource.Source = x.Source;
                                dds.ClientDataSource.UnitId = x.UnitId;
                            }
                            // Source is cut at the first underscore, so "12_3" becomes "12", and a
                            // null Source becomes "0".
                            dds.ClientDataSource.Source = dds.ClientDataSource.Source == null ? "0" : dds.ClientDataSource.Source.Split('_')[0];
                            return dds;
                        })
                .First())
                .GroupBy(x => x.ClientDataSource, (x, y) => y.First())
                .ToArray();

            for (int i = 0; i < dataSources.Length; i++)
            {
                DataSource dataSource = dataSources[i];
                // A MESSAGEPARAM row with the same Name and an Io_ID equal to the data source's
                // DataSourceId replaces Source with its own. Without such a row, the trimmed
                // Source from above stays. Io_ID is read with Field<int>, so a null there throws.
                dataSource.ClientDataSource.Source = graphicsData.Tables["MESSAGEPARAM"].Rows.Cast<DataRow>()
                    .Where(x => x.Field<string>("Name") == dataSource.ClientDataSource.Name &&
                                x.Field<int>("Io_ID") == dataSource.ClientDataSource.DataSourceId)
                    .Select(x => x.Field<string>("Source")).FirstOrDefault() ?? dataSource.ClientDataSource.Source;
            }

            // Keyed by DataSourceId; two chosen data sources that share an id make ToDictionary
            // throw.
            _dataSources = dataSources.ToDictionary(x => x.DataSourceId, x => x);

            // Messages are rebuilt before the data sources that plot them, and the selection comes
            // last; SetData returns the task of SelectMessage.
            UpdateMessages();
            UpdateDataSources();
            return SelectMessage();
        }
        // from GraphsForm.cs
        public Task Clear()
        {
            // Tab pages are removed from the last index down, so each RemoveAt index stays valid
            // while the collection shrinks.
            for (int i = tabControl.TabPages.Count - 1; i > -1; i--)
            {
                tabControl.TabPages.RemoveAt(i);
            }
            // int.MaxValue is an index no tab page can have.
            _selectedTabPageIndex = int.MaxValue;
            _currentColor = 0;

            // Nulled after clearing. SelectMessage returns early while _messages is null, so
            // nothing is drawn until new data arrives.
            if (_messages != null)
            {
                _messages.Clear();
                _messages = null;
            }

            if (_messagesByDateTime != null)
            {
                _messagesByDateTime.Clear();
                _messagesByDateTime = null;
            }

            // Marker curves are taken out of every graph pane on the fixed tab pages before the
            // marker list is emptied, and each pane is reloaded without clearing.
            if (_markers.Count > 0)
            {
                foreach (ZedGraphControl zedControl in _staticTabPages.SelectMany(p => p.Controls.OfType<ZedGraphControl>().Where(z => z.GraphPane != null)))
                {
                    zedControl.GraphPane.CurveList.RemoveAll(_markers.Contains);
                    ReloadPane(zedControl, false);
                }
            }
            _markers.Clear();
            _markerPosition = default(XDate);
            Text = Resources.Graphics;
            // The range control's client must expose a BindingList<OutputGraphItem> as DataSource,
            // or the cast throws. Every item is hidden, every compare series made invisible and
            // the output list's selection cleared, so no curve stays shown after Clear.
            BindingList<OutputGraphItem> binding =
            (BindingList<OutputGraphItem>)compareGraphRangeControl.Client.DataSource;
            foreach (OutputGraphItem outputGraphItem in binding)
            {
                outputGraphItem.Show = false;
            }
            foreach (Series item in compareGraphChartControl.Series)
            {
                item.Visible = false;
            }
            outputsGraphListBoxControl.ClearSelected();

            // The work is synchronous; the finished task only lets callers await it.
            return Task.FromResult((object)null);
        }
        // from GraphsForm.Designer.cs
        private async Task ClearChartControl()
        {
            // The old chart's series and its chart client are released before the control is
            // disposed and replaced, and both fields are nulled in between.
            compareGraphChartControl.Series.Clear();
            _chartClient.Dispose();
            _chartClient = null;
            compareGraphChartControl.Dispose();
            compareGraphChartControl = null;

            compareGraphChartControl = new DevExpress.XtraCharts.ChartControl();
            compareGraphChartControl.AllowDrop = false;
            compareGraphChartControl.BackColor = System.Drawing.Color.White;
            compareGraphChartControl.BorderOptions.Color = System.Drawing.Color.White;
            compareGraphChartControl.BorderOptions.Thickness = 0;
            compareGraphChartControl.Dock = DockStyle.Fill;
            compareGraphChartControl.Name = "compareGraphChartControl";
            compareGraphChartControl.ShowHelpLines = false;
            compareGraphChartControl.ShowToolTips = false;

            // 
            // compareGraphDiagram
            // 
            compareGraphDiagram = new DevExpress.XtraCharts.XYDiagram2D();
            // A fixed X grid: automatic gridding is off and there is one line per day (day unit,
            // day alignment, spacing 1), with labels showing the argument only.
            compareGraphDiagram.AxisX.DateTimeScaleOptions.AutoGrid = false;
            compareGraphDiagram.AxisX.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Day;
            compareGraphDiagram.AxisX.DateTimeScaleOptions.GridOffset = 1;
            compareGraphDiagram.AxisX.DateTimeScaleOptions.GridSpacing = 1D;
            compareGraphDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DevExpress.XtraCharts.DateTimeMeasureUnit.Day;
            compareGraphDiagram.AxisX.Label.TextPattern = "{A}";
            compareGraphDiagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            // Only the X axis scrolls and zooms, and the Y range stays fixed. Zooming accepts
            // keyboard modifiers with the mouse.
            compareGraphDiagram.EnableAxisXScrolling = true;
            compareGraphDiagram.EnableAxisXZooming = true;
            compareGraphDiagram.EnableAxisYScrolling = false;
            compareGraphDiagram.EnableAxisYZooming = false;
            compareGraphDiagram.Name = "compareGraphDiagram";
            compareGraphDiagram.ZoomingOptions.UseKeyboardWithMouse = true;

            compareGraphChartControl.Diagram = compareGraphDiagram;
            compareGraphChartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // The new control gets the double-click, key and mouse-click handlers again, because
            // they were attached to the disposed instance.
            compareGraphChartControl.DoubleClick += new System.EventHandler(OnCompareGraphChartControlDoubleClick);
            compareGraphChartControl.KeyDown += new System.Windows.Forms.KeyEventHandler(OnCompareGraphChartControlKeyDown);
            compareGraphChartControl.MouseClick += new System.Windows.Forms.MouseEventHandler(OnCompareGraphChartControlMouseClick);
            compareGraphChartControl.KeyUp += new System.Windows.Forms.KeyEventHandler(OnCompareGraphChartControlKeyUp);
            tabPage1.Controls.Add(compareGraphChartControl);

            // 
            // compareGraphControl
            // 
            compareGraphControl = ServiceProvider.GetChartClient(compareGraphChartControl);
            // The chart client that wraps the new chart gets the compare context menu, point tool
            // tips and the key and mouse-down handlers, and is then placed on tabPage1 beside the
            // chart.
            compareGraphControl.Size = new System.Drawing.Size(1051, 450);
            compareGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            compareGraphControl.Name = "compareGraphControl";
            compareGraphControl.ContextMenu = compareGraphContexMenu;
            compareGraphControl.ShowPointToolTips = true;
            compareGraphControl.KeyDown += new System.Windows.Forms.KeyEventHandler(OnZedGraphKeyDown);
            compareGraphControl.MouseDown += new System.Windows.Forms.MouseEventHandler(OnZedGraphMouseDown);
            tabPage1.Controls.Add(compareGraphControl);
            // The awaited one-millisecond delay makes the returned task finish only after the
            // method has yielded once.
            await TaskEx.Delay(1);
        }

        // From GraphsForm.cs: GraphsForm.SetData.cs gives this member again (as ShowMessage, renamed
        // SelectMessage there), and that one is built.
        public async Task SelectMessage(long messageId, bool clearPreviouse)
        {
            // A new selection starts when the caller asks to clear, or when no marker is set and
            // Ctrl is not held.
            if (clearPreviouse || (_markerPosition == null && !_ctrlKey))
            {
                if (_curveColors.Length > 0)
                {
                    // Picks a random colour index from 0 to the palette length minus one; with an
                    // empty palette, _currentColor keeps its value.
                    _currentColor = new Random().Next(_curveColors.Length);
                }
                foreach (OutputGraphItem outputGraphItem in (BindingList<OutputGraphItem>)compareGraphRangeControl.Client.DataSource)
                {
                    // Together the two checks hide every item except those whose XValue equals
                    // _markerPosition; with no marker, all items are hidden.
                    if(_markerPosition == null || _markerPosition != outputGraphItem.XValue)
                    {
                        outputGraphItem.Show = false;
                    }
                    if(outputGraphItem.Show && outputGraphItem.XValue != _markerPosition)
                    {
                        outputGraphItem.Show = false;
                    }
                }
            }
            // The hiding above happens even when selection is off or no data is loaded; only the
            // drawing below is skipped.
            if (_messages == null || !SelectMessageEnabled)
            {
                return;
            }

            Message message;
            if (messageId == -1) // no message is selected in track view
            {
                // LastOrDefault on an empty collection yields a default pair whose Value is null,
                // which leads to the plain reload branch.
                message = _messages.LastOrDefault().Value;
            }
            else
            {
                // An unknown id leaves message null, with the same outcome.
                _messages.TryGetValue(messageId, out message);
            }

            if (message != null)
            {
                string toolTip = string.Empty;
                if (_messagesByDateTime != null)
                {
                    // The row number is one plus the count of message times earlier than this one.
                    // With times 10:00, 10:05 and 10:10, the 10:10 message is row 3.
                    toolTip += string.Format(CultureInfo.CurrentCulture, "{0} {1}\n", Resources.Row, _messagesByDateTime.Keys.TakeWhile(x => x < message.DateTime).Count() + 1);
                }
                toolTip += string.Format(CultureInfo.CurrentCulture, "{0} {1}", Resources.DateTime, message.DateTime);

                // The extra line appears only when the track window uses Fahrenheit. Speed is
                // multiplied by 1.609344 and altitude by 0.304799, each plus 0.5, then formatted
                // with no decimals: speed 60 gives 97.06, shown as 97. The third value is IO value
                // 72 divided by 10 when present and non-zero, else IO value 71 divided by 10, else
                // 0. It is shown again as value*1.8+32 with one decimal, so 215 gives 21.5 and
                // 70.7.
                if (MainForm.Instance.TrackForm != null && MainForm.Instance.TrackForm.TemperatureUnit == TemperatureConverterFactory.TemperatureUnit.F)
                {
                    toolTip += "\n" + string.Format(CultureInfo.CurrentCulture,
                        messageId == -1 ? tavl.Properties.Resources.GraphicsWindowToolTipConvertedFormatNote : tavl.Properties.Resources.GraphicsWindowToolTipConvertedFormat,
                                                                  message.Speed, (message.Speed * 1.609344 + 0.5).ToString("f0"),
                                                                  message.Altitude, (message.Altitude * 0.304799 + 0.5).ToString("f0"),
                                                                  ((message.Sensors.IoValues.TryGetValue(72) != null && message.Sensors.IoValues.TryGetValue(72) != 0) ? (float)(int)message.Sensors.IoValues.TryGetValue(72) / 10.0f : ((message.Sensors.IoValues.TryGetValue(71) != null) ? (float)(int)message.Sensors.IoValues.TryGetValue(71) / 10.0f : 0)), ((message.Sensors.IoValues.TryGetValue(72) != null && message.Sensors.IoValues.TryGetValue(72) != 0) ? (((float)(int)message.Sensors.IoValues.TryGetValue(72) / 10.0f) * 1.8f + 32).ToString("f1") : ((message.Sensors.IoValues.TryGetValue(71) != null) ? ((((float)(int)message.Sensors.IoValues.TryGetValue(71)) / 10.0f) * 1.8f + 32).ToString("f1") : 0.ToString("f1"))));
                }

                // Graph controls on the fixed tab pages that have a pane. A clearing selection
                // removes the marker labels from all of them and empties _markers before each pane
                // is reloaded with the tooltip.
                ZedGraphControl[] zedControls = _staticTabPages.SelectMany(p => p.Controls.OfType<ZedGraphControl>().Where(z => z.GraphPane != null)).ToArray();
                if (clearPreviouse)
                {
                    RemoveCurveLable(zedControls, _markers);
                    _markers.Clear();
                }

                foreach (ZedGraphControl zedControl in zedControls)
                {
                    ReloadPane(zedControl, clearPreviouse, toolTip);
                }

                // The compare chart is refreshed first, then every output item rebuilds its series
                // at its own XValue.
                UpdateCompGraph(true);
                foreach (OutputGraphItem outputGraphItem in (BindingList<OutputGraphItem>)compareGraphRangeControl.Client.DataSource)
                {
                    outputGraphItem.CreateSeries(compareGraphChartControl.Series, outputGraphItem.XValue);
                }
                // For each tab whose first control is a ZedGraphControl, the first pane's X scale
                // is fitted to a curve's first and last points plus 5 on each side. The loop
                // overwrites the bounds, so the last curve in the list decides: points from 100 to
                // 200 give 95 to 205.
                foreach (TabPage tabPage in this.tabControl.TabPages)
                {
                    if (tabPage.Controls[0] is ZedGraphControl)
                    {
                        ZedGraphControl graph = (ZedGraphControl)tabPage.Controls[0];
                        foreach (CurveItem curve in graph.MasterPane.PaneList[0].CurveList)
                        {
                        graph.MasterPane.PaneList[0].XAxis.Scale.Max = curve.Points[curve.Points.Count - 1].X + 5;
                        graph.MasterPane.PaneList[0].XAxis.Scale.Min = curve.Points[0].X - 5;
                        }
                        // AxisChange recomputes the pane's axes after the bounds change.
                        graph.MasterPane.PaneList[0].AxisChange();
                    }
                }
                // The click flag is reset once a message has been drawn.
                _onGraphClick = false;
            }
            else
            {
                // Without a message, the panes are only reloaded, with no tooltip.
                foreach (ZedGraphControl zedControl in _staticTabPages.SelectMany(p => p.Controls.OfType<ZedGraphControl>().Where(z => z.GraphPane != null)))
                {
                    ReloadPane(zedControl, clearPreviouse);
                }
            }
        }

        // From GraphsForm.ZedGraphPanes.cs: showActivitySpansToolStripMenuItem_Click (GraphsForm.SetData.cs) gives it again
        // (it saves the setting and rebuilds the graphs), and that one is wired.
        /// <summary>
        /// The check state and the configuration flag are toggled first. The pane objects are then
        /// rebuilt or cleared.
        /// </summary>
        private async void graphControl_ShowActivitySpansMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                clickedItem.Checked = !clickedItem.Checked;

                var graphControl = GetCurrentZedGraphControl();
                // Beyond the toggled check, nothing happens when there is no current graph or its
                // pane has no Tag. The Tag text names both the curve to analyse and the
                // configuration entry.
                if (graphControl != null && graphControl.GraphPane.Tag != null)
                {
                    var key = graphControl.GraphPane.Tag.ToString();
                    if (clickedItem.Checked)
                    {
                        // The graphics data are fetched again when none has been set.
                        if (_graphicsData == null)
                        {
                            _graphicsData = RefreshGraphics();
                        }

                        PointPairList dataSourceCurve = null;
                        LineItem dataSourceLine = null;
                        foreach (var item in graphControl.GraphPane.CurveList)
                        {
                            // An exact type test, so subclasses of LineItem are skipped too. The
                            // curve whose label equals the pane's Tag supplies the points.
                            if (item.GetType() != typeof(LineItem))
                            {
                                continue;
                            }

                            var curveLine = (LineItem)item;
                            if (curveLine.Label.Text == key)
                            {
                                dataSourceCurve = (PointPairList)item.Points;
                                dataSourceLine = curveLine;
                                break;
                            }
                        }

                        // With no matching curve, the method returns before the configuration is
                        // saved, and the check box stays toggled.
                        if (dataSourceCurve == null)
                        {
                            return;
                        }

                        CalculateActivitySpans(dataSourceCurve, dataSourceLine, graphControl.GraphPane, false);
                    }
                    else
                    {
                        // Unchecking clears every graph object of the pane, not only the spans.
                        graphControl.GraphPane.GraphObjList.Clear();
                    }
                    SetConfigurationValue(graphControl.GraphPane.Tag.ToString(), GraphicConfigurationShowActivitySpans, clickedItem.Checked);
                    try
                    {
                        // Single throws InvalidOperationException when zero or several panes carry
                        // the work-time title, and the catch returns before any axis update or
                        // repaint. Otherwise, whichever way the check went, that pane's objects
                        // are cleared and its spans recomputed from Data.ActiveTime with the final
                        // argument true.
                        workTimeGraph.MasterPane.PaneList.Single(x => x.Title.Text == tavl.Properties.Resources.WorkTimeTitle).GraphObjList.Clear();
                        CalculateActivitySpans(Data.ActiveTime, Data.ActiveTimeLine, workTimeGraph.MasterPane.PaneList.Single(x => x.Title.Text == tavl.Properties.Resources.WorkTimeTitle), true);
                    }
                    catch (InvalidOperationException)
                    {
                        return;
                    }
                    
                    // AxisChange runs before Invalidate on both the work-time graph and the
                    // current one, so the scales are recalculated before the repaint.
                    workTimeGraph.AxisChange();
                    workTimeGraph.Invalidate();

                    graphControl.AxisChange();
                    graphControl.Invalidate();
                }
            }
        }
    }
}
