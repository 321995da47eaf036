/*
 * Makes objects the members of a grouping form: it fixes the member type to objects and reads a
 * client's objects from the service, pairing each object id with its number for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace tavl
{
    /// <summary>
    /// Puts the client's objects into its groups.
    /// </summary>
    public class ObjectGroupingForm : GroupingFormBase
    {
        public ObjectGroupingForm()
        {
            Text = Properties.Resources.ResourceManager.GetString("ObjectGroupingForm_Objects");
        }

        protected override GroupMemberType MemberType
        {
            get { return GroupMemberType.Object; }
        }

        protected override IEnumerable<KeyValuePair<int, string>> ReadMembers(int clientId)
        {
            // Convert.ToInt32 throws on a DBNull ObjectId, while a DBNull Number becomes an empty
            // string.
            return SessionData.Service.GetClientObjectsExt(clientId, false).Tables["Object"].AsEnumerable()
                .Select(x => new KeyValuePair<int, string>(Convert.ToInt32(x["ObjectId"]), Convert.ToString(x["Number"])));
        }
    }
}
