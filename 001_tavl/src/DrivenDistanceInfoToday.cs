/*
 * Supplies a grid column with each object's distance driven today, shown only to users with the
 * driven-distance right, while the server does the calculation. The constructor hooks the
 * service's completed event. GetDataAsync sends the object message data set, or finishes at once
 * when it holds no messages. The handler then turns the returned DrivenDistance table into column
 * values. Cells start as NaN, and while no value has arrived they show a calculating text during
 * an update or a zero.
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

    public sealed class DrivenDistanceInfoToday : ColumnsProviderBase
    {
        private const string DrivenDistanceTodayColumnName = "DrivenDistanceToday";
        private static readonly string[] ColumnNames = { DrivenDistanceTodayColumnName };
        /// <summary>
        /// This placeholder is both the column's initial value and the marker that the display
        /// delegate checks to show the fallback text.
        /// </summary>
        private static readonly object NullValueField = double.NaN;

        public DrivenDistanceInfoToday()
        {
            // The event belongs to the shared session service, so each completion raised on it
            // runs this handler on every subscribed instance.
            SessionData.Service.GetDrivenDistanceInfoTodayCompleted +=
                OnCompleted;
        }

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

        protected override object NullValue
        {
            get { return NullValueField; }
        }

        public override void Register(
            DataSourceTable dataSourceTable,
            ICollection<string> visibleColumns)
        {
            // Without the right, the method returns before the base registration and the column
            // definition run, consistent with Columns being empty.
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
                DrivenDistanceTodayColumnName,
                c =>
                {
                    c.Constant();

                    // The caption is passed as a delegate, so the resource text is read each time
                    // it is requested instead of once at registration.
                    c.Caption(() => Resources.DistanceDrivenToday);

                    c.Value(NullValueField);

                    c.Display<double>(
                        (dataRow, x) =>
                        {
                            if (x.IsNaN())
                            {
                                return GetDefaultDisplayText();
                            }

                            var userDistanceUnits = converter.DisplayUnitsFromKm(x);
                            // For example, a value of 3.5 in the user's units is shown as "3.50".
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

            return 0.0.ToString("0.00");
        }

        /// <inheritdoc />
        protected override async Task GetDataAsync(int? clientId, int? groupId, UserState userState)
        {
            var ds = this.GetObjectMessageDataSet();
            // An empty MESSAGE table completes the load without contacting the service.
            if (ds.GetTable("MESSAGE").Any() == false)
            {
                await Complete(userState);
                return;
            }

            // A null client id is sent as -1, and the reply is handled by OnCompleted.
            SessionData.Service.GetDrivenDistanceInfoTodayAsync((clientId ?? -1), ds, userState);
        }

        private async void OnCompleted(
            object sender, WebRef.GetDrivenDistanceInfoTodayCompletedEventArgs e)
        {
            await this.Complete(e, () => OnDataReceived(CollectValues(e.Result.GetTable("DrivenDistance"))));
        }
    }
}
