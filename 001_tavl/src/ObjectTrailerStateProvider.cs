/*
 * Supplies a trailer-number column for the objects table when the ShowTrailers setting is on.
 * Register adds the column with empty values. GetDataAsync later fills it: for each object it
 * takes the latest trailer state and looks up that trailer's number among the object numbers. It
 * then hands the map to OnDataReceived, or passes null when the trailer service returns nothing or
 * no objects are loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Telleza.Common;
using tavl.Formatting;
using tavl.Properties;

namespace tavl
{
    public sealed class ObjectTrailerStateProvider : ColumnsProviderBase
    {
        private static readonly string[] ColumnNames = new[] {"ObjectTrailerNumber"};

        /// <summary>
        /// Yields no columns when ShowTrailers is off, matching the same check in Register.
        /// </summary>
        protected override IEnumerable<string> Columns
        {
            get
            {
                // ReSharper disable RedundantIfElseBlock
                if (AppConfig.Default.ShowTrailers)
                {
                    return ColumnNames;
                }
                return Enumerable.Empty<string>();
                // ReSharper restore RedundantIfElseBlock
            }
        }

        #region ColumnsProviderBase overrides

        public override void Register(DataSourceTable dataSourceTable, ICollection<string> visibleColumns)
        {
            base.Register(dataSourceTable, visibleColumns);
            if (AppConfig.Default.ShowTrailers)
            {
                // The name "ObjectTrailerNumber" must match the key used in GetDataAsync, or the
                // received values won't reach this column.
                dataSourceTable.Column<string>("ObjectTrailerNumber", c => c.Caption(() => Resources.Trailer).Value(() => string.Empty));
            }
        }

        protected override async Task GetDataAsync(int? clientId, int? groupId, UserState userState)
        {
            var trailerIds = TrailersService.GetTrailers();
            if (trailerIds == null || trailerIds.Count == 0)
            {
                await OnDataReceived(null);
                return;
            }

            // ToDictionary throws if the OBJECT table repeats an ObjectId.
            var objectNumberMap = MainForm.Instance.ObjectsForm.LastObjectMessages.GetTable("OBJECT").ToDictionary(x => x.Field<int>("ObjectId"), x => x.Field<string>("Number"));
            if (objectNumberMap.Count == 0)
            {
                await OnDataReceived(null);
                return;
            }

            // Groups rows by object and keeps the row with the latest DateFrom. A null TrailerId
            // becomes key -1. For example, object 5 with TrailerId 7 on an earlier date and null
            // on a later date is looked up with -1.
            var objectTrailerNumberMap = MainForm.Instance.ObjectsForm.LastObjectMessages.GetTable("ObjectTrailerState")
                                                 .GroupBy(x => x.Field<int>("ObjectId"), (objectId, x) => x.OrderByDescending(r => r.Field<DateTime>("DateFrom")).First())
                                                 .Select(x => new { Id = x.Field<int>("ObjectId"), TrailerId = x.Field<int?>("TrailerId"), Number = objectNumberMap.GetValue(x.Field<int?>("TrailerId") ?? -1, null) })
                                                 .ToDictionary(x => x.Id, x => (object)x.Number);

            await OnDataReceived(new Dictionary<string, IDictionary<int, object>> { { "ObjectTrailerNumber", objectTrailerNumberMap } });
        }

        #endregion
    }
}
