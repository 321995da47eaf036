using System.Data;
using System.Threading.Tasks;
using Telleza.Common.Track;

namespace tavl
{
    public static partial class SessionData
    {
        /// <summary>The selected client's id, or null while no client is selected.</summary>
        public static int? Client
        {
            get { return TrackData.ClientId == -1 ? (int?)null : TrackData.ClientId; }
        }

        /// <summary>
        /// The objects of a client and group with their last messages: the Object table of
        /// GetClientLastMsg, which still belongs to the answer's data set.
        /// </summary>
        public static Task<DataTable> GetObjectsTableAsync(int clientId, int groupId)
        {
            return Task.Run(() => Service.GetClientLastMsg(clientId, groupId, false, false).Tables["Object"]);
        }

        /// <summary>
        /// As <see cref="GetObjectsTableAsync"/> for the objects of every client (client -1)
        /// that a super administrator sees.
        /// </summary>
        public static Task<DataTable> GetObjectsTableForSuperAdminAsync(int clientId, int groupId)
        {
            return GetObjectsTableAsync(clientId, groupId);
        }
    }
}
