using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Telleza.Common.Track;

namespace tavl.UserControls
{
    /// <summary>An alarm read from the server for one object's message, with what the alarm menu needs.</summary>
    internal sealed class AlarmTableItem
    {
        public int ObjectId { get; set; }

        public long MessageId { get; set; }

        public MainForm MainForm { get; set; }

        public BindingSource ObjectsBindingSource { get; set; }

        public Action<int, string> OpenObjectGeofencing { get; set; }

        public BarSubItem AlarmBarSubItem { get; set; }

        public DateTime Received { get; } = DateTime.Now;

        /// <summary>The object's row in the list, or null when the list does not hold it.</summary>
        public DataRowView FindObjectRow()
        {
            return ObjectsBindingSource == null
                ? null
                : ObjectsBindingSource.Cast<DataRowView>().FirstOrDefault(x => x.Row.Field<int>("ObjectId") == ObjectId);
        }
    }

    /// <summary>Reads the objects' last messages from the server.</summary>
    internal static class MsgService
    {
        /// <summary>The last messages of the objects the object list holds, with their relations.</summary>
        public static async Task<DataSet> GetLastObjectMessagesAsync()
        {
            // Whichever way the list read them (all, the object list filter, a data-quality filter), and
            // with the values read as the list reads them (LastObjectMessagesCompletedAsync), on the
            // caller's thread as there: the client's data sources are the window's, shared with the list.
            var objectIds = MainForm.Instance.ObjectsForm.LastObjectMessages.Tables["Object"].AsEnumerable().Select(x => x.Field<int>("ObjectId")).ToArray();
            var dataSet = await Task.Run(() => SessionData.Service.GetClientLastMsgByFilter(TrackData.ClientId, TrackData.SelectedObjectGroupId, objectIds, true, null));
            FrmObjects.AddClientDataSources(dataSet);
            ObjectMessages.AddObjectRelations(dataSet);
            return dataSet;
        }
    }
}
