/*
 * Highlights track segments where spreading is in progress by giving them the configured spreading
 * color and width. Initialize maps each input type to the first column whose ClientDataSourceType
 * extended property holds it. It enables highlighting only when both left and right
 * spreading-width columns exist. CreateSegment then compares the left rate, right rate and spinner
 * rate between the segment's two end rows. Initialize must run before CreateSegment, because
 * GetValue reads the dictionary it builds.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Telleza.Common;
using Jalterex.Mapping;
using tavl.Filtering;
using tavl.Properties;

namespace tavl.Filtering
{
    public sealed class SpreaderColoringMapping : TrackColoringMapping
    {
        private readonly Color _spreadingLineColor;
        private readonly int _spreadingLineWidth;
        private Dictionary<InputType?, DataColumn> _columnsHavingInputTypes;
        private bool _hasSpreadingData;
        public SpreaderColoringMapping(AppConfig config): base(config)
        {
            _spreadingLineColor = config.SpreadingLineColor;
            _spreadingLineWidth = config.SpreadingLineWidth;
        }

        public override void Initialize(DataTable dataTable)
        {
            // Columns without an int ClientDataSourceType, or with a type not above None, are
            // skipped. When several columns share a type, the first in column order wins, which
            // keeps ToDictionary from meeting a duplicate key.
            _columnsHavingInputTypes = dataTable.Columns.Cast<DataColumn>().Select(x => new
            {
                InputType = GetInputType(x),
                DataColumn = x
            })
            .Where(x => x.InputType > InputType.None)
            .GroupBy(x => x.InputType.Value)
            .Select(x => x.First())
            .ToDictionary(c => c.InputType, c => c.DataColumn);

            // Only the width columns gate highlighting. The rate columns read later may still be
            // absent, in which case their values are null.
            _hasSpreadingData = _columnsHavingInputTypes.ContainsKey(InputType.SpreadingLeftSideWidth)
                && _columnsHavingInputTypes.ContainsKey(InputType.SpreadingRightSideWidth);
        }

        private static InputType? GetInputType(DataColumn x)
        {
            var clientDataSourceType = x.ExtendedProperties["ClientDataSourceType"];
            // Only a boxed int counts, so a missing property or a value of any other type gives
            // null.
            return clientDataSourceType is int ? (InputType?)(int)clientDataSourceType : null;
        }

        protected override LineSegment CreateSegment(DataRow dataRow0, DataRow dataRow1)
        {
            var segment = base.CreateSegment(dataRow0, dataRow1);
            if (!_hasSpreadingData)
            {
                return segment;
            }
            var isWorking = IsWorking(dataRow0, dataRow1);
            if (isWorking)
            {
                segment.Color = _spreadingLineColor;
                segment.Width = _spreadingLineWidth;
            }
            return segment;
        }

        private bool IsWorking(DataRow fromRow, DataRow toRow)
        {
            var before = new
            {
                L = GetValue(fromRow, InputType.SpreadingLeftSideSprayingRate),
                R = GetValue(fromRow, InputType.SpreadingRightSideSprayingRate),
                S = GetValue(fromRow, InputType.SpreadingSpinnerRate)
            };

            var after = new
            {
                L = GetValue(toRow, InputType.SpreadingLeftSideSprayingRate),
                R = GetValue(toRow, InputType.SpreadingRightSideSprayingRate),
                S = GetValue(toRow, InputType.SpreadingSpinnerRate)
            };

            // A segment counts as working when any of the three values rises from start to end.
            // Comparisons involving null are false, so a missing column or unparsable value never
            // marks work. For example, a left rate going from 0 to 2.5 marks it, while a steady 3
            // to 3 does not.
            return before.L < after.L
                || before.R < after.R
                || before.S < after.S;
        }

        private double? GetValue(DataRow trackRow, InputType inputType)
        {
            DataColumn dataColumn;
            if (!_columnsHavingInputTypes.TryGetValue(inputType, out dataColumn))
            {
                return null;
            }
            var value = trackRow[dataColumn];
            if (value == System.DBNull.Value)
            {
                return null;
            }
            // Doubles are used directly, and other values are parsed from current-culture text. A
            // stored string "2,5" therefore reads as 2.5 only under a comma-decimal culture.
            if (value is double)
            {
                return (double) value;
            }
            double result;
            if (!double.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out result))
            {
                return null;
            }
            return result;
        }
    }
}
