using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tavl;
using Telleza.Common.Track;
using Xunit;
using static Tests.Jobs.WorkTimeJobsTests;
using static Tests.Zones.GeofencingAndWarningJobsTests;

namespace Tests.Jobs
{
    /// <summary>The Garmin jobs of the Messaging page in the main window (tests/001_tavl/MainWindow.cs, data/main.xml: both vans have a navigator).</summary>
    [Collection(MainWindow.Name)]
    public class GarminJobsTests
    {
        readonly MainWindow _window;

        public GarminJobsTests(MainWindow window)
        {
            _window = window;
        }

        [Fact]
        public void Job65_AGarminMessageIsSentToTwoObjects()
        {
            var errors = _window.Run(form =>
            {
                using (Answer(DialogResult.OK))
                    InDialog<SendGarminMessageForm>(form, "sendGarminMessageBarButtonItem", dialog =>
                    {
                        var grid = Field<DataGridView>(dialog, "objectsDataGridView");
                        MainWindow.Pump(() => grid.Rows.Count == 2);
                        Call(dialog, "selectAllButton_Click", null, EventArgs.Empty);
                        Field<TextBox>(dialog, "messageTextBox").Text = "Unload at gate 3";
                        Call(dialog, "sendButton_Click", null, EventArgs.Empty);
                        MainWindow.Pump(() => MainWindow.RunningOperation == null && !dialog.UseWaitCursor && Sent().Length == 2);
                    });
            });

            Assert.Empty(errors);
            Assert.Equal(new[] { "11:Unload at gate 3", "12:Unload at gate 3" }, Sent());
        }

        static string[] Sent()
        {
            return SessionData.Service.GetClientGarminMessages(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1), TrackData.ClientId).Tables[0].AsEnumerable()
                .Select(r => r["ObjectId"] + ":" + r["Text"]).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void Job67_AnArrivalTimeIsRequestedForAnObjectAndItsStatusShown()
        {
            string status = null;
            var errors = _window.Run(form =>
            {
                using (Answer(DialogResult.OK))
                InDialog<FrmGarminEtaRequest>(form, "GarminEtaBarButtonItem", dialog =>
                {
                    var grid = Field<DataGridView>(dialog, "objectsDataGridView");
                    MainWindow.Pump(() => grid.Rows.Count == 2);
                    Func<object> vanStatus = () => grid.Rows.Cast<DataGridViewRow>().Where(r => r.DataBoundItem is DataRowView && "VAN-1".Equals(((DataRowView)r.DataBoundItem)["Number"]))
                        .Select(r => r.Cells["Status"].FormattedValue).FirstOrDefault();
                    dialog.SelectedObjectIds = new System.Collections.Generic.List<int> { 11 };
                    Call(dialog, "buttonRequestEta_Click", null, EventArgs.Empty);
                    MainWindow.Pump(() => tavl.Properties.Resources.GarminMessageStatus_Requesting.Equals(vanStatus()));
                    status = (string)vanStatus();
                });
            });

            Assert.Empty(errors);
            Assert.Equal(tavl.Properties.Resources.GarminMessageStatus_Requesting, status);
        }
    }
}
