using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Jalterex.ScopedStorage;
using tavl;
using tavl.UserControls;
using Telleza.Common;
using Telleza.Common.Track;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Messaging jobs (SMS to drivers, location requests) against the stand-in server with the
    /// data of data/admin.xml, after the program's command-line login.
    /// </summary>
    public class MessagingJobsTests : IDisposable
    {
        readonly TavlServer.SoapServer _server;

        public MessagingJobsTests()
        {
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(MessagingJobsTests).Assembly.Location), "001_tavl", "data", "admin.xml"));
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public async Task SmsToADriverIsReportedWithTheDriversNameAndResult()
        {
            await AdministrationJobsTests.LogIn();
            int result = await Task.Run(() => SessionData.Service.SendSMS2Driver(5, "Meet at the depot", TrackData.ClientId));

            // The line the SMS panel shows for each driver it sent to.
            var line = (string)typeof(SmsXtraUserControl).GetMethod("BuildSendSmsResultText", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { "Rita", result });
            Assert.Equal("To Rita: SMS successfully sent", line);
        }

        [Fact]
        public async Task LocationRequestIsSentToEachObjectAndListedWithItsTime()
        {
            await AdministrationJobsTests.LogIn();
            var answers = await Task.Run(() => new[]
            {
                SessionData.Service.SendSpecifiedRequestCommand(TrackData.ClientId, new[] { 11, 12 }, SmsCommand.GetLocationNoConditionCheck.ToInt32()),
                SessionData.Service.GetClientLastRequestByObj(TrackData.ClientId, new[] { 11 })
            });

            // As the location request panel reads the answer: object id, then 0 for sent.
            Assert.Equal(new[] { "11:0", "12:0" }, answers[0].Tables[0].Rows.Cast<DataRow>()
                .Select(r => Convert.ToInt32(r[0]) + ":" + Convert.ToInt32(r[1])).ToArray());
            Assert.Equal(11, answers[1].Tables["REQUEST"].Rows.Cast<DataRow>().Single()["ObjectId"]);
        }
    }
}
