/*
 * Supplies one text column holding each object's nearest place. It reads the RGeoInfo table of the
 * object list's last messages, not a separate query. Register adds the column with an empty
 * default. GetDataAsync joins the non-empty text fields of one RGeoInfo row per object and hands
 * the result to OnDataReceived.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Telleza.Common;
using tavl.Formatting;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// Columns provider for the nearest place of each object, read from the RGeoInfo rows that
    /// come with the objects' last messages.
    /// </summary>
    public sealed class RevGeoInfo : ColumnsProviderBase
    {
        private const string RevGeoInfoColumnName = "RevGeoInfo";
        private static readonly string[] ColumnNames = { RevGeoInfoColumnName };

        protected override IEnumerable<string> Columns
        {
            get { return ColumnNames; }
        }

        public override void Register(DataSourceTable dataSourceTable, ICollection<string> visibleColumns)
        {
            base.Register(dataSourceTable, visibleColumns);
            // The default value is an empty string, so objects without an entry show a blank cell.
            dataSourceTable.Column<string>(RevGeoInfoColumnName, c => c.Caption(() => Resources.ReversGeocoding).Value(() => string.Empty));
        }

        protected override async Task GetDataAsync(int? clientId, int? groupId, UserState userState)
        {
            var objectMessages = MainForm.Instance.ObjectsForm.LastObjectMessages;
            // When no messages are loaded or they carry no RGeoInfo table, null is reported rather
            // than an empty map.
            if (objectMessages == null || !objectMessages.Tables.Contains("RGeoInfo"))
            {
                await OnDataReceived(null);
                return;
            }

            // The text columns of an object's RGeoInfo row, joined, make its nearest place.
            var table = objectMessages.Tables["RGeoInfo"];
            // Only string-typed columns are joined, so numeric columns such as ObjectId never
            // appear in the text.
            var textColumns = table.Columns.Cast<DataColumn>().Where(x => x.DataType == typeof(string)).ToArray();
            // Grouping by ObjectId and keeping the first row gives one entry per object, so
            // ToDictionary never meets a duplicate key. For example, fields "Main St", null and
            // "Springfield" become "Main St, Springfield".
            var values = table.AsEnumerable()
                .GroupBy(x => x.Field<int>("ObjectId"), (objectId, rows) => rows.First())
                .ToDictionary(
                    x => x.Field<int>("ObjectId"),
                    x => (object)string.Join(", ", textColumns.Select(c => x[c] as string).Where(s => !string.IsNullOrEmpty(s))));

            // The outer key is the column name and the inner key is the object id.
            await OnDataReceived(new Dictionary<string, IDictionary<int, object>> { { RevGeoInfoColumnName, values } });
        }
    }
}
