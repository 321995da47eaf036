using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using tavl.CommandLine.Utility;
using Xunit;

namespace Tests.Layout
{
    /// <summary>
    /// The windows and panels of the program (not the device configuration), laid out by their
    /// designer code and resources after a login to the stand-in server (stubs/TavlServer), as the
    /// program opens them: every control shows inside its parent, under no sibling.
    /// </summary>
    public class LayoutTests : IClassFixture<LayoutTests.LoggedIn>
    {
        public class LoggedIn : IDisposable
        {
            readonly TavlServer.SoapServer _server;

            public LoggedIn()
            {
                ScopedStorageProvider.Current = new AppDomainScopedStorage();
                _server = TavlServer.Program.Start(0, Path.Combine(Path.GetDirectoryName(typeof(LayoutTests).Assembly.Location), "001_tavl", "data", "server.xml"));
                var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                    .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                settings["tavl_WebRef_Service"] = "http://127.0.0.1:" + _server.Port + "/" + TavlServer.Program.ServicePath;
                var login = Task.Run(() =>
                {
                    var l = new tavl.Login(new Arguments(new[] { "/user:anna@test", "/password:secret", "/lang:en" }));
                    l.CheckLogin();
                    return l;
                }).Result;
                for (int i = 0; i < 300 && !login.Completed; i++)
                    Thread.Sleep(100);
            }

            public void Dispose()
            {
                _server.Dispose();
            }
        }

        // The panels and windows that need the main window (MainForm.Instance) to be made, or the
        // main window's loading operations, are left to the look on screen: FrmObjects, FrmTrack,
        // FrmNewEvents, FrmObjectInfo, FrmMachinist, FrmWorkTimeWindow, FrmIButton, FrmTradeRoute,
        // FrmMaintenanceServiceManagement, LookUpAddressForm, WarningConsole, ZoneExplorer, FrmRequest.
        public static IEnumerable<object[]> Views => new[]
        {
            "tavl.Camera.CameraImageForm", "tavl.Camera.PreviewImageUserControl", "tavl.ColumnEditor",
            "tavl.DetailsForm", "tavl.Firmwares.FirmwareListWindow", "tavl.Firmwares.UploadFirmwareDialog",
            "tavl.FrmEditUser", "tavl.FrmError", "tavl.FrmEvents", "tavl.FrmGarminEtaRequest", "tavl.FrmGprsMailBox",
            "tavl.FrmGprsObj", "tavl.FrmKMLExport", "tavl.FrmObjectActivityOptions", "tavl.FrmReportParameters",
            "tavl.FrmSendCommand", "tavl.FrmSendMessage", "tavl.FrmStatus", "tavl.FrmUsers", "tavl.GarminMailboxForm",
            "tavl.Graph.FrmGraphInfo", "tavl.Graph.GraphsForm", "tavl.ObjectEdit",
            "tavl.ObjectSettings.EcoDriving.EcoDrivingSettingsControl", "tavl.ObjectSettings.ObjectSettingForm",
            "tavl.SendGarminMessageForm", "tavl.SmsTemplateExplorer", "tavl.SmsXtraForm", "tavl.SplashForm",
            "tavl.UserControls.AddMyLocationControl", "tavl.UserControls.AddNewSmsTemplateXtraForm",
            "tavl.UserControls.FrmMaintenanceServiceObjectBase", "tavl.UserControls.FrmWaiting",
            "tavl.UserControls.LocRequestXtraUserControl", "tavl.UserControls.RenameLocationControl",
            "tavl.UserControls.SmsXtraUserControl", "tavl.UserControls.WorkTimeDlg", "tavl.Warnings.GRuleUserControl",
            "tavl.Warnings.GRuleWarningUserControl", "tavl.Warnings.GeofencingRuleExplorer", "tavl.Warnings.WarningBalloon",
            "tavl.Warnings.WarningConfigurationExplorer", "tavl.Warnings.WarningPolicyExplorer",
            "tavl.Warnings.WarningRecipientExplorer", "tavl.Warnings.WarningRulesCanParameters",
            "tavl.Warnings.ZoneGroupExplorer", "tavl.WorkTimeForm", "tavl.FrmAddNewLocalGroup",
            "telleza.FrmDestinationListFull", "telleza.FrmMailBox", "telleza.FrmOptions", "telleza.FrmMsgBox",
        }.Select(n => new object[] { n }).Concat(new[]
        {
            // Also at another size than their own: the Details panel at its starting width (a dock
            // panel starts 200 wide), Common settings made smaller.
            new object[] { "tavl.DetailsForm", 200, 364 }, new object[] { "telleza.FrmOptions", 300, 300 },
            // Main > Point of interest routes: the routes window on its data source.
            new object[] { "tavl.CustomerRouting.RoutesExplorer", 0, 0, "tavl.CustomerRouting.POIRoutesDataSource" },
        });

        [Theory]
        [MemberData(nameof(Views))]
        public void ViewShowsAllItsControls(string typeName, int width = 0, int height = 0, string argumentType = null)
        {
            var type = typeof(tavl.Login).Assembly.GetType(typeName, true);
            using (var view = (Control)(argumentType == null ? Activator.CreateInstance(type, true)
                : Activator.CreateInstance(type, Activator.CreateInstance(type.Assembly.GetType(argumentType, true)))))
                Assert.Empty(LayoutCheck.Problems(view, width > 0 ? new System.Drawing.Size(width, height) : (System.Drawing.Size?)null));
        }
    }
}
