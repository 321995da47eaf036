namespace tavl.WebRef {
    using System.Collections.Generic;
    using System.Data;
    using Telleza.Common.Track;
    
    public partial class Service {
        
        /// <summary>
        /// The object groups of the client, with the group of the logged-in user as the current
        /// one. GroupId stays -1 when the user has no group.
        /// </summary>
        public ObjectGroupList GetGroupList(System.Threading.CancellationToken cancellationToken) {
            DataSet dataSet = this.GetClientGroupList(TrackData.ClientId);
            cancellationToken.ThrowIfCancellationRequested();
            Telleza.Common.User user = Telleza.Common.ClientContext.Default.User;
            return new ObjectGroupList(dataSet.Tables["GROUP"], (user != null && user.MasterGroupId.HasValue) ? user.MasterGroupId.Value : -1);
        }
        
        /// <summary>
        /// Makes groupId the group whose objects are tracked and returns the ids of its objects.
        /// </summary>
        public List<int> SetSelectedGroup(int groupId) {
            TrackData.SelectedObjectGroupId = groupId;
            DataSet dataSet = this.GetClientLastMsg(TrackData.ClientId, groupId, false, false);
            var objectIds = new List<int>();
            foreach (DataRow row in dataSet.Tables["Object"].Rows) {
                objectIds.Add((int)row["ObjectId"]);
            }
            return objectIds;
        }
    }
    
    /// <summary>
    /// The client's object groups as the group navigator shows them.
    /// </summary>
    public class ObjectGroupList {
        
        public ObjectGroupList(DataTable groupTable, int groupId) {
            GroupId = -1;
            Groups = new List<ObjectGroup>();
            foreach (DataRow row in groupTable.Rows) {
                var group = new ObjectGroup { GroupId = (int)row["GroupId"], GroupName = row["Name"] as string };
                if (group.GroupId == groupId) {
                    group.Checked = true;
                    GroupId = groupId;
                    GroupName = group.GroupName;
                }
                Groups.Add(group);
            }
        }
        
        public int GroupId { get; private set; }
        
        public string GroupName { get; private set; }
        
        public List<ObjectGroup> Groups { get; private set; }
    }
    
    public class ObjectGroup {
        
        public int GroupId { get; set; }
        
        public string GroupName { get; set; }
        
        public bool Checked { get; set; }
    }
}
