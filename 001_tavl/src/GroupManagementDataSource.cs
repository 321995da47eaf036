using System;
using System.Data;
using System.Globalization;
using tavl.DataExplorer;

namespace tavl
{
    /// <summary>
    /// The client's object groups, read with GetClientGroupList and created, renamed and deleted
    /// on the server one at a time.
    /// </summary>
    public class GroupManagementDataSource : DataSourceBase
    {
        public GroupManagementDataSource()
            : base("Group")
        {
        }

        public override void ReadDataByClient(int clientId)
        {
            SetSourceDataSet(SessionData.Service.GetClientGroupList(clientId));

            base.ReadDataByClient(clientId);
        }

        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreateGroup(dataSet);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdateGroup(dataSet);
        }

        public override void Delete(DataRow row)
        {
            var groupId = Convert.ToInt32(row["GroupId"], CultureInfo.CurrentCulture);
            SessionData.Service.DeleteGroup(groupId);
        }

        protected override void ApplyRelations()
        {
            var table = SourceDataSet.Tables["GROUP"];

            // A primary key on GroupId lets GetNextId and Save work on this table.
            table.PrimaryKey = new[] { table.Columns["GroupId"] };
        }

        /// <summary>
        /// A new group belongs to the current client and starts with an empty name.
        /// </summary>
        public override void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            e.RowView["GroupId"] = GetNextId(SourceDataSet.Tables["GROUP"], "GroupId");
            e.RowView["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
            e.RowView["Name"] = string.Empty;
            e.RowView.EndEdit();
        }
    }
}
