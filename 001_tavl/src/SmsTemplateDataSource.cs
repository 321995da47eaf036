/*
 * Data source for a client's SMS templates, held in the USERSMS table, which is keyed by
 * UserSmsId. Reads, creates, updates and deletes are passed straight to synchronous web-service
 * calls, and DefaultValuesNeeded fills the ID and client of a new row.
 */
namespace tavl {
    using System;
    using System.Data;
    using System.Globalization;
    using tavl.DataExplorer;

    public class SmsTemplateDataSource : DataSourceBase
    {
        public SmsTemplateDataSource()
            : base("USERSMS")
        {
        }

        protected override void ApplyRelations()
        {
            DataTable userSmsTable = SourceDataSet.Tables["USERSMS"];
            DataColumn userSmsIdColumn = userSmsTable.Columns["UserSmsId"];
            // The primary key lets the rows of this table be found and merged by UserSmsId.
            userSmsTable.PrimaryKey = new DataColumn[] { userSmsIdColumn };
        }

        public override void ReadDataByClient(int clientId)
        {
            // The fetched data set is installed before the base method runs, so the base call
            // works on the new templates.
            SetSourceDataSet(SessionData.Service.GetSmsTemplates(clientId));
            base.ReadDataByClient(clientId);
        }

        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreateSmsTemplate(dataSet);
        }

        public override void Delete(DataRow row)
        {
            // Convert.ToInt32 accepts whatever numeric type the column holds.
            int userSmsId = Convert.ToInt32(row["UserSmsId"], CultureInfo.CurrentCulture);
            SessionData.Service.DeleteSmsTemplate(userSmsId);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdateSmsTemplate(dataSet);
        }

        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            // The next ID is computed from the rows already loaded, and the client comes from
            // TrackData.ClientId. EndEdit commits these defaults to the row view.
            e.RowView["UserSmsId"] = DataSourceBase.GetNextId(this.SourceDataSet.Tables["USERSMS"], "UserSmsId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView.EndEdit();
        }
    }
}
