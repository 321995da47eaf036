using System;
using System.Data;
using System.Globalization;
using tavl.DataExplorer;

namespace tavl.Warnings
{
    /// <summary>
    /// The client's warning policies (how often a warning is retried and how floods are held
    /// back), kept by the server's warning policy operations.
    /// </summary>
    public class WarningPolicyDataSource : DataSourceBase
    {
        public WarningPolicyDataSource()
            : base("WARNINGPOLICY")
        { }

        protected override void ApplyRelations()
        {
            DataTable table = SourceDataSet.Tables["WARNINGPOLICY"];

            DataColumn idColumn = table.Columns["WarningPolicyId"];
            table.PrimaryKey = new DataColumn[] { idColumn };
        }

        public override void ReadDataByClient(int clientId)
        {
            SetSourceDataSet(SessionData.Service.GetClientWarningPolicies(clientId));

            base.ReadDataByClient(clientId);
        }

        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreateWarningPolicy(dataSet);
        }

        public override void Delete(DataRow row)
        {
            int id = Convert.ToInt32(row["WarningPolicyId"], CultureInfo.CurrentCulture);
            SessionData.Service.DeleteWarningPolicy(id);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdateWarningPolicy(dataSet);
        }

        /// <summary>
        /// A new policy belongs to the current client and starts with no retries and no timeouts.
        /// </summary>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            e.RowView["WarningPolicyId"] = GetNextId(SourceDataSet.Tables["WARNINGPOLICY"], "WarningPolicyId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView["Retry"] = 0;
            e.RowView["RetryTimeout"] = 0;
            e.RowView["FloodTimeout"] = 0;

            e.RowView.EndEdit();
        }
    }
}
