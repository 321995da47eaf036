/*
 * Turns one tracked object's rows in a DataSet (tables OBJECT, MESSAGE, DATA, DATASOURCE and
 * CLIENTDATASOURCE) into ZedGraph curves. Speed and altitude go onto the existing speed and
 * altitude panes, a data source goes onto a new pane handed back to the caller, and engine work
 * time goes onto the work-time pane. Work time is built by a chain of lazy stages, each one
 * materialised with ToArray before the next stage runs: join, carry values forward, insert off
 * points across reporting gaps, group into states, close gaps between states, and absorb short
 * states. Every curve takes its line, fill, step and symbol settings from configuration keyed by a
 * tag, and that tag is then stored on the pane. The MESSAGE and DATA tables' shared DefaultView
 * filters are overwritten and left in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Common.Track;
using ZedGraph;
using Jalterex.Globalization;

namespace tavl.Graph
{
    internal partial class GraphsForm : XtraForm
    {
        /// <summary>
        /// Negative tags key the configuration lookups and pane Tag values for the three built-in
        /// graphs. Data-source panes use their SourceNameId string instead.
        /// </summary>
        private const int WorktimeByObjectTag = -3;
        private const int AltitudeByObjectTag = -2;
        private const int SpeedByObjectTag = -1;

        /// <summary>
        /// Adds one altitude curve and one speed curve for the object, both labelled with its
        /// Number, then rescales and repaints both graphs. It returns without drawing anything if
        /// the OBJECT table has no row with this id.
        /// </summary>
        private void SetSpeedAndAltitudeData(DataSet graphicData, int objectId)
        {
            // Object row
            var objectRow = graphicData.Tables["OBJECT"].AsEnumerable().FirstOrDefault(x => x.Field<int>("ObjectId") == objectId);
            if (objectRow == null)
                return;

            var objectNumber = objectRow.Field<string>("Number");

            var altitudePointList = new PointPairList();
            var speedPointList = new PointPairList();

            var messageView = graphicData.Tables["MESSAGE"].DefaultView;
            // The filter is set on the table's shared DefaultView and stays there after the method
            // returns, until another caller replaces it.
            messageView.RowFilter = "ObjectId = '" + objectId + "'";

            // Message row
            foreach (DataRowView messageRow in messageView)
            {
                var timeStamp = new XDate((DateTime)messageRow["GpsTime"]);
                double altitude = (int)messageRow["Altitude"];
                {
                    //For alt graph no unit conv needed
                    double speed = (int)messageRow["VectorSpeed"];
                    // A raw speed of exactly 255 is plotted as zero. Both values come from ints,
                    // so the epsilon test is an exact match.
                    if (Math.Abs(speed - 255.0) < double.Epsilon) speed = 0;
                    altitudePointList.Add(timeStamp, altitude);
                    // Speed is stored in km-based units and is converted to the configured
                    // measurement system. Altitude is plotted as stored.
                    speed = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).DisplayUnitsFromKm(speed);
                    // Rounds to at most one decimal by formatting and parsing back in the same
                    // culture, so the decimal separator survives. For example, 12.345 becomes
                    // "12.3" and then 12.3.
                    speedPointList.Add(timeStamp, Convert.ToDouble(speed.ToString("0.#", CultureInfo.CurrentCulture.NumberFormat), CultureInfo.CurrentCulture.NumberFormat));
                }
            }

            // The view has no Sort set, so points are sorted by time here so the line connects
            // them in chronological order.
            altitudePointList.Sort(SortType.XValues);
            speedPointList.Sort(SortType.XValues);
            {
                // GetNextColor is called once per curve, so the altitude and speed curves of the
                // same object get different colours.
                var altitudeCurveItem = altitudesGraph.GraphPane.AddCurve(objectNumber, altitudePointList, GetNextColor(), AppConfig.Default.SymbolTypeInGraphic);
                altitudeCurveItem.Line.IsVisible = GetConfigurationBoolValue(AltitudeByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationShowLine);
                altitudeCurveItem.Line.StepType = GetConfigurationStepTypeValue(AltitudeByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationStepType);
                altitudeCurveItem.Line.Fill.IsVisible = GetConfigurationBoolValue(AltitudeByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationFillLine);
                // When fill is enabled, the default fill is replaced with a solid fill in the line
                // colour.
                if (altitudeCurveItem.Line.Fill.IsVisible)
                {
                    altitudeCurveItem.Line.Fill = new Fill(altitudeCurveItem.Line.Color);
                }
                altitudeCurveItem.Symbol.Type = GetConfigurationSymbolTypeValue(AltitudeByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationSymbolType);
                altitudeCurveItem.Symbol.Fill = new Fill(altitudeCurveItem.Color);
                altitudeCurveItem.Symbol.Size = GetConfigurationFloatValue(AltitudeByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationSymbolSize);

                {
                    var speedCurveItem = speedGraph.GraphPane.AddCurve(objectNumber, speedPointList, GetNextColor(), AppConfig.Default.SymbolTypeInGraphic);
                    speedCurveItem.Line.IsVisible = GetConfigurationBoolValue(SpeedByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationShowLine);
                    speedCurveItem.Line.StepType = GetConfigurationStepTypeValue(SpeedByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationStepType);
                    speedCurveItem.Symbol.Type = GetConfigurationSymbolTypeValue(SpeedByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationSymbolType);
                    speedCurveItem.Symbol.Fill = new Fill(speedCurveItem.Color);
                    speedCurveItem.Symbol.Size = GetConfigurationFloatValue(SpeedByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationSymbolSize);
                    speedCurveItem.Line.Fill.IsVisible = GetConfigurationBoolValue(SpeedByObjectTag.ToString(NumberFormatInfo.InvariantInfo), GraphicConfigurationFillLine);
                    if (speedCurveItem.Line.Fill.IsVisible)
                    {
                        // Unlike the other curves, a filled speed curve always uses green rather
                        // than its own colour.
                        speedCurveItem.Line.Fill = new Fill(Color.Green);
                    }

                    altitudesGraph.GraphPane.Tag = AltitudeByObjectTag;
                    speedGraph.GraphPane.Tag = SpeedByObjectTag;

                    // Auto-scaling is reset before AxisChange so the axis ranges are recalculated
                    // from the curves now on the pane.
                    ResetAutoScale(altitudesGraph, true, true, true);

                    altitudesGraph.AxisChange();
                    altitudesGraph.Invalidate();
                    ResetAutoScale(speedGraph, true, true, true);

                    speedGraph.AxisChange();
                    speedGraph.Invalidate();
                }

            }
        }

        /// <summary>
        /// Builds a new pane holding one curve for the given data source of the object. It returns
        /// null when the object row, the data-source row or any non-null DATA row is missing, or
        /// when the linked client data source has an excluded input type.
        /// </summary>
        private GraphPane SetDataSourceData(DataSet graphicData, int objectId, int dataSourceId)
        {
            // Object row
            var objectRow = graphicData.Tables["OBJECT"].AsEnumerable().FirstOrDefault(x => x.Field<int>("ObjectId") == objectId);
            if (objectRow == null)
                return null;

            var objectNumber = objectRow.Field<string>("Number");

            var dataPointList = new PointPairList();

            // Only the first matching data-source row is used.
            var dataSources = graphicData.Tables["DATASOURCE"].Select(string.Concat("DataSourceId = '", dataSourceId, "' AND ObjectId = '", objectId, "'"));

            if (dataSources.Length == 0)
                return null;

            var dataSourceRow = dataSources[0];

            //Get mix max range
            var minValue = (double)dataSourceRow["Min"];
            var maxValue = (double)dataSourceRow["Max"];

            var dataView = graphicData.Tables["DATA"].DefaultView;
            // Null values are filtered out here, so an empty result means the source has no usable
            // readings.
            dataView.RowFilter = "DataSourceId = '" + dataSourceRow["DataSourceId"] + "' AND NOT Value IS NULL";

            var dataCount = dataView.Count;
            if (dataCount == 0)
                return null;


            //Client DataSources
            var clientDataSourceId = dataSourceRow.Field<int?>("ClientDataSourceId");
            if (clientDataSourceId != null)
            {
                var clientDataSource = graphicData.Tables["CLIENTDATASOURCE"].Select("ClientDataSourceId = " + clientDataSourceId).FirstOrDefault();
                // Exclusion compares the client data source's short Type with each entry of
                // _excludedInputTypes cast to int. It is checked only after at least one data row
                // has been found.
                if ((clientDataSource != null) && (_excludedInputTypes.Any(x => (int)x == clientDataSource.Field<short>("Type"))))
                    return null;
            }

            //Find child rows
            var messageDataReleation = graphicData.Relations.Cast<DataRelation>().First(r => r.ParentTable.TableName.Equals("MESSAGE", StringComparison.InvariantCultureIgnoreCase) && r.ChildTable.TableName.Equals("DATA", StringComparison.InvariantCultureIgnoreCase));
            foreach (DataRowView dataRowView in dataView)
            {

                var messageRow = dataRowView.Row.GetParentRow(messageDataReleation);

                var gpsTimeStamp = new XDate((DateTime)messageRow["GpsTime"]);
                var value = dataRowView["Value"] == DBNull.Value ? 0 : (double)dataRowView["Value"];

                //Only add points in range
                if (maxValue >= value && value >= minValue)
                    dataPointList.Add(gpsTimeStamp, AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(dataSourceRow["Units"].ToString(), value));
            }

            dataPointList.Sort(SortType.XValues);

            // SourceNameId serves as the configuration key for this curve's style and as the pane
            // Tag.
            var tag = dataSourceRow["SourceNameId"].ToString();

            var newGraphPane = new GraphPane();

            InitDataSourceGraph(newGraphPane, dataSourceRow["Name"].ToString());

            var curveItem = newGraphPane.AddCurve(objectNumber, dataPointList, GetNextColor(), AppConfig.Default.SymbolTypeInGraphic);
            curveItem.Line.IsVisible = GetConfigurationBoolValue(tag, GraphicConfigurationShowLine);
            curveItem.Line.StepType = GetConfigurationStepTypeValue(tag, GraphicConfigurationStepType);
            curveItem.Line.Fill.IsVisible = GetConfigurationBoolValue(tag, GraphicConfigurationFillLine);
            if (curveItem.Line.Fill.IsVisible)
            {
                curveItem.Line.Fill = new Fill(curveItem.Color);
            }
            curveItem.Symbol.Type = GetConfigurationSymbolTypeValue(tag, GraphicConfigurationSymbolType);
            curveItem.Symbol.Fill = new Fill(curveItem.Color);
            curveItem.Symbol.Size = GetConfigurationFloatValue(tag, GraphicConfigurationSymbolSize);

            newGraphPane.Tag = tag;

            // With activity spans shown, the Y axis gets 10% grace above and below so the span
            // marks do not touch the plot edge.
            if (GetConfigurationBoolValue(tag, GraphicConfigurationShowActivitySpans))
            {
                CalculateActivitySpans(dataPointList, curveItem, newGraphPane, false);
                newGraphPane.YAxis.Scale.MaxGrace = 0.1;
                newGraphPane.YAxis.Scale.MinGrace = 0.1;
            }

            return newGraphPane;
        }

        /// <summary>
        /// Builds the on/off work-time curve for the object. State comes from the ignition data
        /// source when it exists and has readings, and otherwise from speed against
        /// _workTimeMinSpeed. The result is plotted as a forward-step line of 1 for working and 0
        /// for not working.
        /// </summary>
        private void SetEngineDataSourceData(DataSet graphicData, int objectId)
        {
            var objectRow = graphicData.Tables["OBJECT"].Rows.Find(objectId);
            var objectNumber = objectRow["Number"].ToString();
            var workTimePointList = new PointPairList();

            DataRow[] dataSourceRows = null;

            // The returned id is -1 when the object has no ignition source, and in that case no
            // DataSource lookup is made.
            var ignitionId = SessionData.ClientContext.GetObjectClientDataSourceId(InputType.Ignition, TrackData.ClientId, objectId);

            if (ignitionId != -1)
            {
                // Only the first matching row is used.
                dataSourceRows = graphicData.Tables["DataSource"].Select(string.Format(CultureInfo.InvariantCulture, "ObjectId = {0} AND ClientDataSourceId = {1}", objectId, ignitionId));
            }

            // Without an ignition source, or without its row in the data set, the range defaults
            // to 0..255 and source id -1, so the join finds no data and state comes from speed alone.
            var dataSourceMin = dataSourceRows?.Length > 0 ? (double)dataSourceRows[0]["Min"] : 0.0;
            var dataSourceMax = dataSourceRows?.Length > 0 ? (double)dataSourceRows[0]["Max"] : 255.0;
            var dataSourceId = dataSourceRows?.Length > 0 ? (int)dataSourceRows[0]["DataSourceId"] : -1;

            // Left outer join of the object's messages with the ignition readings on MessageId,
            // ordered by GpsTime. A message without a reading gets a null Value, and a message
            // with several readings appears once per reading.
            var workTimeMessages =

                from m in graphicData.Tables["MESSAGE"].AsEnumerable().Where(x => x.Field<int>("ObjectId") == objectId)
                select new
                {
                    GpsTime = m.Field<DateTime>("GpsTime"),
                    MessageId = m.Field<long>("MessageId"),
                    VectorSpeed = m.Field<int>("VectorSpeed"),
                }
                into m

                    join d in graphicData.Tables["DATA"].AsEnumerable().Where(x => x.Field<int>("DataSourceId") == dataSourceId)
                        .Select(d => new
                        {
                            MessageId = d.Field<long>("MessageId"),
                            Value = d.Field<double>("Value"),
                        }) on m.MessageId equals d.MessageId
                    into md

                    from ds in md.DefaultIfEmpty()
                    orderby m.GpsTime ascending


                    select new
                    {
                        // Ignition is null when Value is null or outside Min..Max, because lifted
                        // comparisons with null are false. Otherwise it is Value > 0.5. With the
                        // range 0..1, a value of 1 gives true, 0 gives false and 3 gives null.
                        m.GpsTime,
                        Value = ds != null ? ds.Value : (double?)null,
                        m.VectorSpeed
                    } into p
                    select new WorkTimeMessage(p.GpsTime, p.Value >= dataSourceMin && p.Value <= dataSourceMax ? p.Value > 0.5 : (bool?)null, p.VectorSpeed);

            // Each stage is copied to an array before the next stage runs. This matters because
            // FillEmptyValues and AdjustStateRanges change objects they have already yielded.
            var filledMessages = FillEmptyValues(workTimeMessages).ToArray();
            var adjustedMessages = AdjustForNoDataTimeout(filledMessages, objectId).ToArray();
            var detectedStates = DetectStates(adjustedMessages).ToArray();
            var adjustedStates = AdjustStateRanges(detectedStates).ToArray();
            var workTimeStates = RemoveShortStates(adjustedStates).ToArray();

            // Flattens the states back into messages, replacing each message's Ignition with its
            // state's IsWorking and keeping its time and speed.
            var optimizedWorkTimeMessage = workTimeStates.SelectMany(x => x.WorkTimeMessages.Select(z => new WorkTimeMessage(z.DateTime, x.IsWorking, z.Speed)));

            //Show graphic

            foreach (var message in optimizedWorkTimeMessage)
            {
                // An unknown state is plotted as 0.
                workTimePointList.Add(new XDate(message.DateTime), message.Ignition ?? false ? 1 : 0);
            }

            workTimePointList.Sort(SortType.XValues);

            InitWorkTimeGraph();

            var curveItem = workTimeGraph.GraphPane.AddCurve(objectNumber, workTimePointList, GetNextColor(), AppConfig.Default.SymbolTypeInGraphic);
            curveItem.Line.IsVisible = GetConfigurationBoolValue(WorktimeByObjectTag.ToString(CultureInfo.InvariantCulture), GraphicConfigurationShowLine);
            curveItem.Line.StepType = GetConfigurationStepTypeValue(WorktimeByObjectTag.ToString(CultureInfo.InvariantCulture), GraphicConfigurationStepType);
            curveItem.Line.Fill.IsVisible = GetConfigurationBoolValue(WorktimeByObjectTag.ToString(CultureInfo.InvariantCulture), GraphicConfigurationFillLine);
            if (curveItem.Line.Fill.IsVisible)
            {
                curveItem.Line.Fill = new Fill(curveItem.Color);
            }
            // ForwardStep overrides the configured step type set above, so each value holds until
            // the next point.
            curveItem.Line.StepType = StepType.ForwardStep;
            curveItem.Symbol.Type = GetConfigurationSymbolTypeValue(WorktimeByObjectTag.ToString(CultureInfo.InvariantCulture), GraphicConfigurationSymbolType);
            curveItem.Symbol.Fill = new Fill(curveItem.Color);
            curveItem.Symbol.Size = GetConfigurationFloatValue(WorktimeByObjectTag.ToString(CultureInfo.InvariantCulture), GraphicConfigurationSymbolSize);

            // The last argument is the inverse of WorktimeGraphicShowActivityTimeSpan.
            CalculateActivitySpans(workTimePointList, curveItem, workTimeGraph.GraphPane, !AppConfig.Default.WorktimeGraphicShowActivityTimeSpan);
            workTimeGraph.GraphPane.Tag = WorktimeByObjectTag;

            ResetAutoScale(workTimeGraph, true, true, true);

            workTimeGraph.GraphPane.AxisChange(workTimeGraph.CreateGraphics());
            workTimeGraph.Invalidate();
        }


        /// <summary>
        /// Carries the last known Ignition and Speed forward into later null values, changing the
        /// messages in place. Because previous is already filled, runs of nulls are covered: true,
        /// null, null, false becomes true, true, true, false. The first message is yielded twice,
        /// once as a new copy and once as itself.
        /// </summary>
        private static IEnumerable<WorkTimeMessage> FillEmptyValues(IEnumerable<WorkTimeMessage> messages)
        {
            WorkTimeMessage previous = null;
            foreach (var message in messages)
            {
                if (previous != null)
                {
                    message.Ignition = message.Ignition ?? previous.Ignition;
                    message.Speed = message.Speed ?? previous.Speed;
                }
                else
                {
                    yield return new WorkTimeMessage(message.DateTime, message.Ignition, message.Speed);
                }
                previous = message;
                yield return previous;
            }
        }

        /// <summary>
        /// Inserts off messages across reporting gaps so that a silent period reads as not working.
        /// Default(DateTime) marks "not set" for both prev and timeStamp.
        /// </summary>
        private IEnumerable<WorkTimeMessage> AdjustForNoDataTimeout(IEnumerable<WorkTimeMessage> workTimeMessages, int objectId)
        {
            // The maximum reporting period is in minutes, and -1 means it is not configured.
            var max = SessionData.ClientContext.GetObjectMaximumReportingPeriod(TrackData.ClientId,
                                                                                objectId);
            // Without a reporting period (-1) gap detection is skipped and messages pass through
            // unchanged; otherwise the timeout is the period plus ten minutes.
            if (max != -1)
            {
                // The timeout is the period plus ten minutes, so a period of 5 gives 15 minutes.
                var timeDelta = TimeSpan.FromSeconds(max * 60 + 10*60);
                DateTime timeStamp = new DateTime();
                var prev = new WorkTimeMessage(new DateTime(), false);
                foreach (WorkTimeMessage current in workTimeMessages)
                {
                    if (prev.DateTime != new DateTime())
                    {
                        // Once timeStamp is set and is not later than prev, two off messages are
                        // emitted before prev. One is halfway between timeStamp and prev, and the
                        // other is one full timeout before prev.
                        if (timeStamp != new DateTime() && timeStamp <= prev.DateTime)
                        {
                            yield return new WorkTimeMessage(timeStamp + TimeSpan.FromTicks((prev.DateTime - timeStamp).Ticks / 2),
                                                             false);
                            yield return new WorkTimeMessage(prev.DateTime.Subtract(timeDelta), false);
                        }

                        yield return prev;

                        // Gap example with a 15-minute timeout: prev at minute 0 and current at
                        // minute 60 give off points at minutes 15 and 45, and timeStamp becomes
                        // minute 45.
                        if (current.DateTime.Subtract(timeDelta) > prev.DateTime)
                        {
                            timeStamp = current.DateTime.Subtract(timeDelta);
                            yield return new WorkTimeMessage(prev.DateTime + timeDelta, false);
                            yield return new WorkTimeMessage(current.DateTime.Subtract(timeDelta), false);
                        }
                        else if (prev.Ignition != null && prev.Ignition.Value != current.Ignition)
                        {
                            // When the known ignition value flips without a gap, timeStamp is set
                            // to one timeout after prev.
                            timeStamp = prev.DateTime + timeDelta;
                        }
                    }
                    prev = current;
                }
                // The last message is emitted after the loop because each pass only yields the
                // message before the current one; with no input there is none.
                if (prev.DateTime != new DateTime())
                    yield return prev;
            }
            else
            {
                foreach (WorkTimeMessage m in workTimeMessages)
                {
                    yield return m;
                }
            }
        }

        /// <summary>
        /// Splits the messages into consecutive runs of the same working flag, treating unknown as
        /// not working. Each run becomes a WorkTimeState with From and To set to its first and last
        /// message.
        /// </summary>
        private IEnumerable<WorkTimeState> DetectStates(IEnumerable<WorkTimeMessage> workTimeMessages)
        {
            WorkTimeMessage prev = null;
            WorkTimeState state = null;
            foreach (var current in workTimeMessages)
            {
                var currentIgnition = IsWorking(current) ?? false;
                if (state != null && state.IsWorking != currentIgnition && prev != null)
                {
                    // On a change, the closing state gets its last message appended once more
                    // before it is yielded.
                    state.WorkTimeMessages.Add(prev);
                }
                if (state == null || state.IsWorking != currentIgnition)
                {
                    if (state != null)
                        yield return state;
                    state = new WorkTimeState
                    {
                        IsWorking = currentIgnition,
                        From = current,
                        WorkTimeMessages = new List<WorkTimeMessage>()
                    };
                }
                state.WorkTimeMessages.Add(current);
                state.To = current;
                prev = current;
            }
            if (state != null)
                yield return state;
        }

        /// <summary>
        /// Appends the first message of each state to the previous state and moves that state's To
        /// there, so consecutive states meet with no gap. The previous state has already been
        /// yielded, so the caller sees this change only after the whole sequence has been
        /// enumerated.
        /// </summary>
        private IEnumerable<WorkTimeState> AdjustStateRanges(IEnumerable<WorkTimeState> states)
        {
            WorkTimeState prev = null;
            foreach (var current in states)
            {
                if (prev != null)
                {
                    prev.WorkTimeMessages.Add(current.WorkTimeMessages[0]);
                    prev.To = current.WorkTimeMessages[0];
                }
                yield return current;
                prev = current;
            }
        }

        /// <summary>
        /// Merges states shorter than _workTimeMinTime minutes into the state before them, and
        /// merges neighbouring long states that share a flag. Merging appends messages without
        /// updating To. With a 5-minute minimum, on 30 minutes, off 2 minutes, on 20 minutes
        /// becomes a single on state.
        /// </summary>
        private IEnumerable<WorkTimeState> RemoveShortStates(IEnumerable<WorkTimeState> states)
        {
            WorkTimeState previous = null;

            var timeDelta = new TimeSpan(0, _workTimeMinTime, 0);

            foreach (var current in states)
            {
                if (current.Duration >= timeDelta)
                {

                    if (previous != null)
                    {
                        if (previous.IsWorking == current.IsWorking)
                        {
                            previous.WorkTimeMessages.AddRange(current.WorkTimeMessages);
                            continue;
                        }
                        else
                        {
                            yield return previous;
                        }
                    }

                    previous = current;
                }
                else
                {
                    // A short state at the very start is kept as previous, so it is yielded later
                    // under its own flag.
                    if (previous != null)
                        previous.WorkTimeMessages.AddRange(current.WorkTimeMessages);
                    else
                        previous = current;
                }
            }
            if (previous != null)
                yield return previous;
        }

        /// <summary>
        /// Known ignition decides the state. Otherwise the speed must be strictly above
        /// _workTimeMinSpeed: with a minimum of 5, speed 5 is not working and 6 is working. A null
        /// speed compares false.
        /// </summary>
        private bool? IsWorking(WorkTimeMessage message)
        {
            return message.Ignition ?? (message.Speed > _workTimeMinSpeed);
        }
        /// <summary>
        /// An unknown m1 counts as not working and an unknown m2 takes m1's state, so an unknown
        /// second message never counts as a change.
        /// </summary>
        private bool HasStateChanged(WorkTimeMessage m1, WorkTimeMessage m2)
        {
            var s1 = IsWorking(m1) ?? false;
            var s2 = IsWorking(m2) ?? s1;
            if (s1 != s2)
                return true;
            return false;
        }
        /// <summary>
        /// Two states differ only when their IsWorking flags differ. Their times and messages are
        /// not compared.
        /// </summary>
        private static bool HasStateChanged(WorkTimeState s1, WorkTimeState s2)
        {
            return (s1.IsWorking != s2.IsWorking);
        }
    }
}
