using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Jalterex.ScopedStorage;
using tavl.CommandLine.Utility;
using tavl.DataExplorer;
using tavl.Warnings;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Warnings
{
    /// <summary>
    /// The warning policy explorer's data: a policy added, changed and deleted through its data
    /// source reaches the stand-in server (stubs/TavlServer) and is read back from it.
    /// </summary>
    public class WarningPolicyTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public WarningPolicyTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(WarningPolicyTests).Assembly.Location), "001_tavl", "data", "server.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        static DataRow Policy(int id)
        {
            var source = new WarningPolicyDataSource();
            source.ReadDataByClient(TrackData.ClientId);
            return source.SourceDataSet.Tables["WARNINGPOLICY"].Rows.Find(id);
        }

        [Fact]
        public async Task PolicyIsCreatedUpdatedAndDeletedOnTheServer()
        {
            var login = await Task.Run(() =>
            {
                var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                l.CheckLogin();
                return l;
            });
            for (int i = 0; i < 300 && !login.Completed; i++)
                await Task.Delay(100);
            Assert.True(login.Completed);

            await Task.Run(() =>
            {
                var source = new WarningPolicyDataSource();
                source.ReadDataByClient(TrackData.ClientId);
                var rowView = (DataRowView)source.BindingSource.AddNew();
                source.DefaultValuesNeeded(new DataOperationEventArgs(rowView));
                rowView["Name"] = "Twice";
                rowView["Retry"] = 2;
                rowView.EndEdit();
                source.Save(rowView.Row);
                int id = (int)rowView.Row["WarningPolicyId"];

                var created = Policy(id);
                Assert.Equal("Twice", created["Name"]);
                Assert.Equal(2, Convert.ToInt32(created["Retry"]));

                var changedSource = new WarningPolicyDataSource();
                changedSource.ReadDataByClient(TrackData.ClientId);
                var changed = changedSource.SourceDataSet.Tables["WARNINGPOLICY"].Rows.Find(id);
                changed["Retry"] = 3;
                changedSource.Save(changed);
                Assert.Equal(3, Convert.ToInt32(Policy(id)["Retry"]));

                changedSource.Delete(changed);
                Assert.Null(Policy(id));
            });
        }
    }
}
