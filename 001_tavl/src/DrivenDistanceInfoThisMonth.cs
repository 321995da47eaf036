/*
 * Supplies a grid column with each object's distance driven this month, gated by a user right,
 * with the figure calculated on the server. Register adds the column with a NaN placeholder.
 * GetDataAsync builds the object message data set and starts an asynchronous service call. The
 * service's completed event, subscribed in the constructor, passes the returned DrivenDistance
 * table into the column values. Until a value arrives, a cell shows a calculating text while
 * updating and zero otherwise.
 */
namespace tavl
{
    using Jalterex.Globalization;
    using Microsoft;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Telleza.Common;
    using Formatting;
    using Properties;

    /// <summary>
    /// Just columns provider for driven distance info this month. Logic is implemented in server-side.
    /// </summary>
    public sealed class DrivenDistanceInfoThisMonth : ColumnsProviderBase
    {
        private const string DrivenDistanceThisMonthColumnName = "DrivenDistanceThisMonth";
        private static readonly string[] ColumnNames = { DrivenDistanceThisMonthColumnName };
        /// <summary>
        /// NaN marks a cell that has no server value yet, and the display code tests for it to
        /// choose the fallback text.
        /// </summary>
        private static readonly object NullValueField = double.NaN;

        public DrivenDistanceInfoThisMonth()
        {
            // Each instance attaches its own handler to the session service event, so every
            // completion raised there reaches every instance that has subscribed.
            SessionData.Service.GetDrivenDistanceInfoThisMonthCompleted +=
                OnCompleted;
        }

        /// <inheritdoc />
        protected override IEnumerable<string> Columns
        {
            get
            {
                if (UserRights.GetInstance().CanUseDrivenObjectDistanceInfo())
                {
                    return ColumnNames;
                }

                return Enumerable.Empty<string>();
            }
        }

        /// <inheritdoc />
        protected override object NullValue
        {
            get { return NullValueField; }
        }

        /// <inheritdoc />
        public override void Register(
            DataSourceTable dataSourceTable,
            ICollection<string> visibleColumns)
        {
            // Without the driven-distance right nothing is registered, which matches Columns
            // returning no names.
            if (UserRights.GetInstance().CanUseDrivenObjectDistanceInfo())
            {
                base.Register(dataSourceTable, visibleColumns);
            }
            else
            {
                return;
            }

            var converter = AppConfig.CurrentDisplayUnitsConverter;
            dataSourceTable.Column<double>(
                DrivenDistanceThisMonthColumnName,
                c =>
                {
                    c.Constant();

                    c.Caption(() => Resources.DistanceDrivenThisMonth);

                    c.Value(NullValueField);

                    c.Display<double>(
                        (dataRow, x) =>
                        {
                            if (x.IsNaN())
                            {
                                return GetDefaultDisplayText();
                            }

                            var userDistanceUnits = converter.DisplayUnitsFromKm(x);
                            // The kilometre value is converted to the user's display units and
                            // shown with two decimals, for example 3.5 becomes "3.50".
                            return userDistanceUnits.ToString("0.00");
                        });

                    c.Display(GetDefaultDisplayText);
                });
        }

        private string GetDefaultDisplayText()
        {
            if (IsUpdating)
            {
                return Resources.CalculatingDistanceText;
            }

            // The zero is formatted with the current culture, so a comma-decimal culture shows
            // "0,00".
            return 0.0.ToString("0.00");
        }

        /// <inheritdoc />
        protected override async Task GetDataAsync(int? clientId, int? groupId, UserState userState)
        {
            var ds = this.GetObjectMessageDataSet();
            // With no MESSAGE rows there is nothing to ask the server about, so loading is
            // completed at once and no service call is made.
            if (ds.GetTable("MESSAGE").Any() == false)
            {
                await this.Complete(userState);
                return;
            }

            // A missing client id is sent as -1, and the result arrives later through OnCompleted
            // rather than being awaited here.
            SessionData.Service.GetDrivenDistanceInfoThisMonthAsync((clientId ?? -1), ds, userState);
        }

        private async void OnCompleted(
            object sender, WebRef.GetDrivenDistanceInfoThisMonthCompletedEventArgs e)
        {
            await this.Complete(e, () => OnDataReceived(CollectValues(e.Result.GetTable("DrivenDistance"))));
        }
    }
}
