/*
 * Draws and manages the ZedGraph time charts on the form's tab pages: activity-span labels, a red
 * vertical marker at the selected time, and the right-click menu for line and symbol styling. A
 * left click maps to the point with the nearest X, then to a message row, which is passed to the
 * track form. ShowSelectedPoint puts a marker curve into every populated chart and records it in
 * _markers, so that ClearMarkers can later remove it. It also queues a pan of the DevExpress
 * comparison chart so the selected time sits in its centre. The menu handlers act on whichever tab
 * is selected, and each change ends with AxisChange and Invalidate so the new style is drawn.
 */
using System.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Jalterex.Utils;
using ZedGraph;

// ReSharper disable PossibleLossOfFraction

namespace tavl.Graph
{
    internal partial class GraphsForm : XtraForm
    {
        /// <summary>
        /// Walks a curve whose Y values mark active (exactly 1) or idle (anything else) and sums
        /// the time spent in each state. For a chart without onlyTotals it also labels each run of
        /// equal Y at its X midpoint, with a line to that level. Example with points at 10-minute
        /// steps, Y = 1,1,0,0: the first two gaps follow a 1, so a 20-minute active run is stored
        /// at the midpoint of X0 and X20, and the last gap gives a 10-minute idle run. The totals
        /// come to 20 minutes active and 10 minutes idle.
        /// </summary>
        private void CalculateActivitySpans(PointPairList dataSourceCurve, LineItem dataSourceLine, GraphPane graphPane, bool onlyTotals)
        {
            // Keyed by the run's X midpoint; two runs with the same midpoint leave only the later
            // duration.
            var activeSpans = new Dictionary<double, TimeSpan>();
            var idleSpans = new Dictionary<double, TimeSpan>();
            var totalActive = TimeSpan.Zero;
            var totalIdle = TimeSpan.Zero;
            TimeSpan currentSpan = TimeSpan.Zero;
            DateTime previous = DateTime.MinValue;
            // Guarded so an empty curve doesn't index element 0; with no points, both totals stay
            // zero and only the total label is drawn.
            var previousX = dataSourceCurve.Count > 0 ? dataSourceCurve[0].X : 0d;
            var previousY = 0d;
            foreach (PointPair point in dataSourceCurve)
            {
                // The first point only starts the first run; no time is counted before it.
                if (previous == DateTime.MinValue)
                {
                    currentSpan = TimeSpan.Zero;
                    previousX = point.X;
                    previousY = point.Y;
                }

                if (previous != DateTime.MinValue)
                {
                    // A gap is credited to the state of the point that starts it. previousY
                    // changes only when Y changes, so it always holds the earlier point's level.
                    var timeDiff = (DateTime)new XDate(point.X) - previous;
                    if (Math.Abs(previousY - 1) < double.Epsilon)
                    {
                        totalActive += timeDiff;
                    }
                    else
                    {
                        totalIdle += timeDiff;
                    }

                    currentSpan += timeDiff;
                }

                previous = new XDate(point.X);
                // A change of level closes the run that just ended. Its label goes halfway between
                // the run's first X and the X where the level changed.
                if (Math.Abs(point.Y - previousY) > double.Epsilon)
                {
                    if (Math.Abs(previousY - 1) < double.Epsilon)
                    {
                        activeSpans[point.X - ((point.X - previousX) / 2)] = currentSpan;
                    }
                    else
                    {
                        idleSpans[point.X - ((point.X - previousX) / 2)] = currentSpan;
                    }

                    currentSpan = TimeSpan.Zero;
                    previousX = point.X;
                    previousY = point.Y;
                }
            }

            // The last run never sees a change of level, so it is closed here against the final
            // point's X. A zero-length trailing run gets no label.
            if (currentSpan > TimeSpan.Zero)
            {
                if (Math.Abs(previousY - 1) < double.Epsilon)
                {
                    activeSpans[dataSourceCurve[dataSourceCurve.Count - 1].X - ((dataSourceCurve[dataSourceCurve.Count - 1].X - previousX) / 2)] = currentSpan;
                }
                else
                {
                    idleSpans[dataSourceCurve[dataSourceCurve.Count - 1].X - ((dataSourceCurve[dataSourceCurve.Count - 1].X - previousX) / 2)] = currentSpan;
                }
            }

            if (!onlyTotals)
            {
                var currentIteration = 0;
                foreach (double activeSpanX in activeSpans.Keys)
                {
                    var x = (float)activeSpanX;
                    // Consecutive labels alternate between two heights so that neighbouring labels
                    // are less likely to overlap.
                    var yOffset = currentIteration % 2 == 0 ? 1.05f : 1.12f;
                    var span = new TextObj(StringUtils.StringFromTimeSpan(activeSpans[activeSpanX]), x, yOffset);
                    SetTextItemProperties(span);
                    graphPane.GraphObjList.Add(span);

                    // A line with no arrowhead joins the label to the active level 1, in the
                    // curve's own colour.
                    var arrow = new ArrowObj(x, yOffset, x, 1);
                    arrow.IsArrowHead = false;
                    arrow.Line.Color = dataSourceLine.Color;
                    graphPane.GraphObjList.Add(arrow);
                    currentIteration++;
                }

                currentIteration = 0;
                foreach (double idleSpanX in idleSpans.Keys)
                {
                    var x = (float)idleSpanX;
                    // Idle labels sit just above the 0 level and use the same alternating heights
                    // as the active labels.
                    var yOffset = currentIteration % 2 == 0 ? 0.05f : 0.12f;
                    var span = new TextObj(StringUtils.StringFromTimeSpan(idleSpans[idleSpanX]), x, yOffset);
                    SetTextItemProperties(span);
                    graphPane.GraphObjList.Add(span);

                    var arrow = new ArrowObj(x, yOffset, x, 0);
                    arrow.IsArrowHead = false;
                    arrow.Line.Color = dataSourceLine.Color;
                    graphPane.GraphObjList.Add(arrow);
                    currentIteration++;
                }
            }

            // The combined totals label is added even when onlyTotals is false, so every pane gets
            // exactly one.
            var total = new TextObj();
            SetTextItemProperties(total);
            total.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, tavl.Properties.Resources.TotalActiveIdleTime, StringUtils.StringFromTimeSpan(totalActive), StringUtils.StringFromTimeSpan(totalIdle));
            total.Location.X = 0.75;
            total.Location.Y = -0.05f;
            graphPane.GraphObjList.Add(total);
        }

        /// <summary>
        /// Only acts when message selection is enabled and the click is a left click inside a chart
        /// rectangle.
        /// </summary>
        private void graphControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (!SelectMessageEnabled || e.Button != MouseButtons.Left)
                return;
            var graphControl = sender as ZedGraphControl;
            var clickPosition = new PointF(e.X, e.Y);
            if (graphControl != null)
            {
                var pane = graphControl.MasterPane.FindChartRect(clickPosition);
                if (pane == null)
                {
                    return;
                }

                double x, y, y2;
                double x2;
                // Convert from screen coordinates to data coordinates
                pane.ReverseTransform(clickPosition, out x, out y, out y2, out x2);
                CurveItem selectedCurve = null;
                var selectedIndex = -1;
                // Start value for the nearest-point search; any real distance is smaller, so the
                // first point checked always sets it.
                var closest = 1e300d;
                // Only X distance counts, across every curve in the pane, including marker lines.
                // Because the test is strict, the first point found wins a tie.
                foreach (CurveItem curve in pane.CurveList)
                {
                    var points = curve.Points;

                    // Loop over the points in the curve
                    for (var i = 0; i < points.Count; i++)
                    {
                        var pt = points[i];
                        if (Math.Abs(x - pt.X) < closest)
                        {
                            selectedCurve = curve;
                            selectedIndex = i;
                            closest = Math.Abs(x - pt.X);
                        }
                    }
                }

                if (selectedIndex >= 0 && selectedCurve != null)
                {
                    var currentPoint = selectedCurve.Points[selectedIndex];
                    // The message is found by matching the point's time; 0 comes back when no row
                    // matches.
                    var messageId = GetMessageIdAtTime(new XDate(currentPoint.X).DateTime);

                    if (ParentForm is MainForm)
                    {
                        // Selection goes through the main form's track form, and only when this
                        // form is hosted by a MainForm. The negated _ctrlKey flag is passed as the
                        // second argument.
                        MainForm.Instance.TrackForm.SelectMessage(messageId, !_ctrlKey);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the marker at the last stored time, so it is repainted after a zoom changes the
        /// Y scale. Does nothing while no marker exists.
        /// </summary>
        private void ShowSelectedPoint()
        {
            if (_markers != null && _markers.Count > 0)
            {
                ShowSelectedPoint(_markerPosition, false, true);
            }
        }

        /// <summary>
        /// Puts a red vertical line at the given time into each chart that has curves and recentres
        /// the comparison chart on that time. With makeVisible, each X window is first slid so that
        /// the time falls inside it. clearPreviouse removes the old markers first; without it,
        /// markers pile up.
        /// </summary>
        private void ShowSelectedPoint(XDate position, bool makeVisible = false, bool clearPreviouse = true)
        {
            _markerPosition = position;

            if (clearPreviouse)
            {
                ClearMarkers();
            }

            // Every chart with at least one curve on every tab is changed, not only the one on the
            // selected tab.
            var graphPanes = tabControl.TabPages.OfType<TabPage>().SelectMany(x => x.Controls.OfType<ZedGraphControl>()).Where(x => x.GraphPane.CurveList.Count > 0);
            foreach (var graph in graphPanes)
            {
                double xMin, xMax, yMin, yMax;
                if (makeVisible)
                {
                    if (position.XLDate > graph.GraphPane.XAxis.Scale.Max)
                    {
                        // Slides the window forward without changing its width, adding a Grace
                        // share as margin. Example: Max 100, time 110, Grace 0.1 gives range 11,
                        // so Min and Max both rise by 11.
                        double range = position.XLDate - graph.GraphPane.XAxis.Scale.Max;
                        range += range * Grace;

                        graph.GraphPane.XAxis.Scale.Max += range;
                        graph.GraphPane.XAxis.Scale.Min += range;
                    }

                    if (position.XLDate < graph.GraphPane.XAxis.Scale.Min)
                    {
                        double range = graph.GraphPane.XAxis.Scale.Min - position.XLDate;
                        range += range * Grace;

                        graph.GraphPane.XAxis.Scale.Max -= range;
                        graph.GraphPane.XAxis.Scale.Min -= range;
                    }
                    // The data curve is expected at the end of CurveList, because markers are
                    // inserted at index 0. An infinite X range resets the window to the form's
                    // _fromDate.._toDate.
                    graph.GraphPane.CurveList[graph.GraphPane.CurveList.Count - 1].GetRange(out xMin, out xMax, out yMin, out yMax, false, true, graph.GraphPane);
                    if (Math.Abs(xMax) >= double.MaxValue || Math.Abs(xMin) >= double.MaxValue)
                    {
                        graph.GraphPane.XAxis.Scale.Min = new XDate(_fromDate).XLDate;
                        graph.GraphPane.XAxis.Scale.Max = new XDate(_toDate).XLDate;
                    }
                }
                graph.GraphPane.AxisChange(graph.CreateGraphics());

                // The marker's height comes from the data curve's Y range after the axis change.
                graph.GraphPane.CurveList[graph.GraphPane.CurveList.Count - 1].GetRange(out xMin, out xMax, out yMin, out yMax, false, true, graph.GraphPane);
                var dataList = new PointPairList();
                // A flat curve would give a zero-height marker, so it is widened by one unit. All
                // zeros gives 0..1, and all 5s gives 4..5.
                if (Math.Abs(yMax - yMin) < double.Epsilon)
                {
                    if (yMin < 1)
                    {
                        yMax++;
                    }
                    else
                    {
                        yMin--;
                    }
                }
                dataList.Add(position.XLDate, yMin);
                dataList.Add(position.XLDate, yMax);
                var time = position.DateTime;
                // Tag holds the owning control so that ClearMarkers can take the line out of that
                // control's pane.
                var currentPositionLine = new LineItem(time.ToString(CultureInfo.CurrentCulture), dataList, Color.Red, SymbolType.None)
                {
                    Tag = graph
                };
                // Inserted at the front so that CurveList[Count - 1] keeps naming the data curve
                // for the range lookups above.
                graph.GraphPane.CurveList.Insert(0, currentPositionLine);
                currentPositionLine.Symbol.IsVisible = false;
                _markers.Add(currentPositionLine);
                graph.GraphPane.AxisChange(graph.CreateGraphics());
                graph.Invalidate();
            }

            // Queued with BeginInvoke and run later. It pans the comparison chart's X range to
            // centre on the time while keeping its width inside the track form's DateFrom..DateTo.
            ControlExtensions.BeginInvoke(this, new Action(() =>
            {
                var visualRange =
                    compareGraphDiagram.AxisX.WholeRange;
                var time = position.DateTime;
                if (visualRange.MinValue == null && visualRange.MaxValue == null)
                {
                    return;
                }

                var fullIntervalMin = MainForm.Instance.TrackForm.DateFrom;
                var fullIntervalMax = MainForm.Instance.TrackForm.DateTo;
                // When the chart already shows the full interval there is nothing to pan, and
                // ShowGraphInfo is skipped as well. The same happens when both bounds are null.
                if (Equals(visualRange.MinValue, fullIntervalMin) && Equals(visualRange.MaxValue, fullIntervalMax))
                {
                    return;
                }

                var minValue = fullIntervalMin;
                var maxValue = fullIntervalMax;

                // Missing bounds, or bounds outside the full interval, fall back to the full
                // interval's ends.
                if (visualRange.MinValue != null)
                {
                    minValue = (DateTime)visualRange.MinValue;
                }

                if (visualRange.MaxValue != null)
                {
                    maxValue = (DateTime)visualRange.MaxValue;
                }

                if (minValue < fullIntervalMin || minValue > fullIntervalMax)
                {
                    minValue = fullIntervalMin;
                }

                if (maxValue < fullIntervalMin || maxValue > fullIntervalMax)
                {
                    maxValue = fullIntervalMax;
                }

                // Centres a window of the current width on the time, then shifts it back in
                // bounds. Example: full 00:00–24:00, current 10:00–12:00, time 23:30 gives
                // 22:30–24:30, which is shifted to 22:00–24:00.
                var visualInterval = TimeSpan.FromSeconds((maxValue - minValue).TotalSeconds / 2);
                minValue = (time - visualInterval);
                maxValue = (time + visualInterval);
                if (maxValue > fullIntervalMax)
                {
                    minValue -= maxValue - fullIntervalMax;
                    maxValue = fullIntervalMax;
                }

                if (minValue < fullIntervalMin)
                {
                    maxValue += fullIntervalMin - minValue;
                    minValue = fullIntervalMin;
                }

                // The computed window goes into WholeRange, and VisualRange is set to the full
                // interval.
                visualRange.SetMinMaxValues(minValue, maxValue);
                compareGraphDiagram.AxisX.VisualRange.SetMinMaxValues(fullIntervalMin, fullIntervalMax);

                ShowGraphInfo(position);
            }));
        }

        /// <summary>
        /// Finds the message by turning GpsTime to text and comparing it with the time formatted in
        /// the invariant culture. A match therefore needs the same text on both sides, not just
        /// equal dates. Returns the first match's MessageId, or 0 when none matches.
        /// </summary>
        private long GetMessageIdAtTime(DateTime time)
        {
            var selectPart = string.Format(CultureInfo.InvariantCulture, "Convert(GpsTime,System.String) = '{0}'", time);
            var foundRows = _graphicsData.Tables["MESSAGE"].Select(selectPart);
            if (foundRows.Length > 0)
            {
                return (long)foundRows[0]["MessageId"];
            }
            return 0L;
        }

        /// <summary>
        /// Increments first, then wraps, so colours cycle through _curveColors. Example: with 3
        /// colours and current index 2, the result is index 0.
        /// </summary>
        private Color GetNextColor()
        {
            _currentColor = ++_currentColor % _curveColors.Length;
            return _curveColors[_currentColor];
        }

        /// <summary>
        /// Sets a date X axis with the title "name (from - to)" built from the form's date range,
        /// and draws the major ticks outside the axis.
        /// </summary>
        private void InitDataSourceGraph(GraphPane graphPane, string dataSourceName)
        {
            var title = string.Format(
                System.Globalization.CultureInfo.CurrentCulture,
                "{0} ({1} - {2})",
                dataSourceName,
                _fromDate,
                _toDate);

            InitGraph(graphPane, title, AxisType.Date, dataSourceName);
            graphPane.XAxis.MajorTic.IsInside = false;
        }

        /// <summary>
        /// Markers with a control in their Tag are removed from that control's current pane; any
        /// other marker is only hidden. The list is emptied either way.
        /// </summary>
        private void ClearMarkers()
        {
            foreach (var marker in _markers)
            {
                var zedGraph = marker.Tag as ZedGraphControl;
                if (zedGraph != null)
                {
                    zedGraph.GraphPane.CurveList.Remove(marker);
                }
                else {
                    marker.IsVisible = false;
                }
            }
            _markers.Clear();
        }

        /// <summary>
        /// Connects the click-to-select, zoom, wheel and context-menu handlers that the rest of
        /// this class relies on.
        /// </summary>
        private void RegisterGraphControlEvents(ZedGraphControl graphControl)
        {
            graphControl.MouseClick += graphControl_MouseClick;
            graphControl.ZoomEvent += OnGraphControlZoomEvent;
            graphControl.MouseWheel += graphControl_MouseWheel;
            graphControl.ContextMenuBuilder += graphControl_ContextMenuBuilder;
        }

        /// <summary>
        /// Builds the menu from the selected tab's chart, not from sender. The check marks show the
        /// state of the pane's last line item, but the handlers change every line item in the pane.
        /// </summary>
        private void graphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menu,
            Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            var graphControl = GetCurrentZedGraphControl();

            var lineMenu = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Line);
            var symbolMenu = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Symbol);

            var graphPaneLineItems = GetCurrentGraphPaneLineItems();
            if (graphPaneLineItems.Count > 0)
            {
                var curLineMenuItem = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Show, null, graphControl_ShowLineMenuItem_Click);
                curLineMenuItem.Checked = graphPaneLineItems[graphPaneLineItems.Count - 1].Line.IsVisible;
                lineMenu.DropDownItems.Add(curLineMenuItem);

                var curLineFillMenuItem = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Fill, null, graphControl_FillLineMenuItem_Click);
                curLineFillMenuItem.Checked = graphPaneLineItems[graphPaneLineItems.Count - 1].Line.Fill.IsVisible;
                lineMenu.DropDownItems.Add(curLineFillMenuItem);

                var curlineStepType = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_StepType);

                // Walks StepType values as integers from ForwardStep to NonStep, so those enum
                // values must be contiguous. Each item's Tag carries its value for the click
                // handler.
                for (var i = (int) StepType.ForwardStep; i <= (int) StepType.NonStep; i++)
                {
                    // Menu text comes from the resource named "StepType_" plus the enum name.
                    var stepMenuItem = new ToolStripMenuItem(tavl.Properties.Resources.ResourceManager.GetString("StepType_" + (StepType)i),
                        null, graphControl_StepTypeMenuItem_Click) { Tag = (StepType)i };
                    if (graphPaneLineItems[graphPaneLineItems.Count - 1].Line.StepType == (StepType)i)
                    {
                        stepMenuItem.Checked = true;
                    }
                    curlineStepType.DropDownItems.Add(stepMenuItem);
                }
                lineMenu.DropDownItems.Add(curlineStepType);

                var curSymbolTypeMenu = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Type);
                for (var i = (int) SymbolType.Square; i <= (int) SymbolType.None; i++)
                {
                    var symbolMenuItem = new ToolStripMenuItem(tavl.Properties.Resources.ResourceManager.GetString("SymbolType_" + (SymbolType)i),
                        null, graphControl_SypbolTypeMenuItem_Click) { Tag = (SymbolType)i };
                    if (graphPaneLineItems[graphPaneLineItems.Count - 1].Symbol.Type == (SymbolType)i)
                    {
                        symbolMenuItem.Checked = true;
                    }
                    curSymbolTypeMenu.DropDownItems.Add(symbolMenuItem);
                }
                symbolMenu.DropDownItems.Add(curSymbolTypeMenu);

                var curSymbolSizeMenu = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_Size);
                // Offers sizes from 1 to GraphicMaxSymbolSize. The item text is the number that
                // the size handler reads back.
                for (var i = 1; i <= GraphicMaxSymbolSize; i++)
                {
                    var symbolSize = new ToolStripMenuItem(i.ToString(CultureInfo.InvariantCulture)
                        , null, graphControl_SypbolSizeMenuItem_Click);
                    if ((int)graphPaneLineItems[graphPaneLineItems.Count - 1].Symbol.Size == i)
                    {
                        symbolSize.Checked = true;
                    }
                    curSymbolSizeMenu.DropDownItems.Add(symbolSize);
                }
                symbolMenu.DropDownItems.Add(curSymbolSizeMenu);
            }

            // The library's own menu items are renamed from resources keyed by "Graph_Context_"
            // plus each item's Tag.
            foreach (ToolStripItem item in menu.Items)
            {
                item.Text = tavl.Properties.Resources.ResourceManager.GetString("Graph_Context_" + item.Tag);
            }

            menu.Items.Add(lineMenu);
            menu.Items.Add(symbolMenu);

            // The activity-spans switch is offered on every chart except the work-time, altitude
            // and speed charts. Its check mark is read from configuration keyed by the pane's Tag.
            if (graphControl != workTimeGraph && graphControl != altitudesGraph && graphControl != speedGraph)
            {
                var showActivitySpans = new ToolStripMenuItem(tavl.Properties.Resources.GraphMenuItem_ShowActivitySpans,
                null, showActivitySpansToolStripMenuItem_Click);
                if (graphControl.GraphPane.Tag != null)
                {
                    showActivitySpans.Checked = GetConfigurationBoolValue(graphControl.GraphPane.Tag.ToString(), GraphicConfigurationShowActivitySpans);
                }
                menu.Items.Add(showActivitySpans);
            }
        }

        /// <summary>
        /// Sets the step type from the clicked item's Tag on every line item in the current pane.
        /// The menu is rebuilt each time it opens, so other items don't need unchecking here.
        /// </summary>
        private void graphControl_StepTypeMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                var graphPaneLineItems = GetCurrentGraphPaneLineItems();
                if (graphPaneLineItems.Count > 0)
                {
                    clickedItem.Checked = true;
                    foreach (LineItem lineItem in graphPaneLineItems)
                    {
                        lineItem.Line.StepType = (StepType)clickedItem.Tag;
                    }

                    var graphControl = GetCurrentZedGraphControl();

                    if (graphControl != null)
                    {
                        graphControl.AxisChange();
                        graphControl.Invalidate();
                    }
                }
            }
        }

        private void graphControl_SypbolTypeMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                var graphPaneLineItems = GetCurrentGraphPaneLineItems();
                if (graphPaneLineItems.Count > 0)
                {
                    clickedItem.Checked = true;
                    foreach (LineItem lineItem in graphPaneLineItems)
                    {
                        lineItem.Symbol.Type = (SymbolType)(clickedItem.Tag);
                    }

                    var graphControl = GetCurrentZedGraphControl();

                    if (graphControl != null)
                    {
                        graphControl.AxisChange();
                        graphControl.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// The new symbol size is derived from the clicked item's text. Convert.ToInt32 parses the
        /// text, so it must stay plain digits.
        /// </summary>
        private void graphControl_SypbolSizeMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                var graphPaneLineItems = GetCurrentGraphPaneLineItems();
                if (graphPaneLineItems.Count > 0)
                {
                    clickedItem.Checked = true;
                    foreach (LineItem lineItem in graphPaneLineItems)
                    {
                        lineItem.Symbol.Size = Convert.ToInt32(clickedItem.Text) + 1;
                    }

                    var graphControl = GetCurrentZedGraphControl();

                    if (graphControl != null)
                    {
                        graphControl.AxisChange();
                        graphControl.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Flips the check mark and uses the new value as the visibility of every line in the pane.
        /// </summary>
        private void graphControl_ShowLineMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                var graphPaneLineItems = GetCurrentGraphPaneLineItems();
                if (graphPaneLineItems.Count > 0)
                {
                    clickedItem.Checked = !clickedItem.Checked;
                    foreach (var lineItem in graphPaneLineItems)
                    {
                        lineItem.Line.IsVisible = clickedItem.Checked;
                    }

                    var graphControl = GetCurrentZedGraphControl();

                    if (graphControl != null)
                    {
                        graphControl.AxisChange();
                        graphControl.Invalidate();
                    }
                }
            }
        }

        private void graphControl_FillLineMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;
            if (clickedItem != null)
            {
                var graphPaneLineItems = GetCurrentGraphPaneLineItems();
                if (graphPaneLineItems.Count > 0)
                {
                    // Turning fill on replaces the fill with a new one in each line's own colour;
                    // turning it off only hides the existing fill.
                    clickedItem.Checked = !clickedItem.Checked;
                    foreach (var lineItem in graphPaneLineItems)
                    {
                        lineItem.Line.Fill.IsVisible = clickedItem.Checked;
                        if (clickedItem.Checked)
                        {
                            lineItem.Line.Fill = new Fill(lineItem.Line.Color);
                        }
                    }

                    var graphControl = GetCurrentZedGraphControl();

                    if (graphControl != null)
                    {
                        graphControl.AxisChange();
                        graphControl.Invalidate();
                    }
                }
            }
        }


        /// <summary>
        /// A wheel zoom keeps the X scale as it is but re-fits Y and Y2. The marker is then redrawn
        /// so that it spans the new Y range.
        /// </summary>
        private void graphControl_MouseWheel(object sender, MouseEventArgs e)
        {
            var graphControl = sender as ZedGraphControl;
            if (graphControl != null)
            {
                ResetAutoScale(graphControl, false, true);
            }
            ShowSelectedPoint();
        }

        /// <summary>
        /// Returns null when the selected tab holds no ZedGraphControl; otherwise returns every
        /// line curve of that chart's main pane.
        /// </summary>
        private List<LineItem> GetCurrentGraphPaneLineItems()
        {
            var graphControl = GetCurrentZedGraphControl();
            if (graphControl == null)
            {
                return null;
            }

            return GetAllLineItems(graphControl.GraphPane);
        }

        /// <summary>
        /// Keeps only curves that report IsLine and are LineItem instances, in CurveList order, so
        /// marker lines are included.
        /// </summary>
        private static List<LineItem> GetAllLineItems(GraphPane graphPane)
        {
            return graphPane.CurveList.Where(x => x.IsLine).OfType<LineItem>().ToList();
        }

        /// <summary>
        /// Takes the first ZedGraphControl placed directly on the selected tab, or null if there is
        /// none.
        /// </summary>
        private ZedGraphControl GetCurrentZedGraphControl()
        {
            return tabControl.SelectedTab.Controls.OfType<ZedGraphControl>().FirstOrDefault();
        }

        /// <summary>
        /// Resets auto-scaling on the chosen axes of every pane in the control, using one Graphics
        /// that is disposed afterwards. workTimeGraph has its axes recalculated whichever control
        /// was passed.
        /// </summary>
        private void ResetAutoScale(ZedGraphControl graphControl, bool resetX = true, bool resetY = true, bool resetY2 = true)
        {
            using (var g = graphControl.CreateGraphics())
            {
                foreach (var pane in graphControl.MasterPane.PaneList)
                {
                    if (resetX)
                    {
                        pane.XAxis.ResetAutoScale(pane, g);
                    }
                    if (resetY)
                    {
                        pane.YAxis.ResetAutoScale(pane, g);
                    }
                    if (resetY2)
                    {
                        pane.Y2Axis.ResetAutoScale(pane, g);
                    }
                }
                workTimeGraph.AxisChange();
            }
        }

        /// <summary>
        /// Collects every pane of every ZedGraphControl on every tab into a list.
        /// </summary>
        private IEnumerable<GraphPane> GetAllGraphPanes()
        {
            return this.tabControl.TabPages.OfType<TabPage>().SelectMany(x => x.Controls.OfType<ZedGraphControl>()).SelectMany(x => x.MasterPane.PaneList).ToList();
        }
    }
}
