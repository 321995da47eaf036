using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using Telleza.Common;
using ZedGraph;

namespace tavl.Graph
{
    internal partial class GraphsForm
    {
        private static void SetConfigurationValue(string sourceNameId, string key, object value)
        {
            GraphicConfiguration graphicConfiguration = AppConfig.Default.GraphicConfiguration == null ? null : AppConfig.Default.GraphicConfiguration.FirstOrDefault(x => string.Equals(x.Source, sourceNameId, StringComparison.InvariantCulture));

            if (graphicConfiguration == null)
                return;

            switch (key)
            {
                case GraphicConfigurationShowLine:
                    graphicConfiguration.ShowLine = (bool)value;
                    break;
                case GraphicConfigurationFillLine:
                    graphicConfiguration.FillLine = (bool)value;
                    break;
                case GraphicConfigurationSymbolType:
                    graphicConfiguration.SymbolType = (int)value;
                    break;
                case GraphicConfigurationSymbolSize:
                    graphicConfiguration.SymbolSize = (float)value;
                    break;
                case GraphicConfigurationStepType:
                    graphicConfiguration.StepType = (ZedGraph.StepType)value;
                    break;
                case GraphicConfigurationShowActivitySpans:
                    graphicConfiguration.ShowActivitySpans = (bool)value;
                    break;
            }
        }

        private string GetConfigurationValue(string sourceNameId, string key)
        {
            GraphicConfiguration graphicConfiguration = AppConfig.Default.GraphicConfiguration == null ? null : AppConfig.Default.GraphicConfiguration.FirstOrDefault(x => String.Equals(x.Source, sourceNameId, StringComparison.InvariantCulture));

            if (graphicConfiguration != null)
            {
                switch (key)
                {
                    case GraphicConfigurationShowLine:
                        return graphicConfiguration.ShowLine.ToString(CultureInfo.InvariantCulture);
                    case GraphicConfigurationFillLine:
                        return graphicConfiguration.FillLine.ToString(CultureInfo.InvariantCulture);
                    case GraphicConfigurationSymbolType:
                        return graphicConfiguration.SymbolType.ToString(NumberFormatInfo.InvariantInfo);
                    case GraphicConfigurationSymbolSize:
                        return graphicConfiguration.SymbolSize.ToString(NumberFormatInfo.InvariantInfo);
                    case GraphicConfigurationStepType:
                        return ((int)graphicConfiguration.StepType).ToString(NumberFormatInfo.InvariantInfo);
                    case GraphicConfigurationShowActivitySpans:
                        return graphicConfiguration.ShowActivitySpans.ToString(CultureInfo.InvariantCulture);
                }
            }

            switch (key)
            {
                case GraphicConfigurationShowLine:
                    return AppConfig.Default.ShowLineInGraphic.ToString(CultureInfo.InvariantCulture);
                case GraphicConfigurationFillLine:
                    return AppConfig.Default.FillLineInGraphic.ToString(CultureInfo.InvariantCulture);
                case GraphicConfigurationSymbolType:
                    return ((int)AppConfig.Default.SymbolTypeInGraphic).ToString(CultureInfo.InvariantCulture);
                case GraphicConfigurationSymbolSize:
                    return AppConfig.Default.SymbolSizeInGraphic.ToString(NumberFormatInfo.InvariantInfo);
                case GraphicConfigurationStepType:
                    return ((int)AppConfig.Default.StepTypeInGraphic).ToString(CultureInfo.InvariantCulture);
                case GraphicConfigurationShowActivitySpans:
                    return false.ToString(CultureInfo.InvariantCulture);
            }

            return string.Empty;
        }

        private StepType GetConfigurationStepTypeValue(string sourceNameId, string key)
        {
            return (StepType) int.Parse( GetConfigurationValue(sourceNameId, key), CultureInfo.InvariantCulture);
        }

        private bool GetConfigurationBoolValue(string sourceNameId, string key)
        {
            return bool.Parse(GetConfigurationValue(sourceNameId, key));
        }

        private SymbolType GetConfigurationSymbolTypeValue(string sourceNameId, string key)
        {
            return (SymbolType)int.Parse(GetConfigurationValue(sourceNameId, key), CultureInfo.InvariantCulture);
        }

        private float GetConfigurationFloatValue(string sourceNameId, string key)
        {
            return float.Parse(GetConfigurationValue(sourceNameId, key), CultureInfo.InvariantCulture);
        }

        private static void RemoveFromGraphicConfigurationList(GraphicConfiguration graphicConfiguration)
        {
            for (int i = 0; i < AppConfig.Default.GraphicConfiguration.Count; i++)
                if (AppConfig.Default.GraphicConfiguration[i].Source == graphicConfiguration.Source)
                    AppConfig.Default.GraphicConfiguration.RemoveAt(i--);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ZedGraph.ZedGraphControl zedGraphControl in tabControl.SelectedTab.Controls.OfType<ZedGraph.ZedGraphControl>())
                zedGraphControl.AxisChange();
        }

        private static void SetGraphPaneProperties(ZedGraph.GraphPane graphPane)
        {
            graphPane.Title.FontSpec.Size = AppConfig.Default.FontSizeInGraphic;
            graphPane.Legend.FontSpec.Size = AppConfig.Default.FontSizeInGraphic;

            graphPane.XAxis.MajorGrid.IsVisible = false;
            graphPane.XAxis.MinorGrid.IsVisible = false;
            graphPane.YAxis.MajorGrid.IsVisible = false;
            graphPane.YAxis.MinorGrid.IsVisible = false;
        }

        private static void SetTextItemProperties(ZedGraph.TextObj textItem)
        {
            textItem.FontSpec.Size = AppConfig.Default.FontSizeInGraphic;
        }

        private void GraphsForm_KeyDown(object sender, KeyEventArgs e)
        {
            _ctrlKeyTimeStamp = DateTime.Now;
            _ctrlKey = e.Control;
            DelayedControlKeyResset();
        }

        private void GraphsForm_KeyUp(object sender, KeyEventArgs e)
        {
            _ctrlKey = e.Control;
        }

        private void DelayedControlKeyResset()
        {
            ThreadPool.QueueUserWorkItem(state =>
                                         {
                                             try
                                             {
                                                 Thread.Sleep(1000);
                                                 if (DateTime.Now - _ctrlKeyTimeStamp > new TimeSpan(0, 0, 0, 0, 500))
                                                     _ctrlKey = false;
                                             }
                                             catch (Exception exception)
                                             {
                                                 Program.LogAndShowExeption(exception);
                                             }
                                         });
        }

        private void SetCompareChartData(DataSet graphicsDataSet)
        {
            compareGraphChartControl.SuspendLayout();
            legendControlGroup.BeginUpdate();

            DataTable messageDataTable = graphicsDataSet.Tables["MESSAGE"];
            DataTable dataSourceDataTable = graphicsDataSet.Tables["DATASOURCE"];
            DataTable clientDataSourceDataTable = graphicsDataSet.Tables["CLIENTDATASOURCE"];
            DataTable dataDataTable = graphicsDataSet.Tables["DATA"];

            if (messageDataTable == null || dataSourceDataTable == null || dataDataTable == null || clientDataSourceDataTable == null)
            {
                legendControlGroup.EndUpdate();
                compareGraphChartControl.ResumeLayout();
                return;
            }

            _messages = messageDataTable.AsEnumerable().Select(x => new Message(x)).ToDictionary(x => x.MessageId, x => x);
            _messagesByDateTime = _messages.Values.ToSortedDictionary(x => x.DateTime);
            _clientDataSources = clientDataSourceDataTable.AsEnumerable().Select(x => new ClientDataSource(x)).ToDictionary(x => x.ClientDataSourceId, x => x);
            _dataSources = dataSourceDataTable.AsEnumerable().Select(x => new DataSource(_clientDataSources, x)).ToDictionary(x => x.DataSourceId, x => x);

            SetDataSourceValues(dataDataTable, _dataSources, _messages);
            SetGpsDataSourceValues(_messagesByDateTime.Values, _dataSources);

            messageDataTable = CreateMessageTable(messageDataTable, _dataSources.Values, _messages);

            _dataSourcesByType = _dataSources.Values
                                             .Where(x => x.HasData && !_excludedInputTypes.Contains(x.InputType))
                                             .OrderBy(x => x.UnitType)
                                             .ThenBy(x => x.InputType)
                                             .ThenBy(x => x.Name)
                                             .ToArray();

            SetUpChartControl(_dataSourcesByType, messageDataTable);

            legendControlGroup.EndUpdate();
            compareGraphChartControl.ResumeLayout();
        }

        private void SetGpsDataSourceValues(ICollection<Message> messages, IDictionary<int, DataSource> dataSources)
        {
            DataSource canDistanceDataSource = dataSources.Values.FirstOrDefault(x => x.InputType == InputType.CanOdometr);
            double canDistance = canDistanceDataSource == null ? 0d : messages.Select(x => x[canDistanceDataSource]).Where(x => x.HasValue).Select(x => x.Value).FirstOrDefault();

            double odometer = canDistance;
            Message previousMessage = null;
            foreach (Message currentMessage in messages)
            {
                if (previousMessage != null)
                    odometer += Jalterex.Gps.GpsUtil.Distance(previousMessage.Longitude, previousMessage.Latitude, currentMessage.Longitude, currentMessage.Latitude);

                currentMessage[_speedDataSource] = (double)currentMessage.Speed;
                currentMessage[_gpsDistanceDataSource] = odometer;
                previousMessage = currentMessage;
            }

            dataSources[_speedDataSource.DataSourceId] = _speedDataSource;
            dataSources[_gpsDistanceDataSource.DataSourceId] = _gpsDistanceDataSource;
        }

        private void ConfigureChartControl()
        {
            compareGraphRangeControl.RangeChanged -= compareGraphRangeControl_RangeChanged;

            compareGraphDiagram.EnableAxisXZooming = true;
            compareGraphDiagram.EnableAxisXScrolling = true;
            compareGraphDiagram.ZoomingOptions.UseKeyboardWithMouse = true;

            compareGraphDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Minute;
            compareGraphDiagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Minute;
            compareGraphDiagram.AxisX.Label.DateTimeOptions.Format = DateTimeFormat.General;

            compareGraphDiagram.AxisX.WholeRange.SetMinMaxValues(MainForm.Instance.TrackForm.DateFrom, MainForm.Instance.TrackForm.DateTo);
            compareGraphDiagram.AxisX.WholeRange.SetMinMaxValues(MainForm.Instance.TrackForm.DateFrom, MainForm.Instance.TrackForm.DateTo);

            compareGraphRangeControl.RangeChanged += compareGraphRangeControl_RangeChanged;
        }


        private void SetUpChartControl(ICollection<DataSource> dataSources, DataTable messageTable)
        {
            PaletteEntry[] paletteEntries = compareGraphChartControl.GetPaletteEntries(dataSources.Count(x => x.HasData));
            int i = 0;
            CreateAxisByUnits(dataSources);
            compareGraphChartControl.Series.Clear();

            foreach (DataSource dataSource in dataSources.Where(x => x.HasData))
            {
                dataSource.PaletteEntry = paletteEntries[i++];
                dataSource.BindToData(messageTable);
                compareGraphChartControl.Series.Add(dataSource.Series);
                dataSource.View.RangeControlOptions.Visible = false;

                CheckEdit legendControl = dataSource.LegendControl;
                legendControl.EditValueChanged += OnSeriesVisibilityChanged;
                var seriesLayoutItem = legendControlGroup.AddItem(string.Empty, legendControl, chartLegedEmptySpaceItem, DevExpress.XtraLayout.Utils.InsertType.Top);
                seriesLayoutItem.TextVisible = false;
            }

            ConfigureChartControl();

            foreach (DataSource dataSource in dataSources.Where(x => x.HasData))
            {
                dataSource.Series.Visible = false;
                dataSource.LegendControl.Checked = false;
            }
        }

        private void OnSeriesVisibilityChanged(object sender, EventArgs e)
        {
            CheckEdit seriesVisibilityControl = sender as CheckEdit;
            if (_dataSources == null || seriesVisibilityControl == null)
                return;

            DataSource dataSource = seriesVisibilityControl.Tag as DataSource;
            if (dataSource == null || dataSource.Axis == null)
                return;

            SwiftPlotDiagramSecondaryAxisY axis = dataSource.Axis;

            axis.Visible = seriesVisibilityControl.Checked || _dataSources.Values.Any(x => x.HasData && x.Units == dataSource.Units && x != dataSource && x.Series.Visible);
            compareGraphRangeControl.Client = new CustomRangeClient(dataSource);
        }

        private void CreateAxisByUnits(IEnumerable<DataSource> dataSources)
        {
            try
            {
                var unitsAndDataSources = dataSources
                    .Where(x => x.HasData)
                    .Where(x => x.HasUnits)
                    .GroupBy(x => x.Units)
                    .Select(x => new { Unit = x.Key, DataSources = x.ToArray() });

                SwiftPlotDiagramSecondaryAxisY secondaryAxisY;
                foreach (var item in unitsAndDataSources)
                {
                    secondaryAxisY = new SwiftPlotDiagramSecondaryAxisY(item.Unit) { Visible = false };
                    secondaryAxisY.WholeRange.AlwaysShowZeroLevel = false;
                    secondaryAxisY.Label.EndText = string.Format(" {0}", item.Unit);

                    compareGraphDiagram.SecondaryAxesY.Add(secondaryAxisY);

                    foreach (DataSource dataSource in item.DataSources)
                        dataSource.Axis = secondaryAxisY;
                }
            }
            catch (Exception exception)
            {
                Log.ErrorFormat("Error in CreateAxisByUnits(): {0}", exception);
            }
        }

        private static void SetDataSourceValues(DataTable dataTable, IDictionary<int, DataSource> dataSources, IDictionary<long, Message> messages)
        {
            long messageId;
            int dataSourceId;
            double? value;
            DataSource dataSource;
            foreach (DataRow dataRow in dataTable.AsEnumerable())
            {
                if (dataRow.IsNull("MessageId") || dataRow.IsNull("DataSourceId"))
                    continue;

                messageId = dataRow.Field<long>("MessageId");
                dataSourceId = dataRow.Field<int>("DataSourceId");
                value = dataRow.Field<double?>("Value");
                dataSource = dataSources[dataSourceId];

                if (value.HasValue)
                {
                    dataSource.HasData = true;
                    messages[messageId][dataSource] = value;
                }
            }
        }

        private static DataTable CreateMessageTable(DataTable messageTable, IEnumerable<DataSource> dataSources, IDictionary<long, Message> messages)
        {
            messageTable = messageTable.Copy();
            messageTable.BeginLoadData();
            foreach (DataSource dataSource in dataSources.Where(x => !messageTable.Columns.Contains(x.Name)))
                messageTable.Columns.Add(dataSource.Name, typeof(double));

            long messageId;
            Message message;
            double? value;
            foreach (DataRow dataRow in messageTable.AsEnumerable())
            {
                messageId = dataRow.Field<long>("MessageId");
                message = messages[messageId];
                foreach (DataSource dataSource in message.DataSources)
                {
                    value = message[dataSource];
                    if (value.HasValue)
                        dataRow[dataSource.Name] = value.Value;
                }
            }

            InterpolateEmptyValues(messageTable);
            messageTable.EndLoadData();
            return messageTable;
        }

        private static void InterpolateEmptyValues(DataTable messageTable)
        {
            foreach (DataColumn dataColumn in messageTable.Columns)
                InterpolateEmptyValues(dataColumn, messageTable);
        }

        private static void InterpolateEmptyValues(DataColumn column, DataTable messageTable)
        {
            List<DataRow> dataRowsWithMissingInterpolatedValue = new List<DataRow>();

            object lastValue = null;
            foreach (DataRow dataRow in messageTable.AsEnumerable())
            {
                if (dataRow.IsNull(column))
                {
                    if (lastValue == null)
                        dataRowsWithMissingInterpolatedValue.Add(dataRow);
                    else
                        dataRow[column] = lastValue;
                }
                else
                {
                    lastValue = dataRow[column];

                    foreach (DataRow dr in dataRowsWithMissingInterpolatedValue)
                        dr[column] = lastValue;

                    dataRowsWithMissingInterpolatedValue.Clear();
                }
            }
        }

        private void OnCompareGraphChartControlMouseClick(object sender, MouseEventArgs e)
        {
            if (showInformationCheckEdit.Checked || updateTrackCheckEdit.Checked)
            {
                if ((ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    DevExpress.XtraCharts.ChartHitInfo dxChartHitInfo = compareGraphChartControl.CalcHitInfo(e.X, e.Y);

                    if (compareGraphDiagram != null)
                    {
                        _onGraphClick = true;
                        var time = compareGraphDiagram.PointToDiagram(dxChartHitInfo.HitPoint).DateTimeArgument;
                        ShowGraphInfo(time);
                        _onGraphClick = false;
                    }
                }
            }
        }

        private async Task UpdateSelection()
        {
            await UpdateSelection(compareGraphChartControl);
            await UpdateSelection(graphChartControl);
        }

        private async Task UpdateSelection(DevExpress.XtraCharts.ChartControl chartControl)
        {
            if (chartControl == null)
                return;

            foreach (DevExpress.XtraCharts.Series series in chartControl.Series)
                series.ClearSelection();

            DateTime dateFrom, dateTo;
            if (chartControl == compareGraphChartControl)
                dateFrom = ((DevExpress.XtraCharts.DateTimeRange)((DevExpress.XtraCharts.XYDiagram2D)chartControl.Diagram).AxisX.VisualRange).MinValue;
            else
                dateFrom = ((DevExpress.XtraCharts.DateTimeRange)((DevExpress.XtraCharts.XYDiagram2D)chartControl.Diagram).AxisX.VisualRange).MaxValue.AddSeconds(-20.0);
            dateTo = ((DevExpress.XtraCharts.DateTimeRange)((DevExpress.XtraCharts.XYDiagram2D)chartControl.Diagram).AxisX.VisualRange).MaxValue;

            await UpdateSelection(dateFrom, dateTo);
        }

        private async Task UpdateSelection(DateTime dateFrom, DateTime dateTo)
        {
            DataSource[] selectedDataSources = _dataSources.Values.Where(x => x.HasData && x.Series.Visible && x.MessageIdSortedSessionReadGroups.Count > 0).ToArray();
            await MainForm.Instance.TrackForm.SelectAsync(selectedDataSources, SelectedRangeMessages, dateFrom, dateTo);
        }

        private void ShowGraphInfo(DateTime dateTime)
        {
            try
            {
                Message message = GetMessage(dateTime);
                Message[] selectedMessages = new[] { message };
                DataSource[] selectedDataSources = _dataSources.Values.Where(x => x.HasData && x.Series.Visible).ToArray();

                if (showInformationCheckEdit.Checked)
                    FrmGraphInfo.Instance.Show(selectedMessages, selectedDataSources);

                if (updateTrackCheckEdit.Checked)
                {
                    // MoveToMessage
                    MainForm.Instance.TrackForm.SelectMessage(message.MessageId, true);
                }
            }
            catch (Exception exception)
            {
                Log.ErrorFormat("Error in ShowGraphInfo(...): {0}", exception);
            }
        }

        private async Task ShowGraphInfo(DateTime dateFrom, DateTime dateTo)
        {
            DataSource[] selectedDataSources = _dataSources.Values.Where(x => x.HasData && x.Series.Visible).ToArray();

            if (showInformationCheckEdit.Checked)
                await FrmGraphInfo.Instance.Show(selectedDataSources, RangeType.Range, dateFrom, dateTo, SelectedRangeMessages);

            if (updateTrackCheckEdit.Checked)
            {
                // ShowForSelection
                await MainForm.Instance.TrackForm.SelectAsync(selectedDataSources, SelectedRangeMessages, dateFrom, dateTo);
            }
        }

        private async void OnShowInformationChanged(object sender, EventArgs e)
        {
            FrmGraphInfo.Instance.Visible = showInformationCheckEdit.Checked;

            if (!showInformationCheckEdit.Checked)
            {
                return;
            }

            await ShowGraphInfo(compareGraphRangeControl.SelectionRange);
        }

        private async void OnUpdateTrackChanged(object sender, EventArgs e)
        {
            SelectedRangeMessages.Checked = updateTrackCheckEdit.Checked;

            if (!updateTrackCheckEdit.Checked)
            {
                await MainForm.Instance.TrackForm.SelectAsync(new DataSource[] { }, SelectedRangeMessages, MainForm.Instance.TrackForm.DateFrom, MainForm.Instance.TrackForm.DateTo);
            }
        }

        private Message GetMessage(DateTime dateTime)
        {
            SortedDictionary<DateTime, Message> messagesByDateTime = _messagesByDateTime;
            if (messagesByDateTime == null)
                return null;

            Message message;
            if (messagesByDateTime.TryGetValue(dateTime, out message))
                return message;

            double minTimeSpan = double.MaxValue;
            foreach (var candidate in messagesByDateTime.Values)
            {
                var diff = Math.Abs((candidate.DateTime - dateTime).TotalSeconds);
                if (diff > minTimeSpan)
                    return message;
                message = candidate;
                minTimeSpan = diff;
            }
            return message;
        }

        private async void OnCompareGraphRangeChanged(object sender)
        {
            await UpdateSelection(compareGraphRangeControl.SelectionRange);
        }
    }
}
