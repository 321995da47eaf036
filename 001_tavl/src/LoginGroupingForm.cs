/*
 * Gives the base grouping form its member kind, logins, and its member list, which it reads from
 * the server's users of the client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace tavl
{
    /// <summary>
    /// Puts the client's users into its groups.
    /// </summary>
    public class LoginGroupingForm : GroupingFormBase
    {
        public LoginGroupingForm()
        {
            Text = Properties.Resources.UserGroupingForm_Users;
        }

        protected override GroupMemberType MemberType
        {
            get { return GroupMemberType.Login; }
        }

        protected override IEnumerable<KeyValuePair<int, string>> ReadMembers(int clientId)
        {
            // Each row of the first table becomes a pair of its LoginId, converted to int, and its
            // User text.
            return SessionData.Service.GetUsers(clientId).Tables[0].AsEnumerable()
                .Select(x => new KeyValuePair<int, string>(Convert.ToInt32(x["LoginId"]), Convert.ToString(x["User"])));
        }
    }
}
