/*
 * Rebuilds the graphs form from a DataSet of track data. SetData optionally median-filters the
 * MESSAGE table and stores the data set. It then tears down the previous load through Clear and
 * ClearChartControl, which remove curves, non-static tabs, legend items and the cached data
 * sources and messages. It refills every view for one chosen object and restores the tab that was
 * selected before. SelectMessage maps a message id to its GPS time and highlights that time on the
 * graphs. Three lazy iterators work on ascending work-time messages: one fills hour-long gaps, one
 * groups messages into working or stopped periods, and one stretches each period to the start of
 * the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using ZedGraph;
using tavl.Properties;
using Telleza.Common.Track;

namespace tavl.Graph
{
    internal partial class GraphsForm : XtraForm
    {
        #region Non-Public Methods

        public async Task SetData(DataSet graphicsData)
        {
            // The chart stays suspended and in init mode for the whole method, across every await
            // below, until the EndInit and ResumeLayout at its end.
            compareGraphChartControl.Series.Clear();
            compareGraphChartControl.SuspendLayout();
            compareGraphChartControl.BeginInit();

            DataTable messageTable = graphicsData.Tables["MESSAGE"];

            // The filter needs the setting enabled and at least three message rows, and it runs
            // before any view reads the data set.
            if (AppConfig.Default.UseMedianTrackSpeedFilter && messageTable != null && messageTable.Rows.Count > 2)
            {
                ApplyMedianFilter(messageTable);
            }

            _graphicsData = graphicsData;
            // The tab index is captured before Clear removes the dynamic tabs, and it is restored
            // below only if that index still exists after the tabs are rebuilt.
            _selectedTabPageIndex = tabControl.SelectedIndex;

            await Clear();

            InitStaticTabs();
            SetCompareChartData(graphicsData);

            // The object whose Number matches the selected track object is chosen; otherwise the
            // first OBJECT row is used, so the table must hold at least one row.
            DataRow objectRow = graphicsData.Tables["OBJECT"].AsEnumerable()
                .FirstOrDefault(x => x.Field<string>("Number") == TrackData.SelectedObject);

            if (objectRow == null)
            {
                objectRow = graphicsData.Tables["OBJECT"].Rows[0];
            }

            int objectId = (int)objectRow["ObjectId"];

            // Every view below is filled for the same objectId from the same data set.
            SetWorkTimeParameters();
            SetSpeedAndAltitudeData(graphicsData, objectId);
            SetEngineDataSourceData(graphicsData, objectId);
            SetAllDataSourcesData(graphicsData, objectId);

            if (tabControl.TabCount > _selectedTabPageIndex)
            {
                tabControl.SelectedIndex = _selectedTabPageIndex;
            }

            await SelectMessage();

            compareGraphChartControl.EndInit();
            compareGraphChartControl.ResumeLayout();
        }

        private async Task Clear()
        {
            // Configuration is saved while the old curves and tabs still exist.
            SaveConfiguration();
            ClearMarkers();

            speedGraph.GraphPane.CurveList.Clear();
            altitudesGraph.GraphPane.CurveList.Clear();
            workTimeGraph.GraphPane.CurveList.Clear();
            workTimeGraph.GraphPane.GraphObjList.Clear();

            var tabPagesToRemove = new List<TabPage>();

            // Tabs to remove are collected first, because removing them while enumerating TabPages
            // would change the collection being iterated.
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                if (!_staticTabPages.Contains(tabPage))
                {
                    tabPagesToRemove.Add(tabPage);
                }
                else if (Visible && tabControl.SelectedTab == tabPage)
                {
                    ZedGraphControl graph = tabPage.Controls.OfType<ZedGraphControl>().FirstOrDefault();

                    if (graph != null)
                    {
                        graph.Refresh();
                    }
                }
            }

            foreach (TabPage tabPage in tabPagesToRemove)
            {
                tabControl.TabPages.Remove(tabPage);
            }

            await ClearChartControl();
        }

        public async Task SelectMessage(long messageId, bool clearPreviouse)
        {
            // A selection that comes from a graph click is sent back to the track form at its
            // current binding position, and no point is highlighted here.
            if (_onGraphClick)
            {
                MainForm.Instance.TrackForm.TrackBindingSourceCurrentChanged = false;
                await MainForm.Instance.TrackForm.ShowLocation(MainForm.Instance.TrackForm.TrackBindingSource.Position, true);
                return;
            }

            if (_graphicsData == null)
            {
                return;
            }

            // Rows.Find matches messageId against the MESSAGE table's primary key.
            DataRow messageRow = _graphicsData.Tables["MESSAGE"].Rows.Find(messageId);

            if (messageRow == null)
            {
                return;
            }

            object gpsTime = messageRow["GpsTime"];

            if (gpsTime == null || gpsTime == DBNull.Value)
            {
                return;
            }

            DateTime time = (DateTime)gpsTime;

            // The culture string round trip uses the default general format, which has no
            // fractional seconds, so the highlighted time is cut to whole seconds; for example,
            // 10:15:30.750 becomes 10:15:30.
            ShowSelectedPoint(
                new XDate(DateTime.Parse(time.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture)),
                true,
                clearPreviouse);
        }

        /// <summary>
        /// Inserts standstill messages into every gap of an hour or more between messages
        /// </summary>
        /// <param name="workTimeMessages">Messages that are ordered by date ascending</param>
        /// <returns>Messages with the gaps filled</returns>
        private IEnumerable<WorkTimeMessage> FillTimeGaps(IEnumerable<WorkTimeMessage> workTimeMessages)
        {
            // Each message is yielded only when the next one arrives, so the gap to it can be
            // filled first.
            WorkTimeMessage prev = null;
            var maxGap = new TimeSpan(1, 0, 0);

            foreach (var m in workTimeMessages)
            {
                if (prev != null)
                {
                    yield return prev;

                    var gap = m.DateTime - prev.DateTime;

                    // Example: prev at 10:00 and next at 12:30 insert entries at 11:00 and 12:00,
                    // after which the 30-minute remainder stops the loop. A gap of exactly one
                    // hour inserts an entry with the same time as the next message.
                    while (maxGap <= gap)
                    {
                        prev = new WorkTimeMessage(prev.DateTime + maxGap, false, 0);
                        gap = m.DateTime - prev.DateTime;

                        yield return prev;
                    }
                }

                prev = m;
            }

            // The last message is yielded here, and empty input yields nothing.
            if (prev != null)
            {
                yield return prev;
            }
        }

        /// <summary>
        /// Produces working or stopped periods based on messages that are ordered by date ascending
        /// </summary>
        /// <param name="workTimeMessages">Messages that are ordered by date ascending</param>
        /// <returns>Working or stopped periods</returns>
        private IEnumerable<WorkTimeState> GetWorkTimeStates(IEnumerable<WorkTimeMessage> workTimeMessages)
        {
            // For empty input, state stays null and the final yield returns a single null.
            WorkTimeState state = null;
            WorkTimeMessage prev = null;

            foreach (var m in workTimeMessages)
            {
                if (prev == null)
                {
                    state = new WorkTimeState()
                    {
                        From = m,
                        To = m,
                        IsWorking = IsWorking(m) ?? false,
                        WorkTimeMessages = new List<WorkTimeMessage> { m }
                    };
                }
                else
                {
                    var previousIsWorking = IsWorking(prev) ?? false;
                    // A message with unknown status inherits the previous status, but that value
                    // is only used when a new state starts.
                    var currentIsWorking = IsWorking(m) ?? previousIsWorking;
                    // HasStateChanged alone decides where a period splits.
                    var hasStateChanged = HasStateChanged(prev, m);

                    if (hasStateChanged)
                    {
                        yield return state;

                        state = new WorkTimeState()
                        {
                            From = m,
                            To = m,
                            IsWorking = currentIsWorking,
                            WorkTimeMessages = new List<WorkTimeMessage>()
                        };
                    }
                    else
                    {
                        state.To = m;
                    }

                    // A new state's list starts empty, so its first message is added here, just
                    // like a message that extends the current state.
                    state.WorkTimeMessages.Add(m);
                }

                prev = m;
            }

            yield return state;
        }

        private IEnumerable<WorkTimeState> ProlongStatesToPrevious(IEnumerable<WorkTimeState> states)
        {
            WorkTimeState prev = null;

            foreach (var state in states)
            {
                if (prev != null)
                {
                    // Each period's end moves to the next period's start, so the periods touch
                    // with no gaps; for example, 08:00–09:40 followed by 10:00–11:00 becomes
                    // 08:00–10:00. The last period keeps its own end.
                    prev.To = state.From;
                    yield return prev;
                }

                prev = state;
            }

            if (prev != null)
            {
                yield return prev;
            }
        }

        private async void showActivitySpansToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;

            if (menuItem == null)
            {
                return;
            }

            ZedGraphControl graph = GetCurrentZedGraphControl();

            // Without a pane Tag there is no configuration key, so the check mark is left
            // unchanged.
            if (graph.GraphPane.Tag == null)
            {
                return;
            }

            menuItem.Checked = !menuItem.Checked;

            // The setting is stored per graph, keyed by the pane Tag, and a full reload applies
            // it.
            SetConfigurationValue(graph.GraphPane.Tag.ToString(), GraphicConfigurationShowActivitySpans, menuItem.Checked);

            await ReSetData();
        }

        private async Task ClearChartControl()
        {
            rangeControlLayoutControlGroup.Text = " ";
            compareGraphDiagram.SecondaryAxesY.Clear();
            compareGraphChartControl.Series.Clear();

            // The items are copied to an array because the loop removes them from
            // legendControlGroup.
            LayoutControlItem[] legendItems = legendControlGroup.Items
                .OfType<LayoutControlItem>()
                .Where(IsDataSourceLegendItem)
                .ToArray();

            foreach (LayoutControlItem legendItem in legendItems)
            {
                Control control = legendItem.Control;

                if (control != null && !control.IsDisposed)
                {
                    control.Dispose();
                }

                if (!legendItem.IsDisposing)
                {
                    legendItem.Dispose();
                }

                legendControlGroup.Remove(legendItem);
            }

            // The cached data sources and messages are dropped so the next load rebuilds them.
            _dataSources = null;
            _messages = null;

            // The cast selects the ChartControl overload of UpdateSelection.
            await UpdateSelection((ChartControl)null);
        }

        #endregion
    }
}
