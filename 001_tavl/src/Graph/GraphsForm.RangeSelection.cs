using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace tavl.Graph
{
    // Members the other pieces of GraphsForm call and none of them holds.
    internal partial class GraphsForm : XtraForm
    {
        /// <summary>
        /// A second chart that UpdateSelection also follows; this window's layout has only the
        /// compare chart, so it stays null and UpdateSelection skips it.
        /// </summary>
        private ChartControl graphChartControl;

        private MessagesAroundSelection _messagesAroundSelection;

        /// <summary>
        /// The messages of the selected range; it also takes the neighbours of the range while
        /// "update track" is on (OnUpdateTrackChanged).
        /// </summary>
        private MessagesAroundSelection SelectedRangeMessages
        {
            get { return _messagesAroundSelection ?? (_messagesAroundSelection = new MessagesAroundSelection(() => _messagesByDateTime)); }
        }

        private Task UpdateSelection(RangeControlRange range)
        {
            DateTime dateFrom, dateTo;
            return TryGetRangeDates(range, out dateFrom, out dateTo) ? UpdateSelection(dateFrom, dateTo) : Task.CompletedTask;
        }

        private Task ShowGraphInfo(RangeControlRange range)
        {
            DateTime dateFrom, dateTo;
            return TryGetRangeDates(range, out dateFrom, out dateTo) ? ShowGraphInfo(dateFrom, dateTo) : Task.CompletedTask;
        }

        /// <summary>
        /// The range selector's ends are indexes into its client's points; they are turned into the
        /// dates of those points, as compareGraphRangeControl_RangeChanged does.
        /// </summary>
        private bool TryGetRangeDates(RangeControlRange range, out DateTime dateFrom, out DateTime dateTo)
        {
            dateFrom = dateTo = default(DateTime);
            var client = compareGraphRangeControl.Client as CustomRangeClient;
            if (client == null || range == null)
            {
                return false;
            }

            int minimum = Convert.ToInt32(range.Minimum), maximum = Convert.ToInt32(range.Maximum);
            if (minimum < 0 || maximum >= client.Data.Count || minimum > maximum)
            {
                return false;
            }

            dateFrom = client.Data[minimum].DateTimeArgument;
            dateTo = client.Data[maximum].DateTimeArgument;
            return true;
        }

        /// <summary>
        /// True for the legend rows that show a data source's check box (the ones SetUpChartControl
        /// adds), so clearing the chart removes them and keeps the group's spacer.
        /// </summary>
        private bool IsDataSourceLegendItem(LayoutControlItem item)
        {
            return item.Control is CheckEdit;
        }
    }

    /// <summary>
    /// The kind of selection the graph info window shows.
    /// </summary>
    internal enum RangeType
    {
        Range
    }

    /// <summary>
    /// Picks the graph's messages in a date range, in time order. When Checked, the last message
    /// before the range and the first after it are taken too, so a range that falls between two
    /// messages still finds them.
    /// </summary>
    internal sealed class MessagesAroundSelection
    {
        private readonly Func<SortedDictionary<DateTime, Message>> _messages;

        public MessagesAroundSelection(Func<SortedDictionary<DateTime, Message>> messages)
        {
            _messages = messages;
        }

        public bool Checked { get; set; }

        public Message[] Get(DateTime dateFrom, DateTime dateTo)
        {
            SortedDictionary<DateTime, Message> messages = _messages();
            if (messages == null)
            {
                return new Message[0];
            }

            var selected = messages.Values.Where(x => x.DateTime >= dateFrom && x.DateTime <= dateTo).ToList();
            if (Checked)
            {
                Message before = messages.Values.LastOrDefault(x => x.DateTime < dateFrom);
                Message after = messages.Values.FirstOrDefault(x => x.DateTime > dateTo);
                if (before != null)
                {
                    selected.Insert(0, before);
                }
                if (after != null)
                {
                    selected.Add(after);
                }
            }
            return selected.ToArray();
        }
    }

    internal static class GraphEnumerableExtensions
    {
        public static SortedDictionary<TKey, TValue> ToSortedDictionary<TKey, TValue>(this IEnumerable<TValue> source, Func<TValue, TKey> keySelector)
        {
            var result = new SortedDictionary<TKey, TValue>();
            foreach (TValue value in source)
            {
                result.Add(keySelector(value), value);
            }
            return result;
        }
    }
}
