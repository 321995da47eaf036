/*
 * Driver version of GroupingFormBase: it titles the window from the resources, declares drivers as
 * the member type, and reads the client's drivers as id and name pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace tavl
{
    /// <summary>
    /// Puts the client's drivers into its groups.
    /// </summary>
    public class DriverGroupingForm : GroupingFormBase
    {
        public DriverGroupingForm()
        {
            Text = Properties.Resources.ResourceManager.GetString("DriverGroupingForm_Drivers");
        }

        protected override GroupMemberType MemberType
        {
            get { return GroupMemberType.Driver; }
        }

        protected override IEnumerable<KeyValuePair<int, string>> ReadMembers(int clientId)
        {
            // The service call runs at once, while the row conversion runs only when the result is
            // enumerated.
            return SessionData.Service.GetClientDrivers(clientId).Tables[0].AsEnumerable()
                .Select(x => new KeyValuePair<int, string>(Convert.ToInt32(x["DriverId"]), Convert.ToString(x["Name"])));
        }
    }
}
