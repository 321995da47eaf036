/*
 * Loads and saves a client's warning recipients through the session service, using the table
 * "WARNINGRECIPIENT". It also supplies default values for new rows.
 */
using System;
using System.Data;
using tavl.DataExplorer;
using System.Web.Services;
using System.Globalization;

namespace tavl.Warnings
{
    public class WarningRecipientDataSource : DataSourceBase
    {
        public WarningRecipientDataSource()
            : base("WARNINGRECIPIENT")
        { }

        protected override void ApplyRelations()
        {
            DataTable table = SourceDataSet.Tables["WARNINGRECIPIENT"];

            DataColumn IdColumn = table.Columns["WarningRecipientId"];
            // Keying the table on WarningRecipientId makes the DataTable reject two rows with the
            // same id.
            table.PrimaryKey = new DataColumn[] { IdColumn };
        }

        public override void ReadDataByClient(int clientId)
        {
            // The service result becomes the source data set first, and only then does the base
            // read logic run.
            SetSourceDataSet(SessionData.Service.GetClientWarningRecipients(clientId));

            base.ReadDataByClient(clientId);
        }

        public override int Create(System.Data.DataSet dataSet)
        {
            return SessionData.Service.CreateWarningRecipient(dataSet);
        }

        public override void Delete(System.Data.DataRow row)
        {
            int Id = Convert.ToInt32(row["WarningRecipientId"], CultureInfo.CurrentCulture);
            SessionData.Service.DeleteWarningRecipient(Id);
        }


        public override void Update(System.Data.DataSet dataSet)
        {
            SessionData.Service.UpdateWarningRecipient(dataSet);
        }

        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {

            // A new row gets the next free id in the table, the tracked client, e-mail
            // notification as its type, and the hour range 0 to 23. EndEdit then commits these
            // values to the row.
            e.RowView["WarningRecipientId"] = GetNextId(SourceDataSet.Tables["WARNINGRECIPIENT"], "WarningRecipientId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView["Type"] = Convert.ToInt16(Telleza.Common.WarningNotificationType.Email, CultureInfo.CurrentCulture);
            e.RowView["ValidHourFrom"] = 0;
            e.RowView["ValidHourTo"] = 23;
         
            e.RowView.EndEdit();
        }

    }
}
