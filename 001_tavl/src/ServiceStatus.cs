/*
 * Adds two optional grid columns per object: its latest service status type and, for
 * administrators, the status comment. The same rights checks decide which columns Columns names,
 * which ones Register adds, and which ones CollectColumnValues fills, so the three must stay in
 * step. GetDataAsync only starts a web-service request. The rows arrive later through the
 * completed event subscribed in the constructor. They are keyed by ObjectId and passed to the base
 * class through Complete.
 */
namespace tavl {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using Telleza.Common;
	using WebRef;


	public sealed class ServiceStatus : ColumnsProviderBase {
		public ServiceStatus() {
			// Results come back through this event, not through the task that GetDataAsync
			// returns.
			SessionData.Service.ReadLastServiceStatusCompleted += OnDataReceived;
		}

		/// <summary>
		/// Both names need the service-history right, and the comment column also needs an admin
		/// user; these strings are the keys used in Register and CollectColumnValues.
		/// </summary>
		protected override IEnumerable<string> Columns {
			get {
				if (UserRights.GetInstance().CanReadServiceHistory()) {
					yield return "ServiceStatusType";
					if (SessionData.ClientContext.User.IsAdmin()) {
						yield return "ServiceStatusComment";
					}
				}
			}
		}

		public override void Register(Formatting.DataSourceTable dataSourceTable, ICollection<string> visibleColumns) {
			base.Register(dataSourceTable, visibleColumns);
			if (UserRights.GetInstance().CanReadServiceHistory()) {
				// Each column is added hidden, with the Receiving resource text as its value until
				// the collected values are delivered.
				dataSourceTable.Column<string>("ServiceStatusType", c => {
					c.Caption(() => Properties.Resources.ServiceStatusTypeColumnHeaderText);
					c.Value(Properties.Resources.Receiving);
					c.Hidden(true);
				});
				if (SessionData.ClientContext.User.IsAdmin()) {
					dataSourceTable.Column<string>("ServiceStatusComment", c => {
						c.Caption(() => Properties.Resources.ServiceStatusCommentColumnHeaderText);
						c.Value(Properties.Resources.Receiving);
						c.Hidden(true);
					});
				}
			}
		}

		protected override Task GetDataAsync(int? clientId, int? groupId, UserState userState) {
			// A null client becomes -1 and a null group becomes 0. The returned task is already
			// complete even though the data has not arrived yet.
			SessionData.Service.ReadLastServiceStatusAsync(clientId ?? -1, groupId ?? 0, userState);
			return Task.FromResult(0);
		}

		private async void OnDataReceived(object sender, ReadLastServiceStatusCompletedEventArgs e) {
			await Complete(e, () => OnDataReceived(CollectColumnValues(e.Result)));
		}

		/// <summary>
		/// Builds a map from column name to (ObjectId → value). Without the right it returns an
		/// empty map. For example, an admin with a row whose ObjectId is 7 gets
		/// ["ServiceStatusType"][7] = parent Name and ["ServiceStatusComment"][7] = Comment.
		/// </summary>
		private static IDictionary<string, IDictionary<int, object>> CollectColumnValues(DataSet dataSet) {
			var result = new Dictionary<string, IDictionary<int, object>>();
			if (UserRights.GetInstance().CanReadServiceHistory()) {
				var statusType = new Dictionary<int, object>();
				var user = SessionData.ClientContext.User;
				Dictionary<int, object> comment = null;
				if (user.IsAdmin()) {
					comment = new Dictionary<int, object>();
				}
				foreach (var row in dataSet.GetTable("ServiceStatus")) {
					var objectId = (int)row["ObjectId"];
					// A row with no parent in this relation gets no type entry. Its comment is
					// still recorded. A repeated ObjectId overwrites the earlier values.
					var parentRow = row.GetParentRow("ServiceStatusType_ServiceStatus");
					if (parentRow != null) {
						statusType[objectId] = parentRow["Name"].ToString();
					}
					if (comment != null) {
						comment[objectId] = row["Comment"].ToString();
					}
				}

				result.Add("ServiceStatusType", statusType);
				if (comment != null) {
					result.Add("ServiceStatusComment", comment);
				}
			}
			return result;
		}
	}
}
