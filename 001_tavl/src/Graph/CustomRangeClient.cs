using System.Collections.Generic;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace tavl.Graph
{
    /// <summary>
    /// Lets the range selector under the compare graph choose over the points of one data source;
    /// the selected range is a pair of indexes into Data.
    /// </summary>
    public sealed class CustomRangeClient : IRangeControlClient
    {
        public CustomRangeClient(DataSource dataSource)
        {
            Data = dataSource.Series.Points;
        }

        public IList<SeriesPoint> Data { get; }

        object IRangeControlClient.DataSource => Data;
    }
}
